using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace CyleTia
{
	[DesignerGenerated()]
	public class frmCalibrationOutputLog : Form
	{
		private System.ComponentModel.IContainer components;
		internal Label Label10;
		internal PictureBox PictureBox2;
		internal Label lblFooter;
		internal Button btnBrowse;
		internal ComboBox cmbLogInterval;
		internal Label Label3;
		internal TextBox txtSaveFile;
		internal Label Label2;
		internal Button btnStop;
		internal Button btnStart;
		internal SaveFileDialog SaveFileDialog1;

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalibrationOutputLog));
			this.Label10 = new Label();
			this.PictureBox2 = new PictureBox();
			this.lblFooter = new Label();
			this.btnBrowse = new Button();
			this.cmbLogInterval = new ComboBox();
			this.Label3 = new Label();
			this.txtSaveFile = new TextBox();
			this.Label2 = new Label();
			this.btnStop = new Button();
			this.btnStart = new Button();
			this.SaveFileDialog1 = new SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)this.PictureBox2).BeginInit();
			this.SuspendLayout();
			//
			//Label10
			//
			this.Label10.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			this.Label10.AutoSize = true;
			this.Label10.BackColor = Color.White;
			this.Label10.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Label10.Location = new Point(8, 12);
			this.Label10.Margin = new Padding(2, 0, 2, 0);
			this.Label10.Name = "Label10";
			this.Label10.Size = new Size(129, 26);
			this.Label10.TabIndex = 51;
			this.Label10.Text = "Output Log";
			//
			//PictureBox2
			//
			this.PictureBox2.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.PictureBox2.BackColor = Color.White;
			this.PictureBox2.BorderStyle = BorderStyle.FixedSingle;
			this.PictureBox2.Location = new Point(-1, -1);
			this.PictureBox2.Margin = new Padding(2);
			this.PictureBox2.Name = "PictureBox2";
			this.PictureBox2.Size = new Size(387, 50);
			this.PictureBox2.TabIndex = 50;
			this.PictureBox2.TabStop = false;
			//
			//lblFooter
			//
			this.lblFooter.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblFooter.BackColor = Color.White;
			this.lblFooter.BorderStyle = BorderStyle.FixedSingle;
			this.lblFooter.Location = new Point(-1, 289);
			this.lblFooter.Margin = new Padding(2, 0, 2, 0);
			this.lblFooter.Name = "lblFooter";
			this.lblFooter.Size = new Size(387, 19);
			this.lblFooter.TabIndex = 49;
			this.lblFooter.Text = "DRANEREN";
			this.lblFooter.TextAlign = ContentAlignment.MiddleCenter;
			//
			//btnBrowse
			//
			this.btnBrowse.Cursor = Cursors.Hand;
			this.btnBrowse.Location = new Point(23, 113);
			this.btnBrowse.Margin = new Padding(2);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new Size(341, 29);
			this.btnBrowse.TabIndex = 56;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			//
			//cmbLogInterval
			//
			this.cmbLogInterval.Cursor = Cursors.Hand;
			this.cmbLogInterval.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbLogInterval.FormattingEnabled = true;
			this.cmbLogInterval.Location = new Point(23, 185);
			this.cmbLogInterval.Margin = new Padding(2);
			this.cmbLogInterval.Name = "cmbLogInterval";
			this.cmbLogInterval.Size = new Size(342, 26);
			this.cmbLogInterval.TabIndex = 55;
			//
			//Label3
			//
			this.Label3.Location = new Point(20, 163);
			this.Label3.Margin = new Padding(2, 0, 2, 0);
			this.Label3.Name = "Label3";
			this.Label3.Size = new Size(260, 27);
			this.Label3.TabIndex = 54;
			this.Label3.Text = "Log Interval:";
			//
			//txtSaveFile
			//
			this.txtSaveFile.Location = new Point(23, 87);
			this.txtSaveFile.Margin = new Padding(2);
			this.txtSaveFile.Name = "txtSaveFile";
			this.txtSaveFile.Size = new Size(342, 24);
			this.txtSaveFile.TabIndex = 53;
			//
			//Label2
			//
			this.Label2.Location = new Point(20, 64);
			this.Label2.Margin = new Padding(2, 0, 2, 0);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(344, 27);
			this.Label2.TabIndex = 52;
			this.Label2.Text = "Save File:";
			//
			//btnStop
			//
			this.btnStop.Cursor = Cursors.Hand;
			this.btnStop.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnStop.Location = new Point(23, 235);
			this.btnStop.Margin = new Padding(2);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new Size(143, 39);
			this.btnStop.TabIndex = 62;
			this.btnStop.Text = "Stop Logging";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new EventHandler(this.btnStop_Click);
			//
			//btnStart
			//
			this.btnStart.Cursor = Cursors.Hand;
			this.btnStart.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnStart.Location = new Point(221, 235);
			this.btnStart.Margin = new Padding(2);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new Size(143, 39);
			this.btnStart.TabIndex = 61;
			this.btnStart.Text = "Start Logging";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new EventHandler(this.btnStart_Click);
			//
			//SaveFileDialog1
			//
			this.SaveFileDialog1.DefaultExt = "csv";
			this.SaveFileDialog1.Filter = "CSV Files|*.csv";
			this.SaveFileDialog1.OverwritePrompt = false;
			this.SaveFileDialog1.RestoreDirectory = true;
			this.SaveFileDialog1.Title = "Save Output Log...";
			//
			//frmCalibrationOutputLog
			//
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(385, 307);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.cmbLogInterval);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.txtSaveFile);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label10);
			this.Controls.Add(this.PictureBox2);
			this.Controls.Add(this.lblFooter);
			this.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Margin = new Padding(2);
			this.MaximizeBox = false;
			this.Name = "frmCalibrationOutputLog";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Output Log - DRANEREN";
			this.FormClosing += new FormClosingEventHandler(this.frmCalibrationOutputLog_FormClosing);
			this.Shown += new EventHandler(this.frmCalibrationOutputLog_Shown);
			((System.ComponentModel.ISupportInitialize)this.PictureBox2).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region " Variables "
        int[] logIntervalSeconds = { 2, 5, 10, 30, 60, 120, 300, 600, 900, 1200, 1500, 1800, 3600 };

        public string logFileLocation = "";
		public bool logEnabled = false;
		public int softwareLogInterval = 0;
		#endregion



		public frmCalibrationOutputLog()
		{
			InitializeComponent();
		}

		private void frmCalibrationOutputLog_Shown(object sender, EventArgs e)
		{
			lblFooter.Text = (lblFooter.Text + (" - Version: " + GlobalVars.SOFTWARE_VERSION));

			cmbLogInterval.Items.Clear();
			cmbLogInterval.Items.Add("2 Seconds");
			cmbLogInterval.Items.Add("5 Seconds");
			cmbLogInterval.Items.Add("10 Seconds");
			cmbLogInterval.Items.Add("30 Seconds");
			cmbLogInterval.Items.Add("1 Minute");
			cmbLogInterval.Items.Add("2 Minutes");
			cmbLogInterval.Items.Add("5 Minutes");
			cmbLogInterval.Items.Add("10 Minutes");
			cmbLogInterval.Items.Add("15 Minutes");
			cmbLogInterval.Items.Add("20 Minutes");
			cmbLogInterval.Items.Add("25 Minutes");
			cmbLogInterval.Items.Add("30 Minutes");
			cmbLogInterval.Items.Add("60 Minutes");
			cmbLogInterval.SelectedIndex = 4; // 1 min

			if (this.logEnabled == true)
			{
				this.btnStop.Enabled = true;
				this.btnStart.Enabled = false;

				this.txtSaveFile.Text = logFileLocation;
				this.cmbLogInterval.SelectedIndex = Array.IndexOf(logIntervalSeconds, softwareLogInterval);

				this.txtSaveFile.Enabled = false;
				this.cmbLogInterval.Enabled = false;
				this.btnBrowse.Enabled = false;
			}
			else
			{
				this.btnStop.Enabled = false;
				this.btnStart.Enabled = true;

				this.txtSaveFile.Text = "";

				this.txtSaveFile.Enabled = true;
				this.cmbLogInterval.Enabled = true;
				this.btnBrowse.Enabled = true;
			}
		}

		private void frmCalibrationOutputLog_FormClosing(object sender, FormClosingEventArgs e)
		{

		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
				this.txtSaveFile.Text = SaveFileDialog1.FileName;
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			if (txtSaveFile.Text.Length < 5)
			{
				_ = MessageBox.Show("Error: You haven't set a location for the output log to be stored.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (My.MyProject.Computer.FileSystem.FileExists(txtSaveFile.Text) == true) // check can write to file
            {
				try
				{
                    My.MyProject.Computer.FileSystem.WriteAllText(txtSaveFile.Text, "\r\n", true);
                }
				catch
				{
					_ = MessageBox.Show("Error: You have set a location for the output log that cannot be written to.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
            }

			// start logging now!
			this.logFileLocation = txtSaveFile.Text;
			this.softwareLogInterval = logIntervalSeconds[cmbLogInterval.SelectedIndex];
			this.logEnabled = true;

			this.btnStop.Enabled = true;
			this.btnStart.Enabled = false;

			this.txtSaveFile.Enabled = false;
			this.cmbLogInterval.Enabled = false;
			this.btnBrowse.Enabled = false;
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			this.logEnabled = false;

			this.btnStart.Enabled = true;
			this.btnStop.Enabled = false;

			this.txtSaveFile.Enabled = true;
			this.cmbLogInterval.Enabled = true;
			this.btnBrowse.Enabled = true;
		}

	}
}

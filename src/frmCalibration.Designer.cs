using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Drawing;

namespace CyleTia
{
	[DesignerGenerated()]
	public partial class frmCalibration : System.Windows.Forms.Form
	{
		// Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// components is null when the designer added no container-owned components, so the
				// check avoids a null dereference.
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

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;
		internal Label lblFooter;
		internal Label lblTitle;
		internal PictureBox PictureBox2;
		internal Label lblDisplayMensorPressureTitle;
		internal Label lblDisplayMensorPressure;
		internal Label lblStatus;
		internal Label lblDisplayTemperatureTitle;
		internal Label lblDisplayPressureTitle;
		internal Label lblDisplayTemperature;
		internal Label lblDisplayPressure;
		internal Button btnStartCal;
		internal Button btnDisconnect;
		internal Button btnOutputLog;
		/// <summary>
		/// Ticks on the UI thread and copies values the worker thread writes into the labels;
		/// starting it enabled means it runs from the moment the form is created, before Shown.
		/// </summary>
		internal Timer tmrUI;
		
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalibration));
			this.lblFooter = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.PictureBox2 = new System.Windows.Forms.PictureBox();
			this.lblDisplayMensorPressureTitle = new System.Windows.Forms.Label();
			this.lblDisplayMensorPressure = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblDisplayTemperatureTitle = new System.Windows.Forms.Label();
			this.lblDisplayPressureTitle = new System.Windows.Forms.Label();
			this.lblDisplayTemperature = new System.Windows.Forms.Label();
			this.lblDisplayPressure = new System.Windows.Forms.Label();
			this.btnStartCal = new System.Windows.Forms.Button();
			this.btnDisconnect = new System.Windows.Forms.Button();
			this.btnOutputLog = new System.Windows.Forms.Button();
			this.tmrUI = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)this.PictureBox2).BeginInit();
			this.SuspendLayout();
			// 
			// lblFooter
			// 
			this.lblFooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.lblFooter.BackColor = System.Drawing.Color.White;
			this.lblFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFooter.Location = new System.Drawing.Point(-1, 367);
			this.lblFooter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblFooter.Name = "lblFooter";
			this.lblFooter.Size = new System.Drawing.Size(894, 19);
			this.lblFooter.TabIndex = 46;
			this.lblFooter.Text = "ACU1000";
			this.lblFooter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(8, 12);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(127, 26);
			this.lblTitle.TabIndex = 45;
			this.lblTitle.Text = "Calibration";
			// 
			// PictureBox2
			// 
			this.PictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.PictureBox2.BackColor = System.Drawing.Color.White;
			this.PictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox2.Location = new System.Drawing.Point(-1, -1);
			this.PictureBox2.Margin = new System.Windows.Forms.Padding(2);
			this.PictureBox2.Name = "PictureBox2";
			this.PictureBox2.Size = new System.Drawing.Size(894, 50);
			this.PictureBox2.TabIndex = 44;
			this.PictureBox2.TabStop = false;
			// 
			// lblDisplayMensorPressureTitle
			// 
			this.lblDisplayMensorPressureTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDisplayMensorPressureTitle.Location = new System.Drawing.Point(302, 76);
			this.lblDisplayMensorPressureTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblDisplayMensorPressureTitle.Name = "lblDisplayMensorPressureTitle";
			this.lblDisplayMensorPressureTitle.Size = new System.Drawing.Size(284, 23);
			this.lblDisplayMensorPressureTitle.TabIndex = 53;
			this.lblDisplayMensorPressureTitle.Text = "Mensor Pressure:";
			this.lblDisplayMensorPressureTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblDisplayMensorPressure
			// 
			this.lblDisplayMensorPressure.BackColor = System.Drawing.Color.Silver;
			this.lblDisplayMensorPressure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDisplayMensorPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDisplayMensorPressure.Location = new System.Drawing.Point(306, 103);
			this.lblDisplayMensorPressure.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblDisplayMensorPressure.Name = "lblDisplayMensorPressure";
			this.lblDisplayMensorPressure.Size = new System.Drawing.Size(280, 109);
			this.lblDisplayMensorPressure.TabIndex = 52;
			this.lblDisplayMensorPressure.Text = "0";
			this.lblDisplayMensorPressure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblStatus
			// 
			this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus.Location = new System.Drawing.Point(13, 239);
			this.lblStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(865, 23);
			this.lblStatus.TabIndex = 51;
			this.lblStatus.Text = "Status: Connecting...";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblDisplayTemperatureTitle
			// 
			this.lblDisplayTemperatureTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDisplayTemperatureTitle.Location = new System.Drawing.Point(594, 76);
			this.lblDisplayTemperatureTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblDisplayTemperatureTitle.Name = "lblDisplayTemperatureTitle";
			this.lblDisplayTemperatureTitle.Size = new System.Drawing.Size(284, 23);
			this.lblDisplayTemperatureTitle.TabIndex = 50;
			this.lblDisplayTemperatureTitle.Text = "APT Temperature:";
			this.lblDisplayTemperatureTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblDisplayPressureTitle
			// 
			this.lblDisplayPressureTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDisplayPressureTitle.Location = new System.Drawing.Point(13, 76);
			this.lblDisplayPressureTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblDisplayPressureTitle.Name = "lblDisplayPressureTitle";
			this.lblDisplayPressureTitle.Size = new System.Drawing.Size(280, 23);
			this.lblDisplayPressureTitle.TabIndex = 49;
			this.lblDisplayPressureTitle.Text = "APT Actual Pressure:";
			this.lblDisplayPressureTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblDisplayTemperature
			// 
			this.lblDisplayTemperature.BackColor = System.Drawing.Color.Silver;
			this.lblDisplayTemperature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDisplayTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDisplayTemperature.Location = new System.Drawing.Point(598, 103);
			this.lblDisplayTemperature.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblDisplayTemperature.Name = "lblDisplayTemperature";
			this.lblDisplayTemperature.Size = new System.Drawing.Size(280, 109);
			this.lblDisplayTemperature.TabIndex = 48;
			this.lblDisplayTemperature.Text = "0.0";
			this.lblDisplayTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblDisplayPressure
			// 
			this.lblDisplayPressure.BackColor = System.Drawing.Color.Silver;
			this.lblDisplayPressure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDisplayPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDisplayPressure.Location = new System.Drawing.Point(13, 103);
			this.lblDisplayPressure.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblDisplayPressure.Name = "lblDisplayPressure";
			this.lblDisplayPressure.Size = new System.Drawing.Size(280, 109);
			this.lblDisplayPressure.TabIndex = 47;
			this.lblDisplayPressure.Text = "0";
			this.lblDisplayPressure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnStartCal
			// 
			this.btnStartCal.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnStartCal.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnStartCal.Location = new System.Drawing.Point(363, 288);
			this.btnStartCal.Margin = new System.Windows.Forms.Padding(2);
			this.btnStartCal.Name = "btnStartCal";
			this.btnStartCal.Size = new System.Drawing.Size(164, 39);
			this.btnStartCal.TabIndex = 54;
			this.btnStartCal.Text = "Start Calibration";
			this.btnStartCal.UseVisualStyleBackColor = true;
			this.btnStartCal.Click += new System.EventHandler(this.btnStartCal_Click);
			// 
			// btnDisconnect
			// 
			this.btnDisconnect.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDisconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDisconnect.Location = new System.Drawing.Point(172, 288);
			this.btnDisconnect.Margin = new System.Windows.Forms.Padding(2);
			this.btnDisconnect.Name = "btnDisconnect";
			this.btnDisconnect.Size = new System.Drawing.Size(164, 39);
			this.btnDisconnect.TabIndex = 55;
			this.btnDisconnect.Text = "Main Menu";
			this.btnDisconnect.UseVisualStyleBackColor = true;
			this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
			// 
			// btnOutputLog
			// 
			this.btnOutputLog.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOutputLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOutputLog.Location = new System.Drawing.Point(555, 288);
			this.btnOutputLog.Margin = new System.Windows.Forms.Padding(2);
			this.btnOutputLog.Name = "btnOutputLog";
			this.btnOutputLog.Size = new System.Drawing.Size(164, 39);
			this.btnOutputLog.TabIndex = 56;
			this.btnOutputLog.Text = "Output Log";
			this.btnOutputLog.UseVisualStyleBackColor = true;
			this.btnOutputLog.Click += new System.EventHandler(this.btnOutputLog_Click);
			// 
			// tmrUI
			// 
			this.tmrUI.Enabled = true;
			this.tmrUI.Tick += new System.EventHandler(this.tmrUI_Tick);
			// 
			// frmCalibration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(891, 385);
			this.Controls.Add(this.btnOutputLog);
			this.Controls.Add(this.btnDisconnect);
			this.Controls.Add(this.btnStartCal);
			this.Controls.Add(this.lblDisplayMensorPressureTitle);
			this.Controls.Add(this.lblDisplayMensorPressure);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.lblDisplayTemperatureTitle);
			this.Controls.Add(this.lblDisplayPressureTitle);
			this.Controls.Add(this.lblDisplayTemperature);
			this.Controls.Add(this.lblDisplayPressure);
			this.Controls.Add(this.lblFooter);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.PictureBox2);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.Name = "frmCalibration";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Calibration - ACU1000";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmCalibration_Closing);
			this.Shown += new System.EventHandler(this.frmCalibration_Shown);
			((System.ComponentModel.ISupportInitialize)this.PictureBox2).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

namespace CyleTia
{
	using Microsoft.VisualBasic.CompilerServices;

	[DesignerGenerated]
	public partial class frmModbusMap
	{
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Label lblFooter;
		internal System.Windows.Forms.Label lblHeader;
		internal System.Windows.Forms.PictureBox PictureBox2;
		internal System.Windows.Forms.Timer tmrUI;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.Button btnReadMap;
		internal System.Windows.Forms.Label lblStatus;
		internal System.Windows.Forms.Button btnSaveChanges;
		internal System.Windows.Forms.Button btnDisconnect;
		internal System.Windows.Forms.ListView lstTable;
		internal System.Windows.Forms.ColumnHeader ColumnHeader1;
		internal System.Windows.Forms.ColumnHeader ColumnHeader4;
		internal System.Windows.Forms.ColumnHeader ColumnHeader2;
		internal System.Windows.Forms.ColumnHeader ColumnHeader3;
		internal System.Windows.Forms.ColumnHeader ColumnHeader5;
		internal System.Windows.Forms.ColumnHeader ColumnHeader6;
		internal System.Windows.Forms.ColumnHeader ColumnHeader7;
		internal System.Windows.Forms.ColumnHeader ColumnHeader8;
		internal System.Windows.Forms.ColumnHeader ColumnHeader9;
		internal System.Windows.Forms.ColumnHeader ColumnHeader10;
		internal System.Windows.Forms.Button btnReadRegister;
		internal System.Windows.Forms.Button btnExportCSV;
		internal System.Windows.Forms.SaveFileDialog SaveFileDialog1;

		[System.Diagnostics.DebuggerNonUserCode]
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

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModbusMap));
			this.lblFooter = new System.Windows.Forms.Label();
			this.lblHeader = new System.Windows.Forms.Label();
			this.PictureBox2 = new System.Windows.Forms.PictureBox();
			this.tmrUI = new System.Windows.Forms.Timer(components);
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.lstTable = new System.Windows.Forms.ListView();
			this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.btnExportCSV = new System.Windows.Forms.Button();
			this.btnReadRegister = new System.Windows.Forms.Button();
			this.btnReadMap = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnSaveChanges = new System.Windows.Forms.Button();
			this.btnDisconnect = new System.Windows.Forms.Button();
			this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)this.PictureBox2).BeginInit();
			this.GroupBox1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.SuspendLayout();
			this.lblFooter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblFooter.BackColor = System.Drawing.Color.White;
			this.lblFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFooter.Location = new System.Drawing.Point(-1, 657);
			this.lblFooter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblFooter.Name = "lblFooter";
			this.lblFooter.Size = new System.Drawing.Size(853, 19);
			this.lblFooter.TabIndex = 52;
			this.lblFooter.Text = "ACU1000";
			this.lblFooter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblHeader.AutoSize = true;
			this.lblHeader.BackColor = System.Drawing.Color.White;
			this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblHeader.Location = new System.Drawing.Point(8, 12);
			this.lblHeader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(297, 26);
			this.lblHeader.TabIndex = 51;
			this.lblHeader.Text = "Modbus Map - Modbus ID: ";
			this.PictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.PictureBox2.BackColor = System.Drawing.Color.White;
			this.PictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox2.Location = new System.Drawing.Point(-1, -1);
			this.PictureBox2.Margin = new System.Windows.Forms.Padding(2);
			this.PictureBox2.Name = "PictureBox2";
			this.PictureBox2.Size = new System.Drawing.Size(853, 50);
			this.PictureBox2.TabIndex = 50;
			this.PictureBox2.TabStop = false;
			this.tmrUI.Enabled = true;
			this.tmrUI.Tick += new System.EventHandler(tmrUI_Tick);
			this.GroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.GroupBox1.Controls.Add(this.lstTable);
			this.GroupBox1.Location = new System.Drawing.Point(8, 53);
			this.GroupBox1.Margin = new System.Windows.Forms.Padding(2);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.GroupBox1.Size = new System.Drawing.Size(835, 503);
			this.GroupBox1.TabIndex = 53;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Modbus Map";
			this.lstTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lstTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.ColumnHeader1, this.ColumnHeader4, this.ColumnHeader2, this.ColumnHeader6, this.ColumnHeader3, this.ColumnHeader7, this.ColumnHeader8, this.ColumnHeader9, this.ColumnHeader10, this.ColumnHeader5 });
			this.lstTable.FullRowSelect = true;
			this.lstTable.GridLines = true;
			this.lstTable.HideSelection = false;
			this.lstTable.Location = new System.Drawing.Point(4, 21);
			this.lstTable.Margin = new System.Windows.Forms.Padding(2);
			this.lstTable.MultiSelect = false;
			this.lstTable.Name = "lstTable";
			this.lstTable.Size = new System.Drawing.Size(829, 476);
			this.lstTable.TabIndex = 1;
			this.lstTable.UseCompatibleStateImageBehavior = false;
			this.lstTable.View = System.Windows.Forms.View.Details;
			this.lstTable.SelectedIndexChanged += new System.EventHandler(lstTable_SelectedIndexChanged);
			this.lstTable.DoubleClick += new System.EventHandler(lstTable_DoubleClick);
			this.ColumnHeader1.Width = 0;
			this.ColumnHeader4.Text = "Addr.";
			this.ColumnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ColumnHeader4.Width = 80;
			this.ColumnHeader2.Text = "Size";
			this.ColumnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ColumnHeader2.Width = 80;
			this.ColumnHeader6.Text = "R/W";
			this.ColumnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ColumnHeader3.Text = "Name";
			this.ColumnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ColumnHeader3.Width = 200;
			this.ColumnHeader7.Text = "Functionality";
			this.ColumnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ColumnHeader7.Width = 220;
			this.ColumnHeader8.Text = "Min";
			this.ColumnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ColumnHeader8.Width = 100;
			this.ColumnHeader9.Text = "Max";
			this.ColumnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ColumnHeader9.Width = 100;
			this.ColumnHeader10.Text = "Data Type";
			this.ColumnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ColumnHeader10.Width = 115;
			this.ColumnHeader5.Text = "Value";
			this.ColumnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ColumnHeader5.Width = 150;
			this.GroupBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.GroupBox2.Controls.Add(this.btnExportCSV);
			this.GroupBox2.Controls.Add(this.btnReadRegister);
			this.GroupBox2.Controls.Add(this.btnReadMap);
			this.GroupBox2.Controls.Add(this.lblStatus);
			this.GroupBox2.Controls.Add(this.btnSaveChanges);
			this.GroupBox2.Controls.Add(this.btnDisconnect);
			this.GroupBox2.Location = new System.Drawing.Point(8, 559);
			this.GroupBox2.Margin = new System.Windows.Forms.Padding(2);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Padding = new System.Windows.Forms.Padding(2);
			this.GroupBox2.Size = new System.Drawing.Size(835, 93);
			this.GroupBox2.TabIndex = 54;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Controls";
			this.btnExportCSV.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnExportCSV.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnExportCSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnExportCSV.Location = new System.Drawing.Point(200, 47);
			this.btnExportCSV.Margin = new System.Windows.Forms.Padding(2);
			this.btnExportCSV.Name = "btnExportCSV";
			this.btnExportCSV.Size = new System.Drawing.Size(140, 39);
			this.btnExportCSV.TabIndex = 13;
			this.btnExportCSV.Text = "Export CSV";
			this.btnExportCSV.UseVisualStyleBackColor = true;
			this.btnExportCSV.Click += new System.EventHandler(btnExportCSV_Click);
			this.btnReadRegister.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnReadRegister.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnReadRegister.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnReadRegister.Location = new System.Drawing.Point(351, 47);
			this.btnReadRegister.Margin = new System.Windows.Forms.Padding(2);
			this.btnReadRegister.Name = "btnReadRegister";
			this.btnReadRegister.Size = new System.Drawing.Size(140, 39);
			this.btnReadRegister.TabIndex = 12;
			this.btnReadRegister.Text = "Read Raw Value";
			this.btnReadRegister.UseVisualStyleBackColor = true;
			this.btnReadRegister.Click += new System.EventHandler(btnReadRegister_Click);
			this.btnReadMap.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnReadMap.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnReadMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnReadMap.Location = new System.Drawing.Point(501, 47);
			this.btnReadMap.Margin = new System.Windows.Forms.Padding(2);
			this.btnReadMap.Name = "btnReadMap";
			this.btnReadMap.Size = new System.Drawing.Size(140, 39);
			this.btnReadMap.TabIndex = 11;
			this.btnReadMap.Text = "Read Map";
			this.btnReadMap.UseVisualStyleBackColor = true;
			this.btnReadMap.Click += new System.EventHandler(btnReadMap_Click);
			this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblStatus.Location = new System.Drawing.Point(4, 21);
			this.lblStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(827, 24);
			this.lblStatus.TabIndex = 10;
			this.lblStatus.Text = "Status: Connecting...";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnSaveChanges.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnSaveChanges.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSaveChanges.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnSaveChanges.Location = new System.Drawing.Point(652, 47);
			this.btnSaveChanges.Margin = new System.Windows.Forms.Padding(2);
			this.btnSaveChanges.Name = "btnSaveChanges";
			this.btnSaveChanges.Size = new System.Drawing.Size(140, 39);
			this.btnSaveChanges.TabIndex = 9;
			this.btnSaveChanges.Text = "Write Map";
			this.btnSaveChanges.UseVisualStyleBackColor = true;
			this.btnSaveChanges.Click += new System.EventHandler(btnSaveChanges_Click);
			this.btnDisconnect.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnDisconnect.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDisconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnDisconnect.Location = new System.Drawing.Point(49, 47);
			this.btnDisconnect.Margin = new System.Windows.Forms.Padding(2);
			this.btnDisconnect.Name = "btnDisconnect";
			this.btnDisconnect.Size = new System.Drawing.Size(140, 39);
			this.btnDisconnect.TabIndex = 8;
			this.btnDisconnect.Text = "Main Menu";
			this.btnDisconnect.UseVisualStyleBackColor = true;
			this.btnDisconnect.Click += new System.EventHandler(btnDisconnect_Click);
			this.SaveFileDialog1.FileName = "ModbusExport.csv";
			this.SaveFileDialog1.Filter = "CSV Files|*.csv";
			this.SaveFileDialog1.Title = "Select export location...";
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(851, 675);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.lblFooter);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.PictureBox2);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "frmModbusMap";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Modbus Map - ACU1000";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(frmModbusMap_Closing);
			this.Load += new System.EventHandler(frmModbusMap_Load);
			this.Shown += new System.EventHandler(frmModbusMap_Shown);
			((System.ComponentModel.ISupportInitialize)this.PictureBox2).EndInit();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

namespace CyleTia
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Drawing;
    using global::System.IO.Ports;
    using global::System.Windows.Forms;
    using global::Microsoft.VisualBasic.CompilerServices;
    
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmCalibrateAndCompensate : System.Windows.Forms.Form
    {
        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalibrateAndCompensate));
            GroupBox1 = new System.Windows.Forms.GroupBox();
            Button1 = new System.Windows.Forms.Button();
            Button1.Click += new EventHandler(Button1_Click);
            Label1 = new System.Windows.Forms.Label();
            txtImportCSV = new System.Windows.Forms.TextBox();
            lblFooter = new System.Windows.Forms.Label();
            lblHeader = new System.Windows.Forms.Label();
            PictureBox2 = new System.Windows.Forms.PictureBox();
            Label5 = new System.Windows.Forms.Label();
            cmbTestJigVersion = new System.Windows.Forms.ComboBox();
            numOvenTargetThreshold = new System.Windows.Forms.NumericUpDown();
            Label2 = new System.Windows.Forms.Label();
            cmbOvenType = new System.Windows.Forms.ComboBox();
            cmbOvenType.SelectedIndexChanged += new EventHandler(cmbOvenType_SelectedIndexChanged);
            Label3 = new System.Windows.Forms.Label();
            cmbComPortAptRs485 = new System.Windows.Forms.ComboBox();
            Label4 = new System.Windows.Forms.Label();
            cmbComPortMensor = new System.Windows.Forms.ComboBox();
            numMensorDwellTime = new System.Windows.Forms.NumericUpDown();
            cmbComPortOven = new System.Windows.Forms.ComboBox();
            Label9 = new System.Windows.Forms.Label();
            numIsothermalDwellTime = new System.Windows.Forms.NumericUpDown();
            Label6 = new System.Windows.Forms.Label();
            Label13 = new System.Windows.Forms.Label();
            Label7 = new System.Windows.Forms.Label();
            Label12 = new System.Windows.Forms.Label();
            numOvenIsothermalThreshold = new System.Windows.Forms.NumericUpDown();
            btnHC4020Settings = new System.Windows.Forms.Button();
            btnHC4020Settings.Click += new EventHandler(btnHC4020Settings_Click);
            btnStart = new System.Windows.Forms.Button();
            btnStart.Click += new EventHandler(btnStart_Click);
            btnMainMenu = new System.Windows.Forms.Button();
            btnMainMenu.Click += new EventHandler(btnMainMenu_Click);
            OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            btnRecover = new System.Windows.Forms.Button();
            btnRecover.Click += new EventHandler(btnRecover_Click);
            GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numOvenTargetThreshold).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numMensorDwellTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numIsothermalDwellTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numOvenIsothermalThreshold).BeginInit();
            groupBox3 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            groupBox4 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            groupBox5 = new System.Windows.Forms.GroupBox();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            cmbMensorChannelCount = new System.Windows.Forms.ComboBox();
            label8 = new System.Windows.Forms.Label();
            groupBox3.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            groupBox4.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            groupBox5.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(Button1);
            GroupBox1.Controls.Add(Label1);
            GroupBox1.Controls.Add(txtImportCSV);
            GroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            GroupBox1.Location = new System.Drawing.Point(2, 2);
            GroupBox1.Margin = new System.Windows.Forms.Padding(2);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Padding = new System.Windows.Forms.Padding(2);
            GroupBox1.Size = new System.Drawing.Size(694, 88);
            GroupBox1.TabIndex = 0;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Setup File";
            // 
            // Button1
            // 
            Button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            Button1.Cursor = System.Windows.Forms.Cursors.Hand;
            Button1.Location = new System.Drawing.Point(588, 44);
            Button1.Margin = new System.Windows.Forms.Padding(2);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(74, 26);
            Button1.TabIndex = 6;
            Button1.Text = "Browse";
            Button1.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            Label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(30, 25);
            Label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(111, 18);
            Label1.TabIndex = 5;
            Label1.Text = "CSV Setup File:";
            // 
            // txtImportCSV
            // 
            txtImportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            txtImportCSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            txtImportCSV.Location = new System.Drawing.Point(34, 44);
            txtImportCSV.Margin = new System.Windows.Forms.Padding(2);
            txtImportCSV.Name = "txtImportCSV";
            txtImportCSV.Size = new System.Drawing.Size(553, 26);
            txtImportCSV.TabIndex = 4;
            // 
            // lblFooter
            // 
            lblFooter.BackColor = System.Drawing.Color.White;
            lblFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            lblFooter.Location = new System.Drawing.Point(0, 530);
            lblFooter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblFooter.Name = "lblFooter";
            lblFooter.Size = new System.Drawing.Size(698, 20);
            lblFooter.TabIndex = 52;
            lblFooter.Text = "ACU1000";
            lblFooter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = true;
            lblHeader.BackColor = System.Drawing.Color.White;
            lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            lblHeader.Location = new System.Drawing.Point(8, 12);
            lblHeader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new System.Drawing.Size(379, 26);
            lblHeader.TabIndex = 51;
            lblHeader.Text = "Full Calibration and Compensation";
            // 
            // PictureBox2
            // 
            PictureBox2.BackColor = System.Drawing.Color.White;
            PictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
            PictureBox2.Location = new System.Drawing.Point(0, 0);
            PictureBox2.Margin = new System.Windows.Forms.Padding(2);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new System.Drawing.Size(698, 50);
            PictureBox2.TabIndex = 50;
            PictureBox2.TabStop = false;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Dock = System.Windows.Forms.DockStyle.Fill;
            Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label5.Location = new System.Drawing.Point(2, 0);
            Label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(211, 31);
            Label5.TabIndex = 46;
            Label5.Text = "RS-485 Serial Port:";
            Label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbTestJigVersion
            // 
            cmbTestJigVersion.Cursor = System.Windows.Forms.Cursors.Hand;
            cmbTestJigVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbTestJigVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbTestJigVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            cmbTestJigVersion.FormattingEnabled = true;
            cmbTestJigVersion.Items.AddRange(new object[] {
            "V1 - 1 Channel",
            "V2 - 2 Channel",
            "V3 - 20 Channel",
            "V4 - 30 Channel"});
            cmbTestJigVersion.Location = new System.Drawing.Point(237, 33);
            cmbTestJigVersion.Margin = new System.Windows.Forms.Padding(2);
            cmbTestJigVersion.Name = "cmbTestJigVersion";
            cmbTestJigVersion.Size = new System.Drawing.Size(211, 28);
            cmbTestJigVersion.TabIndex = 55;
            // 
            // numOvenTargetThreshold
            // 
            numOvenTargetThreshold.DecimalPlaces = 1;
            numOvenTargetThreshold.Dock = System.Windows.Forms.DockStyle.Fill;
            numOvenTargetThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            numOvenTargetThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            numOvenTargetThreshold.Location = new System.Drawing.Point(472, 33);
            numOvenTargetThreshold.Margin = new System.Windows.Forms.Padding(2);
            numOvenTargetThreshold.Name = "numOvenTargetThreshold";
            numOvenTargetThreshold.Size = new System.Drawing.Size(212, 27);
            numOvenTargetThreshold.TabIndex = 59;
            numOvenTargetThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            numOvenTargetThreshold.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Dock = System.Windows.Forms.DockStyle.Fill;
            Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label2.Location = new System.Drawing.Point(237, 0);
            Label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(211, 31);
            Label2.TabIndex = 56;
            Label2.Text = "Test Jig Version:";
            Label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbOvenType
            // 
            cmbOvenType.Cursor = System.Windows.Forms.Cursors.Hand;
            cmbOvenType.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbOvenType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbOvenType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            cmbOvenType.FormattingEnabled = true;
            cmbOvenType.Items.AddRange(new object[] {
            "Oven V1",
            "Oven V2",
            "Oven CTS T-65/50",
            "Oven HC4020"});
            cmbOvenType.Location = new System.Drawing.Point(237, 33);
            cmbOvenType.Margin = new System.Windows.Forms.Padding(2);
            cmbOvenType.Name = "cmbOvenType";
            cmbOvenType.Size = new System.Drawing.Size(211, 28);
            cmbOvenType.TabIndex = 61;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Dock = System.Windows.Forms.DockStyle.Fill;
            Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label3.Location = new System.Drawing.Point(472, 0);
            Label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(212, 31);
            Label3.TabIndex = 60;
            Label3.Text = "Oven Target Threshold (°C):";
            Label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbComPortAptRs485
            // 
            cmbComPortAptRs485.Cursor = System.Windows.Forms.Cursors.Hand;
            cmbComPortAptRs485.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbComPortAptRs485.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbComPortAptRs485.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            cmbComPortAptRs485.FormattingEnabled = true;
            cmbComPortAptRs485.Location = new System.Drawing.Point(2, 33);
            cmbComPortAptRs485.Margin = new System.Windows.Forms.Padding(2);
            cmbComPortAptRs485.Name = "cmbComPortAptRs485";
            cmbComPortAptRs485.Size = new System.Drawing.Size(211, 28);
            cmbComPortAptRs485.TabIndex = 36;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Dock = System.Windows.Forms.DockStyle.Fill;
            Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label4.Location = new System.Drawing.Point(237, 0);
            Label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(211, 31);
            Label4.TabIndex = 62;
            Label4.Text = "Oven Type:";
            Label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbComPortMensor
            // 
            cmbComPortMensor.Cursor = System.Windows.Forms.Cursors.Hand;
            cmbComPortMensor.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbComPortMensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbComPortMensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            cmbComPortMensor.FormattingEnabled = true;
            cmbComPortMensor.Location = new System.Drawing.Point(2, 33);
            cmbComPortMensor.Margin = new System.Windows.Forms.Padding(2);
            cmbComPortMensor.Name = "cmbComPortMensor";
            cmbComPortMensor.Size = new System.Drawing.Size(211, 28);
            cmbComPortMensor.TabIndex = 37;
            // 
            // numMensorDwellTime
            // 
            numMensorDwellTime.Dock = System.Windows.Forms.DockStyle.Fill;
            numMensorDwellTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            numMensorDwellTime.Location = new System.Drawing.Point(237, 33);
            numMensorDwellTime.Margin = new System.Windows.Forms.Padding(2);
            numMensorDwellTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            numMensorDwellTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numMensorDwellTime.Name = "numMensorDwellTime";
            numMensorDwellTime.Size = new System.Drawing.Size(211, 27);
            numMensorDwellTime.TabIndex = 40;
            numMensorDwellTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            numMensorDwellTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // cmbComPortOven
            // 
            cmbComPortOven.Cursor = System.Windows.Forms.Cursors.Hand;
            cmbComPortOven.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbComPortOven.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbComPortOven.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            cmbComPortOven.FormattingEnabled = true;
            cmbComPortOven.Location = new System.Drawing.Point(2, 33);
            cmbComPortOven.Margin = new System.Windows.Forms.Padding(2);
            cmbComPortOven.Name = "cmbComPortOven";
            cmbComPortOven.Size = new System.Drawing.Size(211, 28);
            cmbComPortOven.TabIndex = 39;
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Dock = System.Windows.Forms.DockStyle.Fill;
            Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label9.Location = new System.Drawing.Point(237, 0);
            Label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(211, 31);
            Label9.TabIndex = 50;
            Label9.Text = "Mensor Dwell Time (s):";
            Label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // numIsothermalDwellTime
            // 
            numIsothermalDwellTime.Dock = System.Windows.Forms.DockStyle.Fill;
            numIsothermalDwellTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            numIsothermalDwellTime.Location = new System.Drawing.Point(237, 95);
            numIsothermalDwellTime.Margin = new System.Windows.Forms.Padding(2);
            numIsothermalDwellTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            numIsothermalDwellTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numIsothermalDwellTime.Name = "numIsothermalDwellTime";
            numIsothermalDwellTime.Size = new System.Drawing.Size(211, 27);
            numIsothermalDwellTime.TabIndex = 43;
            numIsothermalDwellTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            numIsothermalDwellTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Dock = System.Windows.Forms.DockStyle.Fill;
            Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label6.Location = new System.Drawing.Point(2, 0);
            Label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(211, 31);
            Label6.TabIndex = 47;
            Label6.Text = "Mensor Serial Port:";
            Label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // Label13
            // 
            Label13.AutoSize = true;
            Label13.Dock = System.Windows.Forms.DockStyle.Fill;
            Label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label13.Location = new System.Drawing.Point(237, 62);
            Label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            Label13.Name = "Label13";
            Label13.Size = new System.Drawing.Size(211, 31);
            Label13.TabIndex = 54;
            Label13.Text = "Isothermal Timer (minutes):";
            Label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Dock = System.Windows.Forms.DockStyle.Fill;
            Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label7.Location = new System.Drawing.Point(2, 0);
            Label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(211, 31);
            Label7.TabIndex = 49;
            Label7.Text = "Oven Serial Port:";
            Label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Dock = System.Windows.Forms.DockStyle.Fill;
            Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            Label12.Location = new System.Drawing.Point(2, 62);
            Label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            Label12.Name = "Label12";
            Label12.Size = new System.Drawing.Size(211, 31);
            Label12.TabIndex = 53;
            Label12.Text = "Isothermal Threshold (°C):";
            Label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // numOvenIsothermalThreshold
            // 
            numOvenIsothermalThreshold.DecimalPlaces = 1;
            numOvenIsothermalThreshold.Dock = System.Windows.Forms.DockStyle.Fill;
            numOvenIsothermalThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            numOvenIsothermalThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            numOvenIsothermalThreshold.Location = new System.Drawing.Point(2, 95);
            numOvenIsothermalThreshold.Margin = new System.Windows.Forms.Padding(2);
            numOvenIsothermalThreshold.Name = "numOvenIsothermalThreshold";
            numOvenIsothermalThreshold.Size = new System.Drawing.Size(211, 27);
            numOvenIsothermalThreshold.TabIndex = 42;
            numOvenIsothermalThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            numOvenIsothermalThreshold.Value = new decimal(new int[] {
            30,
            0,
            0,
            65536});
            // 
            // btnHC4020Settings
            // 
            btnHC4020Settings.Cursor = System.Windows.Forms.Cursors.Hand;
            btnHC4020Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            btnHC4020Settings.Location = new System.Drawing.Point(472, 95);
            btnHC4020Settings.Margin = new System.Windows.Forms.Padding(2);
            btnHC4020Settings.Name = "btnHC4020Settings";
            btnHC4020Settings.Size = new System.Drawing.Size(212, 28);
            btnHC4020Settings.TabIndex = 63;
            btnHC4020Settings.Text = "HC4020 Settings";
            btnHC4020Settings.UseVisualStyleBackColor = true;
            btnHC4020Settings.Visible = false;
            // 
            // btnStart
            // 
            btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom)));
            btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            btnStart.Location = new System.Drawing.Point(521, 4);
            btnStart.Margin = new System.Windows.Forms.Padding(2);
            btnStart.Name = "btnStart";
            btnStart.Size = new System.Drawing.Size(169, 38);
            btnStart.TabIndex = 54;
            btnStart.Text = "Start";
            btnStart.UseVisualStyleBackColor = true;
            // 
            // btnMainMenu
            // 
            btnMainMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            btnMainMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            btnMainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            btnMainMenu.Location = new System.Drawing.Point(2, 4);
            btnMainMenu.Margin = new System.Windows.Forms.Padding(2);
            btnMainMenu.Name = "btnMainMenu";
            btnMainMenu.Size = new System.Drawing.Size(169, 38);
            btnMainMenu.TabIndex = 55;
            btnMainMenu.Text = "Main Menu";
            btnMainMenu.UseVisualStyleBackColor = true;
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.Filter = "CSV Files|*.csv";
            OpenFileDialog1.Title = "Please select the CSV setup file...";
            // 
            // btnRecover
            // 
            btnRecover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom)));
            btnRecover.Cursor = System.Windows.Forms.Cursors.Hand;
            btnRecover.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            btnRecover.Location = new System.Drawing.Point(348, 4);
            btnRecover.Margin = new System.Windows.Forms.Padding(2);
            btnRecover.Name = "btnRecover";
            btnRecover.Size = new System.Drawing.Size(169, 38);
            btnRecover.TabIndex = 56;
            btnRecover.Text = "Attempt Recovery";
            btnRecover.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(tableLayoutPanel2);
            groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox3.Location = new System.Drawing.Point(3, 341);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(692, 86);
            groupBox3.TabIndex = 57;
            groupBox3.TabStop = false;
            groupBox3.Text = "Mensor Settings";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 5;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel2.Controls.Add(Label6, 0, 0);
            tableLayoutPanel2.Controls.Add(cmbComPortMensor, 0, 1);
            tableLayoutPanel2.Controls.Add(Label9, 2, 0);
            tableLayoutPanel2.Controls.Add(numMensorDwellTime, 2, 1);
            tableLayoutPanel2.Controls.Add(label8, 4, 0);
            tableLayoutPanel2.Controls.Add(cmbMensorChannelCount, 4, 1);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 20);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new System.Drawing.Size(686, 63);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(tableLayoutPanel3);
            groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox4.Location = new System.Drawing.Point(3, 187);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(692, 148);
            groupBox4.TabIndex = 58;
            groupBox4.TabStop = false;
            groupBox4.Text = "Oven Settings";
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 5;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel3.Controls.Add(Label7, 0, 0);
            tableLayoutPanel3.Controls.Add(cmbOvenType, 2, 1);
            tableLayoutPanel3.Controls.Add(cmbComPortOven, 0, 1);
            tableLayoutPanel3.Controls.Add(Label4, 2, 0);
            tableLayoutPanel3.Controls.Add(Label3, 4, 0);
            tableLayoutPanel3.Controls.Add(numOvenTargetThreshold, 4, 1);
            tableLayoutPanel3.Controls.Add(Label12, 0, 2);
            tableLayoutPanel3.Controls.Add(numOvenIsothermalThreshold, 0, 3);
            tableLayoutPanel3.Controls.Add(Label13, 2, 2);
            tableLayoutPanel3.Controls.Add(numIsothermalDwellTime, 2, 3);
            tableLayoutPanel3.Controls.Add(btnHC4020Settings, 4, 3);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 20);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 4;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66666F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66666F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66666F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66666F));
            tableLayoutPanel3.Size = new System.Drawing.Size(686, 125);
            tableLayoutPanel3.TabIndex = 0;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(tableLayoutPanel4);
            groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox5.Location = new System.Drawing.Point(3, 95);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(692, 86);
            groupBox5.TabIndex = 59;
            groupBox5.TabStop = false;
            groupBox5.Text = "Jig Settings";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 5;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tableLayoutPanel4.Controls.Add(cmbTestJigVersion, 2, 1);
            tableLayoutPanel4.Controls.Add(Label5, 0, 0);
            tableLayoutPanel4.Controls.Add(cmbComPortAptRs485, 0, 1);
            tableLayoutPanel4.Controls.Add(Label2, 2, 0);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(3, 20);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel4.Size = new System.Drawing.Size(686, 63);
            tableLayoutPanel4.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(groupBox5, 0, 1);
            tableLayoutPanel1.Controls.Add(groupBox3, 0, 3);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel5, 0, 4);
            tableLayoutPanel1.Controls.Add(groupBox4, 0, 2);
            tableLayoutPanel1.Controls.Add(GroupBox1, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(698, 480);
            tableLayoutPanel1.TabIndex = 60;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.ColumnCount = 4;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel5.Controls.Add(btnStart, 3, 0);
            tableLayoutPanel5.Controls.Add(btnMainMenu, 0, 0);
            tableLayoutPanel5.Controls.Add(btnRecover, 2, 0);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(3, 433);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel5.Size = new System.Drawing.Size(692, 44);
            tableLayoutPanel5.TabIndex = 60;
            // 
            // cmbMensorChannelCount
            // 
            cmbMensorChannelCount.Cursor = System.Windows.Forms.Cursors.Hand;
            cmbMensorChannelCount.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbMensorChannelCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbMensorChannelCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            cmbMensorChannelCount.FormattingEnabled = true;
            cmbMensorChannelCount.Items.AddRange(new object[] {
            "One Channel",
            "Two Channels"});
            cmbMensorChannelCount.Location = new System.Drawing.Point(472, 33);
            cmbMensorChannelCount.Margin = new System.Windows.Forms.Padding(2);
            cmbMensorChannelCount.Name = "cmbMensorChannelCount";
            cmbMensorChannelCount.Size = new System.Drawing.Size(212, 28);
            cmbMensorChannelCount.TabIndex = 65;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Dock = System.Windows.Forms.DockStyle.Fill;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            label8.Location = new System.Drawing.Point(472, 0);
            label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(212, 31);
            label8.TabIndex = 64;
            label8.Text = "Mensor Channel Count:";
            label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // frmCalibrateAndCompensate
            // 
            AcceptButton = btnStart;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(698, 550);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(lblFooter);
            Controls.Add(lblHeader);
            Controls.Add(PictureBox2);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(2);
            MaximizeBox = false;
            Name = "frmCalibrateAndCompensate";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Calibrate & Compensate - ACU1000";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmCalibrateAndCompensate_FormClosing);
            Load += new EventHandler(frmCalibrateAndCompensate_Load);
            Shown += new EventHandler(frmCalibrateAndCompensate_Shown);
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)numOvenTargetThreshold).EndInit();
            ((System.ComponentModel.ISupportInitialize)numMensorDwellTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)numIsothermalDwellTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)numOvenIsothermalThreshold).EndInit();
            groupBox3.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            groupBox4.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            groupBox5.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Label lblFooter;
        internal System.Windows.Forms.Label lblHeader;
        internal System.Windows.Forms.PictureBox PictureBox2;
        internal System.Windows.Forms.Button btnStart;
        internal System.Windows.Forms.Button btnMainMenu;
        internal System.Windows.Forms.Button Button1;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.TextBox txtImportCSV;
        internal System.Windows.Forms.ComboBox cmbTestJigVersion;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.NumericUpDown numMensorDwellTime;
        internal System.Windows.Forms.NumericUpDown numIsothermalDwellTime;
        internal System.Windows.Forms.NumericUpDown numOvenIsothermalThreshold;
        internal System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.ComboBox cmbComPortOven;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.ComboBox cmbComPortMensor;
        internal System.Windows.Forms.ComboBox cmbComPortAptRs485;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        internal System.Windows.Forms.NumericUpDown numOvenTargetThreshold;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.ComboBox cmbOvenType;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Button btnRecover;
        private Button btnHC4020Settings;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox4;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox groupBox5;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel5;
        internal Label label8;
        internal ComboBox cmbMensorChannelCount;
    }
    
}

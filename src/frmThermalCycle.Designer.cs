namespace CyleTia
{
    partial class frmThermalCycle
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmThermalCycle));
            this.tblSettings = new System.Windows.Forms.TableLayoutPanel();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.tblSettingsGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.lblComPortOven = new System.Windows.Forms.Label();
            this.lblOvenType = new System.Windows.Forms.Label();
            this.cmbComPortOven = new System.Windows.Forms.ComboBox();
            this.cmbOvenType = new System.Windows.Forms.ComboBox();
            this.btnHC4020Settings = new System.Windows.Forms.Button();
            this.grpImportCSV = new System.Windows.Forms.GroupBox();
            this.tblCsv = new System.Windows.Forms.TableLayoutPanel();
            this.lblImportCSV = new System.Windows.Forms.Label();
            this.btnImportCSV = new System.Windows.Forms.Button();
            this.txtImportCSV = new System.Windows.Forms.TextBox();
            this.tblSettingsButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnMainMenu = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblFooter = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.tabProgress = new System.Windows.Forms.TabPage();
            this.tblProgress = new System.Windows.Forms.TableLayoutPanel();
            this.prgWaitTotal = new System.Windows.Forms.ProgressBar();
            this.chkInit = new System.Windows.Forms.CheckBox();
            this.chkRelaysOn = new System.Windows.Forms.CheckBox();
            this.chkRelaysOff = new System.Windows.Forms.CheckBox();
            this.chkComplete = new System.Windows.Forms.CheckBox();
            this.grpRep = new System.Windows.Forms.GroupBox();
            this.grpPnt = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOven = new System.Windows.Forms.Label();
            this.lblWaitTime = new System.Windows.Forms.Label();
            this.prgWait = new System.Windows.Forms.ProgressBar();
            this.timerUI = new System.Windows.Forms.Timer(this.components);
            this.tblSettings.SuspendLayout();
            this.grpSettings.SuspendLayout();
            this.tblSettingsGeneral.SuspendLayout();
            this.grpImportCSV.SuspendLayout();
            this.tblCsv.SuspendLayout();
            this.tblSettingsButtons.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.tabProgress.SuspendLayout();
            this.tblProgress.SuspendLayout();
            this.grpRep.SuspendLayout();
            this.grpPnt.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblSettings
            // 
            this.tblSettings.ColumnCount = 1;
            this.tblSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSettings.Controls.Add(this.grpSettings, 0, 1);
            this.tblSettings.Controls.Add(this.grpImportCSV, 0, 0);
            this.tblSettings.Controls.Add(this.tblSettingsButtons, 0, 2);
            this.tblSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSettings.Location = new System.Drawing.Point(0, 0);
            this.tblSettings.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tblSettings.Name = "tblSettings";
            this.tblSettings.RowCount = 3;
            this.tblSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblSettings.Size = new System.Drawing.Size(652, 400);
            this.tblSettings.TabIndex = 0;
            // 
            // grpSettings
            // 
            this.grpSettings.Controls.Add(this.tblSettingsGeneral);
            this.grpSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSettings.Location = new System.Drawing.Point(5, 95);
            this.grpSettings.Margin = new System.Windows.Forms.Padding(5);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Padding = new System.Windows.Forms.Padding(2);
            this.grpSettings.Size = new System.Drawing.Size(642, 240);
            this.grpSettings.TabIndex = 58;
            this.grpSettings.TabStop = false;
            this.grpSettings.Text = "General Settings";
            // 
            // tblSettingsGeneral
            // 
            this.tblSettingsGeneral.ColumnCount = 3;
            this.tblSettingsGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tblSettingsGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tblSettingsGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.67F));
            this.tblSettingsGeneral.Controls.Add(this.lblComPortOven, 0, 1);
            this.tblSettingsGeneral.Controls.Add(this.lblOvenType, 0, 3);
            this.tblSettingsGeneral.Controls.Add(this.cmbComPortOven, 2, 1);
            this.tblSettingsGeneral.Controls.Add(this.cmbOvenType, 2, 3);
            this.tblSettingsGeneral.Controls.Add(this.btnHC4020Settings, 2, 5);
            this.tblSettingsGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSettingsGeneral.Location = new System.Drawing.Point(2, 19);
            this.tblSettingsGeneral.Margin = new System.Windows.Forms.Padding(0);
            this.tblSettingsGeneral.Name = "tblSettingsGeneral";
            this.tblSettingsGeneral.Padding = new System.Windows.Forms.Padding(25, 0, 25, 0);
            this.tblSettingsGeneral.RowCount = 6;
            this.tblSettingsGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSettingsGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblSettingsGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tblSettingsGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblSettingsGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblSettingsGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblSettingsGeneral.Size = new System.Drawing.Size(638, 219);
            this.tblSettingsGeneral.TabIndex = 63;
            // 
            // lblComPortOven
            // 
            this.lblComPortOven.AutoSize = true;
            this.lblComPortOven.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComPortOven.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblComPortOven.Location = new System.Drawing.Point(25, 31);
            this.lblComPortOven.Margin = new System.Windows.Forms.Padding(0);
            this.lblComPortOven.Name = "lblComPortOven";
            this.lblComPortOven.Size = new System.Drawing.Size(190, 40);
            this.lblComPortOven.TabIndex = 49;
            this.lblComPortOven.Text = "Oven Serial Port:";
            this.lblComPortOven.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOvenType
            // 
            this.lblOvenType.AutoSize = true;
            this.lblOvenType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOvenType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblOvenType.Location = new System.Drawing.Point(25, 87);
            this.lblOvenType.Margin = new System.Windows.Forms.Padding(0);
            this.lblOvenType.Name = "lblOvenType";
            this.lblOvenType.Size = new System.Drawing.Size(190, 40);
            this.lblOvenType.TabIndex = 62;
            this.lblOvenType.Text = "Oven Type:";
            this.lblOvenType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbComPortOven
            // 
            this.cmbComPortOven.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbComPortOven.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbComPortOven.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComPortOven.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbComPortOven.FormattingEnabled = true;
            this.cmbComPortOven.Location = new System.Drawing.Point(231, 37);
            this.cmbComPortOven.Margin = new System.Windows.Forms.Padding(0);
            this.cmbComPortOven.Name = "cmbComPortOven";
            this.cmbComPortOven.Size = new System.Drawing.Size(382, 28);
            this.cmbComPortOven.TabIndex = 39;
            // 
            // cmbOvenType
            // 
            this.cmbOvenType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOvenType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbOvenType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOvenType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cmbOvenType.FormattingEnabled = true;
            this.cmbOvenType.Items.AddRange(new object[] {
            "Oven V1",
            "Oven V2",
            "Oven CTS T-65/50",
            "Oven HC4020"});
            this.cmbOvenType.Location = new System.Drawing.Point(231, 93);
            this.cmbOvenType.Margin = new System.Windows.Forms.Padding(0);
            this.cmbOvenType.Name = "cmbOvenType";
            this.cmbOvenType.Size = new System.Drawing.Size(382, 28);
            this.cmbOvenType.TabIndex = 61;
            this.cmbOvenType.SelectedIndexChanged += new System.EventHandler(this.cmbOvenType_SelectedIndexChanged);
            // 
            // btnHC4020Settings
            // 
            this.btnHC4020Settings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHC4020Settings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHC4020Settings.Location = new System.Drawing.Point(231, 171);
            this.btnHC4020Settings.Margin = new System.Windows.Forms.Padding(0);
            this.btnHC4020Settings.Name = "btnHC4020Settings";
            this.btnHC4020Settings.Size = new System.Drawing.Size(382, 35);
            this.btnHC4020Settings.TabIndex = 64;
            this.btnHC4020Settings.Text = "HC4020 Settings";
            this.btnHC4020Settings.UseVisualStyleBackColor = true;
            this.btnHC4020Settings.Visible = false;
            this.btnHC4020Settings.Click += new System.EventHandler(this.btnHC4020Settings_Click);
            // 
            // grpImportCSV
            // 
            this.grpImportCSV.Controls.Add(this.tblCsv);
            this.grpImportCSV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpImportCSV.Location = new System.Drawing.Point(5, 5);
            this.grpImportCSV.Margin = new System.Windows.Forms.Padding(5);
            this.grpImportCSV.Name = "grpImportCSV";
            this.grpImportCSV.Padding = new System.Windows.Forms.Padding(2);
            this.grpImportCSV.Size = new System.Drawing.Size(642, 80);
            this.grpImportCSV.TabIndex = 55;
            this.grpImportCSV.TabStop = false;
            this.grpImportCSV.Text = "Setup File";
            // 
            // tblCsv
            // 
            this.tblCsv.ColumnCount = 2;
            this.tblCsv.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCsv.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tblCsv.Controls.Add(this.lblImportCSV, 0, 0);
            this.tblCsv.Controls.Add(this.btnImportCSV, 1, 1);
            this.tblCsv.Controls.Add(this.txtImportCSV, 0, 1);
            this.tblCsv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCsv.Location = new System.Drawing.Point(2, 19);
            this.tblCsv.Margin = new System.Windows.Forms.Padding(0);
            this.tblCsv.Name = "tblCsv";
            this.tblCsv.Padding = new System.Windows.Forms.Padding(25, 0, 25, 0);
            this.tblCsv.RowCount = 2;
            this.tblCsv.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblCsv.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCsv.Size = new System.Drawing.Size(638, 59);
            this.tblCsv.TabIndex = 7;
            // 
            // lblImportCSV
            // 
            this.lblImportCSV.AutoSize = true;
            this.lblImportCSV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImportCSV.Location = new System.Drawing.Point(27, 0);
            this.lblImportCSV.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblImportCSV.Name = "lblImportCSV";
            this.lblImportCSV.Size = new System.Drawing.Size(510, 30);
            this.lblImportCSV.TabIndex = 5;
            this.lblImportCSV.Text = "CSV Setup File:";
            this.lblImportCSV.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnImportCSV
            // 
            this.btnImportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportCSV.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportCSV.Location = new System.Drawing.Point(539, 30);
            this.btnImportCSV.Margin = new System.Windows.Forms.Padding(0);
            this.btnImportCSV.Name = "btnImportCSV";
            this.btnImportCSV.Size = new System.Drawing.Size(74, 26);
            this.btnImportCSV.TabIndex = 6;
            this.btnImportCSV.Text = "Browse";
            this.btnImportCSV.UseVisualStyleBackColor = true;
            this.btnImportCSV.Click += new System.EventHandler(this.btnImportCSV_Click);
            // 
            // txtImportCSV
            // 
            this.txtImportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImportCSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtImportCSV.Location = new System.Drawing.Point(27, 32);
            this.txtImportCSV.Margin = new System.Windows.Forms.Padding(2);
            this.txtImportCSV.Name = "txtImportCSV";
            this.txtImportCSV.Size = new System.Drawing.Size(510, 26);
            this.txtImportCSV.TabIndex = 4;
            // 
            // tblSettingsButtons
            // 
            this.tblSettingsButtons.ColumnCount = 4;
            this.tblSettingsButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSettingsButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSettingsButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSettingsButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblSettingsButtons.Controls.Add(this.btnMainMenu, 0, 0);
            this.tblSettingsButtons.Controls.Add(this.btnStart, 3, 0);
            this.tblSettingsButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSettingsButtons.Location = new System.Drawing.Point(0, 340);
            this.tblSettingsButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblSettingsButtons.Name = "tblSettingsButtons";
            this.tblSettingsButtons.Padding = new System.Windows.Forms.Padding(27, 0, 27, 0);
            this.tblSettingsButtons.RowCount = 1;
            this.tblSettingsButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSettingsButtons.Size = new System.Drawing.Size(652, 60);
            this.tblSettingsButtons.TabIndex = 57;
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMainMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.btnMainMenu.Location = new System.Drawing.Point(32, 11);
            this.btnMainMenu.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnMainMenu.Name = "btnMainMenu";
            this.btnMainMenu.Size = new System.Drawing.Size(139, 38);
            this.btnMainMenu.TabIndex = 56;
            this.btnMainMenu.Text = "Main Menu";
            this.btnMainMenu.UseVisualStyleBackColor = true;
            this.btnMainMenu.Click += new System.EventHandler(this.btnMainMenu_Click);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.btnStart.Location = new System.Drawing.Point(479, 11);
            this.btnStart.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(141, 38);
            this.btnStart.TabIndex = 58;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.White;
            this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.lblHeader.Size = new System.Drawing.Size(660, 50);
            this.lblHeader.TabIndex = 53;
            this.lblHeader.Text = "Thermal Cycle";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFooter
            // 
            this.lblFooter.BackColor = System.Drawing.Color.White;
            this.lblFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFooter.Location = new System.Drawing.Point(0, 459);
            this.lblFooter.Margin = new System.Windows.Forms.Padding(0);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(660, 20);
            this.lblFooter.TabIndex = 54;
            this.lblFooter.Text = "ACU1000";
            this.lblFooter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "csv";
            this.openFileDialog1.Filter = "CSV files (*.csv)|*.csv";
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tblMain.Controls.Add(this.lblFooter, 0, 2);
            this.tblMain.Controls.Add(this.lblHeader, 0, 0);
            this.tblMain.Controls.Add(this.tabControl, 0, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(660, 479);
            this.tblMain.TabIndex = 60;
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl.Controls.Add(this.tabSettings);
            this.tabControl.Controls.Add(this.tabProgress);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl.Location = new System.Drawing.Point(0, 50);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.Padding = new System.Drawing.Point(0, 0);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(660, 409);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 60;
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tblSettings);
            this.tabSettings.Location = new System.Drawing.Point(4, 5);
            this.tabSettings.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Size = new System.Drawing.Size(652, 400);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // tabProgress
            // 
            this.tabProgress.Controls.Add(this.tblProgress);
            this.tabProgress.Location = new System.Drawing.Point(4, 5);
            this.tabProgress.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tabProgress.Name = "tabProgress";
            this.tabProgress.Size = new System.Drawing.Size(652, 400);
            this.tabProgress.TabIndex = 1;
            this.tabProgress.UseVisualStyleBackColor = true;
            // 
            // tblProgress
            // 
            this.tblProgress.ColumnCount = 1;
            this.tblProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProgress.Controls.Add(this.prgWaitTotal, 0, 0);
            this.tblProgress.Controls.Add(this.chkInit, 0, 1);
            this.tblProgress.Controls.Add(this.chkRelaysOn, 0, 2);
            this.tblProgress.Controls.Add(this.chkRelaysOff, 0, 4);
            this.tblProgress.Controls.Add(this.chkComplete, 0, 5);
            this.tblProgress.Controls.Add(this.grpRep, 0, 3);
            this.tblProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblProgress.Location = new System.Drawing.Point(0, 0);
            this.tblProgress.Margin = new System.Windows.Forms.Padding(0);
            this.tblProgress.Name = "tblProgress";
            this.tblProgress.RowCount = 6;
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblProgress.Size = new System.Drawing.Size(652, 400);
            this.tblProgress.TabIndex = 0;
            // 
            // prgWaitTotal
            // 
            this.prgWaitTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.prgWaitTotal.Location = new System.Drawing.Point(0, 8);
            this.prgWaitTotal.Margin = new System.Windows.Forms.Padding(0);
            this.prgWaitTotal.Name = "prgWaitTotal";
            this.prgWaitTotal.Size = new System.Drawing.Size(652, 23);
            this.prgWaitTotal.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prgWaitTotal.TabIndex = 6;
            // 
            // chkInit
            // 
            this.chkInit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkInit.AutoCheck = false;
            this.chkInit.AutoSize = true;
            this.chkInit.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkInit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkInit.Location = new System.Drawing.Point(288, 49);
            this.chkInit.Margin = new System.Windows.Forms.Padding(0);
            this.chkInit.Name = "chkInit";
            this.chkInit.Size = new System.Drawing.Size(75, 22);
            this.chkInit.TabIndex = 3;
            this.chkInit.Text = "Initialise";
            this.chkInit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkInit.UseVisualStyleBackColor = true;
            // 
            // chkRelaysOn
            // 
            this.chkRelaysOn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkRelaysOn.AutoCheck = false;
            this.chkRelaysOn.AutoSize = true;
            this.chkRelaysOn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRelaysOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRelaysOn.Location = new System.Drawing.Point(251, 89);
            this.chkRelaysOn.Margin = new System.Windows.Forms.Padding(0);
            this.chkRelaysOn.Name = "chkRelaysOn";
            this.chkRelaysOn.Size = new System.Drawing.Size(149, 22);
            this.chkRelaysOn.TabIndex = 1;
            this.chkRelaysOn.Text = "Turn ON All Relays";
            this.chkRelaysOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkRelaysOn.UseVisualStyleBackColor = true;
            // 
            // chkRelaysOff
            // 
            this.chkRelaysOff.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkRelaysOff.AutoCheck = false;
            this.chkRelaysOff.AutoSize = true;
            this.chkRelaysOff.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRelaysOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkRelaysOff.Location = new System.Drawing.Point(248, 329);
            this.chkRelaysOff.Margin = new System.Windows.Forms.Padding(0);
            this.chkRelaysOff.Name = "chkRelaysOff";
            this.chkRelaysOff.Size = new System.Drawing.Size(156, 22);
            this.chkRelaysOff.TabIndex = 2;
            this.chkRelaysOff.Text = "Turn OFF All Relays";
            this.chkRelaysOff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkRelaysOff.UseVisualStyleBackColor = true;
            // 
            // chkComplete
            // 
            this.chkComplete.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkComplete.AutoCheck = false;
            this.chkComplete.AutoSize = true;
            this.chkComplete.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkComplete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkComplete.Location = new System.Drawing.Point(282, 369);
            this.chkComplete.Margin = new System.Windows.Forms.Padding(0);
            this.chkComplete.Name = "chkComplete";
            this.chkComplete.Size = new System.Drawing.Size(88, 22);
            this.chkComplete.TabIndex = 4;
            this.chkComplete.Text = "Complete";
            this.chkComplete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkComplete.UseVisualStyleBackColor = true;
            // 
            // grpRep
            // 
            this.grpRep.Controls.Add(this.grpPnt);
            this.grpRep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpRep.Location = new System.Drawing.Point(5, 125);
            this.grpRep.Margin = new System.Windows.Forms.Padding(5);
            this.grpRep.Name = "grpRep";
            this.grpRep.Padding = new System.Windows.Forms.Padding(5);
            this.grpRep.Size = new System.Drawing.Size(642, 190);
            this.grpRep.TabIndex = 7;
            this.grpRep.TabStop = false;
            this.grpRep.Text = "Repetition x of y";
            // 
            // grpPnt
            // 
            this.grpPnt.Controls.Add(this.tableLayoutPanel1);
            this.grpPnt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPnt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpPnt.Location = new System.Drawing.Point(5, 22);
            this.grpPnt.Margin = new System.Windows.Forms.Padding(5);
            this.grpPnt.Name = "grpPnt";
            this.grpPnt.Padding = new System.Windows.Forms.Padding(5);
            this.grpPnt.Size = new System.Drawing.Size(632, 163);
            this.grpPnt.TabIndex = 0;
            this.grpPnt.TabStop = false;
            this.grpPnt.Text = "Point x of y";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblOven, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblWaitTime, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.prgWait, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 22);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(622, 136);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblOven
            // 
            this.lblOven.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblOven.AutoSize = true;
            this.lblOven.Location = new System.Drawing.Point(240, 13);
            this.lblOven.Margin = new System.Windows.Forms.Padding(0);
            this.lblOven.Name = "lblOven";
            this.lblOven.Size = new System.Drawing.Size(141, 18);
            this.lblOven.TabIndex = 0;
            this.lblOven.Text = "Setting Oven to x °C";
            this.lblOven.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaitTime
            // 
            this.lblWaitTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWaitTime.AutoSize = true;
            this.lblWaitTime.Location = new System.Drawing.Point(243, 58);
            this.lblWaitTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblWaitTime.Name = "lblWaitTime";
            this.lblWaitTime.Size = new System.Drawing.Size(136, 18);
            this.lblWaitTime.TabIndex = 0;
            this.lblWaitTime.Text = "Waiting for x min(s)";
            this.lblWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // prgWait
            // 
            this.prgWait.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.prgWait.Location = new System.Drawing.Point(20, 102);
            this.prgWait.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.prgWait.Name = "prgWait";
            this.prgWait.Size = new System.Drawing.Size(582, 21);
            this.prgWait.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prgWait.TabIndex = 4;
            // 
            // timerUI
            // 
            this.timerUI.Tick += new System.EventHandler(this.timerUI_Tick);
            // 
            // frmThermalCycle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(660, 479);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "frmThermalCycle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thermal Cycle - ACU1000";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmThermalCycle_FormClosing);
            this.Load += new System.EventHandler(this.frmThermalCycle_Load);
            this.tblSettings.ResumeLayout(false);
            this.grpSettings.ResumeLayout(false);
            this.tblSettingsGeneral.ResumeLayout(false);
            this.tblSettingsGeneral.PerformLayout();
            this.grpImportCSV.ResumeLayout(false);
            this.tblCsv.ResumeLayout(false);
            this.tblCsv.PerformLayout();
            this.tblSettingsButtons.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.tabProgress.ResumeLayout(false);
            this.tblProgress.ResumeLayout(false);
            this.tblProgress.PerformLayout();
            this.grpRep.ResumeLayout(false);
            this.grpPnt.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblSettings;
        internal System.Windows.Forms.Label lblHeader;
        internal System.Windows.Forms.Label lblFooter;
        internal System.Windows.Forms.GroupBox grpImportCSV;
        private System.Windows.Forms.TableLayoutPanel tblCsv;
        internal System.Windows.Forms.Label lblImportCSV;
        internal System.Windows.Forms.Button btnImportCSV;
        internal System.Windows.Forms.TextBox txtImportCSV;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TableLayoutPanel tblSettingsButtons;
        internal System.Windows.Forms.Button btnMainMenu;
        internal System.Windows.Forms.Button btnStart;
        internal System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.TableLayoutPanel tblSettingsGeneral;
        internal System.Windows.Forms.Label lblOvenType;
        internal System.Windows.Forms.Label lblComPortOven;
        private System.Windows.Forms.Button btnHC4020Settings;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.TabPage tabProgress;
        internal System.Windows.Forms.ComboBox cmbComPortOven;
        internal System.Windows.Forms.ComboBox cmbOvenType;
        private System.Windows.Forms.TableLayoutPanel tblProgress;
        private System.Windows.Forms.Timer timerUI;
        private System.Windows.Forms.CheckBox chkRelaysOn;
        private System.Windows.Forms.CheckBox chkRelaysOff;
        private System.Windows.Forms.CheckBox chkInit;
        private System.Windows.Forms.CheckBox chkComplete;
        private System.Windows.Forms.ProgressBar prgWaitTotal;
        private System.Windows.Forms.Label lblOven;
        private System.Windows.Forms.Label lblWaitTime;
        private System.Windows.Forms.ProgressBar prgWait;
        private System.Windows.Forms.GroupBox grpRep;
        private System.Windows.Forms.GroupBox grpPnt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}

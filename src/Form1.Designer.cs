using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CyleTia
{
    public partial class Form1 : Form
    {
        private IContainer components = null;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        internal TabControl tabMenu;
        internal TabPage tabMainMenu;
        internal TabPage tabPortSettings;
        internal CheckBox chkAdminMode;
        internal Label lblVersion;
        internal Button btnSavePortSettings;
        internal Button btnOverview;
        internal Button btnModbusMap;
        internal Button btnFaultConditions;
        internal Button btnMaOutput;
        internal Button btnCalibration;
        internal Button btnManualPressureTest;
        internal Button btnAPTUtilities;
        internal Button btnTempUtilities;
        internal ComboBox cmbComPort;
        internal Label lblComPort;
        internal ComboBox cmbBaud;
        internal Label lblBaud;
        internal ComboBox cmbParity;
        internal Label lblParity;
        internal ComboBox cmbDataBits;
        internal Label lblDataBits;
        internal ComboBox cmbStopBits;
        internal Label lblStopBits;
        internal TextBox txtModbusId;
        internal Label lblModbusId;
        internal ComboBox cmbMensorComPort;
        internal Label lblMensorComPort;
        internal ComboBox cmbMensorPressureType;
        internal Label lblMensorPressureType;
        internal NumericUpDown numMensorDwellTime;
        internal Label lblMensorDwellTime;
        internal NumericUpDown numMensorUpperLimit;
        internal Label lblMensorUpperLimit;
        internal ComboBox cmbAptModel;
        internal Label lblAptModel;
        internal ComboBox cmbMensorChannels;
        internal Label lblMensorChannels;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            tabMenu = new TabControl();
            tabMainMenu = new TabPage();
            tabPortSettings = new TabPage();
            chkAdminMode = new CheckBox();
            lblVersion = new Label();
            btnSavePortSettings = new Button();
            btnOverview = new Button();
            btnModbusMap = new Button();
            btnFaultConditions = new Button();
            btnMaOutput = new Button();
            btnCalibration = new Button();
            btnManualPressureTest = new Button();
            btnAPTUtilities = new Button();
            btnTempUtilities = new Button();
            cmbComPort = new ComboBox();
            lblComPort = new Label();
            cmbBaud = new ComboBox();
            lblBaud = new Label();
            cmbParity = new ComboBox();
            lblParity = new Label();
            cmbDataBits = new ComboBox();
            lblDataBits = new Label();
            cmbStopBits = new ComboBox();
            lblStopBits = new Label();
            txtModbusId = new TextBox();
            lblModbusId = new Label();
            cmbMensorComPort = new ComboBox();
            lblMensorComPort = new Label();
            cmbMensorPressureType = new ComboBox();
            lblMensorPressureType = new Label();
            numMensorDwellTime = new NumericUpDown();
            lblMensorDwellTime = new Label();
            numMensorUpperLimit = new NumericUpDown();
            lblMensorUpperLimit = new Label();
            cmbAptModel = new ComboBox();
            lblAptModel = new Label();
            cmbMensorChannels = new ComboBox();
            lblMensorChannels = new Label();
            tabMenu.SuspendLayout();
            tabMainMenu.SuspendLayout();
            tabPortSettings.SuspendLayout();
            SuspendLayout();
            // 
            // tabMenu
            // 
            tabMenu.Controls.Add(tabMainMenu);
            tabMenu.Controls.Add(tabPortSettings);
            tabMenu.Dock = DockStyle.Fill;
            tabMenu.Name = "tabMenu";
            tabMenu.SelectedIndex = 0;
            tabMenu.TabIndex = 0;
            // 
            // tabMainMenu
            // 
            tabMainMenu.Controls.Add(btnOverview);
            tabMainMenu.Controls.Add(btnModbusMap);
            tabMainMenu.Controls.Add(btnFaultConditions);
            tabMainMenu.Controls.Add(btnMaOutput);
            tabMainMenu.Controls.Add(btnCalibration);
            tabMainMenu.Controls.Add(btnManualPressureTest);
            tabMainMenu.Controls.Add(btnAPTUtilities);
            tabMainMenu.Controls.Add(btnTempUtilities);
            tabMainMenu.Controls.Add(chkAdminMode);
            tabMainMenu.Controls.Add(lblVersion);
            tabMainMenu.Name = "tabMainMenu";
            tabMainMenu.Padding = new Padding(3);
            tabMainMenu.Text = "Main Menu";
            tabMainMenu.UseVisualStyleBackColor = true;
            // 
            // btnOverview
            // 
            btnOverview.Cursor = Cursors.Hand;
            btnOverview.Location = new Point(20, 20);
            btnOverview.Name = "btnOverview";
            btnOverview.Size = new Size(220, 45);
            btnOverview.TabIndex = 0;
            btnOverview.Text = "Overview";
            btnOverview.UseVisualStyleBackColor = true;
            btnOverview.Click += new EventHandler(btnOverview_Click);
            // 
            // btnModbusMap
            // 
            btnModbusMap.Cursor = Cursors.Hand;
            btnModbusMap.Location = new Point(260, 20);
            btnModbusMap.Name = "btnModbusMap";
            btnModbusMap.Size = new Size(220, 45);
            btnModbusMap.TabIndex = 1;
            btnModbusMap.Text = "Modbus Map";
            btnModbusMap.UseVisualStyleBackColor = true;
            btnModbusMap.Click += new EventHandler(btnModbusMap_Click);
            // 
            // btnFaultConditions
            // 
            btnFaultConditions.Cursor = Cursors.Hand;
            btnFaultConditions.Location = new Point(20, 80);
            btnFaultConditions.Name = "btnFaultConditions";
            btnFaultConditions.Size = new Size(220, 45);
            btnFaultConditions.TabIndex = 2;
            btnFaultConditions.Text = "Fault Conditions";
            btnFaultConditions.UseVisualStyleBackColor = true;
            btnFaultConditions.Click += new EventHandler(btnFaultConditions_Click);
            // 
            // btnMaOutput
            // 
            btnMaOutput.Cursor = Cursors.Hand;
            btnMaOutput.Location = new Point(260, 80);
            btnMaOutput.Name = "btnMaOutput";
            btnMaOutput.Size = new Size(220, 45);
            btnMaOutput.TabIndex = 3;
            btnMaOutput.Text = "mA Output Configuration";
            btnMaOutput.UseVisualStyleBackColor = true;
            btnMaOutput.Click += new EventHandler(btnMaOutput_Click);
            // 
            // btnCalibration
            // 
            btnCalibration.Cursor = Cursors.Hand;
            btnCalibration.Location = new Point(20, 140);
            btnCalibration.Name = "btnCalibration";
            btnCalibration.Size = new Size(220, 45);
            btnCalibration.TabIndex = 4;
            btnCalibration.Text = "Calibration";
            btnCalibration.UseVisualStyleBackColor = true;
            btnCalibration.Click += new EventHandler(btnCalibration_Click);
            // 
            // btnManualPressureTest
            // 
            btnManualPressureTest.Cursor = Cursors.Hand;
            btnManualPressureTest.Location = new Point(260, 140);
            btnManualPressureTest.Name = "btnManualPressureTest";
            btnManualPressureTest.Size = new Size(220, 45);
            btnManualPressureTest.TabIndex = 5;
            btnManualPressureTest.Text = "Manual Pressure Test";
            btnManualPressureTest.UseVisualStyleBackColor = true;
            btnManualPressureTest.Click += new EventHandler(btnManualPressureTest_Click);
            // 
            // btnAPTUtilities
            // 
            btnAPTUtilities.Cursor = Cursors.Hand;
            btnAPTUtilities.Location = new Point(20, 200);
            btnAPTUtilities.Name = "btnAPTUtilities";
            btnAPTUtilities.Size = new Size(220, 45);
            btnAPTUtilities.TabIndex = 6;
            btnAPTUtilities.Text = "APT Utilities";
            btnAPTUtilities.UseVisualStyleBackColor = true;
            btnAPTUtilities.Click += new EventHandler(btnAPTUtilities_Click);
            // 
            // btnTempUtilities
            // 
            btnTempUtilities.Cursor = Cursors.Hand;
            btnTempUtilities.Location = new Point(260, 200);
            btnTempUtilities.Name = "btnTempUtilities";
            btnTempUtilities.Size = new Size(220, 45);
            btnTempUtilities.TabIndex = 7;
            btnTempUtilities.Text = "Temperature Utilities";
            btnTempUtilities.UseVisualStyleBackColor = true;
            btnTempUtilities.Click += new EventHandler(btnTempUtilities_Click);
            // 
            // chkAdminMode
            // 
            chkAdminMode.AutoSize = true;
            chkAdminMode.Location = new Point(20, 270);
            chkAdminMode.Name = "chkAdminMode";
            chkAdminMode.TabIndex = 8;
            chkAdminMode.Text = "Admin mode";
            chkAdminMode.CheckedChanged += new EventHandler(chkAdminMode_CheckedChanged);
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = true;
            lblVersion.Location = new Point(260, 272);
            lblVersion.Name = "lblVersion";
            lblVersion.Text = "Version:";
            // 
            // tabPortSettings
            // 
            tabPortSettings.Controls.Add(lblComPort);
            tabPortSettings.Controls.Add(cmbComPort);
            tabPortSettings.Controls.Add(lblBaud);
            tabPortSettings.Controls.Add(cmbBaud);
            tabPortSettings.Controls.Add(lblParity);
            tabPortSettings.Controls.Add(cmbParity);
            tabPortSettings.Controls.Add(lblDataBits);
            tabPortSettings.Controls.Add(cmbDataBits);
            tabPortSettings.Controls.Add(lblStopBits);
            tabPortSettings.Controls.Add(cmbStopBits);
            tabPortSettings.Controls.Add(lblModbusId);
            tabPortSettings.Controls.Add(txtModbusId);
            tabPortSettings.Controls.Add(lblMensorComPort);
            tabPortSettings.Controls.Add(cmbMensorComPort);
            tabPortSettings.Controls.Add(lblMensorPressureType);
            tabPortSettings.Controls.Add(cmbMensorPressureType);
            tabPortSettings.Controls.Add(lblMensorDwellTime);
            tabPortSettings.Controls.Add(numMensorDwellTime);
            tabPortSettings.Controls.Add(lblMensorUpperLimit);
            tabPortSettings.Controls.Add(numMensorUpperLimit);
            tabPortSettings.Controls.Add(lblAptModel);
            tabPortSettings.Controls.Add(cmbAptModel);
            tabPortSettings.Controls.Add(lblMensorChannels);
            tabPortSettings.Controls.Add(cmbMensorChannels);
            tabPortSettings.Controls.Add(btnSavePortSettings);
            tabPortSettings.Name = "tabPortSettings";
            tabPortSettings.Padding = new Padding(3);
            tabPortSettings.Text = "Port Settings";
            tabPortSettings.UseVisualStyleBackColor = true;
            // 
            // lblComPort
            // 
            lblComPort.AutoSize = true;
            lblComPort.Location = new Point(20, 15);
            lblComPort.Name = "lblComPort";
            lblComPort.Text = "COM Port:";
            // 
            // cmbComPort
            // 
            cmbComPort.Location = new Point(200, 12);
            cmbComPort.Name = "cmbComPort";
            cmbComPort.Size = new Size(250, 22);
            cmbComPort.TabIndex = 0;
            // 
            // lblBaud
            // 
            lblBaud.AutoSize = true;
            lblBaud.Location = new Point(20, 41);
            lblBaud.Name = "lblBaud";
            lblBaud.Text = "Baud Rate:";
            // 
            // cmbBaud
            // 
            cmbBaud.Location = new Point(200, 38);
            cmbBaud.Name = "cmbBaud";
            cmbBaud.Size = new Size(250, 22);
            cmbBaud.TabIndex = 1;
            cmbBaud.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            // 
            // lblParity
            // 
            lblParity.AutoSize = true;
            lblParity.Location = new Point(20, 67);
            lblParity.Name = "lblParity";
            lblParity.Text = "Parity:";
            // 
            // cmbParity
            // 
            cmbParity.Location = new Point(200, 64);
            cmbParity.Name = "cmbParity";
            cmbParity.Size = new Size(250, 22);
            cmbParity.TabIndex = 2;
            cmbParity.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbParity.Items.AddRange(new object[] { "None", "Even", "Odd" });
            // 
            // lblDataBits
            // 
            lblDataBits.AutoSize = true;
            lblDataBits.Location = new Point(20, 93);
            lblDataBits.Name = "lblDataBits";
            lblDataBits.Text = "Data Bits:";
            // 
            // cmbDataBits
            // 
            cmbDataBits.Location = new Point(200, 90);
            cmbDataBits.Name = "cmbDataBits";
            cmbDataBits.Size = new Size(250, 22);
            cmbDataBits.TabIndex = 3;
            cmbDataBits.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDataBits.Items.AddRange(new object[] { "7", "8" });
            // 
            // lblStopBits
            // 
            lblStopBits.AutoSize = true;
            lblStopBits.Location = new Point(20, 119);
            lblStopBits.Name = "lblStopBits";
            lblStopBits.Text = "Stop Bits:";
            // 
            // cmbStopBits
            // 
            cmbStopBits.Location = new Point(200, 116);
            cmbStopBits.Name = "cmbStopBits";
            cmbStopBits.Size = new Size(250, 22);
            cmbStopBits.TabIndex = 4;
            cmbStopBits.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStopBits.Items.AddRange(new object[] { "1", "2" });
            // 
            // lblModbusId
            // 
            lblModbusId.AutoSize = true;
            lblModbusId.Location = new Point(20, 145);
            lblModbusId.Name = "lblModbusId";
            lblModbusId.Text = "Modbus ID:";
            // 
            // txtModbusId
            // 
            txtModbusId.Location = new Point(200, 142);
            txtModbusId.Name = "txtModbusId";
            txtModbusId.Size = new Size(250, 22);
            txtModbusId.TabIndex = 5;
            // 
            // lblMensorComPort
            // 
            lblMensorComPort.AutoSize = true;
            lblMensorComPort.Location = new Point(20, 171);
            lblMensorComPort.Name = "lblMensorComPort";
            lblMensorComPort.Text = "Mensor COM Port:";
            // 
            // cmbMensorComPort
            // 
            cmbMensorComPort.Location = new Point(200, 168);
            cmbMensorComPort.Name = "cmbMensorComPort";
            cmbMensorComPort.Size = new Size(250, 22);
            cmbMensorComPort.TabIndex = 6;
            // 
            // lblMensorPressureType
            // 
            lblMensorPressureType.AutoSize = true;
            lblMensorPressureType.Location = new Point(20, 197);
            lblMensorPressureType.Name = "lblMensorPressureType";
            lblMensorPressureType.Text = "Mensor Pressure Type:";
            // 
            // cmbMensorPressureType
            // 
            cmbMensorPressureType.Location = new Point(200, 194);
            cmbMensorPressureType.Name = "cmbMensorPressureType";
            cmbMensorPressureType.Size = new Size(250, 22);
            cmbMensorPressureType.TabIndex = 7;
            cmbMensorPressureType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMensorPressureType.Items.AddRange(new object[] { "Gauge", "Absolute" });
            // 
            // lblMensorDwellTime
            // 
            lblMensorDwellTime.AutoSize = true;
            lblMensorDwellTime.Location = new Point(20, 223);
            lblMensorDwellTime.Name = "lblMensorDwellTime";
            lblMensorDwellTime.Text = "Mensor Dwell Time (s):";
            // 
            // numMensorDwellTime
            // 
            numMensorDwellTime.Location = new Point(200, 220);
            numMensorDwellTime.Name = "numMensorDwellTime";
            numMensorDwellTime.Size = new Size(250, 22);
            numMensorDwellTime.TabIndex = 8;
            numMensorDwellTime.Maximum = 3600;
            // 
            // lblMensorUpperLimit
            // 
            lblMensorUpperLimit.AutoSize = true;
            lblMensorUpperLimit.Location = new Point(20, 249);
            lblMensorUpperLimit.Name = "lblMensorUpperLimit";
            lblMensorUpperLimit.Text = "Mensor Upper Limit:";
            // 
            // numMensorUpperLimit
            // 
            numMensorUpperLimit.Location = new Point(200, 246);
            numMensorUpperLimit.Name = "numMensorUpperLimit";
            numMensorUpperLimit.Size = new Size(250, 22);
            numMensorUpperLimit.TabIndex = 9;
            numMensorUpperLimit.Maximum = 10000000;
            // 
            // lblAptModel
            // 
            lblAptModel.AutoSize = true;
            lblAptModel.Location = new Point(20, 275);
            lblAptModel.Name = "lblAptModel";
            lblAptModel.Text = "APT Model:";
            // 
            // cmbAptModel
            // 
            cmbAptModel.Location = new Point(200, 272);
            cmbAptModel.Name = "cmbAptModel";
            cmbAptModel.Size = new Size(250, 22);
            cmbAptModel.TabIndex = 10;
            cmbAptModel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAptModel.Items.AddRange(new object[] { "APT1000", "APT1000 (Ext. Temp.)" });
            // 
            // lblMensorChannels
            // 
            lblMensorChannels.AutoSize = true;
            lblMensorChannels.Location = new Point(20, 301);
            lblMensorChannels.Name = "lblMensorChannels";
            lblMensorChannels.Text = "Mensor Channels:";
            // 
            // cmbMensorChannels
            // 
            cmbMensorChannels.Location = new Point(200, 298);
            cmbMensorChannels.Name = "cmbMensorChannels";
            cmbMensorChannels.Size = new Size(250, 22);
            cmbMensorChannels.TabIndex = 11;
            cmbMensorChannels.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMensorChannels.Items.AddRange(new object[] { "One Channel", "Two Channels" });
            // 
            // btnSavePortSettings
            // 
            btnSavePortSettings.Cursor = Cursors.Hand;
            btnSavePortSettings.Location = new Point(200, 332);
            btnSavePortSettings.Name = "btnSavePortSettings";
            btnSavePortSettings.Size = new Size(250, 35);
            btnSavePortSettings.TabIndex = 12;
            btnSavePortSettings.Text = "Save";
            btnSavePortSettings.UseVisualStyleBackColor = true;
            btnSavePortSettings.Click += new EventHandler(btnSavePortSettings_Click);
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(500, 400);
            Controls.Add(tabMenu);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Main Menu - ACU1000";
            Load += new EventHandler(Form1_Load);
            tabMenu.ResumeLayout(false);
            tabMainMenu.ResumeLayout(false);
            tabMainMenu.PerformLayout();
            tabPortSettings.ResumeLayout(false);
            tabPortSettings.PerformLayout();
            ResumeLayout(false);
        }
    }
}

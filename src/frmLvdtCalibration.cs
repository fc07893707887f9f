/*
 * A settings form that gathers serial ports, Mensor and oven options and a setup CSV path, then
 * starts a calibration run in either fresh or recovery mode. Load fills the port lists and then
 * restores saved values, so the saved choices have items to match against. Start and Attempt
 * Recovery copy the controls into the shared clsLvdtCalibrationVars instance through
 * checkFieldsValidAndSetup and hand that same instance to frmLvdtCalibrationProgress. Every close
 * writes the settings file, and the navigating flag decides whether closing reopens the utilities
 * menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using Microsoft.VisualBasic.CompilerServices;
using System.Linq;

namespace CyleTia {
    public class frmLvdtCalibration : Form {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            if (disposing && components is object) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLvdtCalibration));
            tblMain = new TableLayoutPanel();
            grpSettings = new GroupBox();
            tblSettings = new TableLayoutPanel();
            numOvenTargetThreshold = new NumericUpDown();
            cmbOvenType = new ComboBox();
            lblTemperatureTargetThreshold = new Label();
            lblOvenType = new Label();
            cmbComPortMensor = new ComboBox();
            numMensorDwellTime = new NumericUpDown();
            cmbComPortOven = new ComboBox();
            lblMensorDwellTime = new Label();
            numIsothermalDwellTime = new NumericUpDown();
            lblComPortMensor = new Label();
            lblOvenDwellTime = new Label();
            numMensorUpperLimit = new NumericUpDown();
            lblComPortOven = new Label();
            lblMensorUpperLimit = new Label();
            lblOvenTargetThreshold = new Label();
            numOvenIsothermalThreshold = new NumericUpDown();
            btnHC4020Settings = new Button();
            grpImportCSV = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            lblImportCSV = new Label();
            btnImportCSV = new Button();
            txtImportCSV = new TextBox();
            lblHeader = new Label();
            lblFooter = new Label();
            tblButtons = new TableLayoutPanel();
            btnMainMenu = new Button();
            btnRecover = new Button();
            btnStart = new Button();
            openFileDialog1 = new OpenFileDialog();
            label1 = new Label();
            cmbMensorChannelCount = new ComboBox();

            tblMain.SuspendLayout();
            grpSettings.SuspendLayout();
            tblSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numOvenTargetThreshold).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numMensorDwellTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numIsothermalDwellTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numMensorUpperLimit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numOvenIsothermalThreshold).BeginInit();
            grpImportCSV.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tblButtons.SuspendLayout();
            SuspendLayout();
            // 
            // tblMain
            // 
            tblMain.ColumnCount = 1;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tblMain.Controls.Add(grpSettings, 0, 2);
            tblMain.Controls.Add(grpImportCSV, 0, 1);
            tblMain.Controls.Add(lblHeader, 0, 0);
            tblMain.Controls.Add(lblFooter, 0, 4);
            tblMain.Controls.Add(tblButtons, 0, 3);
            tblMain.Dock = DockStyle.Fill;
            tblMain.Location = new System.Drawing.Point(0, 0);
            tblMain.Margin = new Padding(0);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 5;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 90f));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 285f));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tblMain.Size = new System.Drawing.Size(698, 505);
            tblMain.TabIndex = 0;
            // 
            // grpSettings
            // 
            grpSettings.Controls.Add(tblSettings);
            grpSettings.Dock = DockStyle.Fill;
            grpSettings.Location = new System.Drawing.Point(5, 145);
            grpSettings.Margin = new Padding(5);
            grpSettings.Name = "grpSettings";
            grpSettings.Padding = new Padding(0);
            grpSettings.Size = new System.Drawing.Size(688, 275);
            grpSettings.TabIndex = 55;
            grpSettings.TabStop = false;
            grpSettings.Text = "General Settings";

            // 
            // tblSettings
            // 
            tblSettings.ColumnCount = 5;
            tblSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            tblSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16f));
            tblSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            tblSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16f));
            tblSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            tblSettings.Controls.Add(numOvenTargetThreshold, 4, 5);
            tblSettings.Controls.Add(cmbOvenType, 2, 5);
            tblSettings.Controls.Add(lblTemperatureTargetThreshold, 4, 4);
            tblSettings.Controls.Add(lblOvenType, 2, 4);
            tblSettings.Controls.Add(cmbComPortMensor, 0, 1);
            tblSettings.Controls.Add(numMensorDwellTime, 4, 1);
            tblSettings.Controls.Add(cmbComPortOven, 0, 5);
            tblSettings.Controls.Add(lblMensorDwellTime, 4, 0);
            tblSettings.Controls.Add(numIsothermalDwellTime, 2, 7);
            tblSettings.Controls.Add(lblComPortMensor, 0, 0);
            tblSettings.Controls.Add(lblOvenDwellTime, 2, 6);
            tblSettings.Controls.Add(numMensorUpperLimit, 2, 1);
            tblSettings.Controls.Add(lblComPortOven, 0, 4);
            tblSettings.Controls.Add(lblMensorUpperLimit, 2, 0);
            tblSettings.Controls.Add(lblOvenTargetThreshold, 0, 6);
            tblSettings.Controls.Add(numOvenIsothermalThreshold, 0, 7);
            tblSettings.Controls.Add(btnHC4020Settings, 4, 7);
            tblSettings.Controls.Add(label1, 0, 2);
            tblSettings.Controls.Add(cmbMensorChannelCount, 0, 3);
            tblSettings.Dock = DockStyle.Fill;
            tblSettings.Location = new System.Drawing.Point(0, 17);
            tblSettings.Margin = new Padding(0);
            tblSettings.Name = "tblSettings";
            tblSettings.Padding = new Padding(5, 0, 5, 0);
            tblSettings.RowCount = 8;
            tblSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49938f));
            tblSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49938f));
            tblSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.50187f));
            tblSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.50187f));
            tblSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49938f));
            tblSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49938f));
            tblSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49938f));
            tblSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49938f));
            tblSettings.Size = new System.Drawing.Size(688, 258);
            tblSettings.TabIndex = 63;
            // 
            // numOvenTargetThreshold
            // 
            numOvenTargetThreshold.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            numOvenTargetThreshold.DecimalPlaces = 1;
            numOvenTargetThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            numOvenTargetThreshold.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numOvenTargetThreshold.Location = new System.Drawing.Point(467, 162);
            numOvenTargetThreshold.Margin = new Padding(0);
            numOvenTargetThreshold.Name = "numOvenTargetThreshold";
            numOvenTargetThreshold.Size = new System.Drawing.Size(216, 27);
            numOvenTargetThreshold.TabIndex = 59;
            numOvenTargetThreshold.TextAlign = HorizontalAlignment.Center;
            numOvenTargetThreshold.Value = new decimal(new int[] { 100, 0, 0, 65536 });
            // 
            // cmbOvenType
            // 
            cmbOvenType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbOvenType.Cursor = Cursors.Hand;
            cmbOvenType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOvenType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbOvenType.FormattingEnabled = true;
            cmbOvenType.Items.AddRange(new object[] { "Oven V1", "Oven V2", "Oven CTS T-65/50", "Oven HC4020" });
            cmbOvenType.Location = new System.Drawing.Point(236, 162);
            cmbOvenType.Margin = new Padding(0);
            cmbOvenType.Name = "cmbOvenType";
            cmbOvenType.Size = new System.Drawing.Size(215, 28);
            cmbOvenType.TabIndex = 61;
            cmbOvenType.SelectedIndexChanged += new EventHandler(cmbOvenType_SelectedIndexChanged);
            // 
            // lblTemperatureTargetThreshold
            // 
            lblTemperatureTargetThreshold.AutoSize = true;
            lblTemperatureTargetThreshold.Dock = DockStyle.Fill;
            lblTemperatureTargetThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTemperatureTargetThreshold.Location = new System.Drawing.Point(467, 128);
            lblTemperatureTargetThreshold.Margin = new Padding(0);
            lblTemperatureTargetThreshold.Name = "lblTemperatureTargetThreshold";
            lblTemperatureTargetThreshold.Size = new System.Drawing.Size(216, 32);
            lblTemperatureTargetThreshold.TabIndex = 60;
            lblTemperatureTargetThreshold.Text = "Oven Target Threshold (°C):";
            lblTemperatureTargetThreshold.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblOvenType
            // 
            lblOvenType.AutoSize = true;
            lblOvenType.Dock = DockStyle.Fill;
            lblOvenType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOvenType.Location = new System.Drawing.Point(236, 128);
            lblOvenType.Margin = new Padding(0);
            lblOvenType.Name = "lblOvenType";
            lblOvenType.Size = new System.Drawing.Size(215, 32);
            lblOvenType.TabIndex = 62;
            lblOvenType.Text = "Oven Type:";
            lblOvenType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbComPortMensor
            // 
            cmbComPortMensor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbComPortMensor.Cursor = Cursors.Hand;
            cmbComPortMensor.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbComPortMensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbComPortMensor.FormattingEnabled = true;
            cmbComPortMensor.Location = new System.Drawing.Point(5, 34);
            cmbComPortMensor.Margin = new Padding(0);
            cmbComPortMensor.Name = "cmbComPortMensor";
            cmbComPortMensor.Size = new System.Drawing.Size(215, 28);
            cmbComPortMensor.TabIndex = 37;
            // 
            // numMensorDwellTime
            // 
            numMensorDwellTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            numMensorDwellTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            numMensorDwellTime.Location = new System.Drawing.Point(467, 34);
            numMensorDwellTime.Margin = new Padding(0);
            numMensorDwellTime.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            numMensorDwellTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numMensorDwellTime.Name = "numMensorDwellTime";
            numMensorDwellTime.Size = new System.Drawing.Size(216, 27);
            numMensorDwellTime.TabIndex = 40;
            numMensorDwellTime.TextAlign = HorizontalAlignment.Center;
            numMensorDwellTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // cmbComPortOven
            // 
            cmbComPortOven.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbComPortOven.Cursor = Cursors.Hand;
            cmbComPortOven.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbComPortOven.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbComPortOven.FormattingEnabled = true;
            cmbComPortOven.Location = new System.Drawing.Point(5, 162);
            cmbComPortOven.Margin = new Padding(0);
            cmbComPortOven.Name = "cmbComPortOven";
            cmbComPortOven.Size = new System.Drawing.Size(215, 28);
            cmbComPortOven.TabIndex = 39;
            // 
            // lblMensorDwellTime
            // 
            lblMensorDwellTime.AutoSize = true;
            lblMensorDwellTime.Dock = DockStyle.Fill;
            lblMensorDwellTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMensorDwellTime.Location = new System.Drawing.Point(467, 0);
            lblMensorDwellTime.Margin = new Padding(0);
            lblMensorDwellTime.Name = "lblMensorDwellTime";
            lblMensorDwellTime.Size = new System.Drawing.Size(216, 32);
            lblMensorDwellTime.TabIndex = 50;
            lblMensorDwellTime.Text = "Mensor Dwell Time (s):";
            lblMensorDwellTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // numIsothermalDwellTime
            // 
            numIsothermalDwellTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            numIsothermalDwellTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            numIsothermalDwellTime.Location = new System.Drawing.Point(236, 227);
            numIsothermalDwellTime.Margin = new Padding(0);
            numIsothermalDwellTime.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            numIsothermalDwellTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numIsothermalDwellTime.Name = "numIsothermalDwellTime";
            numIsothermalDwellTime.Size = new System.Drawing.Size(215, 27);
            numIsothermalDwellTime.TabIndex = 43;
            numIsothermalDwellTime.TextAlign = HorizontalAlignment.Center;
            numIsothermalDwellTime.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // lblComPortMensor
            // 
            lblComPortMensor.AutoSize = true;
            lblComPortMensor.Dock = DockStyle.Fill;
            lblComPortMensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblComPortMensor.Location = new System.Drawing.Point(5, 0);
            lblComPortMensor.Margin = new Padding(0);
            lblComPortMensor.Name = "lblComPortMensor";
            lblComPortMensor.Size = new System.Drawing.Size(215, 32);
            lblComPortMensor.TabIndex = 47;
            lblComPortMensor.Text = "Mensor Serial Port:";
            lblComPortMensor.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblOvenDwellTime
            // 
            lblOvenDwellTime.AutoSize = true;
            lblOvenDwellTime.Dock = DockStyle.Fill;
            lblOvenDwellTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOvenDwellTime.Location = new System.Drawing.Point(236, 192);
            lblOvenDwellTime.Margin = new Padding(0);
            lblOvenDwellTime.Name = "lblOvenDwellTime";
            lblOvenDwellTime.Size = new System.Drawing.Size(215, 32);
            lblOvenDwellTime.TabIndex = 54;
            lblOvenDwellTime.Text = "Isothermal Timer (minutes):";
            lblOvenDwellTime.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // numMensorUpperLimit
            // 
            numMensorUpperLimit.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            numMensorUpperLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            numMensorUpperLimit.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numMensorUpperLimit.Location = new System.Drawing.Point(236, 34);
            numMensorUpperLimit.Margin = new Padding(0);
            numMensorUpperLimit.Maximum = new decimal(new int[] { 3000000, 0, 0, 0 });
            numMensorUpperLimit.Name = "numMensorUpperLimit";
            numMensorUpperLimit.Size = new System.Drawing.Size(215, 27);
            numMensorUpperLimit.TabIndex = 57;
            numMensorUpperLimit.TextAlign = HorizontalAlignment.Center;
            numMensorUpperLimit.Value = new decimal(new int[] { 305923, 0, 0, 0 });
            // 
            // lblComPortOven
            // 
            lblComPortOven.AutoSize = true;
            lblComPortOven.Dock = DockStyle.Fill;
            lblComPortOven.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblComPortOven.Location = new System.Drawing.Point(5, 128);
            lblComPortOven.Margin = new Padding(0);
            lblComPortOven.Name = "lblComPortOven";
            lblComPortOven.Size = new System.Drawing.Size(215, 32);
            lblComPortOven.TabIndex = 49;
            lblComPortOven.Text = "Oven Serial Port:";
            lblComPortOven.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblMensorUpperLimit
            // 
            lblMensorUpperLimit.AutoSize = true;
            lblMensorUpperLimit.Dock = DockStyle.Fill;
            lblMensorUpperLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMensorUpperLimit.Location = new System.Drawing.Point(236, 0);
            lblMensorUpperLimit.Margin = new Padding(0);
            lblMensorUpperLimit.Name = "lblMensorUpperLimit";
            lblMensorUpperLimit.Size = new System.Drawing.Size(215, 32);
            lblMensorUpperLimit.TabIndex = 58;
            lblMensorUpperLimit.Text = "Mensor Upper Limit (mmH2O):";
            lblMensorUpperLimit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblOvenTargetThreshold
            // 
            lblOvenTargetThreshold.AutoSize = true;
            lblOvenTargetThreshold.Dock = DockStyle.Fill;
            lblOvenTargetThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOvenTargetThreshold.Location = new System.Drawing.Point(5, 192);
            lblOvenTargetThreshold.Margin = new Padding(0);
            lblOvenTargetThreshold.Name = "lblOvenTargetThreshold";
            lblOvenTargetThreshold.Size = new System.Drawing.Size(215, 32);
            lblOvenTargetThreshold.TabIndex = 53;
            lblOvenTargetThreshold.Text = "Isothermal Threshold (°C):";
            lblOvenTargetThreshold.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // numOvenIsothermalThreshold
            // 
            numOvenIsothermalThreshold.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            numOvenIsothermalThreshold.DecimalPlaces = 1;
            numOvenIsothermalThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            numOvenIsothermalThreshold.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numOvenIsothermalThreshold.Location = new System.Drawing.Point(5, 227);
            numOvenIsothermalThreshold.Margin = new Padding(0);
            numOvenIsothermalThreshold.Name = "numOvenIsothermalThreshold";
            numOvenIsothermalThreshold.Size = new System.Drawing.Size(215, 27);
            numOvenIsothermalThreshold.TabIndex = 42;
            numOvenIsothermalThreshold.TextAlign = HorizontalAlignment.Center;
            numOvenIsothermalThreshold.Value = new decimal(new int[] { 30, 0, 0, 65536 });
            // 
            // btnHC4020Settings
            // 
            btnHC4020Settings.Cursor = Cursors.Hand;
            btnHC4020Settings.Dock = DockStyle.Fill;
            btnHC4020Settings.Location = new System.Drawing.Point(472, 224);
            btnHC4020Settings.Margin = new Padding(5, 0, 5, 0);
            btnHC4020Settings.Name = "btnHC4020Settings";
            btnHC4020Settings.Size = new System.Drawing.Size(206, 34);
            btnHC4020Settings.TabIndex = 64;
            btnHC4020Settings.Text = "HC4020 Settings";
            btnHC4020Settings.UseVisualStyleBackColor = true;
            btnHC4020Settings.Visible = false;
            btnHC4020Settings.Click += new EventHandler(btnHC4020Settings_Click);
            // 
            // grpImportCSV
            // 
            grpImportCSV.Controls.Add(tableLayoutPanel1);
            grpImportCSV.Dock = DockStyle.Fill;
            grpImportCSV.Location = new System.Drawing.Point(5, 55);
            grpImportCSV.Margin = new Padding(5);
            grpImportCSV.Name = "grpImportCSV";
            grpImportCSV.Padding = new Padding(0);
            grpImportCSV.Size = new System.Drawing.Size(688, 80);
            grpImportCSV.TabIndex = 54;
            grpImportCSV.TabStop = false;
            grpImportCSV.Text = "Setup File";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 74f));
            tableLayoutPanel1.Controls.Add(lblImportCSV, 0, 0);
            tableLayoutPanel1.Controls.Add(btnImportCSV, 1, 1);
            tableLayoutPanel1.Controls.Add(txtImportCSV, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 17);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(25, 0, 25, 0);
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.Size = new System.Drawing.Size(688, 63);
            tableLayoutPanel1.TabIndex = 7;
            // 
            // lblImportCSV
            // 
            lblImportCSV.AutoSize = true;
            lblImportCSV.Dock = DockStyle.Fill;
            lblImportCSV.Location = new System.Drawing.Point(27, 0);
            lblImportCSV.Margin = new Padding(2, 0, 2, 0);
            lblImportCSV.Name = "lblImportCSV";
            lblImportCSV.Size = new System.Drawing.Size(560, 30);
            lblImportCSV.TabIndex = 5;
            lblImportCSV.Text = "CSV Setup File:";
            lblImportCSV.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnImportCSV
            // 
            btnImportCSV.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnImportCSV.Cursor = Cursors.Hand;
            btnImportCSV.Location = new System.Drawing.Point(589, 30);
            btnImportCSV.Margin = new Padding(0);
            btnImportCSV.Name = "btnImportCSV";
            btnImportCSV.Size = new System.Drawing.Size(74, 26);
            btnImportCSV.TabIndex = 6;
            btnImportCSV.Text = "Browse";
            btnImportCSV.UseVisualStyleBackColor = true;
            btnImportCSV.Click += new EventHandler(btnImportCSV_Click);
            // 
            // txtImportCSV
            // 
            txtImportCSV.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtImportCSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtImportCSV.Location = new System.Drawing.Point(27, 32);
            txtImportCSV.Margin = new Padding(2);
            txtImportCSV.Name = "txtImportCSV";
            txtImportCSV.Size = new System.Drawing.Size(560, 26);
            txtImportCSV.TabIndex = 4;
            // 
            // lblHeader
            // 
            lblHeader.BackColor = System.Drawing.Color.White;
            lblHeader.BorderStyle = BorderStyle.FixedSingle;
            lblHeader.Dock = DockStyle.Fill;
            lblHeader.FlatStyle = FlatStyle.Flat;
            lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblHeader.Location = new System.Drawing.Point(0, 0);
            lblHeader.Margin = new Padding(0);
            lblHeader.Name = "lblHeader";
            lblHeader.Padding = new Padding(8, 0, 0, 0);
            lblHeader.Size = new System.Drawing.Size(698, 50);
            lblHeader.TabIndex = 52;
            lblHeader.Text = "LVDT Calibration and Compensation";
            lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFooter
            // 
            lblFooter.BackColor = System.Drawing.Color.White;
            lblFooter.BorderStyle = BorderStyle.FixedSingle;
            lblFooter.Dock = DockStyle.Fill;
            lblFooter.Location = new System.Drawing.Point(0, 485);
            lblFooter.Margin = new Padding(0);
            lblFooter.Name = "lblFooter";
            lblFooter.Size = new System.Drawing.Size(698, 20);
            lblFooter.TabIndex = 53;
            lblFooter.Text = "ACU1000";
            lblFooter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            tblButtons.ColumnCount = 4;
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            tblButtons.Controls.Add(btnMainMenu, 0, 0);
            tblButtons.Controls.Add(btnRecover, 2, 0);
            tblButtons.Controls.Add(btnStart, 3, 0);
            tblButtons.Dock = DockStyle.Fill;
            tblButtons.Location = new System.Drawing.Point(0, 425);
            tblButtons.Margin = new Padding(0);
            tblButtons.Name = "tblButtons";
            tblButtons.Padding = new Padding(5, 0, 5, 0);
            tblButtons.RowCount = 1;
            tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tblButtons.Size = new System.Drawing.Size(698, 60);
            tblButtons.TabIndex = 56;
            // 
            // btnMainMenu
            // 
            btnMainMenu.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnMainMenu.Cursor = Cursors.Hand;
            btnMainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnMainMenu.Location = new System.Drawing.Point(10, 11);
            btnMainMenu.Margin = new Padding(5, 0, 5, 0);
            btnMainMenu.Name = "btnMainMenu";
            btnMainMenu.Size = new System.Drawing.Size(162, 38);
            btnMainMenu.TabIndex = 56;
            btnMainMenu.Text = "Main Menu";
            btnMainMenu.UseVisualStyleBackColor = true;
            btnMainMenu.Click += new EventHandler(btnMainMenu_Click);
            // 
            // btnRecover
            // 
            btnRecover.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnRecover.Cursor = Cursors.Hand;
            btnRecover.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnRecover.Location = new System.Drawing.Point(354, 11);
            btnRecover.Margin = new Padding(5, 0, 5, 0);
            btnRecover.Name = "btnRecover";
            btnRecover.Size = new System.Drawing.Size(162, 38);
            btnRecover.TabIndex = 57;
            btnRecover.Text = "Attempt Recovery";
            btnRecover.UseVisualStyleBackColor = true;
            btnRecover.Click += new EventHandler(btnRecover_Click);
            // 
            // btnStart
            // 
            btnStart.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnStart.Cursor = Cursors.Hand;
            btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnStart.Location = new System.Drawing.Point(526, 11);
            btnStart.Margin = new Padding(5, 0, 5, 0);
            btnStart.Name = "btnStart";
            btnStart.Size = new System.Drawing.Size(162, 38);
            btnStart.TabIndex = 58;
            btnStart.Text = "Start";
            btnStart.UseVisualStyleBackColor = true;
            btnStart.Click += new EventHandler(btnStart_Click);

            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(5, 64);
            label1.Margin = new Padding(0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(215, 32);
            label1.TabIndex = 65;
            label1.Text = "Mensor Channel Count:";
            label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbMensorChannelCount
            // 
            cmbMensorChannelCount.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbMensorChannelCount.Cursor = Cursors.Hand;
            cmbMensorChannelCount.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMensorChannelCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbMensorChannelCount.FormattingEnabled = true;
            cmbMensorChannelCount.Items.AddRange(new object[] { "One Channel", "Two Channels" });
            cmbMensorChannelCount.Location = new System.Drawing.Point(5, 98);
            cmbMensorChannelCount.Margin = new Padding(0);
            cmbMensorChannelCount.Name = "cmbMensorChannelCount";
            cmbMensorChannelCount.Size = new System.Drawing.Size(215, 28);
            cmbMensorChannelCount.TabIndex = 66;

            // 
            // frmLvdtCalibration
            // 
            AcceptButton = btnStart;
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(698, 505);
            Controls.Add(tblMain);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new Padding(4);
            MaximizeBox = false;
            Name = "frmLvdtCalibration";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "LVDT Calibrate & Compensate - ACU1000";
            FormClosing += new FormClosingEventHandler(frmLvdtCalibration_FormClosing);
            Load += new EventHandler(frmLvdtCalibration_Load);
            tblMain.ResumeLayout(false);
            grpSettings.ResumeLayout(false);
            tblSettings.ResumeLayout(false);
            tblSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numOvenTargetThreshold).EndInit();
            ((System.ComponentModel.ISupportInitialize)numMensorDwellTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)numIsothermalDwellTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)numMensorUpperLimit).EndInit();
            ((System.ComponentModel.ISupportInitialize)numOvenIsothermalThreshold).EndInit();
            grpImportCSV.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tblButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        #region Initialise - Form Events & CSV Check
        private TableLayoutPanel tblMain;

        /// <summary>
        /// One instance lives with the form and is handed to the progress form as-is, so values set
        /// here carry over to the run.
        /// </summary>
        private clsLvdtCalibrationVars clsLvdtCalibrationVars { get; set; } = new clsLvdtCalibrationVars();
        internal Label lblHeader;
        internal Label lblFooter;

        internal GroupBox grpImportCSV;
        internal Button btnImportCSV;
        internal Label lblImportCSV;
        internal TextBox txtImportCSV;

        internal GroupBox grpSettings;
        private TableLayoutPanel tblSettings;
        internal NumericUpDown numOvenTargetThreshold;
        internal ComboBox cmbOvenType;
        internal Label lblTemperatureTargetThreshold;
        internal Label lblOvenType;
        internal ComboBox cmbComPortMensor;
        internal NumericUpDown numMensorDwellTime;
        internal ComboBox cmbComPortOven;
        internal Label lblMensorDwellTime;
        internal NumericUpDown numIsothermalDwellTime;
        internal Label lblComPortMensor;
        internal Label lblOvenDwellTime;
        internal NumericUpDown numMensorUpperLimit;
        internal Label lblComPortOven;
        internal Label lblMensorUpperLimit;
        internal Label lblOvenTargetThreshold;
        internal NumericUpDown numOvenIsothermalThreshold;

        private TableLayoutPanel tblButtons;
        internal Button btnMainMenu;
        internal Button btnRecover;
        private TableLayoutPanel tableLayoutPanel1;
        internal Button btnStart;
        private OpenFileDialog openFileDialog1;
        private Button btnHC4020Settings;
        internal Label label1;
        internal ComboBox cmbMensorChannelCount;

        public frmLvdtCalibration() {
            InitializeComponent();
        }

        private void frmLvdtCalibration_Load(object sender, EventArgs e) {
            // Appends to the designer text, so the footer reads like "ACU1000 - Version: x".
            lblFooter.Text = lblFooter.Text + " - Version: " + GlobalVars.SOFTWARE_VERSION;
            initialiseAllSelectBoxes();
            loadFormSettings();
        }

        /// <summary>
        /// Must run before loadFormSettings, because setComboSelectedItem can only select items
        /// that already exist.
        /// </summary>
        private void initialiseAllSelectBoxes() {
            try {
                cmbComPortMensor.Items.Clear();
                cmbComPortOven.Text = "";
                var coms = SerialPort.GetPortNames();
                foreach (var c in coms) {
                    cmbComPortMensor.Items.Add(c);
                    cmbComPortOven.Items.Add(c);
                }

                // A placeholder item keeps the index-0 selections below from throwing when no
                // ports exist; checkFieldsValidAndSetup later rejects this placeholder text.
                if (coms.Length == 0) {
                    cmbComPortMensor.Items.Add("NO COM FOUND");
                    cmbComPortOven.Items.Add("NO COM FOUND");
                }

                cmbComPortMensor.SelectedIndex = 0;
                cmbComPortOven.SelectedIndex = 0;
                cmbOvenType.SelectedIndex = 0;

                cmbMensorChannelCount.SelectedIndex = 0; // default: One Channel

            } catch (Exception ex) {
            }
        }

        #endregion

        #region Controls
        /// <summary>
        /// Cancelling the dialog leaves any path already typed or chosen unchanged.
        /// </summary>
        private void btnImportCSV_Click(object sender, EventArgs e) {
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel) {
                txtImportCSV.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Returns false after showing a message on the first invalid field, and also returns false
        /// silently if anything throws, such as a null SelectedItem. Settings are copied only after
        /// every check passes.
        /// </summary>
        public bool checkFieldsValidAndSetup(bool autoRecoverMode) {
            try {
                if (cmbComPortMensor.SelectedItem.ToString() == "NO COM FOUND") {
                    MessageBox.Show("Error: Serial Port selection for Mensor is invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (cmbComPortOven.SelectedItem.ToString() == "NO COM FOUND") {
                    MessageBox.Show("Error: Serial Port selection for Oven is invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The bitwise | binds tighter than &&, so the path test applies only when
                // autoRecoverMode is false. Any path of zero or one character, "-" included, is
                // rejected. Both buttons pass false.
                if (!autoRecoverMode && txtImportCSV.Text == "-" | txtImportCSV.Text.Length <= 1) {
                    MessageBox.Show("Error: You have not chosen a valid file for Configuration CSV.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                //Set Vars
                clsLvdtCalibrationVars.CONFIGURATION_CSV_FILENAME = txtImportCSV.Text;
                clsLvdtCalibrationVars.COM_PORT_MENSOR = cmbComPortMensor.SelectedItem.ToString();
                // Math.Round on a decimal rounds half to even, so 305922.5 becomes 305922 and
                // 305923.5 becomes 305924.
                clsLvdtCalibrationVars.MENSOR_UPPER_LIMIT = (int)Math.Round(numMensorUpperLimit.Value);
                clsLvdtCalibrationVars.MENSOR_DWELL_TIME = (int)Math.Round(numMensorDwellTime.Value);
                clsLvdtCalibrationVars.COM_PORT_OVEN = cmbComPortOven.SelectedItem.ToString();
                // Maps the list position to a one-based oven code: "Oven V1" gives 1 and "Oven
                // HC4020" gives 4.
                clsLvdtCalibrationVars.OVEN_TYPE = cmbOvenType.SelectedIndex + 1;
                clsLvdtCalibrationVars.OVEN_TARGET_THRESHOLD = (double)numOvenTargetThreshold.Value;
                clsLvdtCalibrationVars.OVEN_ISOTHERMAL_THRESHOLD = (double)numOvenIsothermalThreshold.Value;
                clsLvdtCalibrationVars.OVEN_ISOTHERMAL_DWELL_TIME = (int)Math.Round(numIsothermalDwellTime.Value);
                // Any selection other than "Two Channels", null included, falls back to one
                // channel.
                if (cmbMensorChannelCount.SelectedItem is string chType && chType == "Two Channels") {
                    clsLvdtCalibrationVars.MENSOR_CHANNEL_COUNT = 2;
                } else {
                    clsLvdtCalibrationVars.MENSOR_CHANNEL_COUNT = 1;
                }


                return true;

            } catch (Exception ex) {
                return false;
            }
        }

        private void btnStart_Click(object sender, EventArgs e) {
            if (checkFieldsValidAndSetup(false) == true) {

                //Check required load CSV variables are loaded and valid
                if (clsLvdtCalibrationVars.loadConfigCSVFile() == false) {
                    MessageBox.Show("ERROR: Failed to process the chosen CSV file. Please check and make sure it is valid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //Setup to pass
                clsLvdtCalibrationVars.ATTEMPTING_RECOVERY = false;
                // Set before Close so FormClosing skips reopening the utilities menu.
                navigating = true;

                frmLvdtCalibrationProgress frmProg = new frmLvdtCalibrationProgress {
                    clsLvdtCalibrationVars = clsLvdtCalibrationVars
                };

                // The progress form is shown before this one closes, so there is never a moment
                // without an open window.
                frmProg.Show();
                Close();
            }

        }

        /// <summary>
        /// Runs the same validation as Start, then needs the earlier output files to exist and
        /// parse. The recovery flag is set only after all three checks pass.
        /// </summary>
        private void btnRecover_Click(object sender, EventArgs e) {
            if (checkFieldsValidAndSetup(false) == true) {
                //Check required load CSV variables are loaded and valid
                if (clsLvdtCalibrationVars.loadConfigCSVFile() == false) {
                    MessageBox.Show("ERROR: Failed to process the chosen CSV file. Please check and make sure it is valid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //Check the output CSV files exist?
                if (clsLvdtCalibrationVars.recovery_checkForRequiredFiles() == false) {
                    MessageBox.Show("ERROR: Failed to locate all required CSV output files. Please check they exist and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //Load the previous output CSV files
                if (clsLvdtCalibrationVars.recovery_loadInFiles() == false) {
                    MessageBox.Show("ERROR: Failed to read and process the required CSV output files. Please check they exist, are valid and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //Setup to pass
                clsLvdtCalibrationVars.ATTEMPTING_RECOVERY = true;
                navigating = true;

                frmLvdtCalibrationProgress frmProg = new frmLvdtCalibrationProgress {
                    clsLvdtCalibrationVars = clsLvdtCalibrationVars
                };
                frmProg.Show();
                Close();
            }
        }

        //Save settings to ini file
        private void saveFormSettings() {
            try {
                // The field order here must match the indices that loadFormSettings reads. The
                // channel count is not stored at all.
                var settings = new List<string>
                {
                    cmbComPortMensor.SelectedItem.ToString(),
                    cmbComPortOven.SelectedItem.ToString(),
                    numMensorDwellTime.Value.ToString(),
                    numOvenIsothermalThreshold.Value.ToString(),
                    numIsothermalDwellTime.Value.ToString(),
                    numMensorUpperLimit.Value.ToString(),
                    cmbOvenType.SelectedItem.ToString()
                };
                // The path is relative, so the file lands in the current working directory.
                // Passing false overwrites the whole file.
                FileSystem.WriteAllText("lvdtappsettings.ini", string.Join(";", settings), false);
            } catch (Exception ex) {
            }
        }

        //Load previous form settings
        private void loadFormSettings() {
            try {
                // A missing file leaves the designer defaults and the index-0 selections from
                // initialiseAllSelectBoxes in place.
                if (System.IO.File.Exists("lvdtappsettings.ini")) {
                    var settingsText = System.IO.File.ReadAllText("lvdtappsettings.ini");
                    var settings = settingsText.Split(';');
                    // mensor com port
                    // oven com port
                    // dwell time
                    // oven threshold
                    // oven isothermal dwell time
                    // mensor upper limit
                    // oven type

                    if (settings.Length >= 6) {
                        setComboSelectedItem(cmbComPortMensor, settings[0]);
                        setComboSelectedItem(cmbComPortOven, settings[1]);
                        // A value outside the control's Minimum or Maximum, or one that won't
                        // parse, throws. The catch then stops restoring, so the fields after it
                        // keep their defaults.
                        numMensorDwellTime.Value = Convert.ToInt32(settings[2]);
                        numOvenIsothermalThreshold.Value = (decimal)Convert.ToDouble(settings[3]);
                        numIsothermalDwellTime.Value = Convert.ToInt32(settings[4]);
                        // Stepped by 0.1, so it may be saved with a fraction.
                        numMensorUpperLimit.Value = Convert.ToDecimal(settings[5]);
                        if (settings.Length >= 7)
                            setComboSelectedItem(cmbOvenType, settings[6]);
                    }
                }
            } catch (Exception ex) {
            }
        }

        /// <summary>
        /// Compares by ToString and selects the first match. If nothing matches, such as a saved
        /// port that is no longer present, the current selection stays.
        /// </summary>
        private void setComboSelectedItem(ComboBox combo, string value) {
            foreach (var item in combo.Items) {
                if (item.ToString() == value) {
                    combo.SelectedItem = item;
                    return;
                }
            }
        }
        //Remember to save com port selection
        private void frmLvdtCalibration_FormClosing(object sender, FormClosingEventArgs e) {
            // Runs on every close, including the hand-off to the progress form. An invalid
            // placeholder selection is saved too.
            saveFormSettings();
            if (navigating) {
                navigating = false;
                return;
            }

            // Reached only when the user closes the form without starting a run, so the shared
            // utilities form comes back into view.
            frmAPTUtilities frmUtils = My.MyProject.Forms.frmAPTUtilities;
            frmUtils.Show();
        }

        private void btnMainMenu_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Set only by the Start and Recover paths, and cleared again by FormClosing.
        /// </summary>
        private bool navigating = false;

        private void btnHC4020Settings_Click(object sender, EventArgs e) {
            var hc4020SettingsForm = new frmHC4020Settings();
            // Modal, so this form waits until the settings window closes. Dispose is needed
            // because a form shown with ShowDialog is not disposed when it closes.
            hc4020SettingsForm.ShowDialog();
            hc4020SettingsForm.Dispose();
        }

        private void cmbOvenType_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 3 is "Oven HC4020", the only oven type that shows its extra settings button.
            if (cmbOvenType.SelectedIndex == 3) {
                btnHC4020Settings.Visible = true;
            } else {
                btnHC4020Settings.Visible = false;
            }
        }
        #endregion
    }
}

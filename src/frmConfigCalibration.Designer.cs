using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CyleTia
{
    public partial class frmConfigCalibration : Form
    {
        private IContainer components = null;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        internal Label lblSerialNumber;
        internal TextBox txtSerialNumber;
        internal Label lblNominalRange;
        internal TextBox txtNominalRange;
        internal Label lblPressureType;
        internal ComboBox cmbPressureType;
        internal Label lblMensorChannel;
        internal ComboBox cmbMensorChannel;
        internal Label lblPoint1;
        internal NumericUpDown numPoint1;
        internal Label lblPoint2;
        internal NumericUpDown numPoint2;
        internal Label lblPoint3;
        internal NumericUpDown numPoint3;
        internal Label lblPoint4;
        internal NumericUpDown numPoint4;
        internal Label lblPoint5;
        internal NumericUpDown numPoint5;
        internal Label lblDwellTime;
        internal NumericUpDown numDwellTime;
        internal Label lblTestAccuracy;
        internal NumericUpDown numTestAccuracy;
        internal Button btnCancel;
        internal Button btnStart;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblSerialNumber = new Label();
            txtSerialNumber = new TextBox();
            lblNominalRange = new Label();
            txtNominalRange = new TextBox();
            lblPressureType = new Label();
            cmbPressureType = new ComboBox();
            lblMensorChannel = new Label();
            cmbMensorChannel = new ComboBox();
            lblPoint1 = new Label();
            numPoint1 = new NumericUpDown();
            lblPoint2 = new Label();
            numPoint2 = new NumericUpDown();
            lblPoint3 = new Label();
            numPoint3 = new NumericUpDown();
            lblPoint4 = new Label();
            numPoint4 = new NumericUpDown();
            lblPoint5 = new Label();
            numPoint5 = new NumericUpDown();
            lblDwellTime = new Label();
            numDwellTime = new NumericUpDown();
            lblTestAccuracy = new Label();
            numTestAccuracy = new NumericUpDown();
            btnCancel = new Button();
            btnStart = new Button();
            SuspendLayout();
            // 
            // lblSerialNumber
            // 
            lblSerialNumber.AutoSize = true;
            lblSerialNumber.Location = new Point(20, 18);
            lblSerialNumber.Name = "lblSerialNumber";
            lblSerialNumber.TabIndex = 0;
            lblSerialNumber.Text = "Serial Number:";
            // 
            // txtSerialNumber
            // 
            txtSerialNumber.Location = new Point(230, 15);
            txtSerialNumber.Name = "txtSerialNumber";
            txtSerialNumber.Size = new Size(250, 24);
            txtSerialNumber.TabIndex = 1;
            // 
            // lblNominalRange
            // 
            lblNominalRange.AutoSize = true;
            lblNominalRange.Location = new Point(20, 50);
            lblNominalRange.Name = "lblNominalRange";
            lblNominalRange.TabIndex = 2;
            lblNominalRange.Text = "Nominal Range:";
            // 
            // txtNominalRange
            // 
            txtNominalRange.Location = new Point(230, 47);
            txtNominalRange.Name = "txtNominalRange";
            txtNominalRange.Size = new Size(250, 24);
            txtNominalRange.TabIndex = 3;
            // 
            // lblPressureType
            // 
            lblPressureType.AutoSize = true;
            lblPressureType.Location = new Point(20, 82);
            lblPressureType.Name = "lblPressureType";
            lblPressureType.TabIndex = 4;
            lblPressureType.Text = "Mensor Pressure Type:";
            // 
            // cmbPressureType
            // 
            cmbPressureType.Location = new Point(230, 79);
            cmbPressureType.Name = "cmbPressureType";
            cmbPressureType.Size = new Size(250, 24);
            cmbPressureType.TabIndex = 5;
            cmbPressureType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPressureType.Items.AddRange(new object[] { "Gauge", "Absolute" });
            // 
            // lblMensorChannel
            // 
            lblMensorChannel.AutoSize = true;
            lblMensorChannel.Location = new Point(20, 114);
            lblMensorChannel.Name = "lblMensorChannel";
            lblMensorChannel.TabIndex = 6;
            lblMensorChannel.Text = "Mensor Channel:";
            // 
            // cmbMensorChannel
            // 
            cmbMensorChannel.Location = new Point(230, 111);
            cmbMensorChannel.Name = "cmbMensorChannel";
            cmbMensorChannel.Size = new Size(250, 24);
            cmbMensorChannel.TabIndex = 7;
            cmbMensorChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMensorChannel.Items.AddRange(new object[] { "Channel A", "Channel B" });
            // 
            // lblPoint1
            // 
            lblPoint1.AutoSize = true;
            lblPoint1.Location = new Point(20, 146);
            lblPoint1.Name = "lblPoint1";
            lblPoint1.TabIndex = 8;
            lblPoint1.Text = "Calibration Point 1:";
            // 
            // numPoint1
            // 
            numPoint1.Location = new Point(230, 143);
            numPoint1.Name = "numPoint1";
            numPoint1.Size = new Size(250, 24);
            numPoint1.TabIndex = 9;
            numPoint1.Minimum = -1000000;
            numPoint1.Maximum = 10000000;
            // 
            // lblPoint2
            // 
            lblPoint2.AutoSize = true;
            lblPoint2.Location = new Point(20, 178);
            lblPoint2.Name = "lblPoint2";
            lblPoint2.TabIndex = 10;
            lblPoint2.Text = "Calibration Point 2:";
            // 
            // numPoint2
            // 
            numPoint2.Location = new Point(230, 175);
            numPoint2.Name = "numPoint2";
            numPoint2.Size = new Size(250, 24);
            numPoint2.TabIndex = 11;
            numPoint2.Minimum = -1000000;
            numPoint2.Maximum = 10000000;
            // 
            // lblPoint3
            // 
            lblPoint3.AutoSize = true;
            lblPoint3.Location = new Point(20, 210);
            lblPoint3.Name = "lblPoint3";
            lblPoint3.TabIndex = 12;
            lblPoint3.Text = "Calibration Point 3:";
            // 
            // numPoint3
            // 
            numPoint3.Location = new Point(230, 207);
            numPoint3.Name = "numPoint3";
            numPoint3.Size = new Size(250, 24);
            numPoint3.TabIndex = 13;
            numPoint3.Minimum = -1000000;
            numPoint3.Maximum = 10000000;
            // 
            // lblPoint4
            // 
            lblPoint4.AutoSize = true;
            lblPoint4.Location = new Point(20, 242);
            lblPoint4.Name = "lblPoint4";
            lblPoint4.TabIndex = 14;
            lblPoint4.Text = "Calibration Point 4:";
            // 
            // numPoint4
            // 
            numPoint4.Location = new Point(230, 239);
            numPoint4.Name = "numPoint4";
            numPoint4.Size = new Size(250, 24);
            numPoint4.TabIndex = 15;
            numPoint4.Minimum = -1000000;
            numPoint4.Maximum = 10000000;
            // 
            // lblPoint5
            // 
            lblPoint5.AutoSize = true;
            lblPoint5.Location = new Point(20, 274);
            lblPoint5.Name = "lblPoint5";
            lblPoint5.TabIndex = 16;
            lblPoint5.Text = "Calibration Point 5:";
            // 
            // numPoint5
            // 
            numPoint5.Location = new Point(230, 271);
            numPoint5.Name = "numPoint5";
            numPoint5.Size = new Size(250, 24);
            numPoint5.TabIndex = 17;
            numPoint5.Minimum = -1000000;
            numPoint5.Maximum = 10000000;
            // 
            // lblDwellTime
            // 
            lblDwellTime.AutoSize = true;
            lblDwellTime.Location = new Point(20, 306);
            lblDwellTime.Name = "lblDwellTime";
            lblDwellTime.TabIndex = 18;
            lblDwellTime.Text = "Dwell Time (s):";
            // 
            // numDwellTime
            // 
            numDwellTime.Location = new Point(230, 303);
            numDwellTime.Name = "numDwellTime";
            numDwellTime.Size = new Size(250, 24);
            numDwellTime.TabIndex = 19;
            numDwellTime.Maximum = 3600;
            // 
            // lblTestAccuracy
            // 
            lblTestAccuracy.AutoSize = true;
            lblTestAccuracy.Location = new Point(20, 338);
            lblTestAccuracy.Name = "lblTestAccuracy";
            lblTestAccuracy.TabIndex = 20;
            lblTestAccuracy.Text = "Test Accuracy (%):";
            // 
            // numTestAccuracy
            // 
            numTestAccuracy.Location = new Point(230, 335);
            numTestAccuracy.Name = "numTestAccuracy";
            numTestAccuracy.Size = new Size(250, 24);
            numTestAccuracy.TabIndex = 21;
            numTestAccuracy.DecimalPlaces = 3;
            numTestAccuracy.Increment = 0.01m;
            numTestAccuracy.Maximum = 100;
            // 
            // btnCancel
            // 
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.Location = new Point(20, 377);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(200, 39);
            btnCancel.TabIndex = 22;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnStart
            // 
            btnStart.Cursor = Cursors.Hand;
            btnStart.Location = new Point(280, 377);
            btnStart.Name = "btnStart";
            btnStart.Size = new Size(200, 39);
            btnStart.TabIndex = 23;
            btnStart.Text = "Start Calibration";
            btnStart.UseVisualStyleBackColor = true;
            btnStart.Click += new EventHandler(btnStart_Click);
            // 
            // frmConfigCalibration
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(500, 432);
            Controls.Add(lblSerialNumber);
            Controls.Add(txtSerialNumber);
            Controls.Add(lblNominalRange);
            Controls.Add(txtNominalRange);
            Controls.Add(lblPressureType);
            Controls.Add(cmbPressureType);
            Controls.Add(lblMensorChannel);
            Controls.Add(cmbMensorChannel);
            Controls.Add(lblPoint1);
            Controls.Add(numPoint1);
            Controls.Add(lblPoint2);
            Controls.Add(numPoint2);
            Controls.Add(lblPoint3);
            Controls.Add(numPoint3);
            Controls.Add(lblPoint4);
            Controls.Add(numPoint4);
            Controls.Add(lblPoint5);
            Controls.Add(numPoint5);
            Controls.Add(lblDwellTime);
            Controls.Add(numDwellTime);
            Controls.Add(lblTestAccuracy);
            Controls.Add(numTestAccuracy);
            Controls.Add(btnCancel);
            Controls.Add(btnStart);
            Font = new Font("Microsoft Sans Serif", 11.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmConfigCalibration";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Configure Calibration - ACU1000";
            AcceptButton = btnStart;
            CancelButton = btnCancel;
            Load += new EventHandler(frmConfigCalibration_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

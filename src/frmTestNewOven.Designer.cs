#pragma warning disable 1591

namespace CyleTia
{
    partial class frmTestNewOven
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTestNewOven));
            GroupBox1 = new System.Windows.Forms.GroupBox();
            lblStatus = new System.Windows.Forms.Label();
            gpbConnection = new System.Windows.Forms.GroupBox();
            btnConnect = new System.Windows.Forms.Button();
            btnDisconnect = new System.Windows.Forms.Button();
            txtModbusID = new System.Windows.Forms.TextBox();
            Label4 = new System.Windows.Forms.Label();
            txtBaud = new System.Windows.Forms.TextBox();
            Label3 = new System.Windows.Forms.Label();
            txtComPort = new System.Windows.Forms.TextBox();
            Label2 = new System.Windows.Forms.Label();
            gpbReadings = new System.Windows.Forms.GroupBox();
            lblReadingHumidity = new System.Windows.Forms.Label();
            lblReadingTemperature = new System.Windows.Forms.Label();
            gpbNewTemperature = new System.Windows.Forms.GroupBox();
            btnSet = new System.Windows.Forms.Button();
            txtDecimalPlaces = new System.Windows.Forms.TextBox();
            Label6 = new System.Windows.Forms.Label();
            txtNewTemperature = new System.Windows.Forms.TextBox();
            Label5 = new System.Windows.Forms.Label();
            tmrUI = new System.Windows.Forms.Timer(components);
            GroupBox1.SuspendLayout();
            gpbConnection.SuspendLayout();
            gpbReadings.SuspendLayout();
            gpbNewTemperature.SuspendLayout();
            SuspendLayout();
            // 
            // GroupBox1
            // 
            GroupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GroupBox1.Controls.Add(lblStatus);
            GroupBox1.Location = new System.Drawing.Point(12, 12);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(432, 71);
            GroupBox1.TabIndex = 0;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Status";
            // 
            // lblStatus
            // 
            lblStatus.BackColor = System.Drawing.Color.Silver;
            lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblStatus.ForeColor = System.Drawing.Color.Black;
            lblStatus.Location = new System.Drawing.Point(6, 20);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(420, 48);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "Disconnected";
            lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gpbConnection
            // 
            gpbConnection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gpbConnection.Controls.Add(btnConnect);
            gpbConnection.Controls.Add(btnDisconnect);
            gpbConnection.Controls.Add(txtModbusID);
            gpbConnection.Controls.Add(Label4);
            gpbConnection.Controls.Add(txtBaud);
            gpbConnection.Controls.Add(Label3);
            gpbConnection.Controls.Add(txtComPort);
            gpbConnection.Controls.Add(Label2);
            gpbConnection.Location = new System.Drawing.Point(12, 89);
            gpbConnection.Name = "gpbConnection";
            gpbConnection.Size = new System.Drawing.Size(432, 122);
            gpbConnection.TabIndex = 1;
            gpbConnection.TabStop = false;
            gpbConnection.Text = "Connection";
            // 
            // btnConnect
            // 
            btnConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            btnConnect.Location = new System.Drawing.Point(245, 77);
            btnConnect.Name = "btnConnect";
            btnConnect.Size = new System.Drawing.Size(157, 31);
            btnConnect.TabIndex = 7;
            btnConnect.Text = "Connect";
            btnConnect.UseVisualStyleBackColor = true;
            btnConnect.Click += btnConnect_Click;
            // 
            // btnDisconnect
            // 
            btnDisconnect.Cursor = System.Windows.Forms.Cursors.Hand;
            btnDisconnect.Enabled = false;
            btnDisconnect.Location = new System.Drawing.Point(35, 77);
            btnDisconnect.Name = "btnDisconnect";
            btnDisconnect.Size = new System.Drawing.Size(157, 31);
            btnDisconnect.TabIndex = 6;
            btnDisconnect.Text = "Disconnect";
            btnDisconnect.UseVisualStyleBackColor = true;
            btnDisconnect.Click += btnDisconnect_Click;
            // 
            // txtModbusID
            // 
            txtModbusID.Location = new System.Drawing.Point(283, 43);
            txtModbusID.Name = "txtModbusID";
            txtModbusID.Size = new System.Drawing.Size(119, 24);
            txtModbusID.TabIndex = 5;
            txtModbusID.Text = "1";
            txtModbusID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(280, 22);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(84, 18);
            Label4.TabIndex = 4;
            Label4.Text = "Modbus ID:";
            // 
            // txtBaud
            // 
            txtBaud.Location = new System.Drawing.Point(158, 43);
            txtBaud.Name = "txtBaud";
            txtBaud.Size = new System.Drawing.Size(119, 24);
            txtBaud.TabIndex = 3;
            txtBaud.Text = "9600";
            txtBaud.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(155, 22);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(81, 18);
            Label3.TabIndex = 2;
            Label3.Text = "Baud Rate:";
            // 
            // txtComPort
            // 
            txtComPort.Location = new System.Drawing.Point(33, 43);
            txtComPort.Name = "txtComPort";
            txtComPort.Size = new System.Drawing.Size(119, 24);
            txtComPort.TabIndex = 1;
            txtComPort.Text = "COM1";
            txtComPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(30, 22);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(80, 18);
            Label2.TabIndex = 0;
            Label2.Text = "COM Port:";
            // 
            // gpbReadings
            // 
            gpbReadings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gpbReadings.Controls.Add(lblReadingHumidity);
            gpbReadings.Controls.Add(lblReadingTemperature);
            gpbReadings.Enabled = false;
            gpbReadings.Location = new System.Drawing.Point(12, 217);
            gpbReadings.Name = "gpbReadings";
            gpbReadings.Size = new System.Drawing.Size(432, 71);
            gpbReadings.TabIndex = 2;
            gpbReadings.TabStop = false;
            gpbReadings.Text = "Readings";
            // 
            // lblReadingHumidity
            // 
            lblReadingHumidity.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblReadingHumidity.Location = new System.Drawing.Point(240, 18);
            lblReadingHumidity.Name = "lblReadingHumidity";
            lblReadingHumidity.Size = new System.Drawing.Size(162, 48);
            lblReadingHumidity.TabIndex = 1;
            lblReadingHumidity.Text = " - ";
            lblReadingHumidity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblReadingTemperature
            // 
            lblReadingTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            lblReadingTemperature.Location = new System.Drawing.Point(28, 18);
            lblReadingTemperature.Name = "lblReadingTemperature";
            lblReadingTemperature.Size = new System.Drawing.Size(162, 48);
            lblReadingTemperature.TabIndex = 0;
            lblReadingTemperature.Text = " - ";
            lblReadingTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gpbNewTemperature
            // 
            gpbNewTemperature.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gpbNewTemperature.Controls.Add(btnSet);
            gpbNewTemperature.Controls.Add(txtDecimalPlaces);
            gpbNewTemperature.Controls.Add(Label6);
            gpbNewTemperature.Controls.Add(txtNewTemperature);
            gpbNewTemperature.Controls.Add(Label5);
            gpbNewTemperature.Enabled = false;
            gpbNewTemperature.Location = new System.Drawing.Point(12, 294);
            gpbNewTemperature.Name = "gpbNewTemperature";
            gpbNewTemperature.Size = new System.Drawing.Size(432, 119);
            gpbNewTemperature.TabIndex = 3;
            gpbNewTemperature.TabStop = false;
            gpbNewTemperature.Text = "New Temperature";
            // 
            // btnSet
            // 
            btnSet.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSet.Location = new System.Drawing.Point(58, 76);
            btnSet.Name = "btnSet";
            btnSet.Size = new System.Drawing.Size(320, 31);
            btnSet.TabIndex = 8;
            btnSet.Text = "Set";
            btnSet.UseVisualStyleBackColor = true;
            btnSet.Click += btnSet_Click;
            // 
            // txtDecimalPlaces
            // 
            txtDecimalPlaces.Location = new System.Drawing.Point(221, 43);
            txtDecimalPlaces.Name = "txtDecimalPlaces";
            txtDecimalPlaces.Size = new System.Drawing.Size(157, 24);
            txtDecimalPlaces.TabIndex = 5;
            txtDecimalPlaces.Text = "1";
            txtDecimalPlaces.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(218, 22);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(115, 18);
            Label6.TabIndex = 4;
            Label6.Text = "Decimal Places:";
            // 
            // txtNewTemperature
            // 
            txtNewTemperature.Location = new System.Drawing.Point(58, 43);
            txtNewTemperature.Name = "txtNewTemperature";
            txtNewTemperature.Size = new System.Drawing.Size(157, 24);
            txtNewTemperature.TabIndex = 3;
            txtNewTemperature.Text = "50.5";
            txtNewTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(55, 22);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(130, 18);
            Label5.TabIndex = 2;
            Label5.Text = "New Temperature:";
            // 
            // tmrUI
            // 
            tmrUI.Enabled = true;
            tmrUI.Tick += tmrUI_Tick;
            // 
            // frmTestNewOven
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(456, 425);
            Controls.Add(gpbNewTemperature);
            Controls.Add(gpbReadings);
            Controls.Add(gpbConnection);
            Controls.Add(GroupBox1);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "frmTestNewOven";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "New Oven Test - ACU1000";
            FormClosing += frmTestNewOven_FormClosing;
            Load += frmTestNewOven_Load;
            GroupBox1.ResumeLayout(false);
            gpbConnection.ResumeLayout(false);
            gpbConnection.PerformLayout();
            gpbReadings.ResumeLayout(false);
            gpbNewTemperature.ResumeLayout(false);
            gpbNewTemperature.PerformLayout();
            ResumeLayout(false);
        }

        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.GroupBox gpbConnection;
        internal System.Windows.Forms.GroupBox gpbReadings;
        internal System.Windows.Forms.GroupBox gpbNewTemperature;
        internal System.Windows.Forms.Label lblStatus;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Button btnConnect;
        internal System.Windows.Forms.Button btnDisconnect;
        internal System.Windows.Forms.TextBox txtModbusID;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txtBaud;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.TextBox txtComPort;
        internal System.Windows.Forms.Label lblReadingHumidity;
        internal System.Windows.Forms.Label lblReadingTemperature;
        internal System.Windows.Forms.Button btnSet;
        internal System.Windows.Forms.TextBox txtDecimalPlaces;
        internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.TextBox txtNewTemperature;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Timer tmrUI;
        #endregion
    }
}

#pragma warning restore 1591

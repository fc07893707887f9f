using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CyleTia
{
    [DesignerGenerated()]
    public partial class frmModbusMapReadRaw : Form
    {
        private IContainer components;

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

        internal Button btnCancel;
        public frmModbusMap parent { get; set; } = new frmModbusMap();
        internal Button btnSave;
        internal TextBox txtValue;
        internal TextBox txtAddress;
        internal Label lblValue;
        internal Label Label1;
        internal Timer tmrUI;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModbusMapReadRaw));
            btnCancel = new Button();
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnSave = new Button();
            btnSave.Click += new EventHandler(btnSave_Click);
            txtValue = new TextBox();
            txtAddress = new TextBox();
            lblValue = new Label();
            Label1 = new Label();
            tmrUI = new Timer(components);
            tmrUI.Tick += new EventHandler(tmrUI_Tick);
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top;
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.Font = new Font("Microsoft Sans Serif", 11.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            btnCancel.Location = new Point(26, 75);
            btnCancel.Margin = new Padding(2, 2, 2, 2);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(164, 39);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Close";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Top;
            btnSave.Cursor = Cursors.Hand;
            btnSave.Font = new Font("Microsoft Sans Serif", 11.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            btnSave.Location = new Point(465, 75);
            btnSave.Margin = new Padding(2, 2, 2, 2);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(164, 39);
            btnSave.TabIndex = 3;
            btnSave.Text = "Read Register";
            btnSave.UseVisualStyleBackColor = true;
            // 
            // txtValue
            // 
            txtValue.Location = new Point(237, 35);
            txtValue.Margin = new Padding(2, 2, 2, 2);
            txtValue.Name = "txtValue";
            txtValue.ReadOnly = true;
            txtValue.Size = new Size(393, 24);
            txtValue.TabIndex = 2;
            txtValue.TextAlign = HorizontalAlignment.Center;
            // 
            // txtAddress
            // 
            txtAddress.Location = new Point(26, 35);
            txtAddress.Margin = new Padding(2, 2, 2, 2);
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new Size(197, 24);
            txtAddress.TabIndex = 1;
            txtAddress.Text = "1";
            txtAddress.TextAlign = HorizontalAlignment.Center;
            // 
            // lblValue
            // 
            lblValue.AutoSize = true;
            lblValue.Location = new Point(233, 16);
            lblValue.Margin = new Padding(2, 0, 2, 0);
            lblValue.Name = "lblValue";
            lblValue.Size = new Size(86, 18);
            lblValue.TabIndex = 13;
            lblValue.Text = "Value (raw):";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(23, 16);
            Label1.Margin = new Padding(2, 0, 2, 0);
            Label1.Name = "Label1";
            Label1.Size = new Size(66, 18);
            Label1.TabIndex = 11;
            Label1.Text = "Address:";
            // 
            // tmrUI
            // 
            tmrUI.Enabled = true;
            tmrUI.Interval = 50;
            // 
            // frmModbusMapReadRaw
            // 
            this.AcceptButton = btnSave;
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(651, 130);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnSave);
            this.Controls.Add(txtValue);
            this.Controls.Add(txtAddress);
            this.Controls.Add(lblValue);
            this.Controls.Add(Label1);
            this.Font = new Font("Microsoft Sans Serif", 11.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmModbusMapReadRaw";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Read Register - ACU1000";
            Load += new EventHandler(frmModbusMapReadRaw_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

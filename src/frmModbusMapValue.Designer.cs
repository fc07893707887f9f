using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CyleTia
{
    public partial class frmModbusMapValue : Form
    {
        private IContainer components = null;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        internal Label Label1;
        internal TextBox txtAddress;
        internal Label lblValue;
        internal TextBox txtValue;
        internal Button btnCancel;
        internal Button btnSave;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Label1 = new Label();
            txtAddress = new TextBox();
            lblValue = new Label();
            txtValue = new TextBox();
            btnCancel = new Button();
            btnSave = new Button();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(23, 16);
            Label1.Name = "Label1";
            Label1.TabIndex = 0;
            Label1.Text = "Address:";
            // 
            // txtAddress
            // 
            txtAddress.Location = new Point(26, 35);
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new Size(197, 24);
            txtAddress.TabIndex = 1;
            txtAddress.ReadOnly = true;
            txtAddress.TextAlign = HorizontalAlignment.Center;
            // 
            // lblValue
            // 
            lblValue.AutoSize = true;
            lblValue.Location = new Point(233, 16);
            lblValue.Name = "lblValue";
            lblValue.TabIndex = 2;
            lblValue.Text = "Value:";
            // 
            // txtValue
            // 
            txtValue.Location = new Point(237, 35);
            txtValue.Name = "txtValue";
            txtValue.Size = new Size(393, 24);
            txtValue.TabIndex = 3;
            txtValue.TextAlign = HorizontalAlignment.Center;
            // 
            // btnCancel
            // 
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.Location = new Point(26, 75);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(164, 39);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnSave
            // 
            btnSave.Cursor = Cursors.Hand;
            btnSave.Location = new Point(465, 75);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(164, 39);
            btnSave.TabIndex = 5;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // frmModbusMapValue
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(651, 130);
            Controls.Add(Label1);
            Controls.Add(txtAddress);
            Controls.Add(lblValue);
            Controls.Add(txtValue);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Font = new Font("Microsoft Sans Serif", 11.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmModbusMapValue";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Edit Register - ACU1000";
            AcceptButton = btnSave;
            CancelButton = btnCancel;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

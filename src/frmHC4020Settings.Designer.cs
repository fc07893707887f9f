using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CyleTia
{
    public partial class frmHC4020Settings : Form
    {
        private IContainer components = null;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        internal Label lblAddress;
        internal NumericUpDown numAddress;
        internal CheckBox chkUseSpaces;
        internal Button btnCancel;
        internal Button btnSave;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblAddress = new Label();
            numAddress = new NumericUpDown();
            chkUseSpaces = new CheckBox();
            btnCancel = new Button();
            btnSave = new Button();
            SuspendLayout();
            // 
            // lblAddress
            // 
            lblAddress.AutoSize = true;
            lblAddress.Location = new Point(20, 22);
            lblAddress.Name = "lblAddress";
            lblAddress.TabIndex = 0;
            lblAddress.Text = "Oven Address:";
            // 
            // numAddress
            // 
            numAddress.Location = new Point(200, 20);
            numAddress.Name = "numAddress";
            numAddress.Size = new Size(130, 24);
            numAddress.TabIndex = 1;
            numAddress.Maximum = 99;
            // 
            // chkUseSpaces
            // 
            chkUseSpaces.AutoSize = true;
            chkUseSpaces.Location = new Point(20, 55);
            chkUseSpaces.Name = "chkUseSpaces";
            chkUseSpaces.TabIndex = 2;
            chkUseSpaces.Text = "Use spaces between fields";
            // 
            // btnCancel
            // 
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.Location = new Point(20, 95);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(150, 39);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnSave
            // 
            btnSave.Cursor = Cursors.Hand;
            btnSave.Location = new Point(180, 95);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(150, 39);
            btnSave.TabIndex = 4;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // frmHC4020Settings
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(360, 150);
            Controls.Add(lblAddress);
            Controls.Add(numAddress);
            Controls.Add(chkUseSpaces);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Font = new Font("Microsoft Sans Serif", 11.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmHC4020Settings";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "HC4020 Settings - ACU1000";
            AcceptButton = btnSave;
            CancelButton = btnCancel;
            Load += new EventHandler(frmHC4020Settings_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

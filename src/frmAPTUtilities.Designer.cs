using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CyleTia
{
    public partial class frmAPTUtilities : Form
    {
        private IContainer components = null;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        internal Button btnCalibrateAndCompensate;
        internal Button btnLvdtCalibration;
        internal Button btnThermalCycle;
        internal Button btnTestNewOven;
        internal Button btnMainMenu;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            btnCalibrateAndCompensate = new Button();
            btnLvdtCalibration = new Button();
            btnThermalCycle = new Button();
            btnTestNewOven = new Button();
            btnMainMenu = new Button();
            SuspendLayout();
            // 
            // btnCalibrateAndCompensate
            // 
            btnCalibrateAndCompensate.Cursor = Cursors.Hand;
            btnCalibrateAndCompensate.Location = new Point(20, 20);
            btnCalibrateAndCompensate.Name = "btnCalibrateAndCompensate";
            btnCalibrateAndCompensate.Size = new Size(300, 45);
            btnCalibrateAndCompensate.TabIndex = 0;
            btnCalibrateAndCompensate.Text = "Full Calibration and Compensation";
            btnCalibrateAndCompensate.UseVisualStyleBackColor = true;
            btnCalibrateAndCompensate.Click += new EventHandler(btnCalibrateAndCompensate_Click);
            // 
            // btnLvdtCalibration
            // 
            btnLvdtCalibration.Cursor = Cursors.Hand;
            btnLvdtCalibration.Location = new Point(20, 80);
            btnLvdtCalibration.Name = "btnLvdtCalibration";
            btnLvdtCalibration.Size = new Size(300, 45);
            btnLvdtCalibration.TabIndex = 1;
            btnLvdtCalibration.Text = "LVDT Calibration and Compensation";
            btnLvdtCalibration.UseVisualStyleBackColor = true;
            btnLvdtCalibration.Click += new EventHandler(btnLvdtCalibration_Click);
            // 
            // btnThermalCycle
            // 
            btnThermalCycle.Cursor = Cursors.Hand;
            btnThermalCycle.Location = new Point(20, 140);
            btnThermalCycle.Name = "btnThermalCycle";
            btnThermalCycle.Size = new Size(300, 45);
            btnThermalCycle.TabIndex = 2;
            btnThermalCycle.Text = "Thermal Cycle";
            btnThermalCycle.UseVisualStyleBackColor = true;
            btnThermalCycle.Click += new EventHandler(btnThermalCycle_Click);
            // 
            // btnTestNewOven
            // 
            btnTestNewOven.Cursor = Cursors.Hand;
            btnTestNewOven.Location = new Point(20, 200);
            btnTestNewOven.Name = "btnTestNewOven";
            btnTestNewOven.Size = new Size(300, 45);
            btnTestNewOven.TabIndex = 3;
            btnTestNewOven.Text = "Test New Oven";
            btnTestNewOven.UseVisualStyleBackColor = true;
            btnTestNewOven.Click += new EventHandler(btnTestNewOven_Click);
            // 
            // btnMainMenu
            // 
            btnMainMenu.Cursor = Cursors.Hand;
            btnMainMenu.Location = new Point(20, 265);
            btnMainMenu.Name = "btnMainMenu";
            btnMainMenu.Size = new Size(300, 45);
            btnMainMenu.TabIndex = 4;
            btnMainMenu.Text = "Main Menu";
            btnMainMenu.UseVisualStyleBackColor = true;
            btnMainMenu.Click += new EventHandler(btnMainMenu_Click);
            // 
            // frmAPTUtilities
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(340, 330);
            Controls.Add(btnCalibrateAndCompensate);
            Controls.Add(btnLvdtCalibration);
            Controls.Add(btnThermalCycle);
            Controls.Add(btnTestNewOven);
            Controls.Add(btnMainMenu);
            Font = new Font("Microsoft Sans Serif", 11.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAPTUtilities";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "APT Utilities - ACU1000";
            FormClosing += new FormClosingEventHandler(frmAPTUtilities_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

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

        internal Button btnThermalCycle;
        internal Button btnTestNewOven;
        internal Button btnMainMenu;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            btnThermalCycle = new Button();
            btnTestNewOven = new Button();
            btnMainMenu = new Button();
            SuspendLayout();
            // 
            // btnThermalCycle
            // 
            btnThermalCycle.Cursor = Cursors.Hand;
            btnThermalCycle.Location = new Point(20, 20);
            btnThermalCycle.Name = "btnThermalCycle";
            btnThermalCycle.Size = new Size(300, 45);
            btnThermalCycle.TabIndex = 0;
            btnThermalCycle.Text = "Thermal Cycle";
            btnThermalCycle.UseVisualStyleBackColor = true;
            btnThermalCycle.Click += new EventHandler(btnThermalCycle_Click);
            // 
            // btnTestNewOven
            // 
            btnTestNewOven.Cursor = Cursors.Hand;
            btnTestNewOven.Location = new Point(20, 80);
            btnTestNewOven.Name = "btnTestNewOven";
            btnTestNewOven.Size = new Size(300, 45);
            btnTestNewOven.TabIndex = 1;
            btnTestNewOven.Text = "Test New Oven";
            btnTestNewOven.UseVisualStyleBackColor = true;
            btnTestNewOven.Click += new EventHandler(btnTestNewOven_Click);
            // 
            // btnMainMenu
            // 
            btnMainMenu.Cursor = Cursors.Hand;
            btnMainMenu.Location = new Point(20, 145);
            btnMainMenu.Name = "btnMainMenu";
            btnMainMenu.Size = new Size(300, 45);
            btnMainMenu.TabIndex = 2;
            btnMainMenu.Text = "Main Menu";
            btnMainMenu.UseVisualStyleBackColor = true;
            btnMainMenu.Click += new EventHandler(btnMainMenu_Click);
            // 
            // frmAPTUtilities
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(340, 210);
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

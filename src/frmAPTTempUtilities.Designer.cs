using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CyleTia
{
    public partial class frmAPTTempUtilities : Form
    {
        private IContainer components = null;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        internal Button btnModbusMap;
        internal Button btnMainMenu;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            btnModbusMap = new Button();
            btnMainMenu = new Button();
            SuspendLayout();
            // 
            // btnModbusMap
            // 
            btnModbusMap.Cursor = Cursors.Hand;
            btnModbusMap.Location = new Point(20, 20);
            btnModbusMap.Name = "btnModbusMap";
            btnModbusMap.Size = new Size(300, 45);
            btnModbusMap.TabIndex = 0;
            btnModbusMap.Text = "Temperature Modbus Map";
            btnModbusMap.UseVisualStyleBackColor = true;
            btnModbusMap.Click += new EventHandler(btnModbusMap_Click);
            // 
            // btnMainMenu
            // 
            btnMainMenu.Cursor = Cursors.Hand;
            btnMainMenu.Location = new Point(20, 85);
            btnMainMenu.Name = "btnMainMenu";
            btnMainMenu.Size = new Size(300, 45);
            btnMainMenu.TabIndex = 1;
            btnMainMenu.Text = "Main Menu";
            btnMainMenu.UseVisualStyleBackColor = true;
            btnMainMenu.Click += new EventHandler(btnMainMenu_Click);
            // 
            // frmAPTTempUtilities
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(340, 150);
            Controls.Add(btnModbusMap);
            Controls.Add(btnMainMenu);
            Font = new Font("Microsoft Sans Serif", 11.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAPTTempUtilities";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Temperature Utilities - ACU1000";
            FormClosing += new FormClosingEventHandler(frmAPTTempUtilities_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

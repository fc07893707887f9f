using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CyleTia
{
    public partial class frmLvdtCalibrationProgress : Form
    {
        private IContainer components = null;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        internal ListView lstActions;
        internal TextBox txtLog;
        internal Label lblStatus;
        internal Button btnMainMenu;
        internal Timer tmrUI;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lstActions = new ListView();
            txtLog = new TextBox();
            lblStatus = new Label();
            btnMainMenu = new Button();
            SuspendLayout();
            // 
            // lstActions
            // 
            lstActions.Location = new Point(12, 12);
            lstActions.Name = "lstActions";
            lstActions.Size = new Size(876, 300);
            lstActions.TabIndex = 0;
            lstActions.View = View.Details;
            lstActions.FullRowSelect = true;
            lstActions.Columns.Add("Action", 560);
            lstActions.Columns.Add("Status", 290);
            // 
            // txtLog
            // 
            txtLog.Location = new Point(12, 322);
            txtLog.Name = "txtLog";
            txtLog.Size = new Size(876, 230);
            txtLog.TabIndex = 1;
            txtLog.Multiline = true;
            txtLog.ReadOnly = true;
            txtLog.ScrollBars = ScrollBars.Vertical;
            // 
            // lblStatus
            // 
            lblStatus.Location = new Point(12, 570);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(600, 24);
            lblStatus.TabIndex = 2;
            lblStatus.Text = "Status: Starting...";
            lblStatus.UseMnemonic = false;
            // 
            // btnMainMenu
            // 
            btnMainMenu.Cursor = Cursors.Hand;
            btnMainMenu.Location = new Point(688, 562);
            btnMainMenu.Name = "btnMainMenu";
            btnMainMenu.Size = new Size(200, 45);
            btnMainMenu.TabIndex = 3;
            btnMainMenu.Text = "Main Menu";
            btnMainMenu.UseVisualStyleBackColor = true;
            btnMainMenu.Click += new EventHandler(btnMainMenu_Click);
            // 
            // frmLvdtCalibrationProgress
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(900, 620);
            Controls.Add(lstActions);
            Controls.Add(txtLog);
            Controls.Add(lblStatus);
            Controls.Add(btnMainMenu);
            Font = new Font("Microsoft Sans Serif", 11.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLvdtCalibrationProgress";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "LVDT Calibration and Compensation - ACU1000";
            Load += new EventHandler(frmLvdtCalibrationProgress_Load);
            FormClosing += new FormClosingEventHandler(frmLvdtCalibrationProgress_FormClosing);
            components = new Container();
            tmrUI = new Timer(components) { Interval = 200 };
            tmrUI.Tick += new EventHandler(tmrUI_Tick);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

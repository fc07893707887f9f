using Microsoft.VisualBasic.CompilerServices;

namespace CyleTia {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmAPTAlarmSettings : global::System.Windows.Forms.Form {

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && (components is not null)) {
                    components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        private global::System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmAPTAlarmSettings));
            this.lblStatus = new global::System.Windows.Forms.Label();
            this.lblFooter = new global::System.Windows.Forms.Label();
            this.btnCancel = new global::System.Windows.Forms.Button();
            this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
            this.btnSave = new global::System.Windows.Forms.Button();
            this.btnSave.Click += new global::System.EventHandler(this.btnSave_Click);
            this.Label10 = new global::System.Windows.Forms.Label();
            this.PictureBox2 = new global::System.Windows.Forms.PictureBox();
            this.Label11 = new global::System.Windows.Forms.Label();
            this.Label1 = new global::System.Windows.Forms.Label();
            this.tmrUI = new global::System.Windows.Forms.Timer(this.components);
            this.tmrUI.Tick += new global::System.EventHandler(this.tmrUI_Tick);
            this.numCurrentValue = new global::System.Windows.Forms.NumericUpDown();
            this.numNewValue = new global::System.Windows.Forms.NumericUpDown();
            this.CheckBox1 = new global::System.Windows.Forms.CheckBox();
            this.CheckBox2 = new global::System.Windows.Forms.CheckBox();
            this.CheckBox3 = new global::System.Windows.Forms.CheckBox();
            ((global::System.ComponentModel.ISupportInitialize)this.PictureBox2).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.numCurrentValue).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.numNewValue).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Location = new global::System.Drawing.Point(11, 257);
            this.lblStatus.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new global::System.Drawing.Size(434, 27);
            this.lblStatus.TabIndex = 94;
            this.lblStatus.Text = "Status: Ready...";
            this.lblStatus.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFooter
            // 
            this.lblFooter.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.lblFooter.BackColor = global::System.Drawing.Color.White;
            this.lblFooter.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFooter.Location = new global::System.Drawing.Point(-1, 362);
            this.lblFooter.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new global::System.Drawing.Size(459, 19);
            this.lblFooter.TabIndex = 91;
            this.lblFooter.Text = "ACU1000";
            this.lblFooter.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 11f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.btnCancel.Location = new global::System.Drawing.Point(21, 308);
            this.btnCancel.Margin = new global::System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new global::System.Drawing.Size(164, 39);
            this.btnCancel.TabIndex = 88;
            this.btnCancel.Text = "Main Menu";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 11f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.btnSave.Location = new global::System.Drawing.Point(275, 308);
            this.btnSave.Margin = new global::System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new global::System.Drawing.Size(164, 39);
            this.btnSave.TabIndex = 87;
            this.btnSave.Text = "Save Changes";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.BackColor = global::System.Drawing.Color.White;
            this.Label10.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 16f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.Label10.Location = new global::System.Drawing.Point(8, 11);
            this.Label10.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label10.Name = "Label10";
            this.Label10.Size = new global::System.Drawing.Size(185, 26);
            this.Label10.TabIndex = 90;
            this.Label10.Text = "Fault Conditions";
            // 
            // PictureBox2
            // 
            this.PictureBox2.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.PictureBox2.BackColor = global::System.Drawing.Color.White;
            this.PictureBox2.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox2.Location = new global::System.Drawing.Point(-1, -1);
            this.PictureBox2.Margin = new global::System.Windows.Forms.Padding(2);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new global::System.Drawing.Size(459, 50);
            this.PictureBox2.TabIndex = 89;
            this.PictureBox2.TabStop = false;
            // 
            // Label11
            // 
            this.Label11.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 11f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.Label11.Location = new global::System.Drawing.Point(43, 71);
            this.Label11.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label11.Name = "Label11";
            this.Label11.Size = new global::System.Drawing.Size(349, 27);
            this.Label11.TabIndex = 92;
            this.Label11.Text = "Enable Fault Conditions:";
            // 
            // Label1
            // 
            this.Label1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 11f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.Label1.Location = new global::System.Drawing.Point(42, 188);
            this.Label1.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new global::System.Drawing.Size(349, 27);
            this.Label1.TabIndex = 93;
            this.Label1.Text = "Fault Tolerance (%):";
            // 
            // tmrUI
            // 
            this.tmrUI.Enabled = true;
            // 
            // numCurrentValue
            // 
            this.numCurrentValue.DecimalPlaces = 2;
            this.numCurrentValue.Enabled = false;
            this.numCurrentValue.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 14f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.numCurrentValue.Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    65536
                });
            this.numCurrentValue.Location = new global::System.Drawing.Point(46, 210);
            this.numCurrentValue.Margin = new global::System.Windows.Forms.Padding(2);
            this.numCurrentValue.Minimum = new decimal(new int[] {
                    100,
                    0,
                    0,
                    -2147483648
                });
            this.numCurrentValue.Name = "numCurrentValue";
            this.numCurrentValue.ReadOnly = true;
            this.numCurrentValue.Size = new global::System.Drawing.Size(153, 29);
            this.numCurrentValue.TabIndex = 95;
            this.numCurrentValue.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numNewValue
            // 
            this.numNewValue.DecimalPlaces = 2;
            this.numNewValue.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 14f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.numNewValue.Increment = new decimal(new int[] {
                    1,
                    0,
                    0,
                    65536
                });
            this.numNewValue.Location = new global::System.Drawing.Point(239, 210);
            this.numNewValue.Margin = new global::System.Windows.Forms.Padding(2);
            this.numNewValue.Minimum = new decimal(new int[] {
                    100,
                    0,
                    0,
                    -2147483648
                });
            this.numNewValue.Name = "numNewValue";
            this.numNewValue.Size = new global::System.Drawing.Size(153, 29);
            this.numNewValue.TabIndex = 96;
            this.numNewValue.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CheckBox1
            // 
            this.CheckBox1.AutoSize = true;
            this.CheckBox1.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.CheckBox1.Location = new global::System.Drawing.Point(46, 93);
            this.CheckBox1.Margin = new global::System.Windows.Forms.Padding(2);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new global::System.Drawing.Size(373, 22);
            this.CheckBox1.TabIndex = 98;
            this.CheckBox1.Text = "Pressure Input Above 70,000 mmH2O (output 21mA)";
            this.CheckBox1.UseVisualStyleBackColor = true;
            // 
            // CheckBox2
            // 
            this.CheckBox2.AutoSize = true;
            this.CheckBox2.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.CheckBox2.Location = new global::System.Drawing.Point(46, 117);
            this.CheckBox2.Margin = new global::System.Windows.Forms.Padding(2);
            this.CheckBox2.Name = "CheckBox2";
            this.CheckBox2.Size = new global::System.Drawing.Size(342, 22);
            this.CheckBox2.TabIndex = 99;
            this.CheckBox2.Text = "Level Above 100% and Tolerance (output 21mA)";
            this.CheckBox2.UseVisualStyleBackColor = true;
            // 
            // CheckBox3
            // 
            this.CheckBox3.AutoSize = true;
            this.CheckBox3.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.CheckBox3.Location = new global::System.Drawing.Point(46, 141);
            this.CheckBox3.Margin = new global::System.Windows.Forms.Padding(2);
            this.CheckBox3.Name = "CheckBox3";
            this.CheckBox3.Size = new global::System.Drawing.Size(330, 22);
            this.CheckBox3.TabIndex = 101;
            this.CheckBox3.Text = "Level Below 0% and Tolerance (output 3.2mA)";
            this.CheckBox3.UseVisualStyleBackColor = true;
            // 
            // frmAPTAlarmSettings
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new global::System.Drawing.Size(456, 380);
            this.Controls.Add(this.CheckBox3);
            this.Controls.Add(this.CheckBox2);
            this.Controls.Add(this.CheckBox1);
            this.Controls.Add(this.numNewValue);
            this.Controls.Add(this.numCurrentValue);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblFooter);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.PictureBox2);
            this.Controls.Add(this.Label11);
            this.Controls.Add(this.Label1);
            this.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 11f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new global::System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "frmAPTAlarmSettings";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fault Conditions - ACU1000";
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.frmAPTAlarmSettings_FormClosing);
            this.Shown += new global::System.EventHandler(this.frmAPTAlarmSettings_Shown);
            ((global::System.ComponentModel.ISupportInitialize)this.PictureBox2).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.numCurrentValue).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.numNewValue).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal global::System.Windows.Forms.Label lblStatus;
        internal global::System.Windows.Forms.Label lblFooter;
        internal global::System.Windows.Forms.Button btnCancel;
        internal global::System.Windows.Forms.Button btnSave;
        internal global::System.Windows.Forms.Label Label10;
        internal global::System.Windows.Forms.PictureBox PictureBox2;
        internal global::System.Windows.Forms.Label Label11;
        internal global::System.Windows.Forms.Label Label1;
        internal global::System.Windows.Forms.Timer tmrUI;
        internal global::System.Windows.Forms.NumericUpDown numCurrentValue;
        internal global::System.Windows.Forms.NumericUpDown numNewValue;
        internal global::System.Windows.Forms.CheckBox CheckBox1;
        internal global::System.Windows.Forms.CheckBox CheckBox2;
        internal global::System.Windows.Forms.CheckBox CheckBox3;
    }
}

namespace CyleTia
{
    partial class frmManualPressureTest
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManualPressureTest));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFooter = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.txtSerialNum = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.lblRangeHWMin = new System.Windows.Forms.Label();
            this.lblRangeHWMax = new System.Windows.Forms.Label();
            this.numRangeHWMin = new System.Windows.Forms.NumericUpDown();
            this.numRangeHWMax = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.lblRangeCalMin = new System.Windows.Forms.Label();
            this.lblRangeCalMax = new System.Windows.Forms.Label();
            this.numRangeCalMin = new System.Windows.Forms.NumericUpDown();
            this.numRangeCalMax = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCalPoint100Title = new System.Windows.Forms.Label();
            this.lblCalPoint75Title = new System.Windows.Forms.Label();
            this.lblCalPoint50Title = new System.Windows.Forms.Label();
            this.lblCalPoint25Title = new System.Windows.Forms.Label();
            this.lblCalPoint0 = new System.Windows.Forms.Label();
            this.lblCalPoint100 = new System.Windows.Forms.Label();
            this.lblCalPoint75 = new System.Windows.Forms.Label();
            this.lblCalPoint50 = new System.Windows.Forms.Label();
            this.lblCalPoint25 = new System.Windows.Forms.Label();
            this.btnNext100 = new System.Windows.Forms.Button();
            this.btnNext75 = new System.Windows.Forms.Button();
            this.lblCalPoint0Title = new System.Windows.Forms.Label();
            this.btnNext0 = new System.Windows.Forms.Button();
            this.btnNext50 = new System.Windows.Forms.Button();
            this.btnNext25 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblResPointReading0 = new System.Windows.Forms.Label();
            this.lblResPointAccuracy0 = new System.Windows.Forms.Label();
            this.lblResPointReading25 = new System.Windows.Forms.Label();
            this.lblResPointAccuracy25 = new System.Windows.Forms.Label();
            this.lblResPointReading50 = new System.Windows.Forms.Label();
            this.lblResPointAccuracy50 = new System.Windows.Forms.Label();
            this.lblResPointAccuracy100 = new System.Windows.Forms.Label();
            this.lblResPointReading100 = new System.Windows.Forms.Label();
            this.lblResPointAccuracy75 = new System.Windows.Forms.Label();
            this.lblResPointReading75 = new System.Windows.Forms.Label();
            this.tmrUI = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
            this.GroupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeHWMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeHWMax)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeCalMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeCalMax)).BeginInit();
            this.tableLayoutPanel12.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblFooter, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.GroupBox2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel12, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1029, 563);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // lblFooter
            // 
            this.lblFooter.BackColor = System.Drawing.Color.White;
            this.lblFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFooter.Location = new System.Drawing.Point(0, 544);
            this.lblFooter.Margin = new System.Windows.Forms.Padding(0);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(1029, 19);
            this.lblFooter.TabIndex = 53;
            this.lblFooter.Text = "ACU1000";
            this.lblFooter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblHeader);
            this.panel1.Controls.Add(this.PictureBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1029, 50);
            this.panel1.TabIndex = 52;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.White;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(8, 12);
            this.lblHeader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(243, 26);
            this.lblHeader.TabIndex = 52;
            this.lblHeader.Text = "Manual Pressure Test";
            // 
            // PictureBox2
            // 
            this.PictureBox2.BackColor = System.Drawing.Color.White;
            this.PictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureBox2.Location = new System.Drawing.Point(0, 0);
            this.PictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(1029, 50);
            this.PictureBox2.TabIndex = 51;
            this.PictureBox2.TabStop = false;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.tableLayoutPanel3);
            this.GroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupBox2.Location = new System.Drawing.Point(0, 451);
            this.GroupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.GroupBox2.Size = new System.Drawing.Size(1029, 93);
            this.GroupBox2.TabIndex = 55;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Controls";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.lblStatus, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(2, 19);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1025, 72);
            this.tableLayoutPanel3.TabIndex = 11;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(2, 12);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(1021, 24);
            this.lblStatus.TabIndex = 10;
            this.lblStatus.Text = "Status: Connecting...";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.btnDisconnect, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnStart, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 36);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1025, 36);
            this.tableLayoutPanel2.TabIndex = 11;
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDisconnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDisconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisconnect.Location = new System.Drawing.Point(370, 2);
            this.btnDisconnect.Margin = new System.Windows.Forms.Padding(2);
            this.btnDisconnect.MaximumSize = new System.Drawing.Size(140, 39);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(140, 32);
            this.btnDisconnect.TabIndex = 8;
            this.btnDisconnect.Text = "Main Menu";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.Enabled = false;
            this.btnStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.Location = new System.Drawing.Point(514, 2);
            this.btnStart.Margin = new System.Windows.Forms.Padding(2);
            this.btnStart.MaximumSize = new System.Drawing.Size(140, 39);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(140, 32);
            this.btnStart.TabIndex = 9;
            this.btnStart.Text = "Start Test";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.txtSerialNum);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1023, 54);
            this.groupBox1.TabIndex = 88;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Serial Number";
            // 
            // btnExport
            // 
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.Location = new System.Drawing.Point(874, 15);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(140, 32);
            this.btnExport.TabIndex = 58;
            this.btnExport.Text = "Export CSV";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txtSerialNum
            // 
            this.txtSerialNum.Enabled = false;
            this.txtSerialNum.Location = new System.Drawing.Point(12, 23);
            this.txtSerialNum.Name = "txtSerialNum";
            this.txtSerialNum.Size = new System.Drawing.Size(204, 24);
            this.txtSerialNum.TabIndex = 57;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.groupBox4, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 110);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1029, 90);
            this.tableLayoutPanel5.TabIndex = 90;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel10);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(508, 84);
            this.groupBox3.TabIndex = 89;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Sensor Range (Hardware)";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel10.Controls.Add(this.lblRangeHWMin, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.lblRangeHWMax, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.numRangeHWMin, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.numRangeHWMax, 1, 1);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 20);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 2;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(502, 61);
            this.tableLayoutPanel10.TabIndex = 0;
            // 
            // lblRangeHWMin
            // 
            this.lblRangeHWMin.AutoSize = true;
            this.lblRangeHWMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRangeHWMin.Location = new System.Drawing.Point(3, 0);
            this.lblRangeHWMin.Name = "lblRangeHWMin";
            this.lblRangeHWMin.Size = new System.Drawing.Size(245, 30);
            this.lblRangeHWMin.TabIndex = 0;
            this.lblRangeHWMin.Text = "Min:";
            this.lblRangeHWMin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblRangeHWMax
            // 
            this.lblRangeHWMax.AutoSize = true;
            this.lblRangeHWMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRangeHWMax.Location = new System.Drawing.Point(254, 0);
            this.lblRangeHWMax.Name = "lblRangeHWMax";
            this.lblRangeHWMax.Size = new System.Drawing.Size(245, 30);
            this.lblRangeHWMax.TabIndex = 1;
            this.lblRangeHWMax.Text = "Max:";
            this.lblRangeHWMax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // numRangeHWMin
            // 
            this.numRangeHWMin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.numRangeHWMin.Enabled = false;
            this.numRangeHWMin.Location = new System.Drawing.Point(65, 33);
            this.numRangeHWMin.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRangeHWMin.Name = "numRangeHWMin";
            this.numRangeHWMin.Size = new System.Drawing.Size(120, 24);
            this.numRangeHWMin.TabIndex = 2;
            // 
            // numRangeHWMax
            // 
            this.numRangeHWMax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.numRangeHWMax.Enabled = false;
            this.numRangeHWMax.Location = new System.Drawing.Point(316, 33);
            this.numRangeHWMax.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numRangeHWMax.Name = "numRangeHWMax";
            this.numRangeHWMax.Size = new System.Drawing.Size(120, 24);
            this.numRangeHWMax.TabIndex = 3;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel11);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(517, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(509, 84);
            this.groupBox4.TabIndex = 90;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Sensor Range (Test)";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.Controls.Add(this.lblRangeCalMin, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.lblRangeCalMax, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.numRangeCalMin, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.numRangeCalMax, 1, 1);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 20);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(503, 61);
            this.tableLayoutPanel11.TabIndex = 0;
            // 
            // lblRangeCalMin
            // 
            this.lblRangeCalMin.AutoSize = true;
            this.lblRangeCalMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRangeCalMin.Location = new System.Drawing.Point(3, 0);
            this.lblRangeCalMin.Name = "lblRangeCalMin";
            this.lblRangeCalMin.Size = new System.Drawing.Size(245, 30);
            this.lblRangeCalMin.TabIndex = 0;
            this.lblRangeCalMin.Text = "Min:";
            this.lblRangeCalMin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblRangeCalMax
            // 
            this.lblRangeCalMax.AutoSize = true;
            this.lblRangeCalMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRangeCalMax.Location = new System.Drawing.Point(254, 0);
            this.lblRangeCalMax.Name = "lblRangeCalMax";
            this.lblRangeCalMax.Size = new System.Drawing.Size(246, 30);
            this.lblRangeCalMax.TabIndex = 1;
            this.lblRangeCalMax.Text = "Max:";
            this.lblRangeCalMax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // numRangeCalMin
            // 
            this.numRangeCalMin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.numRangeCalMin.Enabled = false;
            this.numRangeCalMin.Location = new System.Drawing.Point(65, 33);
            this.numRangeCalMin.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numRangeCalMin.Name = "numRangeCalMin";
            this.numRangeCalMin.Size = new System.Drawing.Size(120, 24);
            this.numRangeCalMin.TabIndex = 2;
            // 
            // numRangeCalMax
            // 
            this.numRangeCalMax.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.numRangeCalMax.Location = new System.Drawing.Point(317, 33);
            this.numRangeCalMax.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numRangeCalMax.Name = "numRangeCalMax";
            this.numRangeCalMax.Size = new System.Drawing.Size(120, 24);
            this.numRangeCalMax.TabIndex = 3;
            this.numRangeCalMax.ValueChanged += new System.EventHandler(this.numRangeCal_ValueChanged);
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.Controls.Add(this.groupBox5);
            this.tableLayoutPanel12.Controls.Add(this.groupBox6, 1, 0);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(0, 200);
            this.tableLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(1029, 251);
            this.tableLayoutPanel12.TabIndex = 91;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tableLayoutPanel13);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(508, 245);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Test Points";
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 3;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel13.Controls.Add(this.lblCalPoint100Title, 0, 5);
            this.tableLayoutPanel13.Controls.Add(this.lblCalPoint75Title, 0, 4);
            this.tableLayoutPanel13.Controls.Add(this.lblCalPoint50Title, 0, 3);
            this.tableLayoutPanel13.Controls.Add(this.lblCalPoint25Title, 0, 2);
            this.tableLayoutPanel13.Controls.Add(this.lblCalPoint0, 1, 1);
            this.tableLayoutPanel13.Controls.Add(this.lblCalPoint100, 1, 5);
            this.tableLayoutPanel13.Controls.Add(this.lblCalPoint75, 1, 4);
            this.tableLayoutPanel13.Controls.Add(this.lblCalPoint50, 1, 3);
            this.tableLayoutPanel13.Controls.Add(this.lblCalPoint25, 1, 2);
            this.tableLayoutPanel13.Controls.Add(this.btnNext100, 2, 5);
            this.tableLayoutPanel13.Controls.Add(this.btnNext75, 2, 4);
            this.tableLayoutPanel13.Controls.Add(this.lblCalPoint0Title, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.btnNext0, 2, 1);
            this.tableLayoutPanel13.Controls.Add(this.btnNext50, 2, 3);
            this.tableLayoutPanel13.Controls.Add(this.btnNext25, 2, 2);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(3, 20);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 6;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(502, 222);
            this.tableLayoutPanel13.TabIndex = 0;
            // 
            // lblCalPoint100Title
            // 
            this.lblCalPoint100Title.AutoSize = true;
            this.lblCalPoint100Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalPoint100Title.Location = new System.Drawing.Point(0, 180);
            this.lblCalPoint100Title.Margin = new System.Windows.Forms.Padding(0);
            this.lblCalPoint100Title.Name = "lblCalPoint100Title";
            this.lblCalPoint100Title.Size = new System.Drawing.Size(167, 42);
            this.lblCalPoint100Title.TabIndex = 4;
            this.lblCalPoint100Title.Text = "100%";
            this.lblCalPoint100Title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCalPoint75Title
            // 
            this.lblCalPoint75Title.AutoSize = true;
            this.lblCalPoint75Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalPoint75Title.Location = new System.Drawing.Point(0, 140);
            this.lblCalPoint75Title.Margin = new System.Windows.Forms.Padding(0);
            this.lblCalPoint75Title.Name = "lblCalPoint75Title";
            this.lblCalPoint75Title.Size = new System.Drawing.Size(167, 40);
            this.lblCalPoint75Title.TabIndex = 1;
            this.lblCalPoint75Title.Text = "75%";
            this.lblCalPoint75Title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCalPoint50Title
            // 
            this.lblCalPoint50Title.AutoSize = true;
            this.lblCalPoint50Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalPoint50Title.Location = new System.Drawing.Point(0, 100);
            this.lblCalPoint50Title.Margin = new System.Windows.Forms.Padding(0);
            this.lblCalPoint50Title.Name = "lblCalPoint50Title";
            this.lblCalPoint50Title.Size = new System.Drawing.Size(167, 40);
            this.lblCalPoint50Title.TabIndex = 3;
            this.lblCalPoint50Title.Text = "50%";
            this.lblCalPoint50Title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCalPoint25Title
            // 
            this.lblCalPoint25Title.AutoSize = true;
            this.lblCalPoint25Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalPoint25Title.Location = new System.Drawing.Point(0, 60);
            this.lblCalPoint25Title.Margin = new System.Windows.Forms.Padding(0);
            this.lblCalPoint25Title.Name = "lblCalPoint25Title";
            this.lblCalPoint25Title.Size = new System.Drawing.Size(167, 40);
            this.lblCalPoint25Title.TabIndex = 2;
            this.lblCalPoint25Title.Text = "25%";
            this.lblCalPoint25Title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCalPoint0
            // 
            this.lblCalPoint0.AutoSize = true;
            this.lblCalPoint0.BackColor = System.Drawing.SystemColors.Control;
            this.lblCalPoint0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCalPoint0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalPoint0.Location = new System.Drawing.Point(167, 25);
            this.lblCalPoint0.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.lblCalPoint0.Name = "lblCalPoint0";
            this.lblCalPoint0.Size = new System.Drawing.Size(167, 30);
            this.lblCalPoint0.TabIndex = 10;
            this.lblCalPoint0.Text = "0.0";
            this.lblCalPoint0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCalPoint100
            // 
            this.lblCalPoint100.AutoSize = true;
            this.lblCalPoint100.BackColor = System.Drawing.SystemColors.Control;
            this.lblCalPoint100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCalPoint100.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalPoint100.Location = new System.Drawing.Point(167, 185);
            this.lblCalPoint100.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.lblCalPoint100.Name = "lblCalPoint100";
            this.lblCalPoint100.Size = new System.Drawing.Size(167, 32);
            this.lblCalPoint100.TabIndex = 14;
            this.lblCalPoint100.Text = "0.0";
            this.lblCalPoint100.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCalPoint75
            // 
            this.lblCalPoint75.AutoSize = true;
            this.lblCalPoint75.BackColor = System.Drawing.SystemColors.Control;
            this.lblCalPoint75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCalPoint75.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalPoint75.Location = new System.Drawing.Point(167, 145);
            this.lblCalPoint75.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.lblCalPoint75.Name = "lblCalPoint75";
            this.lblCalPoint75.Size = new System.Drawing.Size(167, 30);
            this.lblCalPoint75.TabIndex = 13;
            this.lblCalPoint75.Text = "0.0";
            this.lblCalPoint75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCalPoint50
            // 
            this.lblCalPoint50.AutoSize = true;
            this.lblCalPoint50.BackColor = System.Drawing.SystemColors.Control;
            this.lblCalPoint50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCalPoint50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalPoint50.Location = new System.Drawing.Point(167, 105);
            this.lblCalPoint50.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.lblCalPoint50.Name = "lblCalPoint50";
            this.lblCalPoint50.Size = new System.Drawing.Size(167, 30);
            this.lblCalPoint50.TabIndex = 12;
            this.lblCalPoint50.Text = "0.0";
            this.lblCalPoint50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCalPoint25
            // 
            this.lblCalPoint25.AutoSize = true;
            this.lblCalPoint25.BackColor = System.Drawing.SystemColors.Control;
            this.lblCalPoint25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCalPoint25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalPoint25.Location = new System.Drawing.Point(167, 65);
            this.lblCalPoint25.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.lblCalPoint25.Name = "lblCalPoint25";
            this.lblCalPoint25.Size = new System.Drawing.Size(167, 30);
            this.lblCalPoint25.TabIndex = 11;
            this.lblCalPoint25.Text = "0.0";
            this.lblCalPoint25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNext100
            // 
            this.btnNext100.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNext100.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext100.Location = new System.Drawing.Point(337, 185);
            this.btnNext100.MaximumSize = new System.Drawing.Size(140, 39);
            this.btnNext100.Name = "btnNext100";
            this.btnNext100.Size = new System.Drawing.Size(140, 32);
            this.btnNext100.TabIndex = 18;
            this.btnNext100.Text = "Complete Point";
            this.btnNext100.UseVisualStyleBackColor = true;
            this.btnNext100.Visible = false;
            this.btnNext100.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnNext75
            // 
            this.btnNext75.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNext75.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext75.Location = new System.Drawing.Point(337, 144);
            this.btnNext75.MaximumSize = new System.Drawing.Size(140, 39);
            this.btnNext75.Name = "btnNext75";
            this.btnNext75.Size = new System.Drawing.Size(140, 32);
            this.btnNext75.TabIndex = 17;
            this.btnNext75.Text = "Complete Point";
            this.btnNext75.UseVisualStyleBackColor = true;
            this.btnNext75.Visible = false;
            this.btnNext75.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblCalPoint0Title
            // 
            this.lblCalPoint0Title.AutoSize = true;
            this.lblCalPoint0Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCalPoint0Title.Location = new System.Drawing.Point(0, 20);
            this.lblCalPoint0Title.Margin = new System.Windows.Forms.Padding(0);
            this.lblCalPoint0Title.Name = "lblCalPoint0Title";
            this.lblCalPoint0Title.Size = new System.Drawing.Size(167, 40);
            this.lblCalPoint0Title.TabIndex = 0;
            this.lblCalPoint0Title.Text = "0%";
            this.lblCalPoint0Title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNext0
            // 
            this.btnNext0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNext0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext0.Location = new System.Drawing.Point(337, 24);
            this.btnNext0.MaximumSize = new System.Drawing.Size(140, 39);
            this.btnNext0.Name = "btnNext0";
            this.btnNext0.Size = new System.Drawing.Size(140, 32);
            this.btnNext0.TabIndex = 10;
            this.btnNext0.Text = "Complete Point";
            this.btnNext0.UseVisualStyleBackColor = true;
            this.btnNext0.Visible = false;
            this.btnNext0.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnNext50
            // 
            this.btnNext50.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNext50.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext50.Location = new System.Drawing.Point(337, 104);
            this.btnNext50.MaximumSize = new System.Drawing.Size(140, 39);
            this.btnNext50.Name = "btnNext50";
            this.btnNext50.Size = new System.Drawing.Size(140, 32);
            this.btnNext50.TabIndex = 16;
            this.btnNext50.Text = "Complete Point";
            this.btnNext50.UseVisualStyleBackColor = true;
            this.btnNext50.Visible = false;
            this.btnNext50.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnNext25
            // 
            this.btnNext25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNext25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext25.Location = new System.Drawing.Point(337, 64);
            this.btnNext25.MaximumSize = new System.Drawing.Size(140, 39);
            this.btnNext25.Name = "btnNext25";
            this.btnNext25.Size = new System.Drawing.Size(140, 32);
            this.btnNext25.TabIndex = 15;
            this.btnNext25.Text = "Complete Point";
            this.btnNext25.UseVisualStyleBackColor = true;
            this.btnNext25.Visible = false;
            this.btnNext25.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tableLayoutPanel14);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(517, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(50, 3, 50, 3);
            this.groupBox6.Size = new System.Drawing.Size(509, 245);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Results";
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel14.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.label5, 1, 0);
            this.tableLayoutPanel14.Controls.Add(this.lblResPointReading0, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.lblResPointAccuracy0, 1, 1);
            this.tableLayoutPanel14.Controls.Add(this.lblResPointReading25, 0, 2);
            this.tableLayoutPanel14.Controls.Add(this.lblResPointAccuracy25, 1, 2);
            this.tableLayoutPanel14.Controls.Add(this.lblResPointReading50, 0, 3);
            this.tableLayoutPanel14.Controls.Add(this.lblResPointAccuracy50, 1, 3);
            this.tableLayoutPanel14.Controls.Add(this.lblResPointAccuracy100, 1, 5);
            this.tableLayoutPanel14.Controls.Add(this.lblResPointReading100, 0, 5);
            this.tableLayoutPanel14.Controls.Add(this.lblResPointAccuracy75, 1, 4);
            this.tableLayoutPanel14.Controls.Add(this.lblResPointReading75, 0, 4);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(50, 20);
            this.tableLayoutPanel14.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 6;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(409, 222);
            this.tableLayoutPanel14.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.LightGray;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(1, 1);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(203, 20);
            this.label4.TabIndex = 76;
            this.label4.Text = "Reading (mmH2O)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.LightGray;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(205, 1);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(203, 20);
            this.label5.TabIndex = 77;
            this.label5.Text = "Accuracy (%)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblResPointReading0
            // 
            this.lblResPointReading0.AutoSize = true;
            this.lblResPointReading0.BackColor = System.Drawing.Color.White;
            this.lblResPointReading0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResPointReading0.Location = new System.Drawing.Point(1, 22);
            this.lblResPointReading0.Margin = new System.Windows.Forms.Padding(0);
            this.lblResPointReading0.Name = "lblResPointReading0";
            this.lblResPointReading0.Size = new System.Drawing.Size(203, 39);
            this.lblResPointReading0.TabIndex = 78;
            this.lblResPointReading0.Text = "0.0";
            this.lblResPointReading0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResPointAccuracy0
            // 
            this.lblResPointAccuracy0.AutoSize = true;
            this.lblResPointAccuracy0.BackColor = System.Drawing.Color.White;
            this.lblResPointAccuracy0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResPointAccuracy0.Location = new System.Drawing.Point(205, 22);
            this.lblResPointAccuracy0.Margin = new System.Windows.Forms.Padding(0);
            this.lblResPointAccuracy0.Name = "lblResPointAccuracy0";
            this.lblResPointAccuracy0.Size = new System.Drawing.Size(203, 39);
            this.lblResPointAccuracy0.TabIndex = 79;
            this.lblResPointAccuracy0.Text = "0.0";
            this.lblResPointAccuracy0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResPointReading25
            // 
            this.lblResPointReading25.AutoSize = true;
            this.lblResPointReading25.BackColor = System.Drawing.Color.White;
            this.lblResPointReading25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResPointReading25.Location = new System.Drawing.Point(1, 62);
            this.lblResPointReading25.Margin = new System.Windows.Forms.Padding(0);
            this.lblResPointReading25.Name = "lblResPointReading25";
            this.lblResPointReading25.Size = new System.Drawing.Size(203, 39);
            this.lblResPointReading25.TabIndex = 80;
            this.lblResPointReading25.Text = "0.0";
            this.lblResPointReading25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResPointAccuracy25
            // 
            this.lblResPointAccuracy25.AutoSize = true;
            this.lblResPointAccuracy25.BackColor = System.Drawing.Color.White;
            this.lblResPointAccuracy25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResPointAccuracy25.Location = new System.Drawing.Point(205, 62);
            this.lblResPointAccuracy25.Margin = new System.Windows.Forms.Padding(0);
            this.lblResPointAccuracy25.Name = "lblResPointAccuracy25";
            this.lblResPointAccuracy25.Size = new System.Drawing.Size(203, 39);
            this.lblResPointAccuracy25.TabIndex = 81;
            this.lblResPointAccuracy25.Text = "0.0";
            this.lblResPointAccuracy25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResPointReading50
            // 
            this.lblResPointReading50.AutoSize = true;
            this.lblResPointReading50.BackColor = System.Drawing.Color.White;
            this.lblResPointReading50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResPointReading50.Location = new System.Drawing.Point(1, 102);
            this.lblResPointReading50.Margin = new System.Windows.Forms.Padding(0);
            this.lblResPointReading50.Name = "lblResPointReading50";
            this.lblResPointReading50.Size = new System.Drawing.Size(203, 39);
            this.lblResPointReading50.TabIndex = 82;
            this.lblResPointReading50.Text = "0.0";
            this.lblResPointReading50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResPointAccuracy50
            // 
            this.lblResPointAccuracy50.AutoSize = true;
            this.lblResPointAccuracy50.BackColor = System.Drawing.Color.White;
            this.lblResPointAccuracy50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResPointAccuracy50.Location = new System.Drawing.Point(205, 102);
            this.lblResPointAccuracy50.Margin = new System.Windows.Forms.Padding(0);
            this.lblResPointAccuracy50.Name = "lblResPointAccuracy50";
            this.lblResPointAccuracy50.Size = new System.Drawing.Size(203, 39);
            this.lblResPointAccuracy50.TabIndex = 83;
            this.lblResPointAccuracy50.Text = "0.0";
            this.lblResPointAccuracy50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResPointAccuracy100
            // 
            this.lblResPointAccuracy100.AutoSize = true;
            this.lblResPointAccuracy100.BackColor = System.Drawing.Color.White;
            this.lblResPointAccuracy100.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResPointAccuracy100.Location = new System.Drawing.Point(205, 182);
            this.lblResPointAccuracy100.Margin = new System.Windows.Forms.Padding(0);
            this.lblResPointAccuracy100.Name = "lblResPointAccuracy100";
            this.lblResPointAccuracy100.Size = new System.Drawing.Size(203, 39);
            this.lblResPointAccuracy100.TabIndex = 87;
            this.lblResPointAccuracy100.Text = "0.0";
            this.lblResPointAccuracy100.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResPointReading100
            // 
            this.lblResPointReading100.AutoSize = true;
            this.lblResPointReading100.BackColor = System.Drawing.Color.White;
            this.lblResPointReading100.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResPointReading100.Location = new System.Drawing.Point(1, 182);
            this.lblResPointReading100.Margin = new System.Windows.Forms.Padding(0);
            this.lblResPointReading100.Name = "lblResPointReading100";
            this.lblResPointReading100.Size = new System.Drawing.Size(203, 39);
            this.lblResPointReading100.TabIndex = 86;
            this.lblResPointReading100.Text = "0.0";
            this.lblResPointReading100.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResPointAccuracy75
            // 
            this.lblResPointAccuracy75.AutoSize = true;
            this.lblResPointAccuracy75.BackColor = System.Drawing.Color.White;
            this.lblResPointAccuracy75.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResPointAccuracy75.Location = new System.Drawing.Point(205, 142);
            this.lblResPointAccuracy75.Margin = new System.Windows.Forms.Padding(0);
            this.lblResPointAccuracy75.Name = "lblResPointAccuracy75";
            this.lblResPointAccuracy75.Size = new System.Drawing.Size(203, 39);
            this.lblResPointAccuracy75.TabIndex = 85;
            this.lblResPointAccuracy75.Text = "0.0";
            this.lblResPointAccuracy75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblResPointReading75
            // 
            this.lblResPointReading75.AutoSize = true;
            this.lblResPointReading75.BackColor = System.Drawing.Color.White;
            this.lblResPointReading75.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResPointReading75.Location = new System.Drawing.Point(1, 142);
            this.lblResPointReading75.Margin = new System.Windows.Forms.Padding(0);
            this.lblResPointReading75.Name = "lblResPointReading75";
            this.lblResPointReading75.Size = new System.Drawing.Size(203, 39);
            this.lblResPointReading75.TabIndex = 84;
            this.lblResPointReading75.Text = "0.0";
            this.lblResPointReading75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrUI
            // 
            this.tmrUI.Tick += new System.EventHandler(this.tmrUI_Tick);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            // 
            // frmManualPressureTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1029, 563);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmManualPressureTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manual Pressure Test - ACU1000";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmManualPressureTest_FormClosing);
            this.Shown += new System.EventHandler(this.frmManualPressureTest_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
            this.GroupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeHWMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeHWMax)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeCalMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRangeCalMax)).EndInit();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        internal System.Windows.Forms.Label lblFooter;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label lblHeader;
        internal System.Windows.Forms.PictureBox PictureBox2;
        internal System.Windows.Forms.GroupBox GroupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        internal System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        internal System.Windows.Forms.Button btnDisconnect;
        internal System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.TextBox txtSerialNum;
        private System.Windows.Forms.Button btnNext100;
        private System.Windows.Forms.Button btnNext75;
        private System.Windows.Forms.Button btnNext50;
        private System.Windows.Forms.Button btnNext25;
        private System.Windows.Forms.Label lblCalPoint25Title;
        private System.Windows.Forms.Label lblCalPoint0Title;
        private System.Windows.Forms.Button btnNext0;
        private System.Windows.Forms.Label lblCalPoint50Title;
        private System.Windows.Forms.Label lblCalPoint75Title;
        private System.Windows.Forms.Label lblCalPoint100Title;
        private System.Windows.Forms.Label lblCalPoint0;
        private System.Windows.Forms.Label lblCalPoint25;
        private System.Windows.Forms.Label lblCalPoint50;
        private System.Windows.Forms.Label lblCalPoint75;
        private System.Windows.Forms.Label lblCalPoint100;
        private System.Windows.Forms.Label lblRangeHWMin;
        private System.Windows.Forms.NumericUpDown numRangeHWMin;
        private System.Windows.Forms.Label lblRangeHWMax;
        private System.Windows.Forms.NumericUpDown numRangeHWMax;
        private System.Windows.Forms.NumericUpDown numRangeCalMax;
        private System.Windows.Forms.Label lblRangeCalMin;
        private System.Windows.Forms.NumericUpDown numRangeCalMin;
        private System.Windows.Forms.Label lblRangeCalMax;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblResPointReading0;
        private System.Windows.Forms.Label lblResPointAccuracy0;
        private System.Windows.Forms.Label lblResPointReading25;
        private System.Windows.Forms.Label lblResPointAccuracy25;
        private System.Windows.Forms.Label lblResPointReading50;
        private System.Windows.Forms.Label lblResPointAccuracy50;
        private System.Windows.Forms.Label lblResPointReading75;
        private System.Windows.Forms.Label lblResPointAccuracy75;
        private System.Windows.Forms.Label lblResPointReading100;
        private System.Windows.Forms.Label lblResPointAccuracy100;
        private System.Windows.Forms.Timer tmrUI;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnExport;
    }
}

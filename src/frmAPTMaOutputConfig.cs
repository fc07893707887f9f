/*
 * A settings window for a sensor's current (mA) output. The user picks what drives the output
 * (tank volume or level percent, scaled pressure, a forced value or fixed modes) and sets the
 * limits for it. A background thread connects over the serial port, reads the stored settings from
 * numbered registers, then polls live pressure and temperature, and on Save writes the new values
 * back. The UI timer is the only code that copies the worker's shared fields into controls.
 * SOFTWARE_LOOP_ACTION hands control between the two threads. Shown starts the worker, and a close
 * must pass through the worker's port-closing state first.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CyleTia
{
	/// <summary>
	/// Two groups of fields pass values between threads: GUI_CURRENT_* holds what was last read or
	/// written, shown by the timer, and GUI_NEW_* holds what Save captured for the worker to write.
	/// </summary>
	[DesignerGenerated]
	public class frmAPTMaOutputConfig : Form
	{
		private IContainer components;

		/// <summary>
		/// Used only by the worker thread in this file, so each form instance opens and closes its
		/// own connection.
		/// </summary>
		public ZennoRex ZENNOREX = new ZennoRex();

		/// <summary>
		/// Set by the worker and shown by the timer on every tick with a "Status: " prefix.
		/// </summary>
		public string CURRENT_TEXT_STATUS = "Ready...";

		/// <summary>
		/// Starts true, so the first tick loads the defaults below into the controls. The worker
		/// clears it while reading and raises it once a full set of values is ready.
		/// </summary>
		public bool GUI_UPDATE_READ_VALUES = true;

		/// <summary>
		/// Percent of tank level or volume sent at 20mA. The device stores it as hundredths, so raw
		/// 10000 is 100.0.
		/// </summary>
		public double GUI_CURRENT_RANGE_OFFSET = 100.0;

		public string UI_DISPLAY_PRESSURE = "...";

		public string UI_DISPLAY_TEMPERATURE = "...";

		public double GUI_NEW_RANGE_OFFSET = 100.0;

		/// <summary>
		/// -1 before any write, 0 after a failed write, 1 after a successful one. The timer reads
		/// it in state 98.
		/// </summary>
		public int RESULT_SUCCESS = -1;

		/// <summary>
		/// -1 makes the next idle tick re-apply the enable rules for the selected source, whatever
		/// the previous selection was.
		/// </summary>
		public int LAST_CMB_SEL_INDEX = -1;

		internal Label lblFooter;

		internal Button btnCancel;

		internal Button btnSave;

		internal Label Label10;

		internal PictureBox PictureBox2;

		internal Label lblOutputSource;

		internal System.Windows.Forms.Timer tmrUI;

		internal ComboBox cmbOutputSource;

		internal NumericUpDown numPercentageRangeOffset;

		internal Label lblPercentageRangeOffset;

		internal NumericUpDown numScaledPressureZero;

		internal Label lblScaledPressureTitle;

		internal Label lblScaledPressureSpan;

		internal NumericUpDown numScaledPressureSpan;

		internal NumericUpDown numForcedOutput;

		internal Label lblForcedOutput;

		internal Label lblScaledPressureZero;

		internal Label lblDisplayPressureTitle;

		internal Label lblDisplayPressure;

		internal Label lblDisplayTempTitle;

		internal Label lblDisplayTemp;

		internal PictureBox PictureBox1;

		internal Label lblCurrentReadings;

		internal Label lblStatus;

		/// <summary>
		/// A background thread, so it does not keep the process alive if the form goes away without
		/// the close handshake.
		/// </summary>
		public Thread MAIN_THREAD;

		/// <summary>
		/// Written by both threads: by Shown, FormClosing, Save and the timer on the UI side, and
		/// by the worker itself.
		/// </summary>
		public int SOFTWARE_LOOP_ACTION;

		public int GUI_CURRENT_OUTPUT_SOURCE;

		public double GUI_CURRENT_SCALED_ZERO;

		public double GUI_CURRENT_SCALED_SPAN;

		/// <summary>
		/// Kept between 0 and 4 and applied to both scaled-pressure controls, so they show the
		/// sensor's precision.
		/// </summary>
		public int GUI_SCALED_DECIMAL_PLACES;

		public double GUI_CURRENT_FORCED_OUTPUT;

		public int GUI_NEW_OUTPUT_SOURCE;

		public double GUI_NEW_SCALED_ZERO;

		public double GUI_NEW_SCALED_SPAN;

		public double GUI_NEW_FORCED_OUTPUT;

		/// <summary>
		/// Set by the worker once the port is closed, or by Shown when there are no port settings.
		/// Until then FormClosing cancels every close.
		/// </summary>
		public bool UI_CLOSE_WINDOW;

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			// Components are disposed only when disposing is true, and the base Form is disposed
			// even if that throws.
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

		/// <summary>
		/// Builds the controls. The combo's item order matters, because the selected index is
		/// written directly as the output source number. In the decimal arrays, {1,0,0,65536} is
		/// 0.1 (scale 1), and {2000000000,0,0,int.MinValue} is -2,000,000,000 (sign bit set). The
		/// forced-output box keeps the NumericUpDown default maximum of 100. tmrUI starts enabled
		/// at the default interval, so it ticks before the worker exists.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyleTia.frmAPTMaOutputConfig));
			this.lblFooter = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.Label10 = new System.Windows.Forms.Label();
			this.PictureBox2 = new System.Windows.Forms.PictureBox();
			this.lblOutputSource = new System.Windows.Forms.Label();
			this.tmrUI = new System.Windows.Forms.Timer(this.components);
			this.cmbOutputSource = new System.Windows.Forms.ComboBox();
			this.numPercentageRangeOffset = new System.Windows.Forms.NumericUpDown();
			this.lblPercentageRangeOffset = new System.Windows.Forms.Label();
			this.numScaledPressureZero = new System.Windows.Forms.NumericUpDown();
			this.lblScaledPressureTitle = new System.Windows.Forms.Label();
			this.lblScaledPressureSpan = new System.Windows.Forms.Label();
			this.numScaledPressureSpan = new System.Windows.Forms.NumericUpDown();
			this.numForcedOutput = new System.Windows.Forms.NumericUpDown();
			this.lblForcedOutput = new System.Windows.Forms.Label();
			this.lblScaledPressureZero = new System.Windows.Forms.Label();
			this.lblDisplayPressureTitle = new System.Windows.Forms.Label();
			this.lblDisplayPressure = new System.Windows.Forms.Label();
			this.lblDisplayTempTitle = new System.Windows.Forms.Label();
			this.lblDisplayTemp = new System.Windows.Forms.Label();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblCurrentReadings = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)this.PictureBox2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numPercentageRangeOffset).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numScaledPressureZero).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numScaledPressureSpan).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numForcedOutput).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
			this.SuspendLayout();
			this.lblFooter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblFooter.BackColor = Color.White;
			this.lblFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFooter.Location = new System.Drawing.Point(-1, 388);
			this.lblFooter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblFooter.Name = "lblFooter";
			this.lblFooter.Size = new System.Drawing.Size(692, 19);
			this.lblFooter.TabIndex = 81;
			this.lblFooter.Text = "ACU1000";
			this.lblFooter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnCancel.Cursor = Cursors.Hand;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.btnCancel.Location = new System.Drawing.Point(21, 334);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(164, 39);
			this.btnCancel.TabIndex = 78;
			this.btnCancel.Text = "Main Menu";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnSave.Cursor = Cursors.Hand;
			this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.btnSave.Location = new System.Drawing.Point(265, 334);
			this.btnSave.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(164, 39);
			this.btnSave.TabIndex = 77;
			this.btnSave.Text = "Save Changes";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Label10.AutoSize = true;
			this.Label10.BackColor = Color.White;
			this.Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.Label10.Location = new System.Drawing.Point(8, 11);
			this.Label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(275, 26);
			this.Label10.TabIndex = 80;
			this.Label10.Text = "mA Output Configuration";
			this.PictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.PictureBox2.BackColor = Color.White;
			this.PictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox2.Location = new System.Drawing.Point(-1, -1);
			this.PictureBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.PictureBox2.Name = "PictureBox2";
			this.PictureBox2.Size = new System.Drawing.Size(692, 50);
			this.PictureBox2.TabIndex = 79;
			this.PictureBox2.TabStop = false;
			this.lblOutputSource.Location = new System.Drawing.Point(27, 61);
			this.lblOutputSource.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblOutputSource.Name = "lblOutputSource";
			this.lblOutputSource.Size = new System.Drawing.Size(402, 27);
			this.lblOutputSource.TabIndex = 82;
			this.lblOutputSource.Text = "Analogue Output Source:";
			this.tmrUI.Enabled = true;
			this.tmrUI.Tick += new System.EventHandler(this.tmrUI_Tick);
			this.cmbOutputSource.Cursor = Cursors.Hand;
			this.cmbOutputSource.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbOutputSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.cmbOutputSource.FormattingEnabled = true;
			this.cmbOutputSource.Items.AddRange(new object[7]
			{
				"0 - Tank Volume %", "1 - Tank Level %", "2 - Scaled Pressure", "3 - Actual Pressure", "4 - Switch Off (output 3.2mA)", "5 - Forced Output Value", "6 - Fixed 10mA Output"
			});
			this.cmbOutputSource.Location = new System.Drawing.Point(31, 81);
			this.cmbOutputSource.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cmbOutputSource.Name = "cmbOutputSource";
			this.cmbOutputSource.Size = new System.Drawing.Size(400, 32);
			this.cmbOutputSource.TabIndex = 86;
			this.cmbOutputSource.SelectedIndexChanged += new System.EventHandler(this.cmbOutputSource_SelectedIndexChanged);
			this.numPercentageRangeOffset.DecimalPlaces = 2;
			this.numPercentageRangeOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.numPercentageRangeOffset.Increment = new decimal(new int[4] { 1, 0, 0, 65536 });
			this.numPercentageRangeOffset.Location = new System.Drawing.Point(31, 142);
			this.numPercentageRangeOffset.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.numPercentageRangeOffset.Maximum = new decimal(new int[4] { 500, 0, 0, 0 });
			this.numPercentageRangeOffset.Name = "numPercentageRangeOffset";
			this.numPercentageRangeOffset.Size = new System.Drawing.Size(398, 29);
			this.numPercentageRangeOffset.TabIndex = 97;
			this.numPercentageRangeOffset.TextAlign = HorizontalAlignment.Center;
			this.numPercentageRangeOffset.Value = new decimal(new int[4] { 100, 0, 0, 0 });
			this.lblPercentageRangeOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblPercentageRangeOffset.Location = new System.Drawing.Point(27, 120);
			this.lblPercentageRangeOffset.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblPercentageRangeOffset.Name = "lblPercentageRangeOffset";
			this.lblPercentageRangeOffset.Size = new System.Drawing.Size(402, 27);
			this.lblPercentageRangeOffset.TabIndex = 96;
			this.lblPercentageRangeOffset.Text = "Tank Level / Volume % to Output at 20mA:";
			this.numScaledPressureZero.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.numScaledPressureZero.Location = new System.Drawing.Point(74, 202);
			this.numScaledPressureZero.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.numScaledPressureZero.Maximum = new decimal(new int[4] { 2000000000, 0, 0, 0 });
			this.numScaledPressureZero.Minimum = new decimal(new int[4] { 2000000000, 0, 0, int.MinValue });
			this.numScaledPressureZero.Name = "numScaledPressureZero";
			this.numScaledPressureZero.Size = new System.Drawing.Size(143, 29);
			this.numScaledPressureZero.TabIndex = 99;
			this.numScaledPressureZero.TextAlign = HorizontalAlignment.Center;
			this.lblScaledPressureTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblScaledPressureTitle.Location = new System.Drawing.Point(27, 180);
			this.lblScaledPressureTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblScaledPressureTitle.Name = "lblScaledPressureTitle";
			this.lblScaledPressureTitle.Size = new System.Drawing.Size(402, 27);
			this.lblScaledPressureTitle.TabIndex = 98;
			this.lblScaledPressureTitle.Text = "Scaled Pressure (mmH2O):";
			this.lblScaledPressureSpan.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblScaledPressureSpan.Location = new System.Drawing.Point(223, 202);
			this.lblScaledPressureSpan.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblScaledPressureSpan.Name = "lblScaledPressureSpan";
			this.lblScaledPressureSpan.Size = new System.Drawing.Size(59, 26);
			this.lblScaledPressureSpan.TabIndex = 100;
			this.lblScaledPressureSpan.Text = "20mA:";
			this.lblScaledPressureSpan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.numScaledPressureSpan.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.numScaledPressureSpan.Location = new System.Drawing.Point(286, 202);
			this.numScaledPressureSpan.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.numScaledPressureSpan.Maximum = new decimal(new int[4] { 2000000000, 0, 0, 0 });
			this.numScaledPressureSpan.Minimum = new decimal(new int[4] { 2000000000, 0, 0, int.MinValue });
			this.numScaledPressureSpan.Name = "numScaledPressureSpan";
			this.numScaledPressureSpan.Size = new System.Drawing.Size(143, 29);
			this.numScaledPressureSpan.TabIndex = 101;
			this.numScaledPressureSpan.TextAlign = HorizontalAlignment.Center;
			this.numScaledPressureSpan.Value = new decimal(new int[4] { 10000, 0, 0, 0 });
			this.numForcedOutput.DecimalPlaces = 2;
			this.numForcedOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.numForcedOutput.Increment = new decimal(new int[4] { 1, 0, 0, 65536 });
			this.numForcedOutput.Location = new System.Drawing.Point(31, 262);
			this.numForcedOutput.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.numForcedOutput.Name = "numForcedOutput";
			this.numForcedOutput.Size = new System.Drawing.Size(398, 29);
			this.numForcedOutput.TabIndex = 103;
			this.numForcedOutput.TextAlign = HorizontalAlignment.Center;
			this.numForcedOutput.Value = new decimal(new int[4] { 50, 0, 0, 0 });
			this.lblForcedOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblForcedOutput.Location = new System.Drawing.Point(27, 240);
			this.lblForcedOutput.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblForcedOutput.Name = "lblForcedOutput";
			this.lblForcedOutput.Size = new System.Drawing.Size(402, 27);
			this.lblForcedOutput.TabIndex = 102;
			this.lblForcedOutput.Text = "Forced Output Value (% of 4-20mA):";
			this.lblScaledPressureZero.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblScaledPressureZero.Location = new System.Drawing.Point(21, 202);
			this.lblScaledPressureZero.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblScaledPressureZero.Name = "lblScaledPressureZero";
			this.lblScaledPressureZero.Size = new System.Drawing.Size(49, 26);
			this.lblScaledPressureZero.TabIndex = 104;
			this.lblScaledPressureZero.Text = "4mA:";
			this.lblScaledPressureZero.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblDisplayPressureTitle.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDisplayPressureTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblDisplayPressureTitle.Location = new System.Drawing.Point(471, 119);
			this.lblDisplayPressureTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblDisplayPressureTitle.Name = "lblDisplayPressureTitle";
			this.lblDisplayPressureTitle.Size = new System.Drawing.Size(205, 23);
			this.lblDisplayPressureTitle.TabIndex = 106;
			this.lblDisplayPressureTitle.Text = "APT Pressure:";
			this.lblDisplayPressureTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDisplayPressure.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDisplayPressure.BackColor = Color.Silver;
			this.lblDisplayPressure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDisplayPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.lblDisplayPressure.Location = new System.Drawing.Point(471, 146);
			this.lblDisplayPressure.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblDisplayPressure.Name = "lblDisplayPressure";
			this.lblDisplayPressure.Size = new System.Drawing.Size(205, 47);
			this.lblDisplayPressure.TabIndex = 105;
			this.lblDisplayPressure.Text = "...";
			this.lblDisplayPressure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDisplayTempTitle.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDisplayTempTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblDisplayTempTitle.Location = new System.Drawing.Point(471, 213);
			this.lblDisplayTempTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblDisplayTempTitle.Name = "lblDisplayTempTitle";
			this.lblDisplayTempTitle.Size = new System.Drawing.Size(205, 23);
			this.lblDisplayTempTitle.TabIndex = 108;
			this.lblDisplayTempTitle.Text = "APT Temperature:";
			this.lblDisplayTempTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDisplayTemp.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblDisplayTemp.BackColor = Color.Silver;
			this.lblDisplayTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDisplayTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 16f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.lblDisplayTemp.Location = new System.Drawing.Point(471, 241);
			this.lblDisplayTemp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblDisplayTemp.Name = "lblDisplayTemp";
			this.lblDisplayTemp.Size = new System.Drawing.Size(205, 47);
			this.lblDisplayTemp.TabIndex = 107;
			this.lblDisplayTemp.Text = "...";
			this.lblDisplayTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.PictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.PictureBox1.BackColor = Color.Silver;
			this.PictureBox1.Location = new System.Drawing.Point(451, 48);
			this.PictureBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(5, 340);
			this.PictureBox1.TabIndex = 109;
			this.PictureBox1.TabStop = false;
			this.lblCurrentReadings.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblCurrentReadings.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.lblCurrentReadings.Location = new System.Drawing.Point(471, 58);
			this.lblCurrentReadings.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblCurrentReadings.Name = "lblCurrentReadings";
			this.lblCurrentReadings.Size = new System.Drawing.Size(205, 23);
			this.lblCurrentReadings.TabIndex = 110;
			this.lblCurrentReadings.Text = "Current Readings";
			this.lblCurrentReadings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblStatus.Location = new System.Drawing.Point(11, 301);
			this.lblStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(436, 27);
			this.lblStatus.TabIndex = 111;
			this.lblStatus.Text = "Loading...";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(689, 406);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.lblCurrentReadings);
			this.Controls.Add(this.lblDisplayTempTitle);
			this.Controls.Add(this.lblDisplayTemp);
			this.Controls.Add(this.lblDisplayPressureTitle);
			this.Controls.Add(this.lblDisplayPressure);
			this.Controls.Add(this.lblScaledPressureZero);
			this.Controls.Add(this.numForcedOutput);
			this.Controls.Add(this.lblForcedOutput);
			this.Controls.Add(this.numScaledPressureSpan);
			this.Controls.Add(this.numScaledPressureZero);
			this.Controls.Add(this.lblScaledPressureTitle);
			this.Controls.Add(this.numPercentageRangeOffset);
			this.Controls.Add(this.lblPercentageRangeOffset);
			this.Controls.Add(this.cmbOutputSource);
			this.Controls.Add(this.lblFooter);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.Label10);
			this.Controls.Add(this.PictureBox2);
			this.Controls.Add(this.lblOutputSource);
			this.Controls.Add(this.lblScaledPressureSpan);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.MaximizeBox = false;
			this.Name = "frmAPTMaOutputConfig";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "mA Output Configuration - ACU1000";
			this.FormClosing += new FormClosingEventHandler(this.frmAPTMaOutputConfig_FormClosing);
			this.Shown += new System.EventHandler(this.frmAPTMaOutputConfig_Shown);
			((System.ComponentModel.ISupportInitialize)this.PictureBox2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numPercentageRangeOffset).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numScaledPressureZero).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numScaledPressureSpan).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numForcedOutput).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Only builds the controls; nothing connects until the form is shown.
		/// </summary>
		public frmAPTMaOutputConfig()
		{
			InitializeComponent();
		}

		private void frmAPTMaOutputConfig_Shown(object sender, EventArgs e)
		{
			// Without saved port settings there is nothing to connect to, so the form goes back to
			// the main menu at once.
			if (!GlobalVars.loadComSettings())
			{
				MessageBox.Show("ERROR: Port Settings have not been set up yet. Please navigate to the 'Port Settings' page & save some settings first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				GlobalVars.MAIN_MENU_FORM.Show();
				// Must be set before Close, or FormClosing would cancel the close and wait for a
				// worker that was never started.
				UI_CLOSE_WINDOW = true;
				Close();
				return;
			}
			lblFooter.Text = lblFooter.Text + " - Version: " + GlobalVars.SOFTWARE_VERSION;
			Label10.Text = Label10.Text + " - ID: " + GlobalVars.SOLVODOR_MODBUS_ID;
			// Pressing Enter anywhere on the form triggers Save.
			AcceptButton = btnSave;
			// This fires SelectedIndexChanged. The range box starts at 100, so no zero-percent
			// prompt appears here.
			cmbOutputSource.SelectedIndex = 0;
			// Set before the thread starts, so the worker's first pass connects instead of idling.
			SOFTWARE_LOOP_ACTION = 1;
			MAIN_THREAD = new Thread(mainSoftwareThread)
			{
				IsBackground = true
			};
			MAIN_THREAD.Start();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Goes through FormClosing, so the first click only asks the worker to shut down.
			Close();
		}

		/// <summary>
		/// Handles every close, including the title-bar button. The first attempt is cancelled and
		/// sets state 99. The worker then closes the port and sets UI_CLOSE_WINDOW, the timer calls
		/// Close again, and that call passes and shows the main menu.
		/// </summary>
		private void frmAPTMaOutputConfig_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!UI_CLOSE_WINDOW)
			{
				SOFTWARE_LOOP_ACTION = 99;
				e.Cancel = true;
			}
			else
			{
				GlobalVars.MAIN_MENU_FORM.Show();
			}
		}

		private void tmrUI_Tick(object sender, EventArgs e)
		{
			lblStatus.Text = "Status: " + CURRENT_TEXT_STATUS;
			int sOFTWARE_LOOP_ACTION = SOFTWARE_LOOP_ACTION;
			// State 0 (after a read error) and state 4 (polling) are the only states where the
			// user may edit and save.
			if (sOFTWARE_LOOP_ACTION == 0 || sOFTWARE_LOOP_ACTION == 4)
			{
				lblDisplayPressure.Text = UI_DISPLAY_PRESSURE;
				lblDisplayTemp.Text = UI_DISPLAY_TEMPERATURE;
				cmbOutputSource.Enabled = true;
				// Enable rules run only when the selection changes, so a repeating tick does not
				// fight the user's edits. All inputs are disabled first, then only the selected
				// source's inputs are enabled.
				if (LAST_CMB_SEL_INDEX != cmbOutputSource.SelectedIndex)
				{
					LAST_CMB_SEL_INDEX = cmbOutputSource.SelectedIndex;
					numPercentageRangeOffset.Enabled = false;
					numScaledPressureZero.Enabled = false;
					numScaledPressureSpan.Enabled = false;
					numForcedOutput.Enabled = false;
					switch (cmbOutputSource.SelectedIndex)
					{
					case 0:
					case 1:
						numPercentageRangeOffset.Enabled = true;
						// For example, index 1 gives "Tank Level % to Output at 20mA:".
						lblPercentageRangeOffset.Text = "Tank " + ((cmbOutputSource.SelectedIndex == 0) ? "Volume" : "Level") + " % to Output at 20mA:";
						break;
					case 2:
						numScaledPressureZero.Enabled = true;
						numScaledPressureSpan.Enabled = true;
						break;
					case 5:
						numForcedOutput.Enabled = true;
						break;
					}
				}
				btnSave.Enabled = true;
			}
			else if (sOFTWARE_LOOP_ACTION == 98)
			{
				// Moved to 4 before the message box is shown. MessageBox.Show keeps pumping
				// messages and the timer keeps ticking, so leaving 98 would pop a second box on
				// the next tick.
				SOFTWARE_LOOP_ACTION = 4;
				if (RESULT_SUCCESS == 0)
				{
					MessageBox.Show("ERROR: Writing the new target's to the APT has failed, please make sure the sensor is connected & try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show("The new target's have been written to the APT successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				// In states 1, 2, 3 and 99 the user cannot change anything while the worker talks
				// to the device.
				numPercentageRangeOffset.Enabled = false;
				numScaledPressureZero.Enabled = false;
				numScaledPressureSpan.Enabled = false;
				numForcedOutput.Enabled = false;
				cmbOutputSource.Enabled = false;
				btnSave.Enabled = false;
			}
			// Runs once per completed read or write, and overwrites any unsaved edits in the
			// controls with the device's values.
			if (GUI_UPDATE_READ_VALUES)
			{
				GUI_UPDATE_READ_VALUES = false;
				// A source the list lacks selects nothing, and a range above the control's 500 %
				// shows as 500 % (a forced output above 100 % as 100 %), rather than throwing on
				// every tick.
				cmbOutputSource.SelectedIndex = (GUI_CURRENT_OUTPUT_SOURCE >= 0 && GUI_CURRENT_OUTPUT_SOURCE < cmbOutputSource.Items.Count) ? GUI_CURRENT_OUTPUT_SOURCE : -1;
				numPercentageRangeOffset.Value = Math.Min((decimal)GUI_CURRENT_RANGE_OFFSET, numPercentageRangeOffset.Maximum);
				// Decimal places are set before the values, so the scaled zero and span are
				// displayed with the precision they were read at.
				numScaledPressureZero.DecimalPlaces = GUI_SCALED_DECIMAL_PLACES;
				numScaledPressureSpan.DecimalPlaces = GUI_SCALED_DECIMAL_PLACES;
				numScaledPressureZero.Value = (decimal)GUI_CURRENT_SCALED_ZERO;
				numScaledPressureSpan.Value = (decimal)GUI_CURRENT_SCALED_SPAN;
				numForcedOutput.Value = Math.Min((decimal)GUI_CURRENT_FORCED_OUTPUT, numForcedOutput.Maximum);
			}
			// The timer is stopped first, so this second Close is not repeated by later ticks.
			// FormClosing now lets it through.
			if (UI_CLOSE_WINDOW)
			{
				tmrUI.Enabled = false;
				Close();
			}
		}

		private void mainSoftwareThread()
		{
			// Worker loop driven by SOFTWARE_LOOP_ACTION: 1 connects, 2 reads the stored settings,
			// 3 writes new settings, 4 polls live pressure and temperature, 99 closes the port and
			// ends the thread. 0 and 98 are idle states the worker does nothing in; the UI timer
			// moves 98 on to 4. A close (99) asked for meanwhile is never overwritten.
			while (true)
			{
				// Any exception in a pass shows an error status, waits 2 s, and the same state is
				// tried again.
				try
				{
					if (SOFTWARE_LOOP_ACTION == 1)
					{
						// The port is opened only when not already connected. After a failed open
						// the state stays 1, and the retry comes about 1.5 s later.
						if (!ZENNOREX.isConnected())
						{
							CURRENT_TEXT_STATUS = "Connecting...";
							ZENNOREX.openSerialPort(GlobalVars.MAIN_COM_PORT, GlobalVars.MAIN_COM_BAUD, GlobalVars.MAIN_COM_PARITY, GlobalVars.MAIN_COM_DATA_BITS, GlobalVars.MAIN_COM_STOP_BITS);
							Thread.Sleep(500);
							if (!ZENNOREX.isConnected())
							{
								CURRENT_TEXT_STATUS = "Error: Failed to connect, re-trying...";
								Thread.Sleep(1000);
								continue;
							}
						}
						CURRENT_TEXT_STATUS = "Connected";
						// Once connected, the worker moves straight to reading the stored
						// settings.
						if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 2;
						continue;
					}
					if (SOFTWARE_LOOP_ACTION == 2)
					{
						// A lost connection sends the worker back to connecting before it tries to
						// read.
						if (!ZENNOREX.isConnected())
						{
							if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 1;
							continue;
						}
						CURRENT_TEXT_STATUS = "Starting read...";
						Thread.Sleep(500);
						// Cleared so that a tick part-way through the read does not copy
						// half-updated values. The defaults are reset so a failed read does not
						// leave stale numbers ready to be shown.
						GUI_UPDATE_READ_VALUES = false;
						GUI_CURRENT_OUTPUT_SOURCE = 0;
						GUI_CURRENT_RANGE_OFFSET = 100.0;
						GUI_CURRENT_SCALED_ZERO = 0;
						GUI_CURRENT_SCALED_SPAN = 0;
						GUI_CURRENT_FORCED_OUTPUT = 0.0;
						CURRENT_TEXT_STATUS = "Reading decimal places target...";
						object decimalPlaces = ZENNOREX.readAndValidate(clsModbusParameter.types.Int16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 28);
						// A bool result is treated as a failed read. printError then stops the
						// worker in state 0, with no retry and no polling until Save.
						if (decimalPlaces is bool)
						{
							printError();
							continue;
						}
						double multiplier;
						// Decimal places become a multiplier: 2 gives 0.01. Any value outside 1 to
						// 4, including 0, gives 1.0.
						switch ((short)decimalPlaces)
						{
						case 1:
							multiplier = 0.1;
							break;
						case 2:
							multiplier = 0.01;
							break;
						case 3:
							multiplier = 0.001;
							break;
						case 4:
							multiplier = 0.0001;
							break;
						default:
							multiplier = 1.0;
							break;
						}
						Thread.Sleep(50);
						CURRENT_TEXT_STATUS = "Reading output source target...";
						object outputSource = ZENNOREX.readAndValidate(clsModbusParameter.types.Int16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 250);
						if (outputSource is bool)
						{
							printError();
							continue;
						}
						// Unboxing with (short) needs the boxed value to be exactly a short. Any
						// other type throws, and the outer catch handles it.
						GUI_CURRENT_OUTPUT_SOURCE = (short)outputSource;
						Thread.Sleep(50);
						CURRENT_TEXT_STATUS = "Reading percent range target...";
						object rangeOffset = ZENNOREX.readAndValidate(clsModbusParameter.types.UInt16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 39);
						if (rangeOffset is bool)
						{
							printError();
							continue;
						}
						// Only for sources 0 and 1. The question is asked from the worker thread
						// and blocks reading until it is answered. Yes only changes the displayed
						// value; the device keeps 0 until Save.
						if ((ushort)rangeOffset == 0 && (GUI_CURRENT_OUTPUT_SOURCE == 0 || GUI_CURRENT_OUTPUT_SOURCE == 1))
						{
							DialogResult dialogResult = MessageBox.Show("WARNING: The current target for Percent Range is 0%. Set this to 100%?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
							GUI_CURRENT_RANGE_OFFSET = ((dialogResult == DialogResult.Yes) ? 100.0 : 0.0);
						}
						else
						{
							// Raw 2550 gives 25.5 percent.
							GUI_CURRENT_RANGE_OFFSET = (double)(ushort)rangeOffset / 100.0;
						}
						Thread.Sleep(50);
						CURRENT_TEXT_STATUS = "Reading scaled pressure values...";
						object scaledZero = ZENNOREX.readAndValidate(clsModbusParameter.types.Int32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 104);
						if (scaledZero is bool)
						{
							printError();
							continue;
						}
						// The scaled value keeps the sensor's decimal places: with 2, a raw 12345
						// shows as 123.45.
						GUI_SCALED_DECIMAL_PLACES = (short)decimalPlaces >= 1 && (short)decimalPlaces <= 4 ? (short)decimalPlaces : 0;
						// With 2 decimal places, raw -500 gives -5.0.
						GUI_CURRENT_SCALED_ZERO = (double)(int)scaledZero * multiplier;
						Thread.Sleep(50);
						CURRENT_TEXT_STATUS = "Reading scaled pressure values...";
						object scaledSpan = ZENNOREX.readAndValidate(clsModbusParameter.types.Int32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 106);
						if (scaledSpan is bool)
						{
							printError();
							continue;
						}
						GUI_CURRENT_SCALED_SPAN = (double)(int)scaledSpan * multiplier;
						Thread.Sleep(50);
						CURRENT_TEXT_STATUS = "Reading forced output target...";
						object forcedOutput = ZENNOREX.readAndValidate(clsModbusParameter.types.UInt16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 263);
						if (forcedOutput is bool)
						{
							printError();
							continue;
						}
						// Raw 5000 gives 50.0 percent of the 4-20mA range.
						GUI_CURRENT_FORCED_OUTPUT = (double)(ushort)forcedOutput / 100.0;
						Thread.Sleep(50);
						// Raised only after every value is in place, so the timer copies one
						// consistent set.
						GUI_UPDATE_READ_VALUES = true;
						CURRENT_TEXT_STATUS = "Read successful";
						Thread.Sleep(100);
						if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 4;
						CURRENT_TEXT_STATUS = "Ready...";
						continue;
					}
					if (SOFTWARE_LOOP_ACTION == 3)
					{
						if (!ZENNOREX.isConnected())
						{
							if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 1;
							continue;
						}
						CURRENT_TEXT_STATUS = "Starting write...";
						Thread.Sleep(1000);
						// The write sequence depends on manufacturing mode being entered first and
						// on the write delay after it.
						ZENNOREX.enterManufacturingMode(GlobalVars.SOLVODOR_MODBUS_ID_BYTES);
						Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
						// Cleared before any write, so a failure at any step reports failure.
						RESULT_SUCCESS = 0;
						CURRENT_TEXT_STATUS = "Reading decimal places target...";
						// Decimal places are read again here, so the written zero and span are
						// scaled by the device's current setting rather than the one seen at load.
						object decimalPlaces = ZENNOREX.readAndValidate(clsModbusParameter.types.Int16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 28);
						if (decimalPlaces is bool)
						{
							printErrorDuringWrite();
							continue;
						}
						double multiplier;
						switch ((short)decimalPlaces)
						{
						case 1:
							multiplier = 0.1;
							break;
						case 2:
							multiplier = 0.01;
							break;
						case 3:
							multiplier = 0.001;
							break;
						case 4:
							multiplier = 0.0001;
							break;
						default:
							multiplier = 1.0;
							break;
						}
						Thread.Sleep(50);
						CURRENT_TEXT_STATUS = "Writing output source target...";
						if (!ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 250, short.Parse(GUI_NEW_OUTPUT_SOURCE.ToString()), true))
						{
							printErrorDuringWrite();
							continue;
						}
						Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
						CURRENT_TEXT_STATUS = "Writing percent range target...";
						// The inverse of the read: 100.0 percent becomes 10000.
						if (!ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 39, ushort.Parse((GUI_NEW_RANGE_OFFSET * 100.0).ToString()), true))
						{
							printErrorDuringWrite();
							continue;
						}
						Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
						CURRENT_TEXT_STATUS = "Writing scaled pressure values...";
						// The reverse of the read scaling: with a 0.01 multiplier a zero of 123.45
						// is written as the raw value 12345. The 32-bit value goes out as two 16-bit
						// words to consecutive registers 104 and 105, and the same goes for 106
						// and 107.
						int[] zeroWords = ZENNOREX.int32ToWordArray((int)Math.Round((double)GUI_NEW_SCALED_ZERO / multiplier));
						if (!ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 104, zeroWords[0], true))
						{
							printErrorDuringWrite();
							continue;
						}
						// The two halves of one 32-bit value are only 100 ms apart; separate
						// values wait the full write delay.
						Thread.Sleep(100);
						if (!ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 105, zeroWords[1], true))
						{
							printErrorDuringWrite();
							continue;
						}
						Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
						CURRENT_TEXT_STATUS = "Writing scaled pressure values...";
						int[] spanWords = ZENNOREX.int32ToWordArray((int)Math.Round((double)GUI_NEW_SCALED_SPAN / multiplier));
						if (!ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 106, spanWords[0], true))
						{
							printErrorDuringWrite();
							continue;
						}
						Thread.Sleep(100);
						if (!ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 107, spanWords[1], true))
						{
							printErrorDuringWrite();
							continue;
						}
						Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
						// 50.0 percent is written as 5000, the inverse of the /100 on read.
						if (!ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 263, (ushort)Math.Round(GUI_NEW_FORCED_OUTPUT * 100.0), true))
						{
							printErrorDuringWrite();
							continue;
						}
						Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
						// Reached only after all five values, six register writes in total, have
						// succeeded.
						RESULT_SUCCESS = 1;
						CURRENT_TEXT_STATUS = "Write successful";
						Thread.Sleep(1000);
						// Copying the saved values into the current ones lets the controls show
						// what was written without reading the device again.
						GUI_CURRENT_OUTPUT_SOURCE = GUI_NEW_OUTPUT_SOURCE;
						GUI_CURRENT_RANGE_OFFSET = GUI_NEW_RANGE_OFFSET;
						GUI_CURRENT_SCALED_ZERO = GUI_NEW_SCALED_ZERO;
						GUI_CURRENT_SCALED_SPAN = GUI_NEW_SCALED_SPAN;
						GUI_CURRENT_FORCED_OUTPUT = GUI_NEW_FORCED_OUTPUT;
						GUI_UPDATE_READ_VALUES = true;
						// State 98 hands the result to the timer, which shows it and resumes
						// polling.
						if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 98;
						CURRENT_TEXT_STATUS = "Ready...";
						continue;
					}
					// Each pass reads decimal places, pressure and temperature, then sleeps 100 ms
					// plus the 50 ms at the loop's end. A failed read keeps state 4 and retries
					// after 1 s.
					if (SOFTWARE_LOOP_ACTION == 4)
					{
						if (!ZENNOREX.isConnected())
						{
							if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 1;
							continue;
						}
						CURRENT_TEXT_STATUS = "Reading live values...";
						CURRENT_TEXT_STATUS = "Reading decimal places target...";
						object decimalPlaces = ZENNOREX.readAndValidate(clsModbusParameter.types.Int16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 28);
						if (decimalPlaces is bool)
						{
							CURRENT_TEXT_STATUS = "FAILED PROCESSING...";
							Thread.Sleep(1000);
							continue;
						}
						double multiplier;
						switch ((short)decimalPlaces)
						{
						case 1:
							multiplier = 0.1;
							break;
						case 2:
							multiplier = 0.01;
							break;
						case 3:
							multiplier = 0.001;
							break;
						case 4:
							multiplier = 0.0001;
							break;
						default:
							multiplier = 1.0;
							break;
						}
						Thread.Sleep(50);
						object pressure = ZENNOREX.readAndValidate(clsModbusParameter.types.Int32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 4);
						if (pressure is bool)
						{
							CURRENT_TEXT_STATUS = "FAILED READING...";
							Thread.Sleep(1000);
							continue;
						}
						UI_DISPLAY_PRESSURE = ((double)(int)pressure * multiplier).ToString();
						object temperature = ZENNOREX.readAndValidate(clsModbusParameter.types.Int16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 2);
						if (temperature is bool)
						{
							CURRENT_TEXT_STATUS = "FAILED READING...";
							Thread.Sleep(1000);
							continue;
						}
						// Temperature is in tenths of a degree: raw 215 shows as "21.5 °C".
						UI_DISPLAY_TEMPERATURE = ((double)(short)temperature * 0.1).ToString() + " °C";
						Thread.Sleep(100);
						continue;
					}
					if (SOFTWARE_LOOP_ACTION == 99)
					{
						// Errors on closing the port are ignored, so the window can still close.
						try
						{
							ZENNOREX.closeSerialPort();
						}
						catch (Exception)
						{
						}
						UI_CLOSE_WINDOW = true;
						// Ends the thread. This is the only exit from the loop.
						break;
					}
				}
				catch (Exception)
				{
					CURRENT_TEXT_STATUS = "ERROR, WAITING 2 SECONDS";
					Thread.Sleep(2000);
				}
				// In states 0 and 98 nothing else runs, so the loop only waits here between
				// checks.
				Thread.Sleep(50);
			}
		}

		public void printError()
		{
			CURRENT_TEXT_STATUS = "Error encountered whilst reading values";
			// State 0 leaves the form editable but idle. Only Save (state 3) wakes the worker
			// again.
			if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 0;
		}

		public void printErrorDuringWrite()
		{
			CURRENT_TEXT_STATUS = "Error encountered whilst writing values";
			RESULT_SUCCESS = 0;
			// State 98 makes the timer report failure and then resume polling.
			if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 98;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Only the fields of the selected source are checked. Sources 3, 4 and 6 have no
			// checks, yet every value from all four boxes is still captured and written.
			switch (cmbOutputSource.SelectedIndex)
			{
			case 0:
			case 1:
				if (numPercentageRangeOffset.Value < decimal.Zero || numPercentageRangeOffset.Value > new decimal(500))
				{
					MessageBox.Show("ERROR: The new target you've entered for Percent Range is invalid, it must be between 0 and 500.0. Please try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				break;
			case 2:
				// A zero equal to the span, such as 0 and 0, gives no usable range.
				if (numScaledPressureZero.Value == numScaledPressureSpan.Value)
				{
					MessageBox.Show("ERROR: The new target's you've entered for Scaled Pressure Range must not match. Please try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				break;
			case 5:
				if (numForcedOutput.Value < decimal.Zero || numForcedOutput.Value > new decimal(100))
				{
					MessageBox.Show("ERROR: The new target you've entered for Forced Output Value is invalid, it must be between 0 and 100.0. Please try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				break;
			}
			GUI_NEW_OUTPUT_SOURCE = cmbOutputSource.SelectedIndex;
			GUI_NEW_RANGE_OFFSET = (double)numPercentageRangeOffset.Value;
			GUI_NEW_SCALED_ZERO = (double)numScaledPressureZero.Value;
			GUI_NEW_SCALED_SPAN = (double)numScaledPressureSpan.Value;
			GUI_NEW_FORCED_OUTPUT = (double)numForcedOutput.Value;
			// Save is enabled only in states 0 and 4, so the worker is idle or between polling
			// passes when it picks up the write.
			SOFTWARE_LOOP_ACTION = 3;
			// Forces the next idle tick to re-apply the enable rules after the write.
			LAST_CMB_SEL_INDEX = -1;
		}

		private void cmbOutputSource_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Also fires when the timer loads the read source, so a stored 0 percent can prompt
			// here as well.
			if (cmbOutputSource.SelectedIndex == 0 || cmbOutputSource.SelectedIndex == 1)
			{
				if (numPercentageRangeOffset.Value == decimal.Zero && MessageBox.Show("WARNING: The current target for Percent Range is 0%. Set this to 100%?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					// A decimal built from 1000 with scale 1 is 100.0.
					numPercentageRangeOffset.Value = new decimal(1000, 0, 0, false, 1);
				}
			}
		}
	}
}

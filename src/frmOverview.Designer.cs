using Microsoft.VisualBasic.CompilerServices;
namespace CyleTia
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmOverview : System.Windows.Forms.Form
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        public System.Threading.Thread MAIN_THREAD;
        public int SOFTWARE_LOOP_ACTION;
        public bool KEITHLEY_CONNECTED;
        public ZennoRex ZENNOREX = new ZennoRex();
        public KeithleyVisa KEITHLEY = new KeithleyVisa();
        public int SOLVODOR_DECIMAL_PLACES_COUNT;
        public int SOLVODOR_DECIMAL_PLACES_VOLUME_COUNT;
        public double SOLVODOR_DECIMAL_PLACES = 1d;
        public double SOLVODOR_DECIMAL_PLACES_VOLUME = 1d;
        public int READ_DELAY = 8;
        public double UI_NEW_SPECIFIC_GRAVITY;
        public int UI_NEW_SENSOR_LEVEL_OFFSET;
        public ushort UI_NEW_TOTAL_TANK_HEIGHT;
        public double UI_NEW_TANK_CAPACITY;
        public double UI_NEW_SENSOR_OFFSET;
        public bool UI_CLOSE_WINDOW;
        public string UI_STATUS = "Connecting...";
        public string UI_READ_RAW_PRESSURE = "Reading...";
        public string UI_READ_SPECIFIC_GRAVITY = "Reading...";
        public string UI_READ_LEVEL_FROM_SENSOR = "Reading...";
        public string UI_READ_SENSOR_LEVEL_OFFSET = "Reading...";
        public string UI_READ_LEVEL_IN_TANK = "Reading...";
        public string UI_READ_TOTAL_TANK_HEIGHT = "Reading...";
        public string UI_READ_PCT_TANK_LEVEL = "Reading...";
        public string UI_READ_PCT_TANK_VOLUME = "Reading...";
        public string UI_READ_TANK_CAPACITY = "Reading...";
        public string UI_READ_ACTUAL_VOLUME = "Reading...";
        public string UI_READ_TEMPERATURE = "Reading...";
        public string UI_READ_SCALED_OUTPUT = " - ";
        public string UI_READ_MA = " - ";
        public string UI_READ_SENSOR_OFFSET = "Reading...";
        public string UI_READ_CORRECTED_PRESSURE = "Reading...";
        public int UI_ACTIVE_MA = -1;

        internal System.Windows.Forms.Label lblFooter;
        internal System.Windows.Forms.Label lblHeader;
        internal System.Windows.Forms.PictureBox PictureBox2;
        internal System.Windows.Forms.Label lblKeyRawInput;
        internal System.Windows.Forms.GroupBox grpKey;
        internal System.Windows.Forms.Label lblKeyResult;
        internal System.Windows.Forms.Label lblKeyUserDefined;
        internal System.Windows.Forms.GroupBox grpOverview;
        internal System.Windows.Forms.GroupBox grpControls;
        internal System.Windows.Forms.GroupBox grpMAOutput;
        internal System.Windows.Forms.Label lblTemperatureTitle;
        internal System.Windows.Forms.Label lblSensorLevelOffsetTitle;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label lblLevelFromSensorTitle;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label lblSpecificGravityTitle;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Label lblRawPressureTitle;
        internal System.Windows.Forms.Label lblActualVolumeTitle;
        internal System.Windows.Forms.Label Label25;
        internal System.Windows.Forms.Label lblTankCapacityTitle;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.Label lblPctTankVolumeTitle;
        internal System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.Label Label20;
        internal System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.Label lblPctTankLevelTitle;
        internal System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.Label lblTotalTankHeightTitle;
        internal System.Windows.Forms.Label Label14;
        internal System.Windows.Forms.Label lblLevelInTankTitle;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.TextBox txtNewSpecificGravity;
        internal System.Windows.Forms.TextBox txtReadingSpecificGravity;
        internal System.Windows.Forms.TextBox txtReadingTemperature;
        internal System.Windows.Forms.TextBox txtNewTankCapacity;
        internal System.Windows.Forms.TextBox txtReadingTankCapacity;
        internal System.Windows.Forms.TextBox txtNewTotalTankHeight;
        internal System.Windows.Forms.TextBox txtReadingTotalTankHeight;
        internal System.Windows.Forms.TextBox txtNewSensorLevelOffset;
        internal System.Windows.Forms.TextBox txtReadingSensorLevelOffset;
        internal System.Windows.Forms.TextBox txtReadingActualVolume;
        internal System.Windows.Forms.TextBox txtReadingPctTankVolume;
        internal System.Windows.Forms.TextBox txtReadingPctTankLevel;
        internal System.Windows.Forms.TextBox txtReadingLevelInTank;
        internal System.Windows.Forms.TextBox txtReadingLevelFromSensor;
        internal System.Windows.Forms.TextBox txtReadingRawPressure;
        internal System.Windows.Forms.Button btnSaveChanges;
        internal System.Windows.Forms.Button btnDisconnect;
        internal System.Windows.Forms.Label lblMAOutput;
        internal System.Windows.Forms.Label lblScaledOutputTitle;
        internal System.Windows.Forms.Label lblScaledOutput;
        internal System.Windows.Forms.Label lblMAOutputTitle;
        internal System.Windows.Forms.Label lblOutputActiveCorrectedPressure;
        internal System.Windows.Forms.Label lblOutputActivePctTankVolume;
        internal System.Windows.Forms.Label lblOutputActivePctTankLevel;
        internal System.Windows.Forms.Label lblStatus;
        internal System.Windows.Forms.Timer tmrUI;
        internal System.Windows.Forms.Label lblRawPressureSubtitle;
        internal System.Windows.Forms.Label lblSpecificGravitySubtitle;
        internal System.Windows.Forms.Label lblLevelFromSensorSubtitle;
        internal System.Windows.Forms.Label lblSensorLevelOffsetSubtitle;
        internal System.Windows.Forms.Label lblLevelInTankSubtitle;
        internal System.Windows.Forms.Label lblTotalTankHeightSubtitle;
        internal System.Windows.Forms.Label lblPctTankLevelSubtitle;
        internal System.Windows.Forms.Label Label37;
        internal System.Windows.Forms.Label Label36;
        internal System.Windows.Forms.Label lblPctTankVolumeSubtitle;
        internal System.Windows.Forms.Label lblTankCapacitySubtitle;
        internal System.Windows.Forms.Label lblActualVolumeSubtitle;
        internal System.Windows.Forms.Label lblTemperatureSubtitle;
        internal System.Windows.Forms.Label Label42;
        internal System.Windows.Forms.Label lblScaledOutputSubtitle;
        internal System.Windows.Forms.Label lblCorrectedPressureSubtitle;
        internal System.Windows.Forms.TextBox txtReadingCorrectedPressure;
        internal System.Windows.Forms.Label lblCorrectedPressureTitle;
        internal System.Windows.Forms.Label lblSensorOffsetSubtitle;
        internal System.Windows.Forms.TextBox txtNewSensorOffset;
        internal System.Windows.Forms.TextBox txtReadingSensorOffset;
        internal System.Windows.Forms.Label lblSensorOffsetTitle;
        internal System.Windows.Forms.Label Label48;
        internal System.Windows.Forms.Label Label49;
        internal System.Windows.Forms.TextBox txtReadDelay;
        internal System.Windows.Forms.Label lblReadDelay;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOverview));
            this.lblFooter = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblKeyRawInput = new System.Windows.Forms.Label();
            this.grpKey = new System.Windows.Forms.GroupBox();
            this.lblReadDelay = new System.Windows.Forms.Label();
            this.txtReadDelay = new System.Windows.Forms.TextBox();
            this.lblKeyResult = new System.Windows.Forms.Label();
            this.lblKeyUserDefined = new System.Windows.Forms.Label();
            this.grpOverview = new System.Windows.Forms.GroupBox();
            this.lblCorrectedPressureSubtitle = new System.Windows.Forms.Label();
            this.txtReadingCorrectedPressure = new System.Windows.Forms.TextBox();
            this.lblCorrectedPressureTitle = new System.Windows.Forms.Label();
            this.lblSensorOffsetSubtitle = new System.Windows.Forms.Label();
            this.txtNewSensorOffset = new System.Windows.Forms.TextBox();
            this.txtReadingSensorOffset = new System.Windows.Forms.TextBox();
            this.lblSensorOffsetTitle = new System.Windows.Forms.Label();
            this.Label42 = new System.Windows.Forms.Label();
            this.lblTemperatureSubtitle = new System.Windows.Forms.Label();
            this.lblActualVolumeSubtitle = new System.Windows.Forms.Label();
            this.lblTankCapacitySubtitle = new System.Windows.Forms.Label();
            this.lblPctTankVolumeSubtitle = new System.Windows.Forms.Label();
            this.Label37 = new System.Windows.Forms.Label();
            this.Label36 = new System.Windows.Forms.Label();
            this.lblPctTankLevelSubtitle = new System.Windows.Forms.Label();
            this.lblTotalTankHeightSubtitle = new System.Windows.Forms.Label();
            this.lblLevelInTankSubtitle = new System.Windows.Forms.Label();
            this.lblSensorLevelOffsetSubtitle = new System.Windows.Forms.Label();
            this.lblLevelFromSensorSubtitle = new System.Windows.Forms.Label();
            this.lblSpecificGravitySubtitle = new System.Windows.Forms.Label();
            this.lblRawPressureSubtitle = new System.Windows.Forms.Label();
            this.lblOutputActivePctTankVolume = new System.Windows.Forms.Label();
            this.lblOutputActivePctTankLevel = new System.Windows.Forms.Label();
            this.lblOutputActiveCorrectedPressure = new System.Windows.Forms.Label();
            this.txtReadingTemperature = new System.Windows.Forms.TextBox();
            this.txtReadingActualVolume = new System.Windows.Forms.TextBox();
            this.txtReadingPctTankVolume = new System.Windows.Forms.TextBox();
            this.txtReadingPctTankLevel = new System.Windows.Forms.TextBox();
            this.txtReadingLevelInTank = new System.Windows.Forms.TextBox();
            this.txtReadingLevelFromSensor = new System.Windows.Forms.TextBox();
            this.txtReadingRawPressure = new System.Windows.Forms.TextBox();
            this.txtNewTankCapacity = new System.Windows.Forms.TextBox();
            this.txtReadingTankCapacity = new System.Windows.Forms.TextBox();
            this.txtNewTotalTankHeight = new System.Windows.Forms.TextBox();
            this.txtReadingTotalTankHeight = new System.Windows.Forms.TextBox();
            this.txtNewSensorLevelOffset = new System.Windows.Forms.TextBox();
            this.txtReadingSensorLevelOffset = new System.Windows.Forms.TextBox();
            this.lblTemperatureTitle = new System.Windows.Forms.Label();
            this.txtNewSpecificGravity = new System.Windows.Forms.TextBox();
            this.txtReadingSpecificGravity = new System.Windows.Forms.TextBox();
            this.lblActualVolumeTitle = new System.Windows.Forms.Label();
            this.Label25 = new System.Windows.Forms.Label();
            this.lblTankCapacityTitle = new System.Windows.Forms.Label();
            this.Label23 = new System.Windows.Forms.Label();
            this.lblPctTankVolumeTitle = new System.Windows.Forms.Label();
            this.Label21 = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.lblPctTankLevelTitle = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.lblTotalTankHeightTitle = new System.Windows.Forms.Label();
            this.Label14 = new System.Windows.Forms.Label();
            this.lblLevelInTankTitle = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.lblSensorLevelOffsetTitle = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.lblLevelFromSensorTitle = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.lblSpecificGravityTitle = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.lblRawPressureTitle = new System.Windows.Forms.Label();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label48 = new System.Windows.Forms.Label();
            this.Label49 = new System.Windows.Forms.Label();
            this.grpControls = new System.Windows.Forms.GroupBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnSaveChanges = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.grpMAOutput = new System.Windows.Forms.GroupBox();
            this.lblScaledOutputSubtitle = new System.Windows.Forms.Label();
            this.lblScaledOutputTitle = new System.Windows.Forms.Label();
            this.lblMAOutputTitle = new System.Windows.Forms.Label();
            this.lblMAOutput = new System.Windows.Forms.Label();
            this.lblScaledOutput = new System.Windows.Forms.Label();
            this.tmrUI = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)this.PictureBox2).BeginInit();
            this.grpKey.SuspendLayout();
            this.grpOverview.SuspendLayout();
            this.grpControls.SuspendLayout();
            this.grpMAOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFooter
            // 
            this.lblFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFooter.BackColor = System.Drawing.Color.White;
            this.lblFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFooter.Location = new System.Drawing.Point(-1, 791);
            this.lblFooter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(927, 19);
            this.lblFooter.TabIndex = 46;
            this.lblFooter.Text = "ACU1000";
            this.lblFooter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.White;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(8, 12);
            this.lblHeader.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(261, 26);
            this.lblHeader.TabIndex = 45;
            this.lblHeader.Text = "Overview - Modbus ID: ";
            // 
            // PictureBox2
            // 
            this.PictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureBox2.BackColor = System.Drawing.Color.White;
            this.PictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox2.Location = new System.Drawing.Point(-1, -1);
            this.PictureBox2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(927, 50);
            this.PictureBox2.TabIndex = 44;
            this.PictureBox2.TabStop = false;
            // 
            // lblKeyRawInput
            // 
            this.lblKeyRawInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblKeyRawInput.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.lblKeyRawInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKeyRawInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeyRawInput.ForeColor = System.Drawing.Color.White;
            this.lblKeyRawInput.Location = new System.Drawing.Point(212, 20);
            this.lblKeyRawInput.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKeyRawInput.Name = "lblKeyRawInput";
            this.lblKeyRawInput.Size = new System.Drawing.Size(153, 57);
            this.lblKeyRawInput.TabIndex = 47;
            this.lblKeyRawInput.Text = "Raw Input";
            this.lblKeyRawInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpKey
            // 
            this.grpKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpKey.Controls.Add(this.lblReadDelay);
            this.grpKey.Controls.Add(this.txtReadDelay);
            this.grpKey.Controls.Add(this.lblKeyResult);
            this.grpKey.Controls.Add(this.lblKeyUserDefined);
            this.grpKey.Controls.Add(this.lblKeyRawInput);
            this.grpKey.Location = new System.Drawing.Point(8, 53);
            this.grpKey.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpKey.Name = "grpKey";
            this.grpKey.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpKey.Size = new System.Drawing.Size(909, 88);
            this.grpKey.TabIndex = 48;
            this.grpKey.TabStop = false;
            this.grpKey.Text = "Key";
            // 
            // lblReadDelay
            // 
            this.lblReadDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReadDelay.AutoSize = true;
            this.lblReadDelay.Location = new System.Drawing.Point(764, 32);
            this.lblReadDelay.Name = "lblReadDelay";
            this.lblReadDelay.Size = new System.Drawing.Size(123, 18);
            this.lblReadDelay.TabIndex = 113;
            this.lblReadDelay.Text = "Read Delay (ms):";
            this.lblReadDelay.Visible = false;
            // 
            // txtReadDelay
            // 
            this.txtReadDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReadDelay.Location = new System.Drawing.Point(767, 53);
            this.txtReadDelay.Name = "txtReadDelay";
            this.txtReadDelay.Size = new System.Drawing.Size(126, 24);
            this.txtReadDelay.TabIndex = 112;
            this.txtReadDelay.Text = "200";
            this.txtReadDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtReadDelay.Visible = false;
            this.txtReadDelay.TextChanged += new System.EventHandler(this.txtReadDelay_TextChanged);
            // 
            // lblKeyResult
            // 
            this.lblKeyResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblKeyResult.BackColor = System.Drawing.Color.LimeGreen;
            this.lblKeyResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKeyResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeyResult.ForeColor = System.Drawing.Color.White;
            this.lblKeyResult.Location = new System.Drawing.Point(544, 20);
            this.lblKeyResult.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKeyResult.Name = "lblKeyResult";
            this.lblKeyResult.Size = new System.Drawing.Size(153, 57);
            this.lblKeyResult.TabIndex = 49;
            this.lblKeyResult.Text = "Result";
            this.lblKeyResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKeyUserDefined
            // 
            this.lblKeyUserDefined.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblKeyUserDefined.BackColor = System.Drawing.Color.Red;
            this.lblKeyUserDefined.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKeyUserDefined.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeyUserDefined.ForeColor = System.Drawing.Color.White;
            this.lblKeyUserDefined.Location = new System.Drawing.Point(378, 20);
            this.lblKeyUserDefined.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblKeyUserDefined.Name = "lblKeyUserDefined";
            this.lblKeyUserDefined.Size = new System.Drawing.Size(153, 57);
            this.lblKeyUserDefined.TabIndex = 48;
            this.lblKeyUserDefined.Text = "User Defined";
            this.lblKeyUserDefined.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpOverview
            // 
            this.grpOverview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOverview.Controls.Add(this.lblCorrectedPressureSubtitle);
            this.grpOverview.Controls.Add(this.txtReadingCorrectedPressure);
            this.grpOverview.Controls.Add(this.lblCorrectedPressureTitle);
            this.grpOverview.Controls.Add(this.lblSensorOffsetSubtitle);
            this.grpOverview.Controls.Add(this.txtNewSensorOffset);
            this.grpOverview.Controls.Add(this.txtReadingSensorOffset);
            this.grpOverview.Controls.Add(this.lblSensorOffsetTitle);
            this.grpOverview.Controls.Add(this.Label42);
            this.grpOverview.Controls.Add(this.lblTemperatureSubtitle);
            this.grpOverview.Controls.Add(this.lblActualVolumeSubtitle);
            this.grpOverview.Controls.Add(this.lblTankCapacitySubtitle);
            this.grpOverview.Controls.Add(this.lblPctTankVolumeSubtitle);
            this.grpOverview.Controls.Add(this.Label37);
            this.grpOverview.Controls.Add(this.Label36);
            this.grpOverview.Controls.Add(this.lblPctTankLevelSubtitle);
            this.grpOverview.Controls.Add(this.lblTotalTankHeightSubtitle);
            this.grpOverview.Controls.Add(this.lblLevelInTankSubtitle);
            this.grpOverview.Controls.Add(this.lblSensorLevelOffsetSubtitle);
            this.grpOverview.Controls.Add(this.lblLevelFromSensorSubtitle);
            this.grpOverview.Controls.Add(this.lblSpecificGravitySubtitle);
            this.grpOverview.Controls.Add(this.lblRawPressureSubtitle);
            this.grpOverview.Controls.Add(this.lblOutputActivePctTankVolume);
            this.grpOverview.Controls.Add(this.lblOutputActivePctTankLevel);
            this.grpOverview.Controls.Add(this.lblOutputActiveCorrectedPressure);
            this.grpOverview.Controls.Add(this.txtReadingTemperature);
            this.grpOverview.Controls.Add(this.txtReadingActualVolume);
            this.grpOverview.Controls.Add(this.txtReadingPctTankVolume);
            this.grpOverview.Controls.Add(this.txtReadingPctTankLevel);
            this.grpOverview.Controls.Add(this.txtReadingLevelInTank);
            this.grpOverview.Controls.Add(this.txtReadingLevelFromSensor);
            this.grpOverview.Controls.Add(this.txtReadingRawPressure);
            this.grpOverview.Controls.Add(this.txtNewTankCapacity);
            this.grpOverview.Controls.Add(this.txtReadingTankCapacity);
            this.grpOverview.Controls.Add(this.txtNewTotalTankHeight);
            this.grpOverview.Controls.Add(this.txtReadingTotalTankHeight);
            this.grpOverview.Controls.Add(this.txtNewSensorLevelOffset);
            this.grpOverview.Controls.Add(this.txtReadingSensorLevelOffset);
            this.grpOverview.Controls.Add(this.lblTemperatureTitle);
            this.grpOverview.Controls.Add(this.txtNewSpecificGravity);
            this.grpOverview.Controls.Add(this.txtReadingSpecificGravity);
            this.grpOverview.Controls.Add(this.lblActualVolumeTitle);
            this.grpOverview.Controls.Add(this.Label25);
            this.grpOverview.Controls.Add(this.lblTankCapacityTitle);
            this.grpOverview.Controls.Add(this.Label23);
            this.grpOverview.Controls.Add(this.lblPctTankVolumeTitle);
            this.grpOverview.Controls.Add(this.Label21);
            this.grpOverview.Controls.Add(this.Label20);
            this.grpOverview.Controls.Add(this.Label18);
            this.grpOverview.Controls.Add(this.lblPctTankLevelTitle);
            this.grpOverview.Controls.Add(this.Label16);
            this.grpOverview.Controls.Add(this.lblTotalTankHeightTitle);
            this.grpOverview.Controls.Add(this.Label14);
            this.grpOverview.Controls.Add(this.lblLevelInTankTitle);
            this.grpOverview.Controls.Add(this.Label12);
            this.grpOverview.Controls.Add(this.lblSensorLevelOffsetTitle);
            this.grpOverview.Controls.Add(this.Label9);
            this.grpOverview.Controls.Add(this.lblLevelFromSensorTitle);
            this.grpOverview.Controls.Add(this.Label8);
            this.grpOverview.Controls.Add(this.lblSpecificGravityTitle);
            this.grpOverview.Controls.Add(this.Label5);
            this.grpOverview.Controls.Add(this.lblRawPressureTitle);
            this.grpOverview.Controls.Add(this.Label19);
            this.grpOverview.Controls.Add(this.Label48);
            this.grpOverview.Controls.Add(this.Label49);
            this.grpOverview.Location = new System.Drawing.Point(8, 145);
            this.grpOverview.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpOverview.Name = "grpOverview";
            this.grpOverview.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpOverview.Size = new System.Drawing.Size(909, 536);
            this.grpOverview.TabIndex = 49;
            this.grpOverview.TabStop = false;
            this.grpOverview.Text = "Overview";
            // 
            // lblCorrectedPressureSubtitle
            // 
            this.lblCorrectedPressureSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblCorrectedPressureSubtitle.BackColor = System.Drawing.Color.LimeGreen;
            this.lblCorrectedPressureSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCorrectedPressureSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblCorrectedPressureSubtitle.Location = new System.Drawing.Point(595, 63);
            this.lblCorrectedPressureSubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCorrectedPressureSubtitle.Name = "lblCorrectedPressureSubtitle";
            this.lblCorrectedPressureSubtitle.Size = new System.Drawing.Size(147, 16);
            this.lblCorrectedPressureSubtitle.TabIndex = 109;
            this.lblCorrectedPressureSubtitle.Text = "Registers: 4 - 5, mmH2O";
            this.lblCorrectedPressureSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtReadingCorrectedPressure
            // 
            this.txtReadingCorrectedPressure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtReadingCorrectedPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadingCorrectedPressure.Location = new System.Drawing.Point(593, 81);
            this.txtReadingCorrectedPressure.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReadingCorrectedPressure.Name = "txtReadingCorrectedPressure";
            this.txtReadingCorrectedPressure.ReadOnly = true;
            this.txtReadingCorrectedPressure.Size = new System.Drawing.Size(153, 24);
            this.txtReadingCorrectedPressure.TabIndex = 108;
            this.txtReadingCorrectedPressure.Text = "Reading...";
            this.txtReadingCorrectedPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCorrectedPressureTitle
            // 
            this.lblCorrectedPressureTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblCorrectedPressureTitle.BackColor = System.Drawing.Color.LimeGreen;
            this.lblCorrectedPressureTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCorrectedPressureTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCorrectedPressureTitle.ForeColor = System.Drawing.Color.White;
            this.lblCorrectedPressureTitle.Location = new System.Drawing.Point(593, 23);
            this.lblCorrectedPressureTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCorrectedPressureTitle.Name = "lblCorrectedPressureTitle";
            this.lblCorrectedPressureTitle.Size = new System.Drawing.Size(153, 57);
            this.lblCorrectedPressureTitle.TabIndex = 107;
            this.lblCorrectedPressureTitle.Text = "Corrected Pressure";
            this.lblCorrectedPressureTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSensorOffsetSubtitle
            // 
            this.lblSensorOffsetSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblSensorOffsetSubtitle.BackColor = System.Drawing.Color.Red;
            this.lblSensorOffsetSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensorOffsetSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblSensorOffsetSubtitle.Location = new System.Drawing.Point(165, 63);
            this.lblSensorOffsetSubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSensorOffsetSubtitle.Name = "lblSensorOffsetSubtitle";
            this.lblSensorOffsetSubtitle.Size = new System.Drawing.Size(147, 16);
            this.lblSensorOffsetSubtitle.TabIndex = 106;
            this.lblSensorOffsetSubtitle.Text = "Registers: 40 - 41, mmH2O";
            this.lblSensorOffsetSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtNewSensorOffset
            // 
            this.txtNewSensorOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtNewSensorOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewSensorOffset.ForeColor = System.Drawing.Color.Green;
            this.txtNewSensorOffset.Location = new System.Drawing.Point(163, 103);
            this.txtNewSensorOffset.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtNewSensorOffset.Name = "txtNewSensorOffset";
            this.txtNewSensorOffset.Size = new System.Drawing.Size(153, 24);
            this.txtNewSensorOffset.TabIndex = 103;
            this.txtNewSensorOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtReadingSensorOffset
            // 
            this.txtReadingSensorOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtReadingSensorOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadingSensorOffset.Location = new System.Drawing.Point(163, 81);
            this.txtReadingSensorOffset.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReadingSensorOffset.Name = "txtReadingSensorOffset";
            this.txtReadingSensorOffset.ReadOnly = true;
            this.txtReadingSensorOffset.Size = new System.Drawing.Size(153, 24);
            this.txtReadingSensorOffset.TabIndex = 105;
            this.txtReadingSensorOffset.Text = "Reading...";
            this.txtReadingSensorOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtReadingSensorOffset.TextChanged += new System.EventHandler(this.txtReadingSensorOffset_TextChanged);
            // 
            // lblSensorOffsetTitle
            // 
            this.lblSensorOffsetTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblSensorOffsetTitle.BackColor = System.Drawing.Color.Red;
            this.lblSensorOffsetTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSensorOffsetTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensorOffsetTitle.ForeColor = System.Drawing.Color.White;
            this.lblSensorOffsetTitle.Location = new System.Drawing.Point(163, 23);
            this.lblSensorOffsetTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSensorOffsetTitle.Name = "lblSensorOffsetTitle";
            this.lblSensorOffsetTitle.Size = new System.Drawing.Size(153, 57);
            this.lblSensorOffsetTitle.TabIndex = 104;
            this.lblSensorOffsetTitle.Text = "Sensor Offset";
            this.lblSensorOffsetTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label42
            // 
            this.Label42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Label42.ForeColor = System.Drawing.Color.Green;
            this.Label42.Location = new System.Drawing.Point(4, 501);
            this.Label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label42.Name = "Label42";
            this.Label42.Size = new System.Drawing.Size(901, 27);
            this.Label42.TabIndex = 102;
            this.Label42.Text = "Enter new values in the relevant boxes above, then click \'Save Changes\' below.";
            this.Label42.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTemperatureSubtitle
            // 
            this.lblTemperatureSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblTemperatureSubtitle.BackColor = System.Drawing.Color.DarkGray;
            this.lblTemperatureSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemperatureSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblTemperatureSubtitle.Location = new System.Drawing.Point(733, 428);
            this.lblTemperatureSubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTemperatureSubtitle.Name = "lblTemperatureSubtitle";
            this.lblTemperatureSubtitle.Size = new System.Drawing.Size(147, 16);
            this.lblTemperatureSubtitle.TabIndex = 101;
            this.lblTemperatureSubtitle.Text = "Register: 2";
            this.lblTemperatureSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblActualVolumeSubtitle
            // 
            this.lblActualVolumeSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblActualVolumeSubtitle.BackColor = System.Drawing.Color.LimeGreen;
            this.lblActualVolumeSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualVolumeSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblActualVolumeSubtitle.Location = new System.Drawing.Point(517, 428);
            this.lblActualVolumeSubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblActualVolumeSubtitle.Name = "lblActualVolumeSubtitle";
            this.lblActualVolumeSubtitle.Size = new System.Drawing.Size(147, 16);
            this.lblActualVolumeSubtitle.TabIndex = 100;
            this.lblActualVolumeSubtitle.Text = "Registers: 18 - 19";
            this.lblActualVolumeSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTankCapacitySubtitle
            // 
            this.lblTankCapacitySubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblTankCapacitySubtitle.BackColor = System.Drawing.Color.Red;
            this.lblTankCapacitySubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTankCapacitySubtitle.ForeColor = System.Drawing.Color.White;
            this.lblTankCapacitySubtitle.Location = new System.Drawing.Point(303, 428);
            this.lblTankCapacitySubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTankCapacitySubtitle.Name = "lblTankCapacitySubtitle";
            this.lblTankCapacitySubtitle.Size = new System.Drawing.Size(147, 16);
            this.lblTankCapacitySubtitle.TabIndex = 99;
            this.lblTankCapacitySubtitle.Text = "Registers: 15 - 16";
            this.lblTankCapacitySubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPctTankVolumeSubtitle
            // 
            this.lblPctTankVolumeSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblPctTankVolumeSubtitle.BackColor = System.Drawing.Color.LimeGreen;
            this.lblPctTankVolumeSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPctTankVolumeSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblPctTankVolumeSubtitle.Location = new System.Drawing.Point(88, 428);
            this.lblPctTankVolumeSubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPctTankVolumeSubtitle.Name = "lblPctTankVolumeSubtitle";
            this.lblPctTankVolumeSubtitle.Size = new System.Drawing.Size(147, 16);
            this.lblPctTankVolumeSubtitle.TabIndex = 98;
            this.lblPctTankVolumeSubtitle.Text = "Registers: 20 - 21";
            this.lblPctTankVolumeSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label37
            // 
            this.Label37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label37.BackColor = System.Drawing.SystemColors.Control;
            this.Label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label37.ForeColor = System.Drawing.Color.Black;
            this.Label37.Location = new System.Drawing.Point(733, 338);
            this.Label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(147, 16);
            this.Label37.TabIndex = 97;
            this.Label37.Text = "Volume Registers: 194 - 243";
            this.Label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label36
            // 
            this.Label36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label36.BackColor = System.Drawing.SystemColors.Control;
            this.Label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label36.ForeColor = System.Drawing.Color.Black;
            this.Label36.Location = new System.Drawing.Point(733, 322);
            this.Label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label36.Name = "Label36";
            this.Label36.Size = new System.Drawing.Size(147, 16);
            this.Label36.TabIndex = 96;
            this.Label36.Text = "Level Registers: 144 - 193";
            this.Label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPctTankLevelSubtitle
            // 
            this.lblPctTankLevelSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblPctTankLevelSubtitle.BackColor = System.Drawing.Color.LimeGreen;
            this.lblPctTankLevelSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPctTankLevelSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblPctTankLevelSubtitle.Location = new System.Drawing.Point(517, 307);
            this.lblPctTankLevelSubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPctTankLevelSubtitle.Name = "lblPctTankLevelSubtitle";
            this.lblPctTankLevelSubtitle.Size = new System.Drawing.Size(147, 16);
            this.lblPctTankLevelSubtitle.TabIndex = 95;
            this.lblPctTankLevelSubtitle.Text = "Registers: 13 - 14";
            this.lblPctTankLevelSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalTankHeightSubtitle
            // 
            this.lblTotalTankHeightSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblTotalTankHeightSubtitle.BackColor = System.Drawing.Color.Red;
            this.lblTotalTankHeightSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTankHeightSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblTotalTankHeightSubtitle.Location = new System.Drawing.Point(303, 307);
            this.lblTotalTankHeightSubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTotalTankHeightSubtitle.Name = "lblTotalTankHeightSubtitle";
            this.lblTotalTankHeightSubtitle.Size = new System.Drawing.Size(147, 16);
            this.lblTotalTankHeightSubtitle.TabIndex = 94;
            this.lblTotalTankHeightSubtitle.Text = "Register: 12, mm";
            this.lblTotalTankHeightSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLevelInTankSubtitle
            // 
            this.lblLevelInTankSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblLevelInTankSubtitle.BackColor = System.Drawing.Color.LimeGreen;
            this.lblLevelInTankSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevelInTankSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblLevelInTankSubtitle.Location = new System.Drawing.Point(88, 307);
            this.lblLevelInTankSubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLevelInTankSubtitle.Name = "lblLevelInTankSubtitle";
            this.lblLevelInTankSubtitle.Size = new System.Drawing.Size(147, 16);
            this.lblLevelInTankSubtitle.TabIndex = 93;
            this.lblLevelInTankSubtitle.Text = "Registers: 23 - 24, mm";
            this.lblLevelInTankSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSensorLevelOffsetSubtitle
            // 
            this.lblSensorLevelOffsetSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblSensorLevelOffsetSubtitle.BackColor = System.Drawing.Color.Red;
            this.lblSensorLevelOffsetSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensorLevelOffsetSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblSensorLevelOffsetSubtitle.Location = new System.Drawing.Point(595, 186);
            this.lblSensorLevelOffsetSubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSensorLevelOffsetSubtitle.Name = "lblSensorLevelOffsetSubtitle";
            this.lblSensorLevelOffsetSubtitle.Size = new System.Drawing.Size(147, 16);
            this.lblSensorLevelOffsetSubtitle.TabIndex = 92;
            this.lblSensorLevelOffsetSubtitle.Text = "Registers: 9 - 10, mm";
            this.lblSensorLevelOffsetSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLevelFromSensorSubtitle
            // 
            this.lblLevelFromSensorSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblLevelFromSensorSubtitle.BackColor = System.Drawing.Color.LimeGreen;
            this.lblLevelFromSensorSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevelFromSensorSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblLevelFromSensorSubtitle.Location = new System.Drawing.Point(380, 186);
            this.lblLevelFromSensorSubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLevelFromSensorSubtitle.Name = "lblLevelFromSensorSubtitle";
            this.lblLevelFromSensorSubtitle.Size = new System.Drawing.Size(147, 16);
            this.lblLevelFromSensorSubtitle.TabIndex = 91;
            this.lblLevelFromSensorSubtitle.Text = "Registers: 7 - 8, mm";
            this.lblLevelFromSensorSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSpecificGravitySubtitle
            // 
            this.lblSpecificGravitySubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblSpecificGravitySubtitle.BackColor = System.Drawing.Color.Red;
            this.lblSpecificGravitySubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpecificGravitySubtitle.ForeColor = System.Drawing.Color.White;
            this.lblSpecificGravitySubtitle.Location = new System.Drawing.Point(165, 186);
            this.lblSpecificGravitySubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSpecificGravitySubtitle.Name = "lblSpecificGravitySubtitle";
            this.lblSpecificGravitySubtitle.Size = new System.Drawing.Size(147, 16);
            this.lblSpecificGravitySubtitle.TabIndex = 90;
            this.lblSpecificGravitySubtitle.Text = "Register: 6";
            this.lblSpecificGravitySubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRawPressureSubtitle
            // 
            this.lblRawPressureSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblRawPressureSubtitle.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.lblRawPressureSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRawPressureSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblRawPressureSubtitle.Location = new System.Drawing.Point(379, 63);
            this.lblRawPressureSubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRawPressureSubtitle.Name = "lblRawPressureSubtitle";
            this.lblRawPressureSubtitle.Size = new System.Drawing.Size(147, 16);
            this.lblRawPressureSubtitle.TabIndex = 89;
            this.lblRawPressureSubtitle.Text = "mmH2O";
            this.lblRawPressureSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOutputActivePctTankVolume
            // 
            this.lblOutputActivePctTankVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblOutputActivePctTankVolume.BackColor = System.Drawing.Color.BlueViolet;
            this.lblOutputActivePctTankVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOutputActivePctTankVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputActivePctTankVolume.ForeColor = System.Drawing.Color.White;
            this.lblOutputActivePctTankVolume.Location = new System.Drawing.Point(86, 469);
            this.lblOutputActivePctTankVolume.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblOutputActivePctTankVolume.Name = "lblOutputActivePctTankVolume";
            this.lblOutputActivePctTankVolume.Size = new System.Drawing.Size(153, 21);
            this.lblOutputActivePctTankVolume.TabIndex = 88;
            this.lblOutputActivePctTankVolume.Text = "mA Output Active";
            this.lblOutputActivePctTankVolume.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOutputActivePctTankLevel
            // 
            this.lblOutputActivePctTankLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblOutputActivePctTankLevel.BackColor = System.Drawing.Color.BlueViolet;
            this.lblOutputActivePctTankLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOutputActivePctTankLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputActivePctTankLevel.ForeColor = System.Drawing.Color.White;
            this.lblOutputActivePctTankLevel.Location = new System.Drawing.Point(515, 348);
            this.lblOutputActivePctTankLevel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblOutputActivePctTankLevel.Name = "lblOutputActivePctTankLevel";
            this.lblOutputActivePctTankLevel.Size = new System.Drawing.Size(153, 21);
            this.lblOutputActivePctTankLevel.TabIndex = 87;
            this.lblOutputActivePctTankLevel.Text = "mA Output Active";
            this.lblOutputActivePctTankLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOutputActiveCorrectedPressure
            // 
            this.lblOutputActiveCorrectedPressure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblOutputActiveCorrectedPressure.BackColor = System.Drawing.Color.BlueViolet;
            this.lblOutputActiveCorrectedPressure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOutputActiveCorrectedPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputActiveCorrectedPressure.ForeColor = System.Drawing.Color.White;
            this.lblOutputActiveCorrectedPressure.Location = new System.Drawing.Point(593, 103);
            this.lblOutputActiveCorrectedPressure.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblOutputActiveCorrectedPressure.Name = "lblOutputActiveCorrectedPressure";
            this.lblOutputActiveCorrectedPressure.Size = new System.Drawing.Size(153, 21);
            this.lblOutputActiveCorrectedPressure.TabIndex = 86;
            this.lblOutputActiveCorrectedPressure.Text = "mA Output Active";
            this.lblOutputActiveCorrectedPressure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtReadingTemperature
            // 
            this.txtReadingTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtReadingTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadingTemperature.Location = new System.Drawing.Point(730, 446);
            this.txtReadingTemperature.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReadingTemperature.Name = "txtReadingTemperature";
            this.txtReadingTemperature.ReadOnly = true;
            this.txtReadingTemperature.Size = new System.Drawing.Size(153, 24);
            this.txtReadingTemperature.TabIndex = 85;
            this.txtReadingTemperature.Text = "Reading...";
            this.txtReadingTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtReadingActualVolume
            // 
            this.txtReadingActualVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtReadingActualVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadingActualVolume.Location = new System.Drawing.Point(515, 446);
            this.txtReadingActualVolume.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReadingActualVolume.Name = "txtReadingActualVolume";
            this.txtReadingActualVolume.ReadOnly = true;
            this.txtReadingActualVolume.Size = new System.Drawing.Size(153, 24);
            this.txtReadingActualVolume.TabIndex = 84;
            this.txtReadingActualVolume.Text = "Reading...";
            this.txtReadingActualVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtReadingPctTankVolume
            // 
            this.txtReadingPctTankVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtReadingPctTankVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadingPctTankVolume.Location = new System.Drawing.Point(86, 446);
            this.txtReadingPctTankVolume.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReadingPctTankVolume.Name = "txtReadingPctTankVolume";
            this.txtReadingPctTankVolume.ReadOnly = true;
            this.txtReadingPctTankVolume.Size = new System.Drawing.Size(153, 24);
            this.txtReadingPctTankVolume.TabIndex = 83;
            this.txtReadingPctTankVolume.Text = "Reading...";
            this.txtReadingPctTankVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtReadingPctTankLevel
            // 
            this.txtReadingPctTankLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtReadingPctTankLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadingPctTankLevel.Location = new System.Drawing.Point(515, 325);
            this.txtReadingPctTankLevel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReadingPctTankLevel.Name = "txtReadingPctTankLevel";
            this.txtReadingPctTankLevel.ReadOnly = true;
            this.txtReadingPctTankLevel.Size = new System.Drawing.Size(153, 24);
            this.txtReadingPctTankLevel.TabIndex = 82;
            this.txtReadingPctTankLevel.Text = "Reading...";
            this.txtReadingPctTankLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtReadingLevelInTank
            // 
            this.txtReadingLevelInTank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtReadingLevelInTank.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadingLevelInTank.Location = new System.Drawing.Point(86, 325);
            this.txtReadingLevelInTank.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReadingLevelInTank.Name = "txtReadingLevelInTank";
            this.txtReadingLevelInTank.ReadOnly = true;
            this.txtReadingLevelInTank.Size = new System.Drawing.Size(153, 24);
            this.txtReadingLevelInTank.TabIndex = 81;
            this.txtReadingLevelInTank.Text = "Reading...";
            this.txtReadingLevelInTank.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtReadingLevelFromSensor
            // 
            this.txtReadingLevelFromSensor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtReadingLevelFromSensor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadingLevelFromSensor.Location = new System.Drawing.Point(377, 204);
            this.txtReadingLevelFromSensor.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReadingLevelFromSensor.Name = "txtReadingLevelFromSensor";
            this.txtReadingLevelFromSensor.ReadOnly = true;
            this.txtReadingLevelFromSensor.Size = new System.Drawing.Size(153, 24);
            this.txtReadingLevelFromSensor.TabIndex = 80;
            this.txtReadingLevelFromSensor.Text = "Reading...";
            this.txtReadingLevelFromSensor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtReadingRawPressure
            // 
            this.txtReadingRawPressure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtReadingRawPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadingRawPressure.Location = new System.Drawing.Point(377, 81);
            this.txtReadingRawPressure.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReadingRawPressure.Name = "txtReadingRawPressure";
            this.txtReadingRawPressure.ReadOnly = true;
            this.txtReadingRawPressure.Size = new System.Drawing.Size(153, 24);
            this.txtReadingRawPressure.TabIndex = 79;
            this.txtReadingRawPressure.Text = "Reading...";
            this.txtReadingRawPressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNewTankCapacity
            // 
            this.txtNewTankCapacity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtNewTankCapacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewTankCapacity.ForeColor = System.Drawing.Color.Green;
            this.txtNewTankCapacity.Location = new System.Drawing.Point(301, 469);
            this.txtNewTankCapacity.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtNewTankCapacity.Name = "txtNewTankCapacity";
            this.txtNewTankCapacity.Size = new System.Drawing.Size(153, 24);
            this.txtNewTankCapacity.TabIndex = 5;
            this.txtNewTankCapacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtReadingTankCapacity
            // 
            this.txtReadingTankCapacity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtReadingTankCapacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadingTankCapacity.Location = new System.Drawing.Point(301, 446);
            this.txtReadingTankCapacity.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReadingTankCapacity.Name = "txtReadingTankCapacity";
            this.txtReadingTankCapacity.ReadOnly = true;
            this.txtReadingTankCapacity.Size = new System.Drawing.Size(153, 24);
            this.txtReadingTankCapacity.TabIndex = 77;
            this.txtReadingTankCapacity.Text = "Reading...";
            this.txtReadingTankCapacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNewTotalTankHeight
            // 
            this.txtNewTotalTankHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtNewTotalTankHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewTotalTankHeight.ForeColor = System.Drawing.Color.Green;
            this.txtNewTotalTankHeight.Location = new System.Drawing.Point(301, 348);
            this.txtNewTotalTankHeight.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtNewTotalTankHeight.Name = "txtNewTotalTankHeight";
            this.txtNewTotalTankHeight.Size = new System.Drawing.Size(153, 24);
            this.txtNewTotalTankHeight.TabIndex = 4;
            this.txtNewTotalTankHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtReadingTotalTankHeight
            // 
            this.txtReadingTotalTankHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtReadingTotalTankHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadingTotalTankHeight.Location = new System.Drawing.Point(301, 325);
            this.txtReadingTotalTankHeight.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReadingTotalTankHeight.Name = "txtReadingTotalTankHeight";
            this.txtReadingTotalTankHeight.ReadOnly = true;
            this.txtReadingTotalTankHeight.Size = new System.Drawing.Size(153, 24);
            this.txtReadingTotalTankHeight.TabIndex = 75;
            this.txtReadingTotalTankHeight.Text = "Reading...";
            this.txtReadingTotalTankHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNewSensorLevelOffset
            // 
            this.txtNewSensorLevelOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtNewSensorLevelOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewSensorLevelOffset.ForeColor = System.Drawing.Color.Green;
            this.txtNewSensorLevelOffset.Location = new System.Drawing.Point(593, 227);
            this.txtNewSensorLevelOffset.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtNewSensorLevelOffset.Name = "txtNewSensorLevelOffset";
            this.txtNewSensorLevelOffset.Size = new System.Drawing.Size(153, 24);
            this.txtNewSensorLevelOffset.TabIndex = 3;
            this.txtNewSensorLevelOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtReadingSensorLevelOffset
            // 
            this.txtReadingSensorLevelOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtReadingSensorLevelOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadingSensorLevelOffset.Location = new System.Drawing.Point(593, 204);
            this.txtReadingSensorLevelOffset.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReadingSensorLevelOffset.Name = "txtReadingSensorLevelOffset";
            this.txtReadingSensorLevelOffset.ReadOnly = true;
            this.txtReadingSensorLevelOffset.Size = new System.Drawing.Size(153, 24);
            this.txtReadingSensorLevelOffset.TabIndex = 73;
            this.txtReadingSensorLevelOffset.Text = "Reading...";
            this.txtReadingSensorLevelOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTemperatureTitle
            // 
            this.lblTemperatureTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblTemperatureTitle.BackColor = System.Drawing.Color.DarkGray;
            this.lblTemperatureTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTemperatureTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemperatureTitle.ForeColor = System.Drawing.Color.White;
            this.lblTemperatureTitle.Location = new System.Drawing.Point(730, 389);
            this.lblTemperatureTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTemperatureTitle.Name = "lblTemperatureTitle";
            this.lblTemperatureTitle.Size = new System.Drawing.Size(153, 57);
            this.lblTemperatureTitle.TabIndex = 50;
            this.lblTemperatureTitle.Text = "Temperature";
            this.lblTemperatureTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtNewSpecificGravity
            // 
            this.txtNewSpecificGravity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtNewSpecificGravity.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewSpecificGravity.ForeColor = System.Drawing.Color.Green;
            this.txtNewSpecificGravity.Location = new System.Drawing.Point(163, 227);
            this.txtNewSpecificGravity.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtNewSpecificGravity.Name = "txtNewSpecificGravity";
            this.txtNewSpecificGravity.Size = new System.Drawing.Size(153, 24);
            this.txtNewSpecificGravity.TabIndex = 2;
            this.txtNewSpecificGravity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtReadingSpecificGravity
            // 
            this.txtReadingSpecificGravity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtReadingSpecificGravity.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReadingSpecificGravity.Location = new System.Drawing.Point(163, 204);
            this.txtReadingSpecificGravity.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtReadingSpecificGravity.Name = "txtReadingSpecificGravity";
            this.txtReadingSpecificGravity.ReadOnly = true;
            this.txtReadingSpecificGravity.Size = new System.Drawing.Size(153, 24);
            this.txtReadingSpecificGravity.TabIndex = 70;
            this.txtReadingSpecificGravity.Text = "Reading...";
            this.txtReadingSpecificGravity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblActualVolumeTitle
            // 
            this.lblActualVolumeTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblActualVolumeTitle.BackColor = System.Drawing.Color.LimeGreen;
            this.lblActualVolumeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblActualVolumeTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualVolumeTitle.ForeColor = System.Drawing.Color.White;
            this.lblActualVolumeTitle.Location = new System.Drawing.Point(515, 389);
            this.lblActualVolumeTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblActualVolumeTitle.Name = "lblActualVolumeTitle";
            this.lblActualVolumeTitle.Size = new System.Drawing.Size(153, 57);
            this.lblActualVolumeTitle.TabIndex = 65;
            this.lblActualVolumeTitle.Text = "Actual Volume";
            this.lblActualVolumeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label25
            // 
            this.Label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label25.Location = new System.Drawing.Point(457, 389);
            this.Label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(61, 56);
            this.Label25.TabIndex = 64;
            this.Label25.Text = "=";
            this.Label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTankCapacityTitle
            // 
            this.lblTankCapacityTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblTankCapacityTitle.BackColor = System.Drawing.Color.Red;
            this.lblTankCapacityTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTankCapacityTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTankCapacityTitle.ForeColor = System.Drawing.Color.White;
            this.lblTankCapacityTitle.Location = new System.Drawing.Point(301, 389);
            this.lblTankCapacityTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTankCapacityTitle.Name = "lblTankCapacityTitle";
            this.lblTankCapacityTitle.Size = new System.Drawing.Size(153, 57);
            this.lblTankCapacityTitle.TabIndex = 63;
            this.lblTankCapacityTitle.Text = "Tank Capacity";
            this.lblTankCapacityTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label23
            // 
            this.Label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label23.Location = new System.Drawing.Point(242, 389);
            this.Label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(61, 56);
            this.Label23.TabIndex = 62;
            this.Label23.Text = "X";
            this.Label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPctTankVolumeTitle
            // 
            this.lblPctTankVolumeTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblPctTankVolumeTitle.BackColor = System.Drawing.Color.LimeGreen;
            this.lblPctTankVolumeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPctTankVolumeTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPctTankVolumeTitle.ForeColor = System.Drawing.Color.White;
            this.lblPctTankVolumeTitle.Location = new System.Drawing.Point(86, 389);
            this.lblPctTankVolumeTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPctTankVolumeTitle.Name = "lblPctTankVolumeTitle";
            this.lblPctTankVolumeTitle.Size = new System.Drawing.Size(153, 57);
            this.lblPctTankVolumeTitle.TabIndex = 61;
            this.lblPctTankVolumeTitle.Text = "% Tank Volume";
            this.lblPctTankVolumeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label21
            // 
            this.Label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label21.Location = new System.Drawing.Point(27, 389);
            this.Label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(61, 56);
            this.Label21.TabIndex = 60;
            this.Label21.Text = "=";
            this.Label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label20
            // 
            this.Label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label20.Location = new System.Drawing.Point(846, 267);
            this.Label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(36, 56);
            this.Label20.TabIndex = 59;
            this.Label20.Text = "}";
            this.Label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label18
            // 
            this.Label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label18.Location = new System.Drawing.Point(732, 266);
            this.Label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(36, 56);
            this.Label18.TabIndex = 57;
            this.Label18.Text = "{";
            this.Label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPctTankLevelTitle
            // 
            this.lblPctTankLevelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblPctTankLevelTitle.BackColor = System.Drawing.Color.LimeGreen;
            this.lblPctTankLevelTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPctTankLevelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPctTankLevelTitle.ForeColor = System.Drawing.Color.White;
            this.lblPctTankLevelTitle.Location = new System.Drawing.Point(515, 268);
            this.lblPctTankLevelTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPctTankLevelTitle.Name = "lblPctTankLevelTitle";
            this.lblPctTankLevelTitle.Size = new System.Drawing.Size(153, 57);
            this.lblPctTankLevelTitle.TabIndex = 50;
            this.lblPctTankLevelTitle.Text = "% Tank Level";
            this.lblPctTankLevelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label16
            // 
            this.Label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label16.Location = new System.Drawing.Point(457, 268);
            this.Label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(61, 56);
            this.Label16.TabIndex = 56;
            this.Label16.Text = "=";
            this.Label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalTankHeightTitle
            // 
            this.lblTotalTankHeightTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblTotalTankHeightTitle.BackColor = System.Drawing.Color.Red;
            this.lblTotalTankHeightTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalTankHeightTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTankHeightTitle.ForeColor = System.Drawing.Color.White;
            this.lblTotalTankHeightTitle.Location = new System.Drawing.Point(301, 268);
            this.lblTotalTankHeightTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTotalTankHeightTitle.Name = "lblTotalTankHeightTitle";
            this.lblTotalTankHeightTitle.Size = new System.Drawing.Size(153, 57);
            this.lblTotalTankHeightTitle.TabIndex = 50;
            this.lblTotalTankHeightTitle.Text = "Total Tank Height";
            this.lblTotalTankHeightTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label14
            // 
            this.Label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label14.Location = new System.Drawing.Point(242, 268);
            this.Label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(61, 56);
            this.Label14.TabIndex = 55;
            this.Label14.Text = "÷";
            this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLevelInTankTitle
            // 
            this.lblLevelInTankTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblLevelInTankTitle.BackColor = System.Drawing.Color.LimeGreen;
            this.lblLevelInTankTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLevelInTankTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevelInTankTitle.ForeColor = System.Drawing.Color.White;
            this.lblLevelInTankTitle.Location = new System.Drawing.Point(86, 268);
            this.lblLevelInTankTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLevelInTankTitle.Name = "lblLevelInTankTitle";
            this.lblLevelInTankTitle.Size = new System.Drawing.Size(153, 57);
            this.lblLevelInTankTitle.TabIndex = 50;
            this.lblLevelInTankTitle.Text = "Level in Tank";
            this.lblLevelInTankTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label12
            // 
            this.Label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label12.Location = new System.Drawing.Point(27, 268);
            this.Label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(61, 56);
            this.Label12.TabIndex = 54;
            this.Label12.Text = "=";
            this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSensorLevelOffsetTitle
            // 
            this.lblSensorLevelOffsetTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblSensorLevelOffsetTitle.BackColor = System.Drawing.Color.Red;
            this.lblSensorLevelOffsetTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSensorLevelOffsetTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSensorLevelOffsetTitle.ForeColor = System.Drawing.Color.White;
            this.lblSensorLevelOffsetTitle.Location = new System.Drawing.Point(593, 147);
            this.lblSensorLevelOffsetTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSensorLevelOffsetTitle.Name = "lblSensorLevelOffsetTitle";
            this.lblSensorLevelOffsetTitle.Size = new System.Drawing.Size(153, 57);
            this.lblSensorLevelOffsetTitle.TabIndex = 53;
            this.lblSensorLevelOffsetTitle.Text = "Sensor Level Offset";
            this.lblSensorLevelOffsetTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label9
            // 
            this.Label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label9.Location = new System.Drawing.Point(533, 147);
            this.Label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(61, 56);
            this.Label9.TabIndex = 52;
            this.Label9.Text = "+";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLevelFromSensorTitle
            // 
            this.lblLevelFromSensorTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblLevelFromSensorTitle.BackColor = System.Drawing.Color.LimeGreen;
            this.lblLevelFromSensorTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLevelFromSensorTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevelFromSensorTitle.ForeColor = System.Drawing.Color.White;
            this.lblLevelFromSensorTitle.Location = new System.Drawing.Point(377, 147);
            this.lblLevelFromSensorTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLevelFromSensorTitle.Name = "lblLevelFromSensorTitle";
            this.lblLevelFromSensorTitle.Size = new System.Drawing.Size(153, 57);
            this.lblLevelFromSensorTitle.TabIndex = 50;
            this.lblLevelFromSensorTitle.Text = "Level from Sensor";
            this.lblLevelFromSensorTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label8
            // 
            this.Label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label8.Location = new System.Drawing.Point(319, 147);
            this.Label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(61, 56);
            this.Label8.TabIndex = 51;
            this.Label8.Text = "=";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSpecificGravityTitle
            // 
            this.lblSpecificGravityTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblSpecificGravityTitle.BackColor = System.Drawing.Color.Red;
            this.lblSpecificGravityTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSpecificGravityTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpecificGravityTitle.ForeColor = System.Drawing.Color.White;
            this.lblSpecificGravityTitle.Location = new System.Drawing.Point(163, 147);
            this.lblSpecificGravityTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSpecificGravityTitle.Name = "lblSpecificGravityTitle";
            this.lblSpecificGravityTitle.Size = new System.Drawing.Size(153, 57);
            this.lblSpecificGravityTitle.TabIndex = 50;
            this.lblSpecificGravityTitle.Text = "Specific Gravity";
            this.lblSpecificGravityTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label5
            // 
            this.Label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label5.Location = new System.Drawing.Point(105, 147);
            this.Label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(61, 56);
            this.Label5.TabIndex = 49;
            this.Label5.Text = "÷";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRawPressureTitle
            // 
            this.lblRawPressureTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblRawPressureTitle.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.lblRawPressureTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRawPressureTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRawPressureTitle.ForeColor = System.Drawing.Color.White;
            this.lblRawPressureTitle.Location = new System.Drawing.Point(377, 23);
            this.lblRawPressureTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRawPressureTitle.Name = "lblRawPressureTitle";
            this.lblRawPressureTitle.Size = new System.Drawing.Size(153, 57);
            this.lblRawPressureTitle.TabIndex = 48;
            this.lblRawPressureTitle.Text = "Raw Pressure";
            this.lblRawPressureTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label19
            // 
            this.Label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label19.Location = new System.Drawing.Point(763, 270);
            this.Label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(85, 56);
            this.Label19.TabIndex = 58;
            this.Label19.Text = "Tank\r\nTable";
            this.Label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label48
            // 
            this.Label48.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label48.Location = new System.Drawing.Point(535, 23);
            this.Label48.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label48.Name = "Label48";
            this.Label48.Size = new System.Drawing.Size(61, 56);
            this.Label48.TabIndex = 110;
            this.Label48.Text = "=";
            this.Label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label49
            // 
            this.Label49.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label49.Location = new System.Drawing.Point(319, 23);
            this.Label49.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label49.Name = "Label49";
            this.Label49.Size = new System.Drawing.Size(61, 56);
            this.Label49.TabIndex = 111;
            this.Label49.Text = "+";
            this.Label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpControls
            // 
            this.grpControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpControls.Controls.Add(this.lblStatus);
            this.grpControls.Controls.Add(this.btnSaveChanges);
            this.grpControls.Controls.Add(this.btnDisconnect);
            this.grpControls.Location = new System.Drawing.Point(8, 685);
            this.grpControls.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpControls.Name = "grpControls";
            this.grpControls.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpControls.Size = new System.Drawing.Size(451, 102);
            this.grpControls.TabIndex = 50;
            this.grpControls.TabStop = false;
            this.grpControls.Text = "Controls";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(4, 23);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(443, 28);
            this.lblStatus.TabIndex = 7;
            this.lblStatus.Text = "Status: Connecting...";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSaveChanges
            // 
            this.btnSaveChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnSaveChanges.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSaveChanges.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveChanges.ForeColor = System.Drawing.Color.Green;
            this.btnSaveChanges.Location = new System.Drawing.Point(241, 53);
            this.btnSaveChanges.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnSaveChanges.Name = "btnSaveChanges";
            this.btnSaveChanges.Size = new System.Drawing.Size(164, 39);
            this.btnSaveChanges.TabIndex = 6;
            this.btnSaveChanges.Text = "Save Changes";
            this.btnSaveChanges.UseVisualStyleBackColor = true;
            this.btnSaveChanges.Click += new System.EventHandler(this.btnSaveChanges_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.btnDisconnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDisconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisconnect.Location = new System.Drawing.Point(45, 53);
            this.btnDisconnect.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(164, 39);
            this.btnDisconnect.TabIndex = 1;
            this.btnDisconnect.Text = "Main Menu";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // grpMAOutput
            // 
            this.grpMAOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMAOutput.Controls.Add(this.lblScaledOutputSubtitle);
            this.grpMAOutput.Controls.Add(this.lblScaledOutputTitle);
            this.grpMAOutput.Controls.Add(this.lblMAOutputTitle);
            this.grpMAOutput.Controls.Add(this.lblMAOutput);
            this.grpMAOutput.Controls.Add(this.lblScaledOutput);
            this.grpMAOutput.Location = new System.Drawing.Point(466, 685);
            this.grpMAOutput.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpMAOutput.Name = "grpMAOutput";
            this.grpMAOutput.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.grpMAOutput.Size = new System.Drawing.Size(451, 102);
            this.grpMAOutput.TabIndex = 51;
            this.grpMAOutput.TabStop = false;
            this.grpMAOutput.Text = "mA Output";
            // 
            // lblScaledOutputSubtitle
            // 
            this.lblScaledOutputSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblScaledOutputSubtitle.BackColor = System.Drawing.Color.Black;
            this.lblScaledOutputSubtitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScaledOutputSubtitle.ForeColor = System.Drawing.Color.White;
            this.lblScaledOutputSubtitle.Location = new System.Drawing.Point(41, 76);
            this.lblScaledOutputSubtitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblScaledOutputSubtitle.Name = "lblScaledOutputSubtitle";
            this.lblScaledOutputSubtitle.Size = new System.Drawing.Size(208, 16);
            this.lblScaledOutputSubtitle.TabIndex = 95;
            this.lblScaledOutputSubtitle.Text = "Registers: 104-105 / 106-107";
            this.lblScaledOutputSubtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblScaledOutputTitle
            // 
            this.lblScaledOutputTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblScaledOutputTitle.AutoSize = true;
            this.lblScaledOutputTitle.Location = new System.Drawing.Point(35, 16);
            this.lblScaledOutputTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblScaledOutputTitle.Name = "lblScaledOutputTitle";
            this.lblScaledOutputTitle.Size = new System.Drawing.Size(134, 18);
            this.lblScaledOutputTitle.TabIndex = 89;
            this.lblScaledOutputTitle.Text = "mA Output Scaling:";
            // 
            // lblMAOutputTitle
            // 
            this.lblMAOutputTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblMAOutputTitle.AutoSize = true;
            this.lblMAOutputTitle.Location = new System.Drawing.Point(261, 16);
            this.lblMAOutputTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMAOutputTitle.Name = "lblMAOutputTitle";
            this.lblMAOutputTitle.Size = new System.Drawing.Size(82, 18);
            this.lblMAOutputTitle.TabIndex = 87;
            this.lblMAOutputTitle.Text = "mA Output:";
            // 
            // lblMAOutput
            // 
            this.lblMAOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblMAOutput.BackColor = System.Drawing.Color.BlueViolet;
            this.lblMAOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMAOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMAOutput.ForeColor = System.Drawing.Color.White;
            this.lblMAOutput.Location = new System.Drawing.Point(264, 36);
            this.lblMAOutput.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMAOutput.Name = "lblMAOutput";
            this.lblMAOutput.Size = new System.Drawing.Size(153, 57);
            this.lblMAOutput.TabIndex = 86;
            this.lblMAOutput.Text = " - ";
            this.lblMAOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblScaledOutput
            // 
            this.lblScaledOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.lblScaledOutput.BackColor = System.Drawing.Color.Black;
            this.lblScaledOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblScaledOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScaledOutput.ForeColor = System.Drawing.Color.White;
            this.lblScaledOutput.Location = new System.Drawing.Point(39, 36);
            this.lblScaledOutput.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblScaledOutput.Name = "lblScaledOutput";
            this.lblScaledOutput.Size = new System.Drawing.Size(214, 57);
            this.lblScaledOutput.TabIndex = 88;
            this.lblScaledOutput.Text = " - ";
            this.lblScaledOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrUI
            // 
            this.tmrUI.Enabled = true;
            this.tmrUI.Tick += new System.EventHandler(this.tmrUI_Tick);
            // 
            // frmOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(925, 809);
            this.Controls.Add(this.grpMAOutput);
            this.Controls.Add(this.grpControls);
            this.Controls.Add(this.grpOverview);
            this.Controls.Add(this.grpKey);
            this.Controls.Add(this.lblFooter);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.PictureBox2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "frmOverview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Overview - ACU1000";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOverview_Closing);
            this.Shown += new System.EventHandler(this.frmOverview_Shown);
            ((System.ComponentModel.ISupportInitialize)this.PictureBox2).EndInit();
            this.grpKey.ResumeLayout(false);
            this.grpKey.PerformLayout();
            this.grpOverview.ResumeLayout(false);
            this.grpOverview.PerformLayout();
            this.grpControls.ResumeLayout(false);
            this.grpMAOutput.ResumeLayout(false);
            this.grpMAOutput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

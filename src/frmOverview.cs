/*
 * Polls a Modbus level device on a background thread, shows its readings on this form, and writes
 * user-edited calibration values back to it. SOFTWARE_LOOP_ACTION is the shared state that drives
 * both sides: 1 connects, 2 reads a fixed chain of registers, 3 saves, and 99 disconnects and ends
 * the thread. The worker never touches controls. It writes display strings into the UI_READ_*
 * fields and UI_STATUS, and each tmrUI tick copies them into the controls and enables or disables
 * the groups by state. The save button parses the edit boxes into UI_NEW_* fields before switching
 * to state 3, and a close is cancelled until the worker has released the ports and set
 * UI_CLOSE_WINDOW.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace CyleTia
{
    public partial class frmOverview : Form
    {

        /// <summary>
        /// InitializeComponent builds the controls and wires the Shown, Closing, timer, text box
        /// and button handlers; no device work starts until Shown fires.
        /// </summary>
        public frmOverview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is first displayed: it starts the worker only if port settings
        /// load, then lays out the mA panel differently for admin and non-admin users.
        /// </summary>
        private void frmOverview_Shown(object sender, EventArgs e)
        {

            // Add Version to Footer
            lblFooter.Text += " - Version: " + GlobalVars.SOFTWARE_VERSION;

            // MAIN THREAD
            if (GlobalVars.loadComSettings())
            {
                // The Modbus ID is appended to the designer's header text, so the header names the
                // device this view talks to.
                lblHeader.Text += GlobalVars.SOLVODOR_MODBUS_ID;
                // State 1 is set before the thread starts because the worker acts on
                // SOFTWARE_LOOP_ACTION from its first pass, and it does nothing for a value with
                // no case, such as the initial 0.
                SOFTWARE_LOOP_ACTION = 1;
                MAIN_THREAD = new System.Threading.Thread(mainSoftwareThread);
                // A background thread does not keep the process alive, so the application can
                // still exit while this loop is running.
                MAIN_THREAD.IsBackground = true;
                // From here on, the worker writes the UI_* fields and tmrUI_Tick reads them;
                // neither side calls into the other's controls.
                MAIN_THREAD.Start();
            }
            else
            {
                // Reached when loadComSettings returns false, so no worker is ever started for
                // this form.
                MessageBox.Show("ERROR: Port Settings have not been set up yet. Please navigate to the 'Port Settings' page & save some settings first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                GlobalVars.MAIN_MENU_FORM.Show();
                UI_CLOSE_WINDOW = true;     // No worker runs to set it, so let the close through.
                // Closing sees UI_CLOSE_WINDOW already true, so it does not cancel and calls
                // MAIN_MENU_FORM.Show() a second time.
                this.Close();
            }

            // Admin users see the measured mA value and can edit the read delay; other users get
            // only the scaled output range.
            if(GlobalVars.ADMIN_MODE == true)
            {
                lblMAOutput.Enabled = true;
                lblMAOutputTitle.Enabled = true;
                lblMAOutput.Visible = true;
                lblMAOutputTitle.Visible = true;
                lblReadDelay.Visible = true;
                txtReadDelay.Visible = true;
            } else
            {
                lblMAOutput.Enabled = false;
                lblMAOutputTitle.Enabled = false;

                // The width is taken before hiding so the scaled output controls can be moved
                // right by half of it, centring them in the space the hidden mA label leaves.
                int availableWidth = lblMAOutput.Size.Width;

                lblMAOutput.Visible = false;
                lblMAOutputTitle.Visible = false;

                // At the designed width of 153, each X grows by 76.5, and Math.Round rounds halves
                // to even: the label goes from 39 to 116, the title from 35 to 112 and the
                // subtitle from 41 to 118.
                lblScaledOutput.Location = new System.Drawing.Point((int)Math.Round(lblScaledOutput.Location.X + ((double)availableWidth) / 2.0), lblScaledOutput.Location.Y);
                lblScaledOutputTitle.Location = new System.Drawing.Point((int)Math.Round(lblScaledOutputTitle.Location.X + ((double)availableWidth) / 2.0), lblScaledOutputTitle.Location.Y);
                lblScaledOutputSubtitle.Location = new System.Drawing.Point((int)Math.Round(lblScaledOutputSubtitle.Location.X + ((double)availableWidth) / 2.0), lblScaledOutputSubtitle.Location.Y);
                // The read delay controls stay hidden, so non-admin users always run with the
                // starting delay.
                lblReadDelay.Visible = false;
                txtReadDelay.Visible = false;
            }

            // This replaces the designer's "200" with READ_DELAY's starting value of 8, and the
            // TextChanged handler then parses it back into READ_DELAY.
            txtReadDelay.Text = READ_DELAY.ToString();

        }

        /// <summary>
        /// The first close request becomes a disconnect request; the form is allowed to close only
        /// after the worker has finished.
        /// </summary>
        private void frmOverview_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The second pass comes from tmrUI_Tick, which calls Close again once state 99 has
            // closed the ports and set UI_CLOSE_WINDOW.
            if (UI_CLOSE_WINDOW == false)
            {                 // Setting to false stops the GUI from closing (e.g. if software user presses X by mistake). Setting to true allows the GUI to close properly.
                SOFTWARE_LOOP_ACTION = 99;       // Disconnect from Equipment & Close subthread
                e.Cancel = true;                      // Do not close UI yet.
            }
            else
            {
                GlobalVars.MAIN_MENU_FORM.Show();     // End of function. Re-show main menu. Shutdown UI.
            }
        }

        /// <summary>
        /// Runs on the UI thread at the timer's default 100 ms interval, because the designer sets
        /// none. It is the only place where worker results reach the controls.
        /// </summary>
        private void tmrUI_Tick(object sender, EventArgs e)
        {

            switch (SOFTWARE_LOOP_ACTION)
            {
                // While the form is connecting, saving, disconnecting, or before any state is set,
                // all groups are disabled, so the buttons cannot queue a save or a disconnect
                // mid-operation. Of the states the code sets, only 2 falls to the default branch.
                case (0):
                case (1):
                case (3):
                case (99):
                    {
                        btnDisconnect.Enabled = false;
                        btnSaveChanges.Enabled = false;
                        grpKey.Enabled = false;
                        grpOverview.Enabled = false;
                        grpControls.Enabled = false;
                        grpMAOutput.Enabled = false;
                        break;
                    }
                default:
                    {
                        // State 2, the reading loop, is the only state in which the user can save,
                        // change the read delay or leave through the button.
                        btnDisconnect.Enabled = true;
                        btnSaveChanges.Enabled = true;
                        grpKey.Enabled = true;
                        grpOverview.Enabled = true;
                        grpControls.Enabled = true;
                        grpMAOutput.Enabled = true;
                        break;
                    }
            }


            // UI_ACTIVE_MA comes from register 250 and selects which "mA Output Active" marker is
            // shown. The initial -1 hides all three, and a value outside -1 to 3 matches no case
            // and leaves the markers as they were.
            switch (UI_ACTIVE_MA)
            {
                case 0:
                    {
                        lblOutputActivePctTankVolume.Visible = true;
                        lblOutputActivePctTankLevel.Visible = false;
                        lblOutputActiveCorrectedPressure.Visible = false;
                        // Each case that shows a marker keeps the worker's scaled output text; with
                        // no active output it reads " - ".
                        break;
                    }                       // Active = % tank volume
                case 1:
                    {
                        lblOutputActivePctTankVolume.Visible = false;
                        lblOutputActivePctTankLevel.Visible = true;
                        lblOutputActiveCorrectedPressure.Visible = false;
                        break;
                    }                       // Active = % tank level
                case -1:
                case 2:
                    {
                        lblOutputActivePctTankVolume.Visible = false;
                        lblOutputActivePctTankLevel.Visible = false;
                        lblOutputActiveCorrectedPressure.Visible = false;
                        // Clearing the field here, before it is copied to lblScaledOutput below,
                        // makes the label show " - " on this tick. The worker's next successful
                        // read of registers 104 and 106 writes the range back in.
                        UI_READ_SCALED_OUTPUT = " - ";
                        break;
                    }               // Active = None
                case 3:
                    {
                        lblOutputActivePctTankVolume.Visible = false;
                        lblOutputActivePctTankLevel.Visible = false;
                        lblOutputActiveCorrectedPressure.Visible = true;
                        break;
                    }                       // Active = Corrected Pressure

            }



            // Update UI from main loop


            lblStatus.Text = "Status: " + UI_STATUS;
            // Read-only values are copied on every tick, even when unchanged.
            txtReadingRawPressure.Text = UI_READ_RAW_PRESSURE;
            // The edit box is refreshed only when the device value changes, so text the user is
            // typing survives later ticks. When the device value does change, it replaces the
            // typed text.
            if (txtReadingSpecificGravity.Text != UI_READ_SPECIFIC_GRAVITY)  // Only change value if new value is different.
            {
                txtReadingSpecificGravity.Text = UI_READ_SPECIFIC_GRAVITY;
                txtNewSpecificGravity.Text = UI_READ_SPECIFIC_GRAVITY;
            }

            txtReadingLevelFromSensor.Text = UI_READ_LEVEL_FROM_SENSOR;
            // As with specific gravity, the edit box is seeded with "Reading..." until the first
            // read succeeds, so a save before then fails to parse and shows the format error.
            if (txtReadingSensorLevelOffset.Text != UI_READ_SENSOR_LEVEL_OFFSET)  // Only change value if new value is different.
            {
                txtReadingSensorLevelOffset.Text = UI_READ_SENSOR_LEVEL_OFFSET;
                txtNewSensorLevelOffset.Text = UI_READ_SENSOR_LEVEL_OFFSET;
            }

            txtReadingLevelInTank.Text = UI_READ_LEVEL_IN_TANK;
            // Total tank height is also the fallback for an empty height box in
            // btnSaveChanges_Click, which parses UI_READ_TOTAL_TANK_HEIGHT directly.
            if (txtReadingTotalTankHeight.Text != UI_READ_TOTAL_TANK_HEIGHT) // Only change value if new value is different.
            {
                txtReadingTotalTankHeight.Text = UI_READ_TOTAL_TANK_HEIGHT;
                txtNewTotalTankHeight.Text = UI_READ_TOTAL_TANK_HEIGHT;
            }

            txtReadingPctTankLevel.Text = UI_READ_PCT_TANK_LEVEL;
            txtReadingPctTankVolume.Text = UI_READ_PCT_TANK_VOLUME;
            // The capacity text is already scaled by the volume decimal count from register 17,
            // and the save divides by the same multiplier to get back the stored integer.
            if (txtReadingTankCapacity.Text != UI_READ_TANK_CAPACITY)  // Only change value if new value is different.
            {
                txtReadingTankCapacity.Text = UI_READ_TANK_CAPACITY;
                txtNewTankCapacity.Text = UI_READ_TANK_CAPACITY;
            }

            txtReadingActualVolume.Text = UI_READ_ACTUAL_VOLUME;
            txtReadingTemperature.Text = UI_READ_TEMPERATURE;
            // Holds the low and high values from registers 104 and 106 joined by " - ", for
            // example "0 - 5000". It holds " - " when no output is active or before anything has
            // been read.
            lblScaledOutput.Text = UI_READ_SCALED_OUTPUT;
            // Stays " - " unless KEITHLEY_CONNECTED is true, and only admin mode can set it.
            lblMAOutput.Text = UI_READ_MA;

            // The sensor offset box follows the same rule. The worker also subtracts this value
            // from register 4 to give the raw pressure.
            if (txtReadingSensorOffset.Text != UI_READ_SENSOR_OFFSET)  // Only change value if new value is different.
            {
                txtReadingSensorOffset.Text = UI_READ_SENSOR_OFFSET;
                txtNewSensorOffset.Text = UI_READ_SENSOR_OFFSET;
            }

            txtReadingCorrectedPressure.Text = UI_READ_CORRECTED_PRESSURE;

            // The worker does not touch controls from its own thread, so it raises this flag in
            // state 99 instead. Stopping the timer first keeps a later tick from calling Close
            // again while the form shuts down.
            if (UI_CLOSE_WINDOW)  // Close window started by subthread.
            {
                tmrUI.Enabled = false;
                this.Close();
            }

        }

        /// <summary>
        /// Worker loop run on MAIN_THREAD. Each pass sleeps 50 ms and then acts on
        /// SOFTWARE_LOOP_ACTION. The loop returns only from state 99, and any exception in a pass
        /// is caught at the bottom, so the same state runs again after 2 seconds.
        /// </summary>
        private void mainSoftwareThread()
        {


            while (true)
            {
                // This pause also keeps the loop from spinning when the state has no case, such as
                // the initial 0.
                System.Threading.Thread.Sleep(50);

                try   // Try/Catch to handle errors and re-try until user information is returned.
                {

                    // Call different behaviours depending on current Software Loop Action.
                    switch (SOFTWARE_LOOP_ACTION)
                    {

                        // 1 - Connect and get ready to progam
                        case (1):
                            {


                                // If the port is not open yet, it is opened and checked again on
                                // the next pass, 1 second plus 50 ms later. A failure to open
                                // throws into the outer catch and is retried.
                                if (ZENNOREX.isConnected() == false)
                                {
                                    ZENNOREX.openSerialPort(GlobalVars.MAIN_COM_PORT, GlobalVars.MAIN_COM_BAUD, GlobalVars.MAIN_COM_PARITY, GlobalVars.MAIN_COM_DATA_BITS, GlobalVars.MAIN_COM_STOP_BITS);
                                    System.Threading.Thread.Sleep(1000);
                                }
                                else
                                {
                                    if (GlobalVars.ADMIN_MODE == true)    // Only connect to Keithley if current user is admin. To avoid unnecessary warnings if Keithley is disconnected.
                                    {
                                        if (KEITHLEY_CONNECTED == false)
                                        {
                                            // A failed connect leaves the flag false, so it is
                                            // tried again the next time state 1 runs, for example
                                            // after the link drops in state 2 or 3.
                                            KEITHLEY_CONNECTED = KEITHLEY.ConnectToVisaInstrument();
                                        }
                                    }
                                    else
                                        KEITHLEY_CONNECTED = false;

                                    UI_STATUS = "Connected";
                                    UI_STATUS = "Entering manufacture mode...";
                                    // Manufacturing mode is entered once per connect here, and
                                    // again before every save in state 3.
                                    ZENNOREX.enterManufacturingMode(GlobalVars.SOLVODOR_MODBUS_ID_BYTES);
                                    // The worker waits SOLVODOR_WRITE_DELAY ms after the mode
                                    // change before the read loop starts.
                                    System.Threading.Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);

                                    // Connection successful, move on to reading loop, unless a close was asked for meanwhile.
                                    if (SOFTWARE_LOOP_ACTION == 1)
                                        SOFTWARE_LOOP_ACTION = 2;

                                }


                                break;
                            }

                        // 2 - Default looping action; reads the device registers continously
                        case (2):
                            {

                                // A dropped port sends the loop back to state 1, which reopens it
                                // and enters manufacturing mode again.
                                if (ZENNOREX.isConnected() == false)
                                {
                                    // Lost connection
                                    SOFTWARE_LOOP_ACTION = 1;
                                }
                                else
                                {


                                    // Get liquid level & display it in UI

                                    UI_STATUS = "Reading";


                                    UI_STATUS = "Reading register 28...";
                                    // Each read returns a boxed bool when validation fails and the
                                    // value otherwise. Because the reads are nested, the first
                                    // failure skips every later register in this pass and leaves
                                    // their UI strings at the previous pass's values; the next
                                    // pass starts again at register 28.
                                    object readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.Int16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 28); // Returns false if failed to validate
                                    if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                    {

                                        // This count is passed as the last argument to the Int32
                                        // reads of registers 40, 4, 7, 23, 104 and 106. The
                                        // derived multiplier is used when a new sensor offset is
                                        // saved.
                                        SOLVODOR_DECIMAL_PLACES_COUNT = Conversions.ToInteger((short)readObject);

                                        if (SOLVODOR_DECIMAL_PLACES_COUNT == 0)
                                            SOLVODOR_DECIMAL_PLACES = 1;
                                        else
                                        {
                                            // The multiplier is 10 to the minus count; for
                                            // example, a count of 2 gives 1 / 100 = 0.01. A count
                                            // of 0 takes the branch above and gives 1.
                                            SOLVODOR_DECIMAL_PLACES = 1f / (Math.Pow(10, ((int)SOLVODOR_DECIMAL_PLACES_COUNT)));
                                        }
                                        // READ_DELAY is read afresh at each pause, so a new value
                                        // typed into txtReadDelay takes effect partway through a
                                        // pass.
                                        System.Threading.Thread.Sleep(READ_DELAY);

                                        UI_STATUS = "Reading register 17...";
                                        readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.Int16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 17); // Returns false if failed to validate
                                        if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                        {

                                            // This count is passed for registers 15 and 18, and
                                            // its multiplier scales a new tank capacity when it is
                                            // saved.
                                            SOLVODOR_DECIMAL_PLACES_VOLUME_COUNT = Conversions.ToInteger((short)readObject);

                                            if (SOLVODOR_DECIMAL_PLACES_VOLUME_COUNT == 0)
                                                SOLVODOR_DECIMAL_PLACES_VOLUME = 1;
                                            else
                                            {
                                                SOLVODOR_DECIMAL_PLACES_VOLUME = 1f / (Math.Pow(10, ((int)SOLVODOR_DECIMAL_PLACES_VOLUME_COUNT)));
                                            }
                                            System.Threading.Thread.Sleep(READ_DELAY);

                                            UI_STATUS = "Reading register 40...";
                                            readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.Int32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 40, SOLVODOR_DECIMAL_PLACES_COUNT); // Returns false if failed to validate
                                            if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                            {

                                                // Register 40 is read before register 4 because its
                                                // value is needed to work out the raw pressure
                                                // below.
                                                UI_READ_SENSOR_OFFSET = Conversions.ToDouble(readObject).ToString();

                                                double sensorOffset = Conversions.ToDouble(readObject);        // Storing this value to use in calculation later below.

                                                System.Threading.Thread.Sleep(READ_DELAY);

                                                UI_STATUS = "Reading register 4...";
                                                readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.Int32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 4, SOLVODOR_DECIMAL_PLACES_COUNT); // Returns false if failed to validate
                                                if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                {
                                                    // Calculate raw pressure as corrected pressure minus sensor offset
                                                    double registerFour = Conversions.ToDouble(readObject) - sensorOffset;
                                                    // For example, a register 4 value of 1250.4 with an
                                                    // offset of 20 gives 1230.4 raw and 1250.4
                                                    // corrected, which Math.Round shows as 1230 and
                                                    // 1250.
                                                    double registerFour_CorrectedPressure = Conversions.ToDouble(readObject);

                                                    UI_READ_RAW_PRESSURE = Math.Round(registerFour).ToString();
                                                    UI_READ_CORRECTED_PRESSURE = Math.Round(registerFour_CorrectedPressure).ToString();








                                                    System.Threading.Thread.Sleep(READ_DELAY);


                                                    UI_STATUS = "Reading register 6...";
                                                    // Register 6 is read with a fixed 3 instead of the
                                                    // decimal count; the save in state 3 multiplies a
                                                    // new value by 1000, the same factor.
                                                    readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.Int16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 6, 3); // Returns false if failed to validate
                                                    if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                    {

                                                        // Both this ToString and the double.Parse on save
                                                        // use the current culture, so the edit box shows a
                                                        // format the save can read back.
                                                        UI_READ_SPECIFIC_GRAVITY = Conversions.ToDouble(readObject).ToString();


                                                        System.Threading.Thread.Sleep(READ_DELAY);

                                                        UI_STATUS = "Reading register 7...";
                                                        readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.Int32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 7, SOLVODOR_DECIMAL_PLACES_COUNT); // Returns false if failed to validate
                                                        if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                        {

                                                            UI_READ_LEVEL_FROM_SENSOR = Conversions.ToDouble(readObject).ToString();


                                                            System.Threading.Thread.Sleep(READ_DELAY);

                                                            UI_STATUS = "Reading register 9...";
                                                            readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.Int32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 9); // Returns false if failed to validate
                                                            if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                            {

                                                                // Register 9 is read without a decimal argument and
                                                                // unboxed straight to int, so the offset shows as a
                                                                // whole number and the save writes the parsed
                                                                // integer unchanged.
                                                                UI_READ_SENSOR_LEVEL_OFFSET = ((int)readObject).ToString();



                                                                System.Threading.Thread.Sleep(READ_DELAY);

                                                                UI_STATUS = "Reading register 23...";
                                                                readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.Int32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 23, SOLVODOR_DECIMAL_PLACES_COUNT); // Returns false if failed to validate
                                                                if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                                {

                                                                    UI_READ_LEVEL_IN_TANK = Conversions.ToDouble(readObject).ToString();



                                                                    System.Threading.Thread.Sleep(READ_DELAY);

                                                                    UI_STATUS = "Reading register 12...";
                                                                    readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.UInt16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 12); // Returns false if failed to validate
                                                                    if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                                    {


                                                                        // Register 12 is a single unsigned word, which
                                                                        // matches the ushort field UI_NEW_TOTAL_TANK_HEIGHT
                                                                        // that the save writes back.
                                                                        UI_READ_TOTAL_TANK_HEIGHT = ((ushort)readObject).ToString();


                                                                        System.Threading.Thread.Sleep(READ_DELAY);

                                                                        UI_STATUS = "Reading register 13...";
                                                                        // Both percentage registers, 13 and 20, are read
                                                                        // with a fixed 2 rather than a decimal count read
                                                                        // from the device.
                                                                        readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.UInt32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 13, 2); // Returns false if failed to validate
                                                                        if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                                        {

                                                                            UI_READ_PCT_TANK_LEVEL = Conversions.ToDouble(readObject).ToString();

                                                                            System.Threading.Thread.Sleep(READ_DELAY);

                                                                            UI_STATUS = "Reading register 20...";
                                                                            readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.UInt32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 20, 2); // Returns false if failed to validate
                                                                            if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                                            {

                                                                                UI_READ_PCT_TANK_VOLUME = Conversions.ToDouble(readObject).ToString();



                                                                                System.Threading.Thread.Sleep(READ_DELAY);

                                                                                UI_STATUS = "Reading register 15...";
                                                                                // Capacity and actual volume use the volume count
                                                                                // from register 17, not the count from register 28.
                                                                                readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.UInt32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 15, SOLVODOR_DECIMAL_PLACES_VOLUME_COUNT); // Returns false if failed to validate
                                                                                if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                                                {


                                                                                    UI_READ_TANK_CAPACITY = Conversions.ToDouble(readObject).ToString();


                                                                                    System.Threading.Thread.Sleep(READ_DELAY);

                                                                                    UI_STATUS = "Reading register 18...";
                                                                                    readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.UInt32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 18, SOLVODOR_DECIMAL_PLACES_VOLUME_COUNT); // Returns false if failed to validate
                                                                                    if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                                                    {


                                                                                        UI_READ_ACTUAL_VOLUME = Conversions.ToDouble(readObject).ToString();



                                                                                        System.Threading.Thread.Sleep(READ_DELAY);

                                                                                        UI_STATUS = "Reading register 2...";
                                                                                        readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.Int16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 2, 1); // Returns false if failed to validate
                                                                                        if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                                                        {


                                                                                            // The unit is appended here, so the temperature is
                                                                                            // the only reading string that carries one.
                                                                                            UI_READ_TEMPERATURE = Conversions.ToDouble(readObject).ToString() + " °C";


                                                                                            System.Threading.Thread.Sleep(READ_DELAY);

                                                                                            UI_STATUS = "Reading register 104...";
                                                                                            readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.Int32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 104, SOLVODOR_DECIMAL_PLACES_COUNT); // Returns false if failed to validate
                                                                                            if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                                                            {
                                                                                                // The low value is stored first and the high value
                                                                                                // is appended after register 106 is read. If that
                                                                                                // read fails, the label shows only the low value
                                                                                                // until a later pass.
                                                                                                UI_READ_SCALED_OUTPUT = Conversions.ToDouble(readObject).ToString();



                                                                                                System.Threading.Thread.Sleep(READ_DELAY);

                                                                                                UI_STATUS = "Reading register 106...";
                                                                                                readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.Int32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 106, SOLVODOR_DECIMAL_PLACES_COUNT); // Returns false if failed to validate
                                                                                                if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                                                                {
                                                                                                    UI_READ_SCALED_OUTPUT = UI_READ_SCALED_OUTPUT + " - " + Conversions.ToDouble(readObject).ToString();


                                                                                                    System.Threading.Thread.Sleep(READ_DELAY);

                                                                                                    UI_STATUS = "Reading register 250...";
                                                                                                    readObject = ZENNOREX.readAndValidate(clsModbusParameter.types.Int16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 250); // Returns false if failed to validate
                                                                                                    if (readObject is bool == false)        // If isn't false type (i.e. we've successfully validated, continue.
                                                                                                    {
                                                                                                        // This value is what tmrUI_Tick switches on to
                                                                                                        // choose the visible "mA Output Active" marker.
                                                                                                        UI_ACTIVE_MA = Conversions.ToInteger((short?)readObject);
                                                                                                        System.Threading.Thread.Sleep(READ_DELAY);


                                                                                                        // Do Keithley connection if requred
                                                                                                        if (KEITHLEY_CONNECTED == true)
                                                                                                        {
                                                                                                            try
                                                                                                            {
                                                                                                                UI_STATUS = "Reading output mA...";
                                                                                                                // Any exception from the measurement is caught here,
                                                                                                                // so the display shows " - " instead of the
                                                                                                                // exception reaching the outer catch and pausing the
                                                                                                                // loop for 2 seconds.
                                                                                                                double tempResult = KEITHLEY.measure_loop_current();
                                                                                                                UI_READ_MA = tempResult.ToString();
                                                                                                            }
                                                                                                            catch (Exception)
                                                                                                            {
                                                                                                                UI_READ_MA = " - ";
                                                                                                            }
                                                                                                        }
                                                                                                        else
                                                                                                            UI_READ_MA = " - ";


                                                                                                    }

                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                        }

                                    }


                                }

                                break;
                            }

                        // 3 - Save new calibration values
                        case (3):
                            {


                                // This is the same lost-link check as in state 2. After
                                // reconnecting, state 1 moves on to state 2, so the save runs
                                // again only if the user clicks Save Changes again.
                                if (ZENNOREX.isConnected() == false)
                                {
                                    // Lost connection
                                    SOFTWARE_LOOP_ACTION = 1;
                                }
                                else
                                {


                                    // Enter Manufacture Mode
                                    UI_STATUS = "Entering manufacture mode...";
                                    // Manufacturing mode is entered again before every save, even
                                    // though state 1 already did so when it connected.
                                    ZENNOREX.enterManufacturingMode(GlobalVars.SOLVODOR_MODBUS_ID_BYTES);
                                    System.Threading.Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);

                                    // Save to SOLVODOR device
                                    UI_STATUS = "Saving...";

                                    // -999999 is the value btnSaveChanges_Click stores for an
                                    // empty box, and it leaves this register unchanged; typing
                                    // -999999 itself is treated the same way.
                                    if (UI_NEW_SPECIFIC_GRAVITY != -999999d)
                                    {
                                        UI_STATUS = "Saving register 6...";
                                        // Specific gravity is stored times 1000, e.g. 1.025
                                        // becomes 1025. The typed value is left as it is, so a
                                        // retried save writes the same number.
                                        ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 6, (int)Math.Round(UI_NEW_SPECIFIC_GRAVITY * 1000), false);
                                        System.Threading.Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
                                    }

                                    if (UI_NEW_SENSOR_LEVEL_OFFSET != -999999)
                                    {

                                        UI_STATUS = "Saving register 9...";
                                        // int32ToWordArray splits the value into two words:
                                        // element 0 goes to register 9 and element 1 to register
                                        // 10, with a 100 ms pause between the writes.
                                        int[] registerWords = ZENNOREX.int32ToWordArray(UI_NEW_SENSOR_LEVEL_OFFSET);
                                        ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 9, registerWords[0], false);
                                        System.Threading.Thread.Sleep(100);
                                        UI_STATUS = "Saving register 10...";
                                        ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 10, registerWords[1], false);
                                        System.Threading.Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
                                    }

                                    // Total tank height has no skip value. An empty box falls back
                                    // to the current reading, so register 12 is written on every
                                    // save.
                                    UI_STATUS = "Saving register 12...";
                                    ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 12, UI_NEW_TOTAL_TANK_HEIGHT, false);
                                    System.Threading.Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);


                                    if (UI_NEW_TANK_CAPACITY != -999999d)
                                    {
                                        UI_STATUS = "Saving register 15...";
                                        // The capacity is divided by the volume multiplier to get
                                        // the stored integer; for example, 1500.5 with a
                                        // multiplier of 0.1 gives 15005. With a count of 0 the
                                        // multiplier is 1, and the value is only rounded.
                                        int[] registerWords = ZENNOREX.int32ToWordArray((int)Math.Round(UI_NEW_TANK_CAPACITY / SOLVODOR_DECIMAL_PLACES_VOLUME));
                                        ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 15, registerWords[0], false);
                                        System.Threading.Thread.Sleep(100);
                                        UI_STATUS = "Saving register 16...";
                                        ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 16, registerWords[1], false);
                                        System.Threading.Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
                                    }

                                    // Like the capacity, the sensor offset spans two registers, 40
                                    // and 41, written in the order int32ToWordArray returns the
                                    // words.
                                    if (UI_NEW_SENSOR_OFFSET != -999999d)
                                    {

                                        UI_STATUS = "Saving register 40...";
                                        // The offset is turned back into a raw integer with the
                                        // level multiplier, e.g. 2.5 with 0.1 gives 25.
                                        int[] registerWords = ZENNOREX.int32ToWordArray((int)Math.Round(UI_NEW_SENSOR_OFFSET / SOLVODOR_DECIMAL_PLACES));
                                        ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 40, registerWords[0], false);
                                        System.Threading.Thread.Sleep(100);
                                        UI_STATUS = "Saving register 41...";
                                        ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 41, registerWords[1], false);
                                        System.Threading.Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
                                    }

                                    UI_STATUS = "Save complete";
                                    // The 2 second pause keeps "Save complete" on screen before
                                    // the read loop resumes and overwrites the status.
                                    System.Threading.Thread.Sleep(2000);

                                    // Return to looping; start reading registers, unless a close was asked for meanwhile.
                                    if (SOFTWARE_LOOP_ACTION == 3)
                                        SOFTWARE_LOOP_ACTION = 2;

                                }



                                break;
                            }

                        // 99 - Ending the program
                        case (99):
                            {
                                // Reached from the Main Menu button or from a cancelled close; the
                                // worker, not the UI thread, releases the port and the second
                                // instrument.
                                UI_STATUS = "Disconnecting...";


                                System.Threading.Thread.Sleep(1000);
                                try
                                {
                                    // Errors on close are ignored so the flag below is always set
                                    // and the form can still close.
                                    ZENNOREX.closeSerialPort();
                                }
                                catch (Exception)
                                {
                                }

                                if (KEITHLEY_CONNECTED == true)
                                {
                                    try
                                    {
                                        // The second instrument is closed only if it was
                                        // connected, and its errors are ignored in the same way as
                                        // the port's.
                                        KEITHLEY.CloseVisaInstrument();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                // This return is the only way out of the while loop, so
                                // MAIN_THREAD ends here; tmrUI_Tick then sees the flag and closes
                                // the form.
                                UI_CLOSE_WINDOW = true;
                                return;

                            }
                    }

                }
                catch (Exception)
                {
                    // Covers any exception thrown in a pass, including a failed cast of a read
                    // value. The state is unchanged, so the same step runs again after the pause.
                    UI_STATUS = "ERROR, WAITING 2 SECONDS";
                    System.Threading.Thread.Sleep(2000);
                }

            }

            // end "while true"
        }

        /// <summary>
        /// Takes the same path as closing the window: state 99 disconnects, then tmrUI_Tick closes
        /// the form and frmOverview_Closing shows the main menu again. tmrUI_Tick enables this
        /// button only in its default branch, which state 2 reaches.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            SOFTWARE_LOOP_ACTION = 99;
        }

        /// <summary>
        /// Every edit box is parsed before the switch to state 3, so a single bad value stops the
        /// whole save and nothing is written.
        /// </summary>
        private void btnSaveChanges_Click(object sender, EventArgs e)
        {
            try
            {

                // Parsing uses the current culture. An empty box gives -999999, which state 3
                // treats as "leave this register unchanged".
                UI_NEW_SPECIFIC_GRAVITY = txtNewSpecificGravity.Text.Length > 0 ? double.Parse(txtNewSpecificGravity.Text) : -999999d;
                UI_NEW_SENSOR_LEVEL_OFFSET = txtNewSensorLevelOffset.Text.Length > 0 ? int.Parse(txtNewSensorLevelOffset.Text) : -999999;
                // An empty height box falls back to parsing the current reading, which throws
                // while that reading is still "Reading...".
                UI_NEW_TOTAL_TANK_HEIGHT = txtNewTotalTankHeight.Text.Length > 0 ? ushort.Parse(txtNewTotalTankHeight.Text) : ushort.Parse(UI_READ_TOTAL_TANK_HEIGHT);
                UI_NEW_TANK_CAPACITY = txtNewTankCapacity.Text.Length > 0 ? double.Parse(txtNewTankCapacity.Text) : -999999d;
                UI_NEW_SENSOR_OFFSET = txtNewSensorOffset.Text.Length > 0 ? double.Parse(txtNewSensorOffset.Text) : -999999d;

                // Set last, after all the parses have succeeded, so the worker never sees state 3
                // with half-updated UI_NEW_* values; it picks the state up on its next pass.
                SOFTWARE_LOOP_ACTION = 3;

            }
            catch (Exception)
            {
                MessageBox.Show("ERROR: An error was encountered whilst trying to process the new values, please make sure they are in the correct format and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Fires on every keystroke. An empty box keeps the previous delay, and text that is not an
        /// integer shows a message and also keeps it.
        /// </summary>
        private void txtReadDelay_TextChanged(object sender, EventArgs e)
        {
            if (txtReadDelay.Text.Length > 0)
            {
                try
                {
                    // READ_DELAY is the pause in ms between register reads in state 2, and the
                    // worker reads it at each pause.
                    READ_DELAY = Convert.ToInt32(txtReadDelay.Text);
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Failed to process new read delay target, is it a valid integer?", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void txtReadingSensorOffset_TextChanged(object sender, EventArgs e)
        {

        }
    }
}

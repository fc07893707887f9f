/*
 * Runs a small test panel for an oven controller reached over a serial Modbus link. A background
 * worker thread does all traffic through the ZennoRex object, and the UI thread steers it only by
 * writing the shared CURRENT_MODE number. Button handlers check the text boxes, copy the values
 * into the GUI_ fields and then set the mode, so the worker reads those copies rather than the
 * controls. The worker runs one step per loop pass for the current mode and moves to the next mode
 * when the step ends. The tmrUI timer redoes the status text and group enabling whenever the mode
 * differs from the one it last saw, and copies the latest reading strings to the labels. Closing
 * takes two passes: the first close request is cancelled and turned into mode 5, the worker closes
 * the port and sets mode 6, and the timer then closes the form.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Threading;
using System.Windows.Forms;

namespace CyleTia
{
    [DesignerGenerated()]
    public partial class frmTestNewOven : Form
    {
        public frmTestNewOven()
        {
            // Builds the controls and wires the click, tick, load and closing handlers; the timer
            // is enabled there, so ticks begin once the message loop runs.
            InitializeComponent();
        }

        // Declare helpers
        public Thread MAIN_THREAD;
        /// <summary>
        /// Shared state value, written by both threads without locking; 0 to 6 are the modes listed
        /// on workerThread.
        /// </summary>
        public int CURRENT_MODE = 0;
        /// <summary>
        /// Starts at -1, a mode that never occurs, so the first timer tick always applies the
        /// layout for the current mode.
        /// </summary>
        public int LAST_MODE = -1;
        /// <summary>
        /// Display strings set by the worker and copied to the labels on every tick; each holds a
        /// value, "Error" or the initial dash.
        /// </summary>
        public string CURRENT_READING_TEMPERATURE = " - ";
        public string CURRENT_READING_HUMIDITY = " - ";
        /// <summary>
        /// Single link object used only by the worker thread for open, read, write and close.
        /// </summary>
        public ZennoRex OVEN_COMS = new ZennoRex();
        /// <summary>
        /// Copies of the connection fields, filled by btnConnect_Click just before it sets mode 1.
        /// </summary>
        public string GUI_COMPORT = "";
        public string GUI_BAUD = "";
        public string GUI_MODBUSID = "";
        /// <summary>
        /// Parsed Modbus address in 0 to 255, passed as the device ID on every read and write.
        /// </summary>
        public byte GUI_MODBUSID_BYTE;
        /// <summary>
        /// Copies of the set-point fields, filled by btnSet_Click just before it sets mode 3; the
        /// worker parses them again when it writes.
        /// </summary>
        public string GUI_NEW_TEMPERATURE = "";
        public string GUI_NEW_DECIMALPLACES = "";

        // Configure Form1 upon loading
        private void frmTestNewOven_Load(object sender, EventArgs e)
        {
            CURRENT_MODE = 0;
            MAIN_THREAD = new Thread(workerThread);
            // As a background thread it does not keep the process alive once the foreground
            // threads have ended.
            MAIN_THREAD.IsBackground = true;
            MAIN_THREAD.Start();
        }

        // Safely close the application
        private void frmTestNewOven_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only idle (0) and finished closing (6) let the window close at once; in any other
            // mode the worker may be using the port.
            if ((CURRENT_MODE != 6) & CURRENT_MODE != 0)
            {
                // Hands closing to the worker and cancels this attempt; the timer calls Close
                // again after mode 6, which then takes the else branch.
                CURRENT_MODE = 5;
                e.Cancel = true;
            }
            else
            {
                // Reached on the final close, so the utilities form appears as this one goes away.
                CyleTia.My.MyProject.Forms.frmAPTUtilities.Show();
            }
        }

        // Main worker thread
        /// <summary>Reads and writes to the instrument, <para>
        /// Modes:
        /// 0 = Disconnected/Idle
        /// 1 = Connecting
        /// 2 = Connected
        /// 3 = Setting new ambient temperature
        /// 4 = Disconnecting
        /// 5 = Closing
        /// 6 = Closed</para></summary>
        public void workerThread()
        {
            // Loops until mode 6; each pass handles the current mode once and then sleeps 50 ms,
            // so idle mode polls about twenty times a second.
            while (true)
            {
                // Modes/Stages
                switch (CURRENT_MODE)
                {
                    //-----------------------------------------------------------------
                    // Idle/Disconnected
                    //-----------------------------------------------------------------
                    case 0:

                        // Do nothing - GUI thread will switch to the next mode
                        break;

                    //-----------------------------------------------------------------
                    // Connecting
                    //-----------------------------------------------------------------
                    case 1:

                        // Wait 1 second for testing / debugging
                        Thread.Sleep(1000);

                        // Connect instrument
                        try
                        {
                            // Check if connected
                            if (!OVEN_COMS.isConnected())
                            {
                                // Connect COM port
                                // A close asked for meanwhile (mode 5) is kept.
                                bool connected = OVEN_COMS.openSerialPort(GUI_COMPORT, GUI_BAUD, "None", "8", "1");
                                // A false result returns to idle, which opens the connection
                                // fields again; true starts the read loop in mode 2.
                                if (CURRENT_MODE == 1)
                                    CURRENT_MODE = connected ? 2 : 0; // Continuous Monitoring or Idle
                            }
                            else if (CURRENT_MODE == 1)
                                CURRENT_MODE = 2; // Still open: Continuous Monitoring
                        }
                        catch (Exception)
                        {
                            // Disconnected
                            if (CURRENT_MODE == 1)
                                CURRENT_MODE = 0; // Idle
                        }
                        break;

                    //-----------------------------------------------------------------
                    // Connected - Continuous Readings
                    //-----------------------------------------------------------------
                    case 2:

                        // Error checks
                        bool temperatureError = true;
                        // Each flag clears only once its own value is stored, so if the humidity
                        // read throws after a good temperature read, the catch marks only humidity
                        // as Error.
                        bool humidityError = true;

                        // Read instrument
                        try
                        {
                            // Read temperature
                            var temperatureReading = OVEN_COMS.readAndValidate(clsModbusParameter.types.Int16, GUI_MODBUSID_BYTE, 0x01);
                            // A bool result is treated as a failed read. Any other result is taken
                            // as a 16-bit count of tenths: temperature and humidity sit in the
                            // neighbouring registers 1 and 2.
                            if (temperatureReading is bool)
                            {
                                CURRENT_READING_TEMPERATURE = "Error";
                            }
                            else
                            {
                                // The boxed result is unboxed as short, so a raw 235 stands for
                                // 23.5 degrees; a boxed value of another type throws here and
                                // lands in the catch.
                                CURRENT_READING_TEMPERATURE = ((short)temperatureReading * 0.1d).ToString() + " C";
                                temperatureError = false;
                            }

                            // Read humidity
                            var humidityReading = OVEN_COMS.readAndValidate(clsModbusParameter.types.Int16, GUI_MODBUSID_BYTE, 0x02);
                            if (humidityReading is bool)
                            {
                                CURRENT_READING_HUMIDITY = "Error";
                            }
                            else
                            {
                                // Same tenths scaling as temperature: a raw 456 stands for 45.6 %.
                                CURRENT_READING_HUMIDITY = ((short)humidityReading * 0.1d).ToString() + " %";
                                humidityError = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Readings
                            if (temperatureError)
                            {
                                CURRENT_READING_TEMPERATURE = "Error";
                            }
                            if (humidityError)
                            {
                                CURRENT_READING_HUMIDITY = "Error";
                            }
                        }

                        // Sleep for testing / debugging
                        Thread.Sleep(500);
                        // Mode 2 never changes the mode itself; it repeats, at least 550 ms per
                        // cycle with the loop sleep, until the UI sets 3, 4 or 5.
                        break;
                    //-----------------------------------------------------------------
                    // Setting temperature
                    //-----------------------------------------------------------------
                    case 3:

                        // Wait 1 second for testing / debugging
                        Thread.Sleep(1000);

                        // Set new ambient temperature
                        try
                        {
                            // Write the new temperature value
                            OVEN_COMS.writeHoldingRegister(GUI_MODBUSID_BYTE, 0x0A, Convert.ToInt16(Math.Round(Conversions.ToDouble(GUI_NEW_TEMPERATURE) * Math.Pow(10.0d, Convert.ToInt32(GUI_NEW_DECIMALPLACES)))), false);
                            // The value just written is the text times ten to the decimal places,
                            // rounded: "50.5" with 1 place gives 505. With 3 places (50500)
                            // Convert.ToInt16 throws, and the catch skips every coil write.
                            Thread.Sleep(1000);

                            // Write to STD bit
                            OVEN_COMS.writeDiscreteCoil(GUI_MODBUSID_BYTE, 0x0050, true, false);
                            // Coils 0x50, 0x52 and 0x56 are set in this order with 1 s between
                            // them; if one write throws, the later ones are skipped.
                            Thread.Sleep(1000);

                            // Write to SETENABLE bit
                            OVEN_COMS.writeDiscreteCoil(GUI_MODBUSID_BYTE, 0x0052, true, false);
                            Thread.Sleep(1000);

                            // Write to STARTPROG bit
                            OVEN_COMS.writeDiscreteCoil(GUI_MODBUSID_BYTE, 0x0056, true, false);
                            // The whole sequence keeps mode 3 for at least 5 s, and the timer
                            // keeps every group disabled meanwhile.
                            Thread.Sleep(1000);

                            // Continuous Monitoring, unless a close was asked for meanwhile
                            if (CURRENT_MODE == 3)
                                CURRENT_MODE = 2;
                        }
                        catch (Exception ex)
                        {
                            // Continuous Monitoring
                            if (CURRENT_MODE == 3)
                                CURRENT_MODE = 2;
                        }
                        break;

                    //-----------------------------------------------------------------
                    // Disconnecting
                    //-----------------------------------------------------------------
                    case 4:

                        // Wait 1 second for testing / debugging
                        Thread.Sleep(1000);

                        // Disconnect instrument
                        try
                        {
                            // Errors while closing are swallowed, so the form goes back to idle
                            // even if the close fails.
                            if (OVEN_COMS.isConnected())
                            {
                                OVEN_COMS.closeSerialPort();
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                        // Next stage, unless a close was asked for meanwhile
                        if (CURRENT_MODE == 4)
                            CURRENT_MODE = 0; // Idle
                        break;

                    //-----------------------------------------------------------------
                    // Closing
                    //-----------------------------------------------------------------
                    case 5:

                        // Disconnect
                        try
                        {
                            if (OVEN_COMS.isConnected())
                            {
                                OVEN_COMS.closeSerialPort();
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        // Set without a mode check since closing is final; the timer reacts to 6,
                        // and the next pass ends the thread.
                        CURRENT_MODE = 6;
                        break;

                    //-----------------------------------------------------------------
                    // Closed
                    //-----------------------------------------------------------------
                    case 6:

                        // Return: Close Worker Thread
                        return;
                }

                // Relax
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Runs on the UI thread, the only place controls are touched; the worker never updates the
        /// form directly.
        /// </summary>
        private void tmrUI_Tick(object sender, EventArgs e)
        {
            // Check mode
            if (LAST_MODE != CURRENT_MODE)
            {
                // Layout changes happen once per mode change, while the readings below are copied
                // on every tick.
                LAST_MODE = CURRENT_MODE;

                // Disconnected
                if (CURRENT_MODE == 0)
                {
                    // GUI
                    lblStatus.Text = "Disconnected";
                    gpbConnection.Enabled = true;
                    btnConnect.Enabled = true;
                    btnDisconnect.Enabled = false;
                    gpbReadings.Enabled = false;
                    gpbNewTemperature.Enabled = false;
                }

                // Connecting
                if (CURRENT_MODE == 1)
                {
                    // GUI
                    lblStatus.Text = "Connecting...";
                    // Every step in progress (1, 3, 4, 5) disables all groups, so no new click can
                    // change the mode mid-step.
                    gpbConnection.Enabled = false;
                    btnConnect.Enabled = false;
                    btnDisconnect.Enabled = false;
                    gpbReadings.Enabled = false;
                    gpbNewTemperature.Enabled = false;
                }

                // Connected/Idle
                if (CURRENT_MODE == 2)
                {
                    // GUI
                    lblStatus.Text = "Connected";
                    // While connected only Disconnect is usable in the connection group, and the
                    // readings and set-point groups open up.
                    gpbConnection.Enabled = true;
                    btnConnect.Enabled = false;
                    btnDisconnect.Enabled = true;
                    gpbReadings.Enabled = true;
                    gpbNewTemperature.Enabled = true;
                }

                // Setting new temperature
                if (CURRENT_MODE == 3)
                {
                    // GUI
                    lblStatus.Text = "Setting temperature...";
                    gpbConnection.Enabled = false;
                    btnConnect.Enabled = false;
                    btnDisconnect.Enabled = false;
                    gpbReadings.Enabled = false;
                    gpbNewTemperature.Enabled = false;
                }

                // Disconnecting
                if (CURRENT_MODE == 4)
                {
                    // GUI
                    lblStatus.Text = "Disconnecting...";
                    gpbConnection.Enabled = false;
                    btnConnect.Enabled = false;
                    btnDisconnect.Enabled = false;
                    gpbReadings.Enabled = false;
                    gpbNewTemperature.Enabled = false;
                }

                // Closing
                if (CURRENT_MODE == 5)
                {
                    // GUI
                    lblStatus.Text = "Closing...";
                    gpbConnection.Enabled = false;
                    btnConnect.Enabled = false;
                    btnDisconnect.Enabled = false;
                    gpbReadings.Enabled = false;
                    gpbNewTemperature.Enabled = false;
                }

                // Closed
                if (CURRENT_MODE == 6)
                {
                    // Disconnect timer handler
                    tmrUI.Enabled = false;

                    // Close GUI
                    Close();
                }
            }

            // Update readings
            lblReadingHumidity.Text = CURRENT_READING_HUMIDITY;
            // Labels show whatever strings the worker last stored, so the last values stay visible
            // after a disconnect.
            lblReadingTemperature.Text = CURRENT_READING_TEMPERATURE;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Validate
            if (txtComPort.Text.Length <= 1 | txtBaud.Text.Length <= 1 | txtModbusID.Text.Length < 1)
            {
                // Reached when the COM port or baud has fewer than two characters or the Modbus ID
                // is empty.
                MessageBox.Show("ERROR: At least one of the connection fields is invalid, please try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            byte modbusIdByte;
            // byte.TryParse limits the ID to 0 to 255, so "300" or "abc" fails with the same
            // message.
            if (!byte.TryParse(txtModbusID.Text, out modbusIdByte))
            {
                MessageBox.Show("ERROR: At least one of the connection fields is invalid, please try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Update GUI variables
            GUI_COMPORT = txtComPort.Text;
            // Values are copied before the mode change so the worker finds them set once it starts
            // mode 1.
            GUI_BAUD = txtBaud.Text;
            GUI_MODBUSID = txtModbusID.Text;
            GUI_MODBUSID_BYTE = modbusIdByte;

            // Connect
            CURRENT_MODE = 1;
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            // Only asks for the disconnect; the worker closes the port after its 1 s wait and
            // returns to idle.
            CURRENT_MODE = 4;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Validation
            bool newValuesValid = true;

            // Check values - new temperature
            if (txtNewTemperature.Text.Length < 1)
            {
                newValuesValid = false;
            }

            // The length check and both parse attempts all run, and any failure blocks the
            // request; an empty box also fails the parse.
            try
            {
                Convert.ToDouble(txtNewTemperature.Text);
            }
            catch (Exception)
            {
                newValuesValid = false;
            }

            // Check values - decimal places
            if (txtDecimalPlaces.Text.Length < 1)
            {
                newValuesValid = false;
            }

            try
            {
                // Any integer passes, negatives included; the worker scales by ten to that power,
                // so -1 turns "50.5" into 5.05, rounded to 5.
                Convert.ToInt32(txtDecimalPlaces.Text);
            }
            catch (Exception)
            {
                newValuesValid = false;
            }

            // New Temperature
            if (newValuesValid)
            {
                // Update GUI variables
                GUI_NEW_TEMPERATURE = txtNewTemperature.Text;
                // Stored as text, so range problems such as Int16 overflow show up only in the
                // worker, where they are caught and the mode returns to 2.
                GUI_NEW_DECIMALPLACES = txtDecimalPlaces.Text;

                // Set new temperature
                CURRENT_MODE = 3;
            }

            // Invalid input
            else
            {
                MessageBox.Show("ERROR: At least one of the fields is invalid, please try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}

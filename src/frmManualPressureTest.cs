/*
 * Runs a manual five-point pressure test against a device over a serial link and shows a target,
 * reading and accuracy for each point. On Shown the form builds the point table, starts the UI
 * timer and connects on a background thread. That thread reads the decimal places, serial number
 * and hardware max, then computes evenly spaced targets. Worker threads write shared fields
 * (status text, flags, point values) and tmrUI_Tick copies them onto the controls. Start launches
 * a thread that waits while each 'Complete Point' click starts a read thread that records the
 * point and advances CURRENT_TEST_POINT. Reaching the end, or the sentinel 99, ends the run, and a
 * completed run can then be exported to CSV.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CyleTia
{
    public partial class frmManualPressureTest : Form
    {
        public frmManualPressureTest()
        {
            InitializeComponent();
        }

        #region " Fields "

        /// <summary>
        /// One link instance shared by connect, readValues, readPressure and disconnect; every read
        /// here goes through readAndValidate, and a bool result is treated as a failed read.
        /// </summary>
        private ZennoRex ZENNOREX = new ZennoRex();

        // Device state
        private uint ABSOLUTE_MIN = 0; // hardware min
        /// <summary>
        /// Zero means no usable range: readValues closes the form instead, because the accuracy
        /// formula divides by ABSOLUTE_MAX - ABSOLUTE_MIN, and ABSOLUTE_MIN is never assigned in
        /// this form.
        /// </summary>
        private uint ABSOLUTE_MAX = 0; // hardware max
        /// <summary>
        /// Starts equal to ABSOLUTE_MAX and then follows numRangeCalMax, so the targets span
        /// ABSOLUTE_MIN to CHOSEN_MAX.
        /// </summary>
        private uint CHOSEN_MAX = 0;   // user chosen max

        // decimal places for display (fetched from device)
        private int DP = 1;

        // UI status text
        private string UI_STATUS = "Connecting...";

        // serial number
        private string SERIAL_NUM = "";

        // test points
        private struct testPointValues
        {
            public decimal value;
            public Label label;
            public string unit;

            /// <summary>
            /// Fixed-point format with dp decimals followed by the unit, e.g. value 0.5, dp 1 and
            /// unit "%" give "0.5 %".
            /// </summary>
            public string ToString(int dp)
            {
                return value.ToString("F" + dp.ToString()) + " " + unit;
            }
        }

        /// <summary>
        /// Being a struct, its fields must be changed through testPoints[i] directly; editing a
        /// local copy of an element would leave the array unchanged.
        /// </summary>
        private struct testPoint
        {
            public int address;
            public string description; // e.g. "0%"
            /// <summary>
            /// Key into statuses: 0 not yet reached, 1 waiting for its reading (its button shown),
            /// 2 read.
            /// </summary>
            public int status;

            public testPointValues target;
            public testPointValues reading;
            public testPointValues accuracy;

            public Button button; // next button
        }

        // status descriptions
        private struct testPointStatus
        {
            public string description;
            public Color colour;
        }

        /// <summary>
        /// Every status value a point can take needs an entry here, since tmrUI_Tick looks colours
        /// up by key and a missing key throws.
        /// </summary>
        private Dictionary<int, testPointStatus> statuses = new Dictionary<int, testPointStatus>
        {
            { 0, new testPointStatus{ description = "Not Completed", colour = Color.FromArgb(169,169,169) } },
            { 1, new testPointStatus{ description = "Working On It", colour = Color.FromArgb(250,196,114) } },
            { 2, new testPointStatus{ description = "Completed", colour = Color.FromArgb(114,250,128) } }
        };

        // list of points
        private testPoint[] testPoints;

        // UI flags
        private bool START_UI = false;
        /// <summary>
        /// START_UI is a one-shot request from readValues to load the range controls; STARTED_UI
        /// records that this happened and is what allows btnStart to be enabled.
        /// </summary>
        private bool STARTED_UI = false;

        // testing control
        private bool IS_TESTING = false;
        /// <summary>
        /// True while a readPressure thread runs; tmrUI_Tick then disables every point button, so
        /// no second read starts once the next tick has run.
        /// </summary>
        private bool IS_READING = false;
        private bool IS_DONE = false;
        /// <summary>
        /// CAN_EXPORT shows btnExport after a completed run; WANT_EXPORT asks the timer to export
        /// on the UI thread; HAS_EXPORTED stops the closing prompt once a file has been written.
        /// </summary>
        private bool CAN_EXPORT = false;
        private bool WANT_EXPORT = false;
        private bool HAS_EXPORTED = false;

        // current test point index
        private int CURRENT_TEST_POINT = 0;

        #endregion

        #region " Form events "

        private void frmManualPressureTest_Shown(object sender, EventArgs e)
        {
            // Set footer
            lblFooter.Text = lblFooter.Text + " - Version: " + GlobalVars.SOFTWARE_VERSION;

            // Check COM port set
            if (!GlobalVars.loadComSettings())
            {
                MessageBox.Show("ERROR: Port Settings have not been set up yet. Please navigate to the 'Port Settings' page & save some settings first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                GlobalVars.MAIN_MENU_FORM.Show();
                // Closing here still runs frmManualPressureTest_FormClosing, which finds nothing
                // connected and shows the main menu; returning skips the setup below.
                this.Close();
                return;
            }

            // Init test points
            testPoints = new testPoint[]
            {
                new testPoint{ address = 442, description = "0%",     status = 0, target = new testPointValues{value = 0, label = lblCalPoint0,  unit = "mmH2O"}, reading = new testPointValues{value=0, label=lblResPointReading0, unit="mmH2O"}, accuracy = new testPointValues{value=0, label=lblResPointAccuracy0, unit="%"}, button = btnNext0},
                new testPoint{ address = 444, description = "25%",    status = 0, target = new testPointValues{value = 0, label = lblCalPoint25, unit = "mmH2O"}, reading = new testPointValues{value=0, label=lblResPointReading25, unit="mmH2O"}, accuracy = new testPointValues{value=0, label=lblResPointAccuracy25, unit="%"}, button = btnNext25},
                new testPoint{ address = 446, description = "50%",    status = 0, target = new testPointValues{value = 0, label = lblCalPoint50, unit = "mmH2O"}, reading = new testPointValues{value=0, label=lblResPointReading50, unit="mmH2O"}, accuracy = new testPointValues{value=0, label=lblResPointAccuracy50, unit="%"}, button = btnNext50},
                new testPoint{ address = 448, description = "75%",    status = 0, target = new testPointValues{value = 0, label = lblCalPoint75, unit = "mmH2O"}, reading = new testPointValues{value=0, label=lblResPointReading75, unit="mmH2O"}, accuracy = new testPointValues{value=0, label=lblResPointAccuracy75, unit="%"}, button = btnNext75},
                new testPoint{ address = 450, description = "100%",   status = 0, target = new testPointValues{value = 0, label = lblCalPoint100, unit = "mmH2O"}, reading = new testPointValues{value=0, label=lblResPointReading100, unit="mmH2O"}, accuracy = new testPointValues{value=0, label=lblResPointAccuracy100, unit="%"}, button = btnNext100}
            };

            // start UI update timer
            tmrUI.Start();

            // Attempt to connect in background
            Thread connectThread = new Thread(connect);
            // testPoints and the timer are set up before this thread starts because every tick
            // walks testPoints; background means the thread does not keep the process alive after
            // the form closes.
            connectThread.IsBackground = true;
            connectThread.Start();
        }

        /// <summary>
        /// Order: confirm cancelling a running test, then offer an export, then close the port and
        /// return to the main menu.
        /// </summary>
        private void frmManualPressureTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If testing, confirm cancel
            if (IS_TESTING)
            {
                var result = MessageBox.Show("Are you sure you want to cancel?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                // Ends the test thread's wait for the points, as a failed run.
                CURRENT_TEST_POINT = 99;
            }

            // if we can export and havent, ask
            if (CAN_EXPORT && !HAS_EXPORTED)
            {
                // Yes exports (and a cancelled save dialog still lets the form close), No closes
                // without exporting, Cancel keeps the form open.
                var result = MessageBox.Show("Would you like to export the results?", "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    export();
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // disconnect
            disconnect();
            GlobalVars.MAIN_MENU_FORM.Show();
        }

        #endregion

        #region " Background workers & functions "

        /// <summary>
        /// Runs on the thread from Shown. If opening fails it stops here, so STARTED_UI never
        /// becomes true and btnStart stays disabled.
        /// </summary>
        private void connect()
        {
            UI_STATUS = "Connecting...";

            if (!ZENNOREX.isConnected())
            {
                if (!ZENNOREX.openSerialPort(GlobalVars.MAIN_COM_PORT, GlobalVars.MAIN_COM_BAUD, GlobalVars.MAIN_COM_PARITY, GlobalVars.MAIN_COM_DATA_BITS, GlobalVars.MAIN_COM_STOP_BITS))
                {
                    UI_STATUS = "Failed to connect";
                    return;
                }
                Thread.Sleep(1000);
            }

            UI_STATUS = "Connected";

            // read device info
            readValues();
        }

        /// <summary>
        /// Runs on the UI thread and carries the shared fields onto the controls; each property is
        /// written only when it differs, which avoids needless repaints.
        /// </summary>
        private void tmrUI_Tick(object sender, EventArgs e)
        {
            // update status label
            lblStatus.Text = "Status: " + UI_STATUS;

            // initialise UI fields on start
            if (START_UI)
            {
                txtSerialNum.Text = SERIAL_NUM;

                decimal max = Convert.ToDecimal(ABSOLUTE_MAX);
                decimal min = Convert.ToDecimal(ABSOLUTE_MIN);

                // Minimums and maximums are set before Value so each Value lies inside its range;
                // these writes can raise numRangeCalMax.ValueChanged, which reruns
                // calculatePoints. For a hardware max of 1000, all four controls span 0..1000, the
                // Min controls show 0 and the Max controls show 1000.
                numRangeHWMin.Minimum = min;
                numRangeHWMax.Minimum = min;
                numRangeCalMin.Minimum = min;
                numRangeCalMax.Minimum = min;

                numRangeHWMax.Maximum = max;
                numRangeHWMin.Maximum = max;
                numRangeCalMax.Maximum = max;
                numRangeCalMin.Maximum = max;

                numRangeHWMin.Value = min;
                numRangeHWMax.Value = max;
                numRangeCalMin.Value = min;
                numRangeCalMax.Value = max;

                START_UI = false;
                STARTED_UI = true;
            }

            // enable/disable controls while testing
            if (IS_TESTING)
            {
                // numRangeCalMax is locked during a run because changing it calls calculatePoints,
                // which would rewrite targets of points already read.
                if (numRangeCalMax.Enabled) numRangeCalMax.Enabled = false;
                if (btnStart.Enabled) btnStart.Enabled = false;
            }
            else
            {
                if (!numRangeCalMax.Enabled) numRangeCalMax.Enabled = true;
                if (!btnStart.Enabled && STARTED_UI) btnStart.Enabled = true;
            }

            if (CAN_EXPORT)
            {
                if (!btnExport.Visible) btnExport.Visible = true;
            }
            else
            {
                if (btnExport.Visible) btnExport.Visible = false;
            }

            // update test points UI
            for (int i = 0; i < testPoints.Length; i++)
            {
                // The status colour goes on the target and reading labels only; accuracy labels
                // keep their designer colour.
                Color tmpColour = statuses[testPoints[i].status].colour;
                string tmpTarget = testPoints[i].target.ToString(DP);
                string tmpReading = testPoints[i].reading.ToString(DP);
                string tmpAccuracy = testPoints[i].accuracy.ToString(DP);

                if (testPoints[i].target.label.BackColor != tmpColour) testPoints[i].target.label.BackColor = tmpColour;
                if (testPoints[i].reading.label.BackColor != tmpColour) testPoints[i].reading.label.BackColor = tmpColour;
                if (testPoints[i].target.label.Text != tmpTarget) testPoints[i].target.label.Text = tmpTarget;
                if (testPoints[i].reading.label.Text != tmpReading) testPoints[i].reading.label.Text = tmpReading;
                if (testPoints[i].accuracy.label.Text != tmpAccuracy) testPoints[i].accuracy.label.Text = tmpAccuracy;

                // show 'Next' button only when status == 1 (working on it)
                if (testPoints[i].status == 1)
                {
                    if (!testPoints[i].button.Visible) testPoints[i].button.Visible = true;
                }
                else
                {
                    if (testPoints[i].button.Visible) testPoints[i].button.Visible = false;
                }

                if (IS_READING)
                {
                    if (testPoints[i].button.Enabled) testPoints[i].button.Enabled = false;
                }
                else
                {
                    if (!testPoints[i].button.Enabled) testPoints[i].button.Enabled = true;
                }
            }

            if (WANT_EXPORT)
            {
                // Cleared before export because the save dialog pumps messages and ticks keep
                // firing, which would otherwise start a second export.
                WANT_EXPORT = false;
                export();
            }

            if (IS_DONE)
            {
                // Cleared before the message box for the same reason: ticks during the modal loop
                // would show it again.
                IS_DONE = false;
                if (!this.Focused) this.Focus();
                var result = MessageBox.Show("Test Complete!\n\nWould you like to export the results?", "Test Complete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes) WANT_EXPORT = true;
            }
        }

        /// <summary>
        /// Runs on the connect thread. The decimal places and the serial number fall back on
        /// failure, but a missing or zero hardware max aborts the form.
        /// </summary>
        private void readValues()
        {
            UI_STATUS = "Reading Values...";

            // read decimal places
            var dpRes = ZENNOREX.readAndValidate(clsModbusParameter.types.UInt16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 28);
            // A failed read leaves one decimal place; a value of 2 makes every target, reading and
            // accuracy display with format F2.
            DP = (dpRes is bool) ? 1 : Convert.ToInt32((ushort)dpRes);

            // read serial number
            var snRes = ZENNOREX.readAndValidate(clsModbusParameter.types.UInt32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 1000);
            SERIAL_NUM = (snRes is bool) ? "ERROR" : snRes.ToString();

            // read hardware range max
            var hwMaxRes = ZENNOREX.readAndValidate(clsModbusParameter.types.UInt32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 1009);
            ABSOLUTE_MAX = (hwMaxRes is bool) ? 0 : (uint)hwMaxRes;

            if (hwMaxRes is bool)
            {
                // failed
                MessageBox.Show("ERROR: Could not read hardware max, aborting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Close must run on the UI thread, hence Invoke from this background thread.
                this.Invoke((MethodInvoker)(() => { this.Close(); }));
                return;
            }

            if (ABSOLUTE_MAX == 0)
            {
                MessageBox.Show("ERROR: Hardware max is 0, please set register 1009 to continue.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Invoke((MethodInvoker)(() => { this.Close(); }));
                return;
            }

            // Set before START_UI is raised so the timer loads the controls with the range just
            // read.
            CHOSEN_MAX = ABSOLUTE_MAX;

            // initialise UI numeric controls
            START_UI = true;

            // calculate points
            calculatePoints();
        }

        /// <summary>
        /// Called from the connect thread and from numRangeCal_ValueChanged on the UI thread;
        /// rewrites only the target values. Example: min 0, CHOSEN_MAX 1000 and five points give
        /// step 250 and targets 0, 250, 500, 750, 1000. Needs at least two points, or the step
        /// divides by zero.
        /// </summary>
        public void calculatePoints()
        {
            UI_STATUS = "Calculating Points...";

            decimal max = Convert.ToDecimal(CHOSEN_MAX);
            decimal min = Convert.ToDecimal(ABSOLUTE_MIN);
            decimal step = (max - min) / (decimal)(testPoints.Length - 1);

            for (int i = 0; i < testPoints.Length; i++)
            {
                testPoints[i].target.value = min + step * (decimal)i;
            }

            UI_STATUS = "Ready";
        }

        /// <summary>
        /// Runs on the thread from btnStart_Click and does no device I/O: it resets the points,
        /// marks the first as in progress, then polls CURRENT_TEST_POINT, which readPressure
        /// advances and readPressure or FormClosing set to 99 on failure. Since 99 is past the last
        /// index, it also ends the wait loop.
        /// </summary>
        private void pressureTest()
        {
            // Set first so the next tick disables btnStart and numRangeCalMax.
            IS_TESTING = true;
            CAN_EXPORT = false;
            WANT_EXPORT = false;
            HAS_EXPORTED = false;

            CURRENT_TEST_POINT = 0;

            // reset
            for (int i = 0; i < testPoints.Length; i++)
            {
                testPoints[i].status = 0;
                testPoints[i].reading.value = 0;
                testPoints[i].accuracy.value = 0;
            }

            testPoints[CURRENT_TEST_POINT].status = 1;
            UI_STATUS = "Testing Point " + testPoints[CURRENT_TEST_POINT].description;

            // wait until all points done or failed
            while (CURRENT_TEST_POINT < testPoints.Length)
            {
                Thread.Sleep(1);
            }

            // 99 tells a failed or cancelled run apart from one that ran past the last point;
            // CAN_EXPORT stays false.
            if (CURRENT_TEST_POINT == 99)
            {
                UI_STATUS = "Test Failed";
                IS_TESTING = false;
                return;
            }

            IS_DONE = true;
            UI_STATUS = "Test Complete";
            IS_TESTING = false;
            CAN_EXPORT = true;
        }

        /// <summary>
        /// Runs on a thread per confirmed click and works on CURRENT_TEST_POINT. Accuracy is
        /// measured against the full hardware span even when CHOSEN_MAX is lower. Example: target
        /// 250, reading 255, span 0..1000 give 100 * 5 / 1000 = 0.5 %.
        /// </summary>
        private void readPressure()
        {
            IS_READING = true;

            UI_STATUS = "Reading Pressure at " + testPoints[CURRENT_TEST_POINT].description + "...";

            var res = ZENNOREX.readAndValidate(clsModbusParameter.types.Int32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 4, DP);

            if (res is bool)
            {
                MessageBox.Show("ERROR: Could not read pressure.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The point is no longer being worked on.
                testPoints[CURRENT_TEST_POINT].status = 0;
                // Ends pressureTest's wait as a failed run; the test must be started again from
                // the first point.
                CURRENT_TEST_POINT = 99;
                IS_READING = false;
                return;
            }

            // store reading
            testPoints[CURRENT_TEST_POINT].reading.value = Convert.ToDecimal(res);

            // compute accuracy percent: ((reading - target) / (abs_max - abs_min)) * 100
            testPoints[CURRENT_TEST_POINT].accuracy.value = (decimal)100.0 * (testPoints[CURRENT_TEST_POINT].reading.value - testPoints[CURRENT_TEST_POINT].target.value) / (decimal)(ABSOLUTE_MAX - ABSOLUTE_MIN);

            // mark completed
            testPoints[CURRENT_TEST_POINT].status = 2;

            // move to next point
            CURRENT_TEST_POINT = CURRENT_TEST_POINT + 1;
            // After the last point the index equals testPoints.Length, which ends pressureTest's
            // wait as a success.
            if (CURRENT_TEST_POINT < testPoints.Length)
            {
                testPoints[CURRENT_TEST_POINT].status = 1;
                UI_STATUS = "Testing Point " + testPoints[CURRENT_TEST_POINT].description;
            }

            // Cleared last so the buttons are re-enabled only after the status and index have
            // moved on.
            IS_READING = false;
        }

        #endregion

        #region " Export functions "

        /// <summary>
        /// Runs on the UI thread, from btnExport, from a tick after the completion prompt, or from
        /// FormClosing. Writes header lines, then one row per point whose cells carry their units,
        /// e.g. "25%,250.0 mmH2O,255.0 mmH2O,0.5 %". The test range minimum is ABSOLUTE_MIN because
        /// only the maximum is user-chosen.
        /// </summary>
        private void export()
        {
            var dlg = saveFileDialog1;
            if (dlg.ShowDialog() != DialogResult.OK) return;

            string path = dlg.FileName;
            if (path == null) return;

            var data = new List<string>
            {
                "Test Date:," + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"),
                "Serial Number:," + SERIAL_NUM,
                "Hardware Range Min:," + ABSOLUTE_MIN.ToString() + " mmH2O",
                "Hardware Range Max:," + ABSOLUTE_MAX.ToString() + " mmH2O",
                "Test Range Min:," + ABSOLUTE_MIN.ToString() + " mmH2O",
                "Test Range Max:," + CHOSEN_MAX.ToString() + " mmH2O",
                "",
                "RESULTS",
                "Point,Target,Reading,Accuracy"
            };

            for (int i = 0; i < testPoints.Length; i++)
            {
                data.Add(testPoints[i].description + "," + testPoints[i].target.ToString(DP) + "," + testPoints[i].reading.ToString(DP) + "," + testPoints[i].accuracy.ToString(DP));
            }

            try
            {
                File.WriteAllLines(path, data);
                // Set only after a successful write, so a failed export still triggers the prompt
                // on closing.
                HAS_EXPORTED = true;
                MessageBox.Show("Export Complete!", "Export Complete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            {
                MessageBox.Show("ERROR: Could not export results.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region " Misc. "

        /// <summary>
        /// Called on the UI thread from FormClosing; errors while closing the port are ignored so
        /// the form can still close.
        /// </summary>
        private void disconnect()
        {
            if (ZENNOREX.isConnected())
            {
                UI_STATUS = "Disconnecting...";
                Thread.Sleep(1000);

                try
                {
                    ZENNOREX.closeSerialPort();
                }
                catch (Exception)
                {
                    // swallow
                }
            }

            UI_STATUS = "Disconnected";
        }

        #endregion

        #region " Button Clicks "

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Ignores a click while a run is active.
            if (IS_TESTING) return;

            Thread t = new Thread(pressureTest);
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Shared by all five point buttons; it reads whichever point CURRENT_TEST_POINT names, not
        /// the one tied to the sender, which matches because only that point's button is visible.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (!IS_TESTING) return;

            var result = MessageBox.Show("Please ensure the applied pressure is stable before continuing.", "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (result == DialogResult.OK)
            {
                Thread t = new Thread(readPressure);
                t.IsBackground = true;
                t.Start();
            }
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void numRangeCal_ValueChanged(object sender, EventArgs e)
        {
            // Wired only to numRangeCalMax; its Minimum is ABSOLUTE_MIN (0), so the conversion to
            // uint gets a non-negative value.
            CHOSEN_MAX = Convert.ToUInt32(numRangeCalMax.Value);
            calculatePoints();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            export();
        }

        #endregion
    }
}

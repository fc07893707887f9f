/*
 * On load the form builds the action list, starts run() on a background thread, and polls the
 * shared ACTIONS_LIST, LOG and UI_STATUS every 200 ms on the UI thread. run() calls step once per
 * action, in the same order in which buildActions added them, because each step acts on the latest
 * action. A failed step or a stop throws StepFailedException, which run catches before venting the
 * Mensor and closing communications. Per-sensor work goes through forSensors, pressurePoints and
 * the Modbus write helpers, and results are written with startResult and appendResult. The
 * finished and stopRequested flags, shared by the two threads, decide when the form may close.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyleTia.Classes.TestJigs;
using CyleTia.Lvdt.CalibrateActions;
using types = CyleTia.Lvdt.CalibrateActions.SOLVODORCalibrateActionType.types;

namespace CyleTia
{
    /// <summary>
    /// Runs the full calibration and compensation of every sensor in CalibrationVars.SOLVODOR_CAL_LIST
    /// and shows its steps (ACTIONS_LIST) and LOG. Each sensor's readings go to its results CSV in
    /// the layout recovery_loadInFiles reads back; with ATTEMPTING_RECOVERY the points already
    /// complete are skipped. Returns to the utilities menu on finish or close.
    /// </summary>
    public partial class frmCalibrateAndCompensateProgress
    {
        /// <summary>Raised by a failed step: the run stops and disconnects.</summary>
        private class StepFailedException : Exception
        {
            public StepFailedException(string message) : base(message) { }
        }

        /// <summary>
        /// Runs run(). It is started once, from the Load handler.
        /// </summary>
        private Thread worker;
        /// <summary>
        /// Set on the UI thread by FormClosing. The worker reads it at the start of each step,
        /// before each sensor in forSensors, and on every pass of the isothermal wait. A running
        /// sensor body is therefore not interrupted.
        /// </summary>
        private volatile bool stopRequested = false;
        /// <summary>
        /// Set only by the worker, as the last thing run does on both the success and the failure
        /// path. Until it is set, FormClosing cancels every close.
        /// </summary>
        private volatile bool finished = false;
        /// <summary>
        /// Number of LOG entries already copied into txtLog. Only the timer reads and advances it,
        /// so each entry is appended once.
        /// </summary>
        private int logLinesShown = 0;
        /// <summary>
        /// Written by the worker in step and in run, and by FormClosing. The timer shows it as
        /// "Status: " plus the text.
        /// </summary>
        public string UI_STATUS { get; set; } = "Starting...";

        public frmCalibrateAndCompensateProgress()
        {
            InitializeComponent();
        }

        private void frmCalibrateAndCompensateProgress_Load(object sender, EventArgs e)
        {
            // The action list must exist before the worker's first step looks up the latest action
            // and before the timer's first tick reads the list.
            buildActions();
            // A background thread does not keep the process alive if the application exits while a
            // run is in progress.
            worker = new Thread(run) { IsBackground = true };
            worker.Start();
            tmrUI.Start();
        }

        private void frmCalibrateAndCompensateProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A run is stopped first; the worker disconnects and then lets the form close.
            if (!finished)
            {
                // The close is refused. The worker throws at its next stop check, disconnects in
                // run's catch and sets finished. The next timer tick then sees finished and
                // stopRequested and calls Close again, and that close gets past this check.
                stopRequested = true;
                UI_STATUS = "Stopping...";
                e.Cancel = true;
                return;
            }
            // Stopped before the form goes away, so no tick runs against a closing form.
            tmrUI.Stop();
            // Shows the default instance from MyProject.Forms, which is created again if it was
            // disposed.
            My.MyProject.Forms.frmAPTUtilities.Show();
        }

        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            // While a run is in progress, this close becomes a stop request through FormClosing.
            // That is why the button reads "Stop" until finished is set.
            Close();
        }

        private void tmrUI_Tick(object sender, EventArgs e)
        {
            // The list is read without a lock. The worker only changes action statuses and
            // progress after buildActions has filled it.
            List<SOLVODORCalibrateActions> actions = CalibrationVars.ACTIONS_LIST;
            // Rows are rebuilt only when the number of actions differs. Otherwise the existing
            // rows are kept and only their status text is refreshed below.
            if (lstActions.Items.Count != actions.Count)
            {
                lstActions.Items.Clear();
                foreach (SOLVODORCalibrateActions action in actions)
                    lstActions.Items.Add(new ListViewItem(new[] { action.getTypeString(), action.getStatusString() }));
            }
            for (int i = 0; i < actions.Count; i++)
            {
                string status = actions[i].getStatusString();
                // Status text is assigned only when it has changed, so unchanged rows are not
                // rewritten on every tick.
                if (lstActions.Items[i].SubItems[1].Text != status)
                    lstActions.Items[i].SubItems[1].Text = status;
            }
            // This is the same lock that log() takes around addItemToLog, so entries are not read
            // while the worker is adding one.
            lock (CalibrationVars.LOG)
            {
                for (; logLinesShown < CalibrationVars.LOG.Count; logLinesShown++)
                    txtLog.AppendText(CalibrationVars.LOG[logLinesShown] + "\r\n");
            }
            lblStatus.Text = "Status: " + UI_STATUS;
            btnMainMenu.Text = finished ? "Main Menu" : "Stop";
            // Completes a close the operator asked for while the run was still in progress. After
            // a normal finish, the operator closes the form with the button.
            if (finished && stopRequested)
                Close();
        }

        #region Steps
        private List<SOLVODORCalibrate> sensors { get { return CalibrationVars.SOLVODOR_CAL_LIST; } }

        /// <summary>
        /// Only ENABLED_EXTERNAL sensors get an external calibration action and step. A -999 in any
        /// of the four values leaves the sensor out.
        /// </summary>
        private static bool hasExternalValues(SOLVODORCalibrate s)
        {
            return s.SENSOR_LOCATION == GlobalVars.sensorLocationCompensation.ENABLED_EXTERNAL && s.EXT_TEMP_CAL_1 != -999 && s.EXT_TEMP_CAL_2 != -999 && s.EXT_TEMP_RESISTANCE_1 != -999 && s.EXT_TEMP_RESISTANCE_2 != -999;
        }

        private static string temperatureText(double t)
        {
            // Invariant culture keeps the decimal point whatever the locale: 25.5 becomes "25.5
            // C". The same text is used in action extras and in log lines.
            return t.ToString(CultureInfo.InvariantCulture) + " C";
        }

        /// <summary>
        /// Every action starts as WAITING with progress 0 of sensors.Count. The order and number of
        /// add calls must match the step calls in run exactly, including the three per temperature
        /// that skipIfComplete marks. Otherwise statuses land on the wrong rows.
        /// </summary>
        private void buildActions()
        {
            CalibrationVars.ACTIONS_LIST = new List<SOLVODORCalibrateActions>();
            Action<types, string> add = (type, extra) => CalibrationVars.addActionToList(new SOLVODORCalibrateActions(type, extra, 0, sensors.Count, SOLVODORCalibrateActionStatus.statuses.WAITING));
            add(types.CONNECT_TO_INSTRUMENTS, "");
            add(types.CONNECT_TO_TEST_JIGS, "");
            add(types.TURN_OFF_TEMPERATURE_COMPENSATION, "");
            // One action per qualifying sensor, with its serial number as the extra text. run
            // makes one step per sensor over the same filter.
            foreach (SOLVODORCalibrate s in sensors.Where(hasExternalValues))
                add(types.EXTERNAL_CALIBRATION, s.SENSOR_SERIAL_NUMBER.ToString());
            foreach (double t in CalibrationVars.SOLVODOR_CAL_TEMP_LIST)
            {
                add(types.SET_OVEN_TEMPERATURE, temperatureText(t));
                add(types.WAIT_FOR_ISOTHERMAL, temperatureText(t));
                add(types.INITIAL_SENSOR_CALIBRATION, "");
            }
            foreach (double t in CalibrationVars.SOLVODOR_COMP_TEMP_LIST)
            {
                add(types.SET_OVEN_TEMPERATURE, temperatureText(t));
                add(types.WAIT_FOR_ISOTHERMAL, temperatureText(t));
                add(types.COLLECT_COMPENSATION_DATA, "");
            }
            add(types.CALCULATE_WRITE_ENABLE_COMPENSATION, "");
            foreach (double t in CalibrationVars.SOLVODOR_TEST_TEMP_LIST)
            {
                add(types.SET_OVEN_TEMPERATURE, temperatureText(t));
                add(types.WAIT_FOR_ISOTHERMAL, temperatureText(t));
                add(types.FINAL_PRESSURE_TEST, "");
            }
            add(types.WRITE_SENSOR_DETAILS, "");
            add(types.DISCONNECT_FROM_ALL_EQUIPMENT, "");
        }

        private void log(string line)
        {
            // Each entry is prefixed with the local time and two spaces, for example "14:03:07
            // Oven set to 25 C".
            lock (CalibrationVars.LOG)
                CalibrationVars.addItemToLog(DateTime.Now.ToString("HH:mm:ss") + "  " + line);
        }

        /// <summary>Runs the latest waiting action; a false result or a stop request fails the run.</summary>
        private void step(Func<bool> body, string failure)
        {
            // A stop is checked before the action is touched, so this action and all later ones
            // stay WAITING.
            if (stopRequested)
                throw new StepFailedException("Stopped by the operator");
            SOLVODORCalibrateActions latest = CalibrationVars.getLatestAction();
            // When there is no latest action, the previous status text is kept.
            UI_STATUS = latest == null ? UI_STATUS : latest.getTypeString();
            CalibrationVars.actions_setLatestStatusInProgressWithProgress();
            // If the body throws instead of returning false, the action stays in progress and
            // run's catch reports the exception's own message.
            if (!body())
            {
                CalibrationVars.actions_setLatestStatusError();
                // The failure text becomes run's log line and the UI status ("Stopped: " + text).
                throw new StepFailedException(failure);
            }
            CalibrationVars.actions_setLatestStatusComplete();
        }

        /// <summary>Runs one sensor's part of a step, selecting the sensor on its jig first, and counts it done.</summary>
        private bool forSensors(IEnumerable<SOLVODORCalibrate> which, Func<SOLVODORCalibrate, bool> body)
        {
            // Progress counts only sensors whose body succeeded: with three sensors the latest
            // action goes 1, 2, 3 of the total set in buildActions.
            int done = 0;
            // The sequence is copied first, so the callers' LINQ filters are evaluated once,
            // before any sensor runs.
            foreach (SOLVODORCalibrate s in which.ToList())
            {
                // A stop makes the step fail with that step's own failure text, not with "Stopped
                // by the operator".
                if (stopRequested)
                    return false;
                // Powers the sensor's jig channel on before its work. No sensor is powered off in
                // this file.
                selectSensor(s, true);
                if (!body(s))
                {
                    // The first failing sensor ends the loop. Later sensors in the step are not
                    // attempted.
                    log("*** FAILED: APT " + s.SENSOR_SERIAL_NUMBER + " ***");
                    return false;
                }
                CalibrationVars.actions_updateLatestProgress(++done);
            }
            return true;
        }

        /// <summary>Powers the sensor's channel on its own jig (which also connects it on a V4 jig).</summary>
        private static void selectSensor(SOLVODORCalibrate s, bool state)
        {
            // Jigs are matched by COM port. If no jig matches, nothing is switched and the body
            // still runs.
            clsTestJig jig = CalibrationVars.TestJigs.TestJigs.FirstOrDefault(j => j.ComPort == s.JIG_COM_PORT);
            if (jig != null)
                CalibrationVars.TestJigs.toggleRelayPower(jig, s.JIG_CHANNEL_NUM, state);
        }

        private static ZennoRex zennoRex { get { return CalibrationVars.ZENNOREX_OBJ; } }

        /// <summary>Reads the corrected pressure (register 4) in pressure units, or NaN.</summary>
        private static double readPressure(SOLVODORCalibrate s, double mf)
        {
            // A bool result is treated as a failed read and gives NaN. Otherwise the counts are
            // scaled, so 12345 counts with mf 0.01 give 123.45.
            object counts = zennoRex.readAndValidate(clsModbusParameter.types.Int32, s.MODBUS_ID_BYTES, 4);
            return counts is bool ? double.NaN : (int)counts * mf;
        }

        private static bool writeInt32(SOLVODORCalibrate s, int address, int value)
        {
            // Both words are always written, with 100 ms between them. The first write's result is
            // combined at the end, so a failed first word still fails the call.
            int[] words = zennoRex.int32ToWordArray(value);
            bool worked = zennoRex.writeHoldingRegister(s.MODBUS_ID_BYTES, address, words[0], true);
            Thread.Sleep(100);
            return zennoRex.writeHoldingRegister(s.MODBUS_ID_BYTES, address + 1, words[1], true) && worked;
        }

        private static bool writeUInt32(SOLVODORCalibrate s, int address, uint value)
        {
            // Unlike writeInt32, the second word is not written if the first write fails, and
            // there is no pause between the two.
            int[] words = zennoRex.uint32ToWordArray(value, true);
            return zennoRex.writeHoldingRegister(s.MODBUS_ID_BYTES, address, words[0], true)
                && zennoRex.writeHoldingRegister(s.MODBUS_ID_BYTES, address + 1, words[1], true);
        }

        /// <summary>Temperature compensation on or off: coil 2, or register 1034 on the external-temperature model.</summary>
        private static bool setCompensation(SOLVODORCalibrate s, bool enable)
        {
            zennoRex.enterManufacturingMode(s.MODBUS_ID_BYTES);
            Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
            // Enabling takes effect only for ENABLED_INTERNAL or ENABLED_EXTERNAL sensors. For any
            // other location, setCompensation(s, true) writes "off".
            bool wanted = enable && (s.SENSOR_LOCATION == GlobalVars.sensorLocationCompensation.ENABLED_INTERNAL || s.SENSOR_LOCATION == GlobalVars.sensorLocationCompensation.ENABLED_EXTERNAL);
            if (s.PRODUCT_MODEL_ENUM == GlobalVars.AptModel.APT1000_EXT_TEMP)
                return zennoRex.writeHoldingRegister(s.MODBUS_ID_BYTES, 1034, (s.USE_EXTERNAL ? 1 : 0) + (wanted ? 2 : 0), true);
            return zennoRex.writeDiscreteCoil(s.MODBUS_ID_BYTES, 2, wanted, true);
        }

        private void setOven(double t)
        {
            // Occupies one SET_OVEN_TEMPERATURE action. The log line is written only after the
            // oven accepted the temperature.
            step(() => CalibrationVars.OBJ_OVEN.setNewTemperature(t), "Failed to set the oven to " + temperatureText(t));
            log("Oven set to " + temperatureText(t));
        }

        /// <summary>
        /// In a recovery, a temperature whose points are complete for every sensor is neither set nor
        /// waited for again: its three steps (set oven, wait, collect) are marked done.
        /// </summary>
        private bool skipIfComplete(double t, List<SOLVODORCalibrate> which)
        {
            // A non-empty list means some sensor still needs this temperature. An empty list also
            // occurs outside a recovery, when no sensor has a pending point at t.
            if (which.Count > 0)
                return false;
            // Three steps keep the action rows aligned with buildActions. For a calibration
            // temperature the third action is INITIAL_SENSOR_CALIBRATION.
            for (int i = 0; i < 3; i++)
                step(() => true, "");
            log("Points at " + temperatureText(t) + " already complete: skipped");
            return true;
        }

        /// <summary>Waits until the sensors' mean temperature has stayed near the target for the dwell time.</summary>
        private void waitForIsothermal(double t)
        {
            step(() =>
            {
                // The mean is taken over every sensor, not only those still pending at this
                // temperature. The temperatures are read again on each call.
                Func<double> current = () => sensors.Select(s => zennoRex.getCurrentTemperature(s.MODBUS_ID_BYTES, s.USE_EXTERNAL)).Average();
                CalibrationVars.OBJ_OVEN.startNewIsothermalTest(t, current());
                // The reading is polled once a second until the oven reports stability. A stop
                // returns false, which fails the step.
                while (!stopRequested)
                {
                    CalibrationVars.OBJ_OVEN.updateIsothermalReading(current());
                    if (CalibrationVars.OBJ_OVEN.isIsothermalStable())
                        return true;
                    Thread.Sleep(1000);
                }
                return false;
            }, "Stopped while waiting for isothermal");
            log("Isothermal at " + temperatureText(t));
        }

        /// <summary>Applies each of the sensor's 5 pressure points and hands the point and its reading on.</summary>
        private bool pressurePoints(SOLVODORCalibrate s, Func<int, double, double, bool> atPoint)
        {
            // The Mensor is set up for each sensor from its absolute or gauge type and its channel
            // before any pressure is applied.
            CalibrationVars.OBJ_MENSOR.setup_Mensor(s.SENSOR_TYPE == GlobalVars.SensorType.ABSOLUTE, s.MENSOR_CHANNEL);
            double mf = zennoRex.getDecimalPlacesMF(s.MODBUS_ID_BYTES);
            // -999 from getDecimalPlacesMF fails this sensor before any pressure is applied.
            if (mf == -999)
                return false;
            double[] points = s.get5PressurePoints();
            for (int k = 0; k < 5; k++)
            {
                // The applied value is rounded to a whole number with banker's rounding, so 2500.5
                // is applied as 2500. The callback still gets the unrounded target.
                CalibrationVars.OBJ_MENSOR.apply_pressure((int)Math.Round(points[k]), s.MENSOR_CHANNEL);
                if (!atPoint(k, points[k], mf))
                    return false;
            }
            return true;
        }

        private static string number(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static void appendResult(SOLVODORCalibrate s, IEnumerable<string> lines)
        {
            // Appends, so blocks accumulate in the order the steps run, each line ending with
            // CRLF.
            My.MyProject.Computer.FileSystem.WriteAllText(CalibrationVars.CSVResult_GetFileLoc(s), string.Join("\r\n", lines) + "\r\n", true);
        }

        /// <summary>The results CSV header: 22 entries, so that the calibration block starts at entry 22.</summary>
        private static void startResult(SOLVODORCalibrate s)
        {
            string[] header = {
                "APT1000,Calibration and Compensation", "Product Model:," + s.PRODUCT_MODEL, "Sensor Serial Number:," + s.SENSOR_SERIAL_NUMBER,
                "Factory Serial Number:," + s.FACTORY_SERIAL_NUMBER, "Factory PCB GRN:," + s.FACTORY_PCB_GRN, "Modbus ID:," + s.MODBUS_ID,
                "Sensor Type:," + GlobalVars.sensorTypeMap[(int)s.SENSOR_TYPE], "Mensor Channel:," + s.MENSOR_CHANNEL, "Zero Pressure:," + number(s.ZERO_PRESSURE),
                "Full-Scale Pressure:," + number(s.FULLSCALE_PRESSURE), "Nominal Range (Bar):," + s.NOMINAL_RANGE, "Test Deviation (%):," + number(s.TEST_DEVIATION),
                "Sensor Location:," + GlobalVars.sensorLocationMap[(int)s.SENSOR_LOCATION], "Jig COM Port:," + s.JIG_COM_PORT, "Jig Channel:," + s.JIG_CHANNEL_NUM,
                "Calibration Temperature (C):," + number(s.TEMPERATURE_POINTS[0].targetTemperature),
                "Compensation Temperatures (C):," + string.Join(" ", s.TEMPERATURE_POINTS.Skip(1).Select(p => number(p.targetTemperature))),
                "Final Temperature Test (C):," + number(s.TEST_TEMPERATURE), "Started:," + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                "Software Version:," + GlobalVars.SOFTWARE_VERSION, " ,", "INITIAL CALIBRATION," };
            // Overwrites any existing file. run calls this only for a new run, or in a recovery
            // when the sensor has no file yet.
            My.MyProject.Computer.FileSystem.WriteAllText(CalibrationVars.CSVResult_GetFileLoc(s), string.Join("\r\n", header) + "\r\n", false);
        }

        private bool initialCalibration(SOLVODORCalibrate s)
        {
            // Point 0 is the calibration point. The remaining TEMPERATURE_POINTS are the
            // compensation points.
            TemperatureCalibrationPoint point = s.TEMPERATURE_POINTS[0];
            zennoRex.enterManufacturingMode(s.MODBUS_ID_BYTES);
            Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
            List<string> lines = new List<string>();
            bool worked = pressurePoints(s, (k, target, mf) =>
            {
                // The point is written while its pressure is applied, as frmCalibration does.
                if (!writeInt32(s, 442 + 2 * k, (int)Math.Round(target / mf)))
                    return false;
                // The reading is taken only after the write delay, for the register written just
                // before.
                Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
                // The address for point k is 442 + 2k, so points 1 to 5 go to 442, 444, 446, 448
                // and 450. The value is target / mf rounded, so 1000 with mf 0.1 is written as
                // 10000.
                point.point_readings[k] = readPressure(s, mf);
                // Each point is one line, such as "Target 1:,1000;Reading 1:,999.8".
                lines.Add("Target " + (k + 1) + ":," + number(target) + ";Reading " + (k + 1) + ":," + number(point.point_readings[k]));
                // A NaN reading ends the sensor's points and fails its calibration.
                return !double.IsNaN(point.point_readings[k]);
            });
            if (!worked)
                return false;
            point.actualTemperature = zennoRex.getCurrentTemperature(s.MODBUS_ID_BYTES, s.USE_EXTERNAL);
            // The readings were already scaled by mf in readPressure, and readings_mf is set to 1
            // to match.
            point.readings_mf = 1;
            // run selects sensors by this flag, so a completed point is not calibrated again.
            point.calibrationComplete = true;
            lines.Add("TEMPERATURE:," + number(point.actualTemperature));
            // This heading follows the calibration block, and every compensation block is appended
            // after it.
            lines.Add("COMPENSATION DATA,");
            appendResult(s, lines);
            log("APT " + s.SENSOR_SERIAL_NUMBER + ": calibrated at " + temperatureText(point.actualTemperature));
            return true;
        }

        private bool collectCompensation(SOLVODORCalibrate s, TemperatureCalibrationPoint point)
        {
            double[] milliamps = new double[5];
            // Readings are only read here. Nothing is written to the sensor at compensation
            // points.
            bool worked = pressurePoints(s, (k, target, mf) =>
            {
                point.point_readings[k] = readPressure(s, mf);
                // One Keithley loop-current reading per point. It goes only into the results file.
                milliamps[k] = CalibrationVars.OBJ_KEITHLEY.measure_loop_current();
                return !double.IsNaN(point.point_readings[k]);
            });
            if (!worked)
                return false;
            point.actualTemperature = zennoRex.getCurrentTemperature(s.MODBUS_ID_BYTES, s.USE_EXTERNAL);
            point.readings_mf = 1;
            // The point is marked done only after all five readings were valid.
            point.calibrationComplete = true;
            List<string> lines = new List<string> { "COMPENSATION POINT:," + number(point.targetTemperature) };
            lines.AddRange(point.point_readings.Select((r, k) => "Reading " + (k + 1) + ":," + number(r)));
            lines.Add("TEMPERATURE:," + number(point.actualTemperature));
            // Currents are written space-separated to three decimals, for example "4.000 8.000
            // 12.000 16.000 20.000".
            lines.Add("Loop Current (mA):," + string.Join(" ", milliamps.Select(m => m.ToString("F3", CultureInfo.InvariantCulture))));
            appendResult(s, lines);
            log("APT " + s.SENSOR_SERIAL_NUMBER + ": compensation data at " + temperatureText(point.actualTemperature));
            return true;
        }

        /// <summary>
        /// Writes each coefficient c[point, power] as two Int32 registers from 300: the whole part at
        /// 300 + 16·point + 4·power and the millionths at the next pair (GlobalVars' map), then
        /// turns compensation on.
        /// </summary>
        private bool writeCompensation(SOLVODORCalibrate s)
        {
            double[,] coefficients = s.calculateAllCoefficients();
            // A null result fails the sensor without any register being written.
            if (coefficients == null)
                return false;
            zennoRex.enterManufacturingMode(s.MODBUS_ID_BYTES);
            Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
            List<string> lines = new List<string> { "COEFFICIENTS,c0 c1 c2 c3" };
            // 5 points × 4 powers give 20 coefficients and 40 Int32 writes, spanning registers 300
            // to 379.
            for (int point = 0; point < 5; point++)
            {
                for (int power = 0; power < 4; power++)
                {
                    double c = coefficients[point, power];
                    int whole = (int)Math.Truncate(c);
                    // Truncation keeps the sign in both parts: c = -1.2345678 writes whole -1 at
                    // 300 + 16·point + 4·power and -234568 at the next pair.
                    if (!writeInt32(s, 300 + 16 * point + 4 * power, whole) || !writeInt32(s, 302 + 16 * point + 4 * power, (int)Math.Round((c - whole) * 1e6)))
                        return false;
                }
                lines.Add("Point " + (point + 1) + ":," + string.Join(" ", Enumerable.Range(0, 4).Select(power => number(coefficients[point, power]))));
            }
            appendResult(s, lines);
            log("APT " + s.SENSOR_SERIAL_NUMBER + ": compensation written");
            // Compensation is switched on last. Its result decides the sensor's success for this
            // step.
            return setCompensation(s, true);
        }

        private bool finalTest(SOLVODORCalibrate s)
        {
            // Rows and the pass flag are reset, so a repeated test does not carry old results
            // forward.
            s.CERTIFICATE_LOG_ROWS.Clear();
            s.FINAL_RESULT_PASSED = true;
            List<string> lines = new List<string> { "FINAL PRESSURE TEST,Target,Actual,Deviation (%),Result,Output (mA)" };
            bool worked = pressurePoints(s, (k, target, mf) =>
            {
                double actual = readPressure(s, mf);
                if (double.IsNaN(actual))
                    return false;
                double milliamps = CalibrationVars.OBJ_KEITHLEY.measure_loop_current();
                // Deviation is a percentage of span: target 1000, actual 1002, zero 0 and full
                // scale 2000 give 0.1%, which passes if it is within TEST_DEVIATION.
                double deviation = 100 * (actual - target) / (s.FULLSCALE_PRESSURE - s.ZERO_PRESSURE);
                bool passed = Math.Abs(deviation) <= s.TEST_DEVIATION;
                // One failing point fails the sensor's result but not the step. Only a NaN reading
                // makes the step fail.
                s.FINAL_RESULT_PASSED &= passed;
                s.FINAL_RESULTS_5_POINT_MA[k] = milliamps;
                // Certificate columns, in order: the rounded target, the target divided by 10.197
                // and rounded, the actual value to one decimal, the error, mA to two decimals, the
                // deviation, the pass text and an empty last column.
                s.CERTIFICATE_LOG_ROWS.Add(string.Join(",", new[] { number(Math.Round(target)), number(Math.Round(target / 10.197)), number(Math.Round(actual, 1)),
                    number(Math.Round(actual - target, 1)), milliamps.ToString("F2", CultureInfo.InvariantCulture), deviation.ToString("F3", CultureInfo.InvariantCulture), passed ? "Passed" : "Failed", "" }));
                lines.Add((k + 1) + "," + number(target) + "," + number(actual) + "," + deviation.ToString("F3", CultureInfo.InvariantCulture) + "," + (passed ? "Passed" : "Failed") + "," + milliamps.ToString("F3", CultureInfo.InvariantCulture));
                return true;
            });
            if (!worked)
                return false;
            if (s.SENSOR_TYPE == GlobalVars.SensorType.ABSOLUTE)
            {
                // The false zero is the loop current measured at the zero point, before venting.
                s.FINAL_RESULTS_ABS_FAKE_ZERO_MA = s.FINAL_RESULTS_5_POINT_MA[0];
                // The absolute sensor's BARO current is measured after this vent.
                CalibrationVars.OBJ_MENSOR.vent_mensor();
                s.FINAL_RESULTS_ABS_BARO_MA = CalibrationVars.OBJ_KEITHLEY.measure_loop_current();
            }
            lines.Add("RESULT:," + (s.FINAL_RESULT_PASSED ? "Passed" : "Failed"));
            appendResult(s, lines);
            log("APT " + s.SENSOR_SERIAL_NUMBER + ": final pressure test " + (s.FINAL_RESULT_PASSED ? "passed" : "FAILED"));
            // Returns true whatever the pass result. The result is recorded in FINAL_RESULT_PASSED
            // and in the file.
            return true;
        }

        private bool writeDetails(SOLVODORCalibrate s)
        {
            zennoRex.enterManufacturingMode(s.MODBUS_ID_BYTES);
            Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
            // Writes stop at the first failure: serial number at 1000, factory serial at 1005, PCB
            // GRN at 1007, sensor type at 1011, and sensor location at 1034 only on the
            // external-temperature model.
            bool worked = writeUInt32(s, 1000, s.SENSOR_SERIAL_NUMBER) && writeUInt32(s, 1005, s.FACTORY_SERIAL_NUMBER)
                && writeUInt32(s, 1007, s.FACTORY_PCB_GRN)
                && zennoRex.writeHoldingRegister(s.MODBUS_ID_BYTES, 1011, (int)s.SENSOR_TYPE, true)
                && (s.PRODUCT_MODEL_ENUM != GlobalVars.AptModel.APT1000_EXT_TEMP || zennoRex.writeHoldingRegister(s.MODBUS_ID_BYTES, 1034, (int)s.SENSOR_LOCATION, true));
            if (worked)
                new CalibrationCertificate().generateCertificate(s);
            return worked;
        }

        /// <summary>Writes the two-point external temperature calibration (thousandths, as register 1048 reads).</summary>
        private bool externalCalibration(SOLVODORCalibrate s)
        {
            zennoRex.enterManufacturingMode(s.MODBUS_ID_BYTES);
            Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
            // Register 1046 is written before each temperature value: resistance 1 before
            // calibration 1 at 1040, then resistance 2 before calibration 2 at 1042. Values are in
            // thousandths, so 25.0 is written as 25000.
            return writeInt32(s, 1046, (int)Math.Round(s.EXT_TEMP_RESISTANCE_1 * 1000)) && writeUInt32(s, 1040, (uint)Math.Round(s.EXT_TEMP_CAL_1 * 1000))
                && writeInt32(s, 1046, (int)Math.Round(s.EXT_TEMP_RESISTANCE_2 * 1000)) && writeUInt32(s, 1042, (uint)Math.Round(s.EXT_TEMP_CAL_2 * 1000));
        }
        #endregion Steps

        private void run()
        {
            try
            {
                log(CalibrationVars.ATTEMPTING_RECOVERY ? "Recovering an earlier run: completed points are skipped" : "Starting calibration of " + sensors.Count + " sensor(s)");
                // The && chain stops at the first connection that fails, so the later instruments
                // are not initialised.
                step(() => CalibrationVars.initialiseMensorComms() && CalibrationVars.initialiseKeithleyComms() && CalibrationVars.initialiseOvenComms() && CalibrationVars.initialiseZennoRexObject(), "Failed to connect to the instruments");
                step(() => CalibrationVars.initialiseAllTestJigComms(), "Failed to connect to the test jigs");
                // In a recovery, an existing results file is kept and appended to. Otherwise each
                // sensor's file is started over.
                foreach (SOLVODORCalibrate s in sensors.Where(s => !CalibrationVars.ATTEMPTING_RECOVERY || !System.IO.File.Exists(CalibrationVars.CSVResult_GetFileLoc(s))))
                    startResult(s);
                // Compensation is switched off on every sensor before any calibration or data
                // collection.
                step(() => forSensors(sensors, s => setCompensation(s, false)), "Failed to turn off temperature compensation");
                foreach (SOLVODORCalibrate s in sensors.Where(hasExternalValues))
                    step(() => forSensors(new[] { s }, externalCalibration), "Failed to calibrate the external sensor");
                foreach (double t in CalibrationVars.SOLVODOR_CAL_TEMP_LIST)
                {
                    // Pending sensors are those whose calibration point has exactly this target
                    // temperature and is not yet complete.
                    List<SOLVODORCalibrate> which = sensors.Where(s => s.TEMPERATURE_POINTS[0].targetTemperature == t && !s.TEMPERATURE_POINTS[0].calibrationComplete).ToList();
                    if (skipIfComplete(t, which))
                        continue;
                    setOven(t);
                    waitForIsothermal(t);
                    step(() => forSensors(which, initialCalibration), "Initial calibration failed");
                }
                foreach (double t in CalibrationVars.SOLVODOR_COMP_TEMP_LIST)
                {
                    // A sensor is pending when any of its compensation points has exactly this
                    // target and is not complete.
                    List<SOLVODORCalibrate> which = sensors.Where(s => s.TEMPERATURE_POINTS.Skip(1).Any(p => p.targetTemperature == t && !p.calibrationComplete)).ToList();
                    if (skipIfComplete(t, which))
                        continue;
                    setOven(t);
                    waitForIsothermal(t);
                    step(() => forSensors(which,
                        s => collectCompensation(s, s.TEMPERATURE_POINTS.Skip(1).First(p => p.targetTemperature == t && !p.calibrationComplete))), "Collecting compensation data failed");
                }
                // Coefficients are written for every sensor, including in a recovery.
                step(() => forSensors(sensors, writeCompensation), "Failed to write the compensation");
                foreach (double t in CalibrationVars.SOLVODOR_TEST_TEMP_LIST)
                {
                    // Test temperatures are never skipped, in a recovery or otherwise.
                    setOven(t);
                    waitForIsothermal(t);
                    // Only sensors whose TEST_TEMPERATURE equals t are tested at this temperature.
                    step(() => forSensors(sensors.Where(s => s.TEST_TEMPERATURE == t), finalTest), "Final pressure test failed");
                }
                step(() => forSensors(sensors, writeDetails), "Failed to write the sensor details");
                // The Mensor is vented before communications are closed. Its step result is the
                // closeAllCommunications result.
                step(() => { CalibrationVars.OBJ_MENSOR.vent_mensor(); return CalibrationVars.closeAllCommunications(); }, "Failed to disconnect");
                log("Calibration and compensation complete");
                UI_STATUS = "Complete";
            }
            catch (Exception ex)
            {
                // Catches step failures, stops and any exception raised by instrument or file
                // calls.
                log("*** CALIBRATION STOPPED: " + ex.Message + " ***");
                UI_STATUS = "Stopped: " + ex.Message;
                // The vent has its own try, so a failure there still lets communications close.
                try { CalibrationVars.OBJ_MENSOR.vent_mensor(); } catch (Exception) { }
                CalibrationVars.closeAllCommunications();
            }
            // Set on both paths, after disconnecting, so the UI can close the form and switch the
            // button back to Main Menu.
            finished = true;
        }
    }
}

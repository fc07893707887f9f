/*
 * Runs the calibration on a background thread while a UI timer shows its progress, and the two
 * share ACTIONS_LIST, UI_STATUS and the volatile stop and finish flags. buildActions lists every
 * step before the worker starts. run then calls step in the same loops and order, so each step
 * call lines up with one listed action. A closing request before the run ends only sets
 * stopRequested and keeps the form open. The worker then fails the current step, vents and
 * disconnects, and sets finished, and the next timer tick closes the form for real.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyleTia.Classes;
using CyleTia.Lvdt;
using CyleTia.Lvdt.CalibrateActions;
using CyleTia.Lvdt.Results;
using types = CyleTia.Lvdt.CalibrateActions.clsLvdtCalibrateActionType.types;

namespace CyleTia
{
    /// <summary>
    /// Runs the LVDT calibration and compensation that clsLvdtCalibrationVars was set up for, step
    /// by step as ACTIONS_LIST holds them, for each sensor whose flags ask for a step. Results go to
    /// each sensor's results CSV (clsLvdtCsvResult) and certificate; with ATTEMPTING_RECOVERY the
    /// compensation points already read are skipped. Returns to the utilities menu on finish or close.
    /// </summary>
    public partial class frmLvdtCalibrationProgress
    {
        /// <summary>
        /// Thrown by step and caught by run's general catch together with any other exception; its
        /// message goes to the log and the status line.
        /// </summary>
        private class StepFailedException : Exception
        {
            public StepFailedException(string message) : base(message) { }
        }

        /// <summary>
        /// Must be set before the form loads, because Load and the worker reach every instrument,
        /// sensor and log through it.
        /// </summary>
        public clsLvdtCalibrationVars clsLvdtCalibrationVars { get; set; }
        /// <summary>
        /// Written by the worker thread and read by the timer tick on the UI thread.
        /// </summary>
        public string UI_STATUS { get; set; } = "Starting...";
        /// <summary>
        /// Set on the UI thread by FormClosing and polled by the worker in step, forSensors and
        /// setOvenAndWait; volatile so the worker sees the change.
        /// </summary>
        private volatile bool stopRequested = false;
        /// <summary>
        /// Set by the worker as its last act on both the success and the failure path.
        /// </summary>
        private volatile bool finished = false;
        private Thread worker;

        public frmLvdtCalibrationProgress()
        {
            InitializeComponent();
        }

        private clsLvdtCalibrationVars vars { get { return clsLvdtCalibrationVars; } }
        private List<clsLvdtSensorConfig> sensors { get { return vars.LVDT_CONFIGS; } }

        /// <summary>
        /// The steps are built and the log is bound to txtLog before the worker starts, so the
        /// worker's first step and first log line have somewhere to go.
        /// </summary>
        private void frmLvdtCalibrationProgress_Load(object sender, EventArgs e)
        {
            buildActions();
            vars.LOG.startPrinting(txtLog);
            worker = new Thread(run) { IsBackground = true };
            worker.Start();
            tmrUI.Start();
        }

        private void frmLvdtCalibrationProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A run is stopped first; the worker disconnects and then lets the form close.
            if (!finished)
            {
                stopRequested = true;
                UI_STATUS = "Stopping...";
                e.Cancel = true;
                return;
            }
            tmrUI.Stop();
            My.MyProject.Forms.frmAPTUtilities.Show();
        }

        /// <summary>
        /// Until the run finishes this button reads Stop, and closing goes through FormClosing,
        /// which only asks the worker to stop.
        /// </summary>
        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rebuilds the whole list when the worker flags new actions or the count differs, and
        /// otherwise only refreshes the status column. Each flag is cleared before the list is
        /// read, so a change the worker makes after that is picked up on a later tick.
        /// </summary>
        private void tmrUI_Tick(object sender, EventArgs e)
        {
            List<clsLvdtCalibrateAction> actions = vars.ACTIONS_LIST.ACTIONS_LIST;
            if (vars.ACTIONS_LIST.FLAG_NEW || lstActions.Items.Count != actions.Count)
            {
                vars.ACTIONS_LIST.FLAG_NEW = false;
                lstActions.Items.Clear();
                foreach (clsLvdtCalibrateAction action in actions)
                    lstActions.Items.Add(new ListViewItem(new[] { action.ACTION_TYPE_STR, action.ACTION_STATUS_STR }));
            }
            if (vars.ACTIONS_LIST.FLAG_UPDATED)
            {
                vars.ACTIONS_LIST.FLAG_UPDATED = false;
                for (int i = 0; i < actions.Count; i++)
                    lstActions.Items[i].SubItems[1].Text = actions[i].ACTION_STATUS_STR;
            }
            lblStatus.Text = "Status: " + UI_STATUS;
            btnMainMenu.Text = finished ? "Main Menu" : "Stop";
            // After a stop the first close was cancelled; once the worker has finished, this close
            // passes FormClosing and returns to the menu.
            if (finished && stopRequested)
                Close();
        }

        /// <summary>
        /// Uses the invariant culture so that 25.5 always shows as "25.5 C", even where the local
        /// decimal separator is a comma.
        /// </summary>
        private static string temperatureText(double t)
        {
            return t.ToString(CultureInfo.InvariantCulture) + " C";
        }

        /// <summary>The steps of this run; one per temperature where a step runs at several.</summary>
        private void buildActions()
        {
            // The third argument is the top progress value for the step: sensors.Count where the
            // step goes through forSensors, and 5 for pressure calibration, whose progress is the
            // point number.
            clsLvdtCalibrateActions list = vars.ACTIONS_LIST = new clsLvdtCalibrateActions();
            list.Add(types.INIT_COMMS, "", 4);
            list.Add(types.DISABLE_COMPENSATION, "", sensors.Count);
            list.Add(types.SET_WINDOW_SIZE, "", sensors.Count);
            // A point whose entries sit at 25, 25 and 85 gives two steps, "point 1 at 25 C" and
            // "point 1 at 85 C"; run uses the same Distinct, so the counts match.
            foreach (var point in vars.TEMP_CAL_POINTS.OrderBy(p => p.Key))
                foreach (double t in point.Value.Select(p => p.TEMPERATURE).Distinct())
                    list.Add(types.TEMPERATURE_CALIBRATION, "point " + point.Key + " at " + temperatureText(t), sensors.Count);
            foreach (double t in vars.PRESSURE_TEMPERATURE_CAL_POINTS)
                list.Add(types.PRESSURE_CALIBRATION, "at " + temperatureText(t), 5);
            foreach (var point in vars.TEMP_COMP_POINTS.OrderBy(p => p.Key))
                foreach (double t in point.Value)
                    list.Add(types.TEMPERATURE_COMPENSATION_READ, "point " + point.Key + " at " + temperatureText(t), sensors.Count);
            // Listed only under the same test run uses, so no unused calculate or apply entries
            // appear.
            if (sensors.Any(s => s.PERFORM_TEMP_COMP))
            {
                list.Add(types.TEMPERATURE_COMPENSATION_CALC, "", sensors.Count);
                list.Add(types.TEMPERATURE_COMPENSATION_APPLY, "", sensors.Count);
            }
            foreach (double t in vars.FINAL_TEMPERATURES)
                list.Add(types.FINAL_PRESSURE_TEST, "at " + temperatureText(t), sensors.Count);
            list.Add(types.FINAL_VALUES, "", sensors.Count);
            list.Add(types.DISCONNECT, "", 1);
        }

        /// <summary>Runs the latest waiting step; a false result or a stop request fails the run.</summary>
        private void step(Func<bool> body, string failure)
        {
            // A stop between steps throws here, before the next action is marked in progress.
            if (stopRequested)
                throw new StepFailedException("Stopped by the operator");
            clsLvdtCalibrateAction latest = vars.ACTIONS_LIST.LATEST;
            // Keeps the previous status text when the list has no latest action.
            UI_STATUS = latest == null ? UI_STATUS : latest.ACTION_TYPE_STR;
            vars.ACTIONS_LIST.updateStatus(clsLvdtCalibrateActionStatus.statuses.IN_PROGRESS_MULTI);
            // A body that returns false because of a stop is reported with this step's failure
            // text, not as "Stopped by the operator".
            if (!body())
            {
                vars.ACTIONS_LIST.updateStatus(clsLvdtCalibrateActionStatus.statuses.ERROR);
                throw new StepFailedException(failure);
            }
            vars.ACTIONS_LIST.updateStatus(clsLvdtCalibrateActionStatus.statuses.SUCCESS);
        }

        /// <summary>
        /// Works on a snapshot of the chosen sensors and stops at the first failure, so later
        /// sensors are not touched. Progress counts only sensors that succeeded. An empty set
        /// returns true and reports no progress.
        /// </summary>
        private bool forSensors(IEnumerable<clsLvdtSensorConfig> which, Func<clsLvdtSensorConfig, bool> body)
        {
            int done = 0;
            foreach (clsLvdtSensorConfig s in which.ToList())
            {
                if (stopRequested)
                    return false;
                if (!body(s))
                {
                    vars.LOG.Add("*** FAILED: LVDT " + s.SENSOR_SERIAL_NUMBER_STRING + " ***");
                    return false;
                }
                vars.ACTIONS_LIST.updateProgress(++done);
            }
            return true;
        }

        /// <summary>Sets the oven and waits until the sensors' temperature has stayed near it for the dwell time.</summary>
        private bool setOvenAndWait(double t)
        {
            // If the oven refuses the setpoint, the step fails without waiting.
            if (!vars.OVEN_COMMS.setNewTemperature(t))
                return false;
            vars.LOG.Add("Oven set to " + temperatureText(t));
            // The reading is the average raw temperature over all sensors, including those that
            // take no part at this temperature.
            Func<double> current = () => sensors.Average(s => (double)s.CLS_TEMP_RAW.readRawValue());
            vars.OVEN_COMMS.startNewIsothermalTest(t, current());
            // Polls once a second and leaves the stability decision to OVEN_COMMS. Only a stop
            // ends the wait early, and then it returns false.
            while (!stopRequested)
            {
                vars.OVEN_COMMS.updateIsothermalReading(current());
                if (vars.OVEN_COMMS.isIsothermalStable())
                {
                    vars.LOG.Add("Isothermal at " + temperatureText(t));
                    return true;
                }
                Thread.Sleep(1000);
            }
            return false;
        }

        private bool temperatureCalibration(int point, double t)
        {
            // Sensors are touched only after the oven is stable. Only sensors whose point of this
            // number is set at exactly t take part, and each writes the point number, then the
            // resistance, then waits for the calibration.
            return setOvenAndWait(t) && forSensors(sensors.Where(s => s.PERFORM_TEMP_CAL && s.TEMP_CAL_POINTS.ContainsKey(point) && s.TEMP_CAL_POINTS[point].TEMPERATURE == t), s =>
                s.CLS_TEMP_CAL.writeCalibrationPointNumber((short)point) && s.CLS_TEMP_CAL.writeCalibrationPointValue(s.TEMP_CAL_POINTS[point].RESISTANCE) && s.CLS_TEMP_CAL.waitForCalibration());
        }

        /// <summary>Each of the 5 points, for every type-channel: the Mensor holds the point while each sensor takes it.</summary>
        private bool pressureCalibration(double t)
        {
            if (!setOvenAndWait(t))
                return false;
            // Sensors are chosen by the target temperature of their compensation point 1, not by a
            // calibration temperature of their own.
            List<clsLvdtSensorConfig> which = sensors.Where(s => s.PERFORM_PRES_CAL && s.TEMP_COMP_POINTS[1].TARGET_TEMPERATURE == t).ToList();
            foreach (clsLvdtSensorConfig s in which)
                s.CSV_RESULT.addHeader(clsLvdtCsvResult.headerTypes.PRESSURE_CAL);
            // For each of the 5 points and each type-channel, the Mensor is set up once. Each
            // distinct pressure is applied once, and every sensor on that channel whose point-th
            // pressure equals it calibrates at that pressure.
            for (int point = 1; point <= 5; point++)
            {
                foreach (var typeChannel in vars.PRESSURE_CAL_POINTS[point])
                {
                    vars.MENSOR_COMMS.setup_Mensor(typeChannel.Key);
                    foreach (double pressure in typeChannel.Value)
                    {
                        // The Mensor gets the pressure rounded to an int (12.6 becomes 13), while
                        // the sensor is given the unrounded value.
                        vars.MENSOR_COMMS.apply_pressure((int)Math.Round(pressure), typeChannel.Key);
                        foreach (clsLvdtSensorConfig s in which.Where(s => s.TYPE_CHANNEL.Equals(typeChannel.Key) && s.FIVE_PRESSURE_POINTS[point - 1] == pressure))
                        {
                            if (!s.CLS_PRESSURE_CAL.writeCalibrationPointNumber((short)point) || !s.CLS_PRESSURE_CAL.writeCalibrationPointValue(pressure) || !s.CLS_PRESSURE_CAL.waitForCalibration())
                                return false;
                            double actual = s.CLS_PRESSURE_RAW.readRawValue();
                            // Deviation is a percentage of span. With zero 0, full scale 200,
                            // target 100 and reading 100.3, it is 100·0.3/200 = 0.15 %, which
                            // passes if TEST_DEVIATION is at least 0.15.
                            double deviation = 100 * (actual - pressure) / (s.FULLSCALE_PRESSURE - s.ZERO_PRESSURE);
                            bool passed = Math.Abs(deviation) <= s.TEST_DEVIATION;
                            // The &= lets any failing point mark the sensor failed; the flag is
                            // not reset here, so it carries across temperatures.
                            s.PRESSURE_CAL_PASSED &= passed;
                            s.CSV_RESULT.addRowPressureCal(pressure, actual, deviation, passed);
                        }
                    }
                    // Reports the point number, so progress reaches 5 at the last point.
                    vars.ACTIONS_LIST.updateProgress(point);
                }
            }
            return true;
        }

        /// <summary>The five pressure readings of compensation point n at temperature t, for each sensor still lacking them.</summary>
        private bool compensationRead(int n, double t)
        {
            // Sensors whose point already has READINGS_TAKEN are left out, which is how a
            // recovered run skips work. If none are left, the oven is not moved at all.
            List<clsLvdtSensorConfig> which = sensors.Where(s => s.PERFORM_TEMP_COMP && s.TEMP_COMP_POINTS.ContainsKey(n) && s.TEMP_COMP_POINTS[n].TARGET_TEMPERATURE == t && !s.TEMP_COMP_POINTS[n].READINGS_TAKEN).ToList();
            if (which.Count == 0)
            {
                vars.LOG.Add("Compensation point " + n + " at " + temperatureText(t) + " already read");
                return true;
            }
            if (!setOvenAndWait(t))
                return false;
            return forSensors(which, s =>
            {
                vars.MENSOR_COMMS.setup_Mensor(s.TYPE_CHANNEL);
                clsLvdtSensorConfig.lvdtTempCompPoint point = s.TEMP_COMP_POINTS[n];
                point.PRESSURE_READINGS = new double[5];
                s.CSV_RESULT.addHeader(clsLvdtCsvResult.headerTypes.TEMP_COMP_READ);
                for (int k = 0; k < 5; k++)
                {
                    vars.MENSOR_COMMS.apply_pressure((int)Math.Round(s.FIVE_PRESSURE_POINTS[k]), s.TYPE_CHANNEL);
                    // Each reading is taken right after apply_pressure returns, so any settling
                    // time lies inside that call.
                    point.PRESSURE_READINGS[k] = s.CLS_PRESSURE_RAW.readRawValue();
                    s.CSV_RESULT.addRowTempCompRead(s.FIVE_PRESSURE_POINTS[k], point.PRESSURE_READINGS[k]);
                }
                // The actual temperature is that sensor's own reading, taken after its five
                // pressures.
                point.ACTUAL_TEMPERATURE = s.CLS_TEMP_RAW.readRawValue();
                point.READINGS_TAKEN = true;
                // Puts the edited point back into the sensor's collection. If lvdtTempCompPoint is
                // a value type, the changes above exist only in the local copy until this line.
                s.TEMP_COMP_POINTS[n] = point;
                s.CSV_RESULT.addRowTemperature(point.ACTUAL_TEMPERATURE);
                vars.LOG.Add("LVDT " + s.SENSOR_SERIAL_NUMBER_STRING + ": compensation point " + n + " read at " + temperatureText(point.ACTUAL_TEMPERATURE));
                return true;
            });
        }

        private bool compensationCalculate(clsLvdtSensorConfig s)
        {
            // A null result from the coefficient calculation fails this sensor and with it the
            // step.
            if (s.calculateAllCoefficients() == null)
                return false;
            s.CSV_RESULT.addHeader(clsLvdtCsvResult.headerTypes.TEMP_COMP_CAL);
            s.CSV_RESULT.addRowsTempCompCal();
            return true;
        }

        private bool compensationApply(clsLvdtSensorConfig s)
        {
            // Writes 5 points × 4 coefficients, 20 in all; the array is zero-based, so point 3,
            // coefficient 2 is FINAL_COEFFICIENTS[2, 1].
            for (short point = 1; point <= 5; point++)
                for (short coefficient = 1; coefficient <= 4; coefficient++)
                    if (!s.CLS_TEMP_COMP.writeCalibrationPointNumber(point, coefficient) || !s.CLS_TEMP_COMP.writeCalibrationPointValue(s.FINAL_COEFFICIENTS[point - 1, coefficient - 1]))
                        return false;
            vars.LOG.Add("LVDT " + s.SENSOR_SERIAL_NUMBER_STRING + ": compensation written");
            // Compensation was switched off at the start of the run and is switched back on only
            // for sensors with TEMP_COMP_ENABLED; the others get 0.
            return s.CLS_TEMP_CAL.writeTempCompensation((short)(s.TEMP_COMP_ENABLED ? 1 : 0));
        }

        private bool finalTest(double t)
        {
            // Sensors are tested only at their own FINAL_TEMPERATURE.
            return setOvenAndWait(t) && forSensors(sensors.Where(s => s.PERFORM_FINAL_TEMP_TEST && s.FINAL_TEMPERATURE == t), s =>
            {
                vars.MENSOR_COMMS.setup_Mensor(s.TYPE_CHANNEL);
                s.CSV_RESULT.addHeader(clsLvdtCsvResult.headerTypes.PRESSURE_CAL);
                // Reset for each test. The body always returns true, so a failed pressure test is
                // recorded but does not stop the run.
                s.FINAL_RESULT_PASSED = true;
                for (int k = 0; k < 5; k++)
                {
                    double target = s.FIVE_PRESSURE_POINTS[k];
                    vars.MENSOR_COMMS.apply_pressure((int)Math.Round(target), s.TYPE_CHANNEL);
                    double actual = s.CLS_PRESSURE_RAW.readRawValue();
                    double deviation = 100 * (actual - target) / (s.FULLSCALE_PRESSURE - s.ZERO_PRESSURE);
                    bool passed = Math.Abs(deviation) <= s.TEST_DEVIATION;
                    s.FINAL_RESULT_PASSED &= passed;
                    s.CSV_RESULT.addRowPressureCal(target, actual, deviation, passed);
                    s.CERTIFICATE.addRowToCertificateLog(target, actual, 0, deviation, passed ? "Passed" : "Failed", -99.0);
                }
                vars.LOG.Add("LVDT " + s.SENSOR_SERIAL_NUMBER_STRING + ": final pressure test " + (s.FINAL_RESULT_PASSED ? "passed" : "FAILED"));
                return true;
            });
        }

        private bool finalValues(clsLvdtSensorConfig s)
        {
            // The writes run in order (serial number, pressure offset, temperature offset), and
            // the first failure skips the rest.
            if (!s.CLS_SERIAL_NUMBER.writeSerialNumber(s.SENSOR_SERIAL_NUMBER) || !s.CLS_PRESSURE_CAL.writeOffset(s.PRESSURE_OFFSET) || !s.CLS_TEMP_CAL.writeOffset(s.TEMPERATURE_OFFSET))
                return false;
            foreach (string line in s.CERTIFICATE.generateCertificate())
                vars.LOG.Add(line);
            return true;
        }

        /// <summary>
        /// Any exception, not only StepFailedException, ends the run in the catch, which vents and
        /// disconnects.
        /// </summary>
        private void run()
        {
            try
            {
                vars.LOG.Add(vars.ATTEMPTING_RECOVERY ? "Recovering an earlier run: compensation points already read are skipped" : "Starting calibration of " + sensors.Count + " LVDT sensor(s)");
                step(() =>
                {
                    // A missing Keithley is only logged. The other connections are tried in order,
                    // and the first failure stops the rest and fails the step.
                    if (!vars.initialiseKeithleyComms())
                        vars.LOG.Add("No Keithley found; the run does not need it");
                    return vars.initialiseMensorComms() && vars.initialiseOvenComms() && vars.initialiseAllLvdtComms();
                }, "Failed to connect to the instruments");
                // In recovery, existing CSV files are kept so earlier results stay; in a fresh run
                // every sensor's file is started.
                foreach (clsLvdtSensorConfig s in sensors.Where(s => !vars.ATTEMPTING_RECOVERY || !s.CSV_RESULT.FILE_EXISTS))
                    s.CSV_RESULT.startFile();
                // Compensation is disabled before any calibration so the sensors report
                // uncompensated values.
                step(() => forSensors(sensors, s => s.CLS_TEMP_CAL.writeTempCompensation(0)), "Failed to disable compensation");
                step(() => forSensors(sensors, s => s.CLS_TEMP_CAL.writeWindowSize(s.WINDOW_SIZE)), "Failed to set the window size");
                foreach (var point in vars.TEMP_CAL_POINTS.OrderBy(p => p.Key))
                    foreach (double t in point.Value.Select(p => p.TEMPERATURE).Distinct().ToList())
                        step(() => temperatureCalibration(point.Key, t), "Temperature calibration failed");
                foreach (double t in vars.PRESSURE_TEMPERATURE_CAL_POINTS.ToList())
                    step(() => pressureCalibration(t), "Pressure calibration failed");
                foreach (var point in vars.TEMP_COMP_POINTS.OrderBy(p => p.Key))
                    foreach (double t in point.Value.ToList())
                        step(() => compensationRead(point.Key, t), "Reading compensation data failed");
                if (sensors.Any(s => s.PERFORM_TEMP_COMP))
                {
                    step(() => forSensors(sensors.Where(s => s.PERFORM_TEMP_COMP), compensationCalculate), "Calculating the compensation failed");
                    step(() => forSensors(sensors.Where(s => s.PERFORM_TEMP_COMP), compensationApply), "Writing the compensation failed");
                }
                foreach (double t in vars.FINAL_TEMPERATURES.ToList())
                    step(() => finalTest(t), "Final pressure test failed");
                step(() => forSensors(sensors, finalValues), "Writing the final values failed");
                // The Mensor is vented before the connections close.
                step(() => { vars.MENSOR_COMMS.vent_mensor(); return vars.closeAllCommunications(); }, "Failed to disconnect");
                vars.LOG.Add("LVDT calibration and compensation complete");
                UI_STATUS = "Complete";
            }
            catch (Exception ex)
            {
                vars.LOG.Add("*** CALIBRATION STOPPED: " + ex.Message + " ***");
                UI_STATUS = "Stopped: " + ex.Message;
                // A failing vent is swallowed so the connections still get closed.
                try { vars.MENSOR_COMMS.vent_mensor(); } catch (Exception) { }
                vars.closeAllCommunications();
            }
            // Lets the timer relabel the button and, after a stop request, close the form.
            finished = true;
        }
    }
}

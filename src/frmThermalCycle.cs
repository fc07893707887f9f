/*
 * Runs a thermal cycle from a CSV setup file. The settings tab collects the oven serial port and
 * oven type. Start builds a clsThermalCycleConfig, checks the oven settings, totals the wait time
 * and launches a background thread. That thread walks each repetition and each temperature point,
 * setting the oven and then waiting for the point's time. It records its stage, counters and
 * elapsed wait in fields that timerUI reads on each tick to refresh labels, checkboxes and
 * progress bars. deinit, guarded by the stopped flag, shuts down the oven port, relays, relay
 * threads and relay ports once, whether the cycle finishes or the form closes first.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using CyleTia.Classes.UiFuncs;
using CyleTia.Classes;
using CyleTia.Classes.TestJigs;

namespace CyleTia
{
    public partial class frmThermalCycle : Form
    {
        /// <summary>
        /// Copied into GlobalVars.OVEN_DEBUG_MODE by the constructor; nothing else in this form
        /// reads it.
        /// </summary>
        private readonly bool DEBUG_MODE = false;

        /// <summary>
        /// Declaration order matters because updateLabels, updateCheckboxes and updateProgressBars
        /// compare stages with &lt; and &gt;, so a new stage must go where those comparisons stay
        /// true. Error is 0, below every other stage, so it unchecks every progress checkbox.
        /// </summary>
        private enum Stage
        {
            Error = 0,
            Start = 1,
            Initialising = 2,
            RelaysOn = 3,
            PointStart = 4,
            OvenSetting = 5,
            OvenWaiting = 6,
            OvenWaitComplete = 7,
            RelaysOff = 8,
            Complete = 9
        }

        /// <summary>
        /// Passed to error(), which shows the member name in the message box; failures are negative
        /// and Success is 0.
        /// </summary>
        private enum ErrorCodes
        {
            Success = 0,
            Unknown = -1,
            Oven_Init_Fail = -2,
            TestJig_Init_Fail = -3,
            TestJig_Relay_Fail = -4,
            Oven_Set_Fail = -5
        }

        /// <summary>
        /// Written by the worker thread and read by timerUI_Tick on the UI thread; it stays Start
        /// until the worker begins.
        /// </summary>
        private Stage currentStage = Stage.Start;
        /// <summary>
        /// When true, the next FormClosing only resets it and returns, skipping deinit and the
        /// return to frmAPTUtilities.
        /// </summary>
        private bool navigating;
        /// <summary>Set once deinit has run: the worker stops at its next check and deinit does not run twice.</summary>
        private bool stopped;
        /// <summary>
        /// Null until Start loads a file, and set back to null when loading or oven validation
        /// fails; the timer runs only after it is set, because every UI update reads it.
        /// </summary>
        private clsThermalCycleConfig config;
        /// <summary>
        /// Created on the worker thread; deinit closes its port only if it exists.
        /// </summary>
        private OvenController ovenController;

        // Thread variables
        private ushort currentRep;
        /// <summary>
        /// Index into config.TempPoints for the point in progress; after the inner loop it equals
        /// TempPoints.Count, which the UI code guards against.
        /// </summary>
        private ushort currentPoint;
        /// <summary>
        /// Set just before each wait; wait() and updateProgressBars both measure elapsed seconds
        /// from it.
        /// </summary>
        private DateTime ovenWaitStart;
        /// <summary>
        /// Both are in seconds: totalWait is the sum over all repetitions and becomes the overall
        /// bar's maximum in btnStart_Click, while wait() advances totalWaitDone as the worker
        /// proceeds.
        /// </summary>
        private int totalWait, totalWaitDone;

        public frmThermalCycle()
        {
            this.InitializeComponent();

            this.currentRep = 0;
            this.currentPoint = 0;

            GlobalVars.OVEN_DEBUG_MODE = this.DEBUG_MODE;
        }

        private void frmThermalCycle_Load(object sender, EventArgs e)
        {
            // Appends the version to the footer text set by the designer.
            clsUiFuncs.writeToUI(this.lblFooter, this.lblFooter.Text + " - Version: " + GlobalVars.SOFTWARE_VERSION);
            // The item lists must exist before loadFormSettings tries to select the saved values
            // in them.
            this.initialiseAllSelectBoxes();
            this.loadFormSettings();
        }

        private void initialiseAllSelectBoxes()
        {
            try
            {
                this.cmbComPortOven.Text = "";

                string[] ports = SerialPort.GetPortNames();
                foreach (string port in ports)
                {
                    this.cmbComPortOven.Items.Add(port);
                }

                // With no serial ports, a placeholder item keeps SelectedIndex = 0 valid;
                // checkFieldsValidAndSetup rejects this placeholder text.
                if (ports.Length == 0)
                {
                    this.cmbComPortOven.Items.Add("NO COM FOUND");
                }

                this.cmbComPortOven.SelectedIndex = 0;
                // Setting index 0 raises SelectedIndexChanged, which hides the HC4020 button.
                this.cmbOvenType.SelectedIndex = 0;
            }
            catch (Exception) { }
        }

        private void saveFormSettings()
        {
            try
            {
                // Stored as the port text and the oven type text joined by ';', e.g. "COM3;Oven
                // V1"; loadFormSettings expects exactly this two-field form.
                List<string> settings = new List<string>()
                {
                    clsUiFuncs.getSelectedOption(this.cmbComPortOven).ToString(),
                    clsUiFuncs.getSelectedOption(this.cmbOvenType).ToString(),
                };

                // A relative path, so the file is resolved against the process's current
                // directory.
                if (!File.Exists("tcappsettings.ini"))
                {
                    File.Create("tcappsettings.ini").Close();
                }

                File.WriteAllText("tcappsettings.ini", string.Join(";", settings));
            }
            catch (Exception) { }
        }

        private void loadFormSettings()
        {
            try
            {
                if (File.Exists("tcappsettings.ini"))
                {
                    string contents = File.ReadAllText("tcappsettings.ini");
                    string[] split = contents.Split(';');
                    // Any other field count, e.g. a port name containing ';', leaves the defaults
                    // chosen in initialiseAllSelectBoxes.
                    if (split.Length == 2)
                    {
                        clsUiFuncs.selectOption(this.cmbComPortOven, split[0]);
                        clsUiFuncs.selectOption(this.cmbOvenType, split[1]);
                    }
                }
            }
            catch (Exception) { }
        }

        private void btnImportCSV_Click(object sender, EventArgs e)
        {
            // Only a confirmed choice replaces the path; the text box can still be edited by hand,
            // and btnStart_Click reads it as it stands.
            if (this.openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                clsUiFuncs.writeToUI(this.txtImportCSV, this.openFileDialog1.FileName);
            }
        }

        private clsThermalCycleConfig.ConfigErrorCodes checkFieldsValidAndSetup()
        {
            try
            {
                string ovenComPort = clsUiFuncs.getSelectedOption(this.cmbComPortOven).ToString();
                int? ovenTypeIndex = clsUiFuncs.getSelectedIndex(this.cmbOvenType);
                // The placeholder port from initialiseAllSelectBoxes, or no selected type, leaves
                // nothing to configure.
                if (ovenComPort == "NO COM FOUND" || !ovenTypeIndex.HasValue)
                {
                    return clsThermalCycleConfig.ConfigErrorCodes.Invalid_Config;
                }
                else
                {
                    // The config numbers oven types from 1, so list index 0 ("Oven V1") becomes
                    // type 1 and index 3 ("Oven HC4020") becomes type 4.
                    int ovenType = ovenTypeIndex.Value + 1;
                    return this.config.setOvenSettings(new clsThermalCycleConfig.structOvenSettings
                    {
                        ComPort = ovenComPort,
                        Type = ovenType
                    });
                }
            }
            catch (Exception) { }
            // Reached only when an exception was swallowed above.
            return clsThermalCycleConfig.ConfigErrorCodes.Unknown;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Selections are saved before any validation, so they persist even when the start
            // fails.
            this.saveFormSettings();

            // Setup configuration from file
            clsThermalCycleConfig.ConfigErrorCodes errorCode;
            // Reads the CSV path straight from the text box; on any error code the config is
            // dropped and nothing starts.
            this.config = new clsThermalCycleConfig(this.txtImportCSV.Text, out errorCode);
            if (errorCode != clsThermalCycleConfig.ConfigErrorCodes.Success)
            {
                MessageBox.Show("Failed to load configuration file.\n\nError Code: " + errorCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.config = null;
                return;
            }

            errorCode = this.checkFieldsValidAndSetup();
            if (errorCode != clsThermalCycleConfig.ConfigErrorCodes.Success)
            {
                MessageBox.Show("Failed to set oven settings.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.config = null;
                return;
            }

            // Setup total wait time
            this.totalWait = 0;
            // Example: points of 1.5 and 2 minutes give 90 + 120 = 210 seconds, and 3 repetitions
            // make totalWait 630. The (int) cast truncates each point separately, matching how the
            // worker computes each wait.
            foreach (clsThermalCycleConfig.structTempPoint point in this.config.TempPoints)
            {
                this.totalWait += (int)(point.Time * 60);
            }
            this.totalWait *= this.config.Repetitions;
            clsUiFuncs.setMaximum(this.prgWaitTotal, this.totalWait);
            clsUiFuncs.setValue(this.prgWaitTotal, 0);

            // Initialise UI
            clsUiFuncs.selectTab(this.tabControl, this.tabProgress);
            // The timer starts only now, after config is valid, because each tick reads it.
            this.timerUI.Enabled = true;
            this.timerUI.Start();

            // Start thread
            Thread thread = new Thread(this.thermalCycle) { IsBackground = true };
            // A background thread, so it does not keep the process alive; the form reaches it only
            // through the shared fields, the stopped flag and Invoke.
            thread.Start();
        }

        private void thermalCycle()
        {
            // Every failure below goes through error(), which shows the code and closes the form;
            // that close runs deinit.
            this.currentStage = Stage.Initialising;

            // Initialise Thermal Chamber
            this.ovenController = new OvenController();
            if (!this.ovenController.openSerialPort(this.config.OvenSettings.ComPort, this.config.OvenSettings.Type))
            {
                this.error(ErrorCodes.Oven_Init_Fail);
                return;
            }

            // Initialise Test Jigs
            if (!this.config.TestJigs.init())
            {
                this.error(ErrorCodes.TestJig_Init_Fail);
                return;
            }
            this.currentStage = Stage.RelaysOn;

            // Turn on Hall Effect
            if (!this.config.TestJigs.toggleAllRelayPower(true))
            {
                this.error(ErrorCodes.TestJig_Relay_Fail);
                return;
            }
            this.currentStage = Stage.PointStart;

            // TestJigs.error is polled before each repetition, before each point, after the oven
            // is set, after each wait and inside wait, so a relay fault stops the cycle at the
            // next check.
            if (this.config.TestJigs.error)
            {
                this.error(ErrorCodes.TestJig_Relay_Fail);
                return;
            }

            // Start cycle
            this.currentRep = 0;
            while (this.currentRep < this.config.Repetitions)
            {
                if (this.config.TestJigs.error)
                {
                    this.error(ErrorCodes.TestJig_Relay_Fail);
                    return;
                }

                this.currentPoint = 0;
                while (this.currentPoint < this.config.TempPoints.Count)
                {
                    if (this.config.TestJigs.error)
                    {
                        this.error(ErrorCodes.TestJig_Relay_Fail);
                        return;
                    }

                    // Point times are in minutes; e.g. 2.5 becomes 150 seconds.
                    int time = (int)(this.config.TempPoints[this.currentPoint].Time * 60);

                    // Set oven temperature
                    this.currentStage = Stage.OvenSetting;
                    if (!this.setOven(this.config.TempPoints[this.currentPoint].Temp))
                    {
                        this.error(ErrorCodes.Oven_Set_Fail);
                        return;
                    }
                    this.currentStage = Stage.OvenWaiting;

                    if (this.config.TestJigs.error)
                    {
                        this.error(ErrorCodes.TestJig_Relay_Fail);
                        return;
                    }

                    // Wait for point time to complete
                    this.ovenWaitStart = DateTime.Now;
                    // Returns Unknown if the form was closed meanwhile; error() then returns
                    // silently because stopped is already set.
                    ErrorCodes waitResult = this.wait(time);
                    if (waitResult != ErrorCodes.Success)
                    {
                        this.error(waitResult);
                        return;
                    }

                    if (this.config.TestJigs.error)
                    {
                        this.error(ErrorCodes.TestJig_Relay_Fail);
                        return;
                    }

                    // The stage becomes OvenWaitComplete before the index advances, so the UI can
                    // show the point bar full before the next point resets it.
                    this.currentStage = Stage.OvenWaitComplete;
                    this.currentPoint++;
                }

                this.currentRep++;
            }

            // After the loops, currentRep equals Repetitions and currentPoint equals
            // TempPoints.Count; updateLabels clamps the displayed numbers.
            this.currentStage = Stage.RelaysOff;

            // Turn Off All Relays
            if (!this.config.TestJigs.toggleAllRelayPower(false))
            {
                this.error(ErrorCodes.TestJig_Relay_Fail);
                return;
            }

            // deinit runs before Complete is set and switches the relays off a second time while
            // closing ports. Complete then lets the timer stop after its final update.
            this.deinit();
            this.currentStage = Stage.Complete;
            try
            {
                // Invoke runs the message and Close on the UI thread. Close raises FormClosing,
                // whose deinit returns at once because stopped is already set. The catch covers
                // Invoke failing once the form is gone.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    MessageBox.Show("The thermal cycle process has completed successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Called by the worker at the end of a cycle and by FormClosing on the UI thread. stopped
        /// turns the second call into a no-op and tells the worker's setOven and wait loops to give
        /// up.
        /// </summary>
        private void deinit()
        {
            if (this.stopped) { return; }
            this.stopped = true;

            // Close the oven's serial port connection
            if (this.ovenController != null)
            {
                try
                {
                    this.ovenController.closeSerialPort();
                }
                catch (Exception) { }
            }

            // Close serial port connections and stop threads
            if (this.config != null && this.config.TestJigs.Count > 0)
            {
                // One try covers every step, so an exception in any step skips all the steps after
                // it.
                try
                {
                    // Turn off all Relays
                    this.config.TestJigs.toggleAllRelayPower(false);

                    // Stop all threads
                    foreach (clsTestJig testJig in this.config.TestJigs.TestJigs)
                    {
                        if (testJig != null && testJig.useRelayThread)
                        {
                            // Every jig's run flag is cleared first and the joins come afterwards,
                            // so all relay threads wind down together rather than one at a time.
                            testJig.runRelayThread = false;
                        }
                    }

                    // Wait for relay threads to stop
                    foreach (clsTestJig testJig in this.config.TestJigs.TestJigs)
                    {
                        if (testJig != null && testJig.useRelayThread && (testJig.RelayThread != null) && testJig.RelayThread.IsAlive)
                        {
                            // Join has no timeout, so it blocks the caller, the UI thread when the
                            // form is closing, until the relay thread exits.
                            testJig.RelayThread.Join();
                        }
                    }

                    // Close serial port connections for relays
                    foreach (KeyValuePair<string, SerialPort> pair in this.config.TestJigs.SerialPorts)
                    {
                        // Ports are closed only after the relay threads have ended.
                        SerialPort port = pair.Value;
                        if (port.IsOpen)
                        {
                            port.Close();
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Attempts to set the oven to a new temperature.
        /// </summary>
        /// <returns>If successful</returns>
        private bool setOven(decimal temp)
        {
            // Up to 3 rounds of 5 set attempts, reopening the port between rounds. A false result
            // retries at once; an exception waits 5 s first. If every attempt throws, each round
            // takes about 25 s plus 10 s around the reopen, roughly 105 s in all before returning
            // false.
            for (int reinit = 0; reinit < 3; reinit++)
            {
                // Checked once per round, so a closed form is noticed only between rounds.
                if (this.stopped) { return false; }
                // Tries setting the new temperature a few times before trying to reinit serial connection
                for (int tempSetCount = 0; tempSetCount < 5; tempSetCount++)
                {
                    try
                    {
                        if (this.ovenController.setNewTemperature((double)temp))
                        {
                             return true;
                        }
                    }
                    catch (Exception) 
                    {
                        Thread.Sleep(5000);
                        continue;
                    }
                }

                // Reinitialize the COM port connection
                this.ovenController.closeSerialPort();
                Thread.Sleep(5000);

                // A failed reopen ends all remaining retries.
                if (!this.ovenController.openSerialPort(this.config.OvenSettings.ComPort, this.config.OvenSettings.Type)) { return false; }

                Thread.Sleep(5000);
            }

            return false;
        }

        /// <summary>
        /// Waits for the specified amount of time.
        /// </summary>
        /// <param name="timeS">Amount of seconds to wait</param>
        /// <returns>Wait error or not</returns>
        private ErrorCodes wait(int timeS)
        {
            // Measured from ovenWaitStart, so any time already spent since it was set counts
            // toward the wait.
            DateTime waitUntil = this.ovenWaitStart.AddSeconds(timeS);
            int currentTotalWaitDone = this.totalWaitDone;
            // e.g. totalWaitDone 90 and timeS 120 give a target of 210.
            int targetTotalWaitDone = this.totalWaitDone + timeS;

            while (DateTime.Now < waitUntil)
            {
                // Checked roughly every 10 ms, once per pass of the sleep loop.
                if (this.config.TestJigs.error) { return ErrorCodes.TestJig_Relay_Fail; }
                // A closed screen ends the cycle too.
                if (this.stopped) { return ErrorCodes.Unknown; }

                // Sleep to avoid excessive checks
                Thread.Sleep(10);

                // Update wait done duration
                this.totalWaitDone = currentTotalWaitDone + (int)(DateTime.Now - this.ovenWaitStart).TotalSeconds;
            }

            // Set wait done duration in case of inaccuracies from sleep
            this.totalWaitDone = targetTotalWaitDone;

            return ErrorCodes.Success;
        }

        #region UI Functions and Events

        private void timerUI_Tick(object sender, EventArgs e)
        {
            this.updateUI();

            // The tick after Complete still calls updateUI first, so the final state is shown
            // before the timer stops; the Error stage does not stop it here.
            if (this.currentStage == Stage.Complete)
            {
                this.timerUI.Stop();
                this.timerUI.Enabled = false;
            }
        }

        private void updateUI()
        {
            this.updateLabels();
            this.updateCheckboxes();
            this.updateProgressBars();
        }

        private void updateLabels()
        {
            StringBuilder repBuilder = new StringBuilder();
            repBuilder.Append("Performing Repetition ");
            // +1 turns the 0-based counter into a 1-based one, and Math.Min keeps the end state
            // reading e.g. "3 of 3" once currentRep has reached Repetitions.
            repBuilder.Append(Math.Min((this.currentRep + 1), this.config.Repetitions).ToString());
            repBuilder.Append(" of ");
            repBuilder.Append(this.config.Repetitions.ToString());
            clsUiFuncs.writeToUI(this.grpRep, repBuilder.ToString());

            StringBuilder pntBuilder = new StringBuilder();
            pntBuilder.Append("Performing Point ");
            pntBuilder.Append(Math.Min((this.currentPoint + 1), this.config.TempPoints.Count).ToString());
            pntBuilder.Append(" of ");
            pntBuilder.Append(this.config.TempPoints.Count.ToString());
            clsUiFuncs.writeToUI(this.grpPnt, pntBuilder.ToString());

            // Skipped once currentPoint equals the count, which leaves the last point's text in
            // place.
            if (this.currentPoint < this.config.TempPoints.Count)
            {
                if (this.currentStage < Stage.OvenWaiting)
                {
                    StringBuilder ovenBuilder = new StringBuilder();
                    ovenBuilder.Append("Setting Oven to ");
                    ovenBuilder.Append(this.config.TempPoints[this.currentPoint].Temp.ToString());
                    ovenBuilder.Append("°C");
                    clsUiFuncs.writeToUI(this.lblOven, ovenBuilder.ToString());
                }
                else
                {
                    StringBuilder ovenBuilder = new StringBuilder();
                    ovenBuilder.Append("Oven Set to ");
                    ovenBuilder.Append(this.config.TempPoints[this.currentPoint].Temp.ToString());
                    ovenBuilder.Append("°C");
                    clsUiFuncs.writeToUI(this.lblOven, ovenBuilder.ToString());
                }
                // From OvenWaitComplete onward, the wait label keeps its last text.
                if (this.currentStage < Stage.OvenWaitComplete)
                {
                    StringBuilder waitBuilder = new StringBuilder();
                    waitBuilder.Append("Waiting for ");
                    waitBuilder.Append(this.config.TempPoints[this.currentPoint].Time.ToString());
                    waitBuilder.Append(" min(s)");
                    clsUiFuncs.writeToUI(this.lblWaitTime, waitBuilder.ToString());
                }
            }
        }

        private void updateCheckboxes()
        {
            // Each box turns on once the stage has moved past it, e.g. chkInit from RelaysOn
            // onward. chkRelaysOff checks only at Complete, since no stage lies between RelaysOff
            // and Complete.
            clsUiFuncs.setChecked(this.chkInit, this.currentStage > Stage.Initialising);
            clsUiFuncs.setChecked(this.chkRelaysOn, this.currentStage > Stage.RelaysOn);
            clsUiFuncs.setChecked(this.chkRelaysOff, this.currentStage > Stage.RelaysOff);
            clsUiFuncs.setChecked(this.chkComplete, this.currentStage == Stage.Complete);
        }

        private void updateProgressBars()
        {
            clsUiFuncs.setValue(this.prgWaitTotal, this.totalWaitDone);

            // Before the first point starts, the point bar stays empty.
            if (this.currentStage <= Stage.RelaysOn)
            {
                clsUiFuncs.setValue(this.prgWait, 0);
                return;
            }
            else
            {
                if (this.currentPoint < this.config.TempPoints.Count)
                {
                    // The maximum is reset on each tick from the current point, e.g. 2 minutes
                    // gives 120.
                    clsUiFuncs.setMaximum(this.prgWait, (int)(this.config.TempPoints[this.currentPoint].Time * 60));
                }

                if (this.currentStage < Stage.OvenWaiting)
                {
                    clsUiFuncs.setValue(this.prgWait, 0);
                    return;
                }
                else if (this.currentStage == Stage.OvenWaiting)
                {
                    // Elapsed whole seconds since ovenWaitStart.
                    clsUiFuncs.setValue(this.prgWait, (int)(DateTime.Now - this.ovenWaitStart).TotalSeconds);
                }
                else
                {
                    // OvenWaitComplete, RelaysOff and Complete show the bar full.
                    clsUiFuncs.setValue(this.prgWait, clsUiFuncs.getMaximum(this.prgWait));
                }
            }
        }

        #endregion

        #region Form Changing Functions

        /// <summary>
        /// Runs on the worker thread.
        /// </summary>
        private void error(ErrorCodes errorCode)
        {
            // After the screen has closed there is no one to tell.
            if (this.stopped) { return; }

            // With the debug log on, an oven set failure opens OvenDebug.txt from the TEMP folder
            // in Notepad.
            if (GlobalVars.OVEN_DEBUG_LOG && errorCode == ErrorCodes.Oven_Set_Fail)
            {
                string userFolder = Environment.GetEnvironmentVariable("TEMP");
                string dbgFilename = userFolder + "\\OvenDebug.txt";
                System.Diagnostics.Process.Start("notepad.exe", dbgFilename);
            }

            // Error (0) unchecks every progress box on the next tick.
            this.currentStage = Stage.Error;
            try
            {
                // Close raises FormClosing, which runs deinit.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    MessageBox.Show("An error occurred during the process.\n\nError Code: " + errorCode.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }));
            }
            catch (Exception) { }
        }

        #endregion

        #region Form Navigation

        private void frmThermalCycle_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.navigating)
            {
                this.navigating = false;
                return;
            }

            // deinit runs here on the UI thread and may block on the relay thread joins.
            this.deinit();

            // Shows the shared frmAPTUtilities instance again on every close that is not a
            // navigation.
            frmAPTUtilities frm = My.MyProject.Forms.frmAPTUtilities;
            frm.Show();
        }

        private void btnHC4020Settings_Click(object sender, EventArgs e)
        {
            frmHC4020Settings frm = new frmHC4020Settings();
            // Shown modally and disposed afterwards, since ShowDialog does not dispose the form.
            frm.ShowDialog();
            frm.Dispose();
        }

        private void cmbOvenType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 is "Oven HC4020" in the designer's item list; reordering those items changes
            // which type shows the button.
            if (this.cmbOvenType.SelectedIndex == 3)
            {
                this.btnHC4020Settings.Visible = true;
            }
            else
            {
                this.btnHC4020Settings.Visible = false;
            }
        }

        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            // Close goes through FormClosing, which cleans up and reopens frmAPTUtilities.
            this.Close();
        }

        #endregion
    }
}

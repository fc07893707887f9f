/*
 * Drives the calibration and manual pressure test screens end to end. Each test opens the main
 * menu through MainMenuTests, reaches a screen, and waits on its public or private state with
 * Bench.Until while the bench answers as the instruments. Dialogs are answered by Answer,
 * Dialogs.Dismiss and Dialogs.SaveAs, wrapped round the click that raises them. Tests that change
 * saved settings call bench.SaveSettings in their finally block, so later tests in the shared
 * bench collection see the bench ports again.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CyleTia.Tests
{
    /// <summary>Live display, output log, 5-point calibration and the manual pressure test, from the main menu against the bench.</summary>
    [Collection("bench")]
    public class CalibrationScreenTests
    {
        private readonly Bench bench;
        /// <summary>
        /// xUnit hands in the one Bench shared by the whole bench collection, so the tests here run
        /// one at a time against the same instruments.
        /// </summary>
        public CalibrationScreenTests(Bench bench) { this.bench = bench; }

        [Fact]
        public void LiveDisplayShowsTheSensorAndLogsToFile()
        {
            string log = Path.GetTempFileName();
            // GetTempFileName creates the file, and deleting it lets the later File.Exists wait
            // see only what the output log writes.
            File.Delete(log);
            // The oven is set before the menu opens. The bench's sensors follow it, so the display
            // should settle on 22.5 °C.
            bench.SetOven(22.5);
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var calibration = (frmCalibration)MainMenuTests.OpenFrom(menu, menu.btnCalibration);
                // Voltage reads N/A here, which matches the log's last column checked at the end.
                Bench.Until(() => calibration.UI_DISPLAY_STATUS == "LIVE READING..." && calibration.CURRENT_VALUES["Voltage"] == "N/A", () => calibration.UI_DISPLAY_STATUS);
                Bench.Until(() => calibration.lblDisplayTemperature.Text == "22.5 °C", () => calibration.lblDisplayTemperature.Text);
                Assert.Equal("Live Display", calibration.lblTitle.Text);
                // The bench settings leave admin mode off, and with it off the start button stays
                // disabled. StartCalibration ticks admin mode before it clicks.
                Assert.False(calibration.btnStartCal.Enabled);

                Bench.Click(calibration.btnOutputLog);
                var outputLog = calibration.FORM_OUTPUTLOG;
                Bench.Until(() => outputLog.Visible, () => "output log window");
                outputLog.txtSaveFile.Text = log;
                outputLog.cmbLogInterval.SelectedIndex = 0;
                Bench.Click(outputLog.btnStart);
                // Three lines are the header plus two logged rows, and the wait allows 30 s for
                // them.
                Bench.Until(() => File.Exists(log) && File.ReadAllLines(log).Length >= 3, () => "log rows", 30);
                Bench.Click(outputLog.btnStop);
                // Rows are counted only after the logging flag clears. They are counted again
                // after a pause, to show that nothing more is appended.
                Bench.Until(() => !calibration.SOFTWARE_LOG_ENABLED, () => "logging stops");
                int rows = File.ReadAllLines(log).Length;
                // A condition that never holds makes WaitFor a 3 s pause that keeps pumping UI
                // events, so a logger still running would have time to add rows.
                Bench.WaitFor(() => false, 3);
                Assert.Equal(rows, File.ReadAllLines(log).Length);
                outputLog.Close();
                MainMenuTests.CloseTo(calibration, menu);
            }
            finally { menu.Close(); }
            string[] lines = File.ReadAllLines(log);
            Assert.Equal("Timestamp,Temperature (Internal),APT Pressure,Voltage", lines[0]); // no external sensor on this model
            // The first data row has the oven temperature in the internal temperature column and
            // N/A as its voltage.
            Assert.Contains(",22.5,", lines[1]);
            Assert.EndsWith(",N/A", lines[1]);
        }

        /// <summary>
        /// Ticks admin mode, opens the calibration screen and waits for live reading. It then
        /// clicks Start with an answer ready for the configuration dialog: five points from 0 to
        /// 10000 in steps of 2500, no dwell and a 0.1 test accuracy.
        /// </summary>
        private static frmCalibration StartCalibration(Form1 menu, string serial)
        {
            menu.chkAdminMode.Checked = true;
            var calibration = (frmCalibration)MainMenuTests.OpenFrom(menu, menu.btnCalibration);
            Bench.Until(() => calibration.UI_DISPLAY_STATUS == "LIVE READING...", () => calibration.UI_DISPLAY_STATUS);
            using (new Answer<frmConfigCalibration>(dialog =>
            {
                dialog.txtSerialNumber.Text = serial;
                dialog.txtNominalRange.Text = "1";
                dialog.numPoint1.Value = 0; dialog.numPoint2.Value = 2500; dialog.numPoint3.Value = 5000;
                dialog.numPoint4.Value = 7500; dialog.numPoint5.Value = 10000;
                dialog.numDwellTime.Value = 0;
                dialog.numTestAccuracy.Value = 0.1m;
                dialog.btnStart.PerformClick();
            }))
                Bench.Click(calibration.btnStartCal);
            // A loop action of 2 right after the click shows the run has begun. Callers wait for
            // it to change.
            Assert.Equal(2, calibration.SOFTWARE_LOOP_ACTION);
            return calibration;
        }

        [Fact]
        public void CalibrationWritesFivePassingPoints()
        {
            string results = "CALIBRATIONS/CALIBRATION_CALTEST.csv";
            // Results go to CALIBRATIONS/CALIBRATION_<serial>.csv, relative to the working
            // directory. Deleting it first means the checks see only this run.
            File.Delete(results);
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var calibration = StartCalibration(menu, "CALTEST");
                // Allows up to 180 s for the five points; the run should then end with loop action
                // 1.
                Bench.Until(() => calibration.SOFTWARE_LOOP_ACTION != 2, () => calibration.UI_DISPLAY_STATUS, 180);
                Assert.Equal(1, calibration.SOFTWARE_LOOP_ACTION);
                MainMenuTests.CloseTo(calibration, menu);
            }
            finally { menu.Close(); bench.SaveSettings(); }
            string[] lines = File.ReadAllLines(results);
            Assert.Equal(5, lines.Count(l => l.EndsWith(",Passed")));
            // Rows start with the point number and its target, so point 3 begins "3,5000,".
            Assert.Contains(lines, l => l.StartsWith("3,5000,") && l.EndsWith(",Passed"));
            Assert.Contains("--- END CALIBRATION ---", lines);
            // The sensor's Int32 at register 446 must read 50000 to 50009 for integer division by
            // 10 to give 5000.
            Assert.Equal(5000, (int)bench.ReadSensor(clsModbusParameter.types.Int32, 446) / 10);
        }

        [Fact]
        public void PointOutsideTheAccuracyEndsTheRun()
        {
            // With the Mensor port disabled, the test expects the 2500 point to fail and the run
            // to stop before point 3.
            GlobalVars.MENSOR_COM_PORT = "DISABLED"; // no pressure reaches the sensor
            // Saved so that the screen opened next loads the disabled port.
            Assert.True(GlobalVars.saveComSettings());
            string results = "CALIBRATIONS/CALIBRATION_CALFAIL.csv";
            File.Delete(results);
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var calibration = StartCalibration(menu, "CALFAIL");
                // A failed point is expected to close the calibration screen and bring back the
                // menu, so the test waits for that instead of a loop action.
                Bench.Until(() => calibration.IsDisposed && menu.Visible, () => calibration.UI_DISPLAY_STATUS, 180);
            }
            finally { menu.Close(); bench.SaveSettings(); }
            string[] lines = File.ReadAllLines(results);
            Assert.Contains(lines, l => l.StartsWith("2,2500,") && l.EndsWith(",Failed"));
            Assert.DoesNotContain("--- END RESULTS ---", lines);
            Assert.DoesNotContain(lines, l => l.StartsWith("3,"));
        }

        [Fact]
        public void ManualPressureTestGradesEachPointAndExports()
        {
            string export = Path.GetTempFileName();
            File.Delete(export);
            // The serial number spans two registers, high word first: 1 × 65536 + 57920 = 123456.
            // The screen must show it before the test starts.
            bench.WriteSensor(1000, 1, 57920); // serial number 123456
            // High word 0 and low word 10000 give a nominal range of 10000.
            bench.WriteSensor(1009, 0, 10000); // nominal range 10000 mmH2O
            var mensor = new Mensor(1);
            // The test holds the Mensor port itself and sets each target pressure before clicking
            // the matching Next button.
            Assert.True(mensor.openSerialPort(bench.Port("mensor")));
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var test = (frmManualPressureTest)MainMenuTests.OpenFrom(menu, menu.btnManualPressureTest);
                Func<string, object> field = name => Bench.Get<object>(test, name);
                Bench.Until(() => (string)field("UI_STATUS") == "Ready" && Bench.Get<TextBox>(test, "txtSerialNum").Text == "123456", () => (string)field("UI_STATUS"));
                Bench.Click(Bench.Get<Button>(test, "btnStart"));
                int[] targets = { 0, 2500, 5000, 7500, 10000 };
                // The Next buttons are private, so they are fetched by field name in point order,
                // lined up with targets.
                Button[] next = new[] { "btnNext0", "btnNext25", "btnNext50", "btnNext75", "btnNext100" }.Select(n => Bench.Get<Button>(test, n)).ToArray();
                for (int i = 0; i < 5; i++)
                {
                    mensor.apply_pressure(targets[i], Enums.enumMensorChannel.NONE);
                    Dialogs.Dismiss(() => Bench.Click(next[i]));
                    // After the last point the screen offers the export: Yes, then the file name.
                    Dialogs.Dismiss(() => Dialogs.SaveAs(export, () =>
                        Bench.Until(() => (int)field("CURRENT_TEST_POINT") == i + 1 && (i < 4 || (bool)field("HAS_EXPORTED")), () => (string)field("UI_STATUS"))), DialogResult.Yes);
                }
                MainMenuTests.CloseTo(test, menu);
            }
            finally { menu.Close(); mensor.vent_mensor(); mensor.closeSerialPort(); }
            string[] lines = File.ReadAllLines(export);
            Assert.Equal("Serial Number:,123456", lines[1]);
            Assert.Equal("Point,Target,Reading,Accuracy", lines[8]);
            // In the export the serial is on the second line and the table header on the ninth,
            // followed by one row per point, so 14 lines in all give 5 rows.
            Assert.Equal(5, lines.Length - 9);
        }
    }
}

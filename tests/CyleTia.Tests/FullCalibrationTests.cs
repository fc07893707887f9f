/*
 * Drives the calibration-and-compensation screens end to end against the shared bench, then checks
 * the result files, sensor registers and certificate workbook that a run leaves behind. Config
 * writes a two-sensor CSV. Run fills the setup screen, starts or recovers the run, and waits for
 * the progress screen to report Complete. The long test calls Run twice on one menu, the second
 * time after cutting back the first sensor's result file. The xUnit "bench" collection keeps these
 * tests from running alongside the other bench classes, since all of them share the bench's ports,
 * oven, sensor and output folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace CyleTia.Tests
{
    /// <summary>Full calibration and compensation of two APT1000 sensors, from the utilities menu against the bench.</summary>
    [Collection("bench")]
    public class FullCalibrationTests
    {
        /// <summary>
        /// A single Bench instance is handed in by the xUnit collection and shared with the other
        /// bench test classes.
        /// </summary>
        private readonly Bench bench;
        public FullCalibrationTests(Bench bench) { this.bench = bench; }

        private string Config()
        {
            // The block is formatted once per sensor. {0} is the serial number, also prefixed with
            // 5 and 7 for the factory fields, and {1} is both the Modbus ID and the jig channel.
            // So sensor 1001 gets ID 1 and factory serial 51001, while 1002 gets ID 2. The
            // compensation points 0, 40 and 60 are the ones the recovery test later cuts between.
            string sensor = "SENSOR,\nProduct Model,APT1000\nSensor Serial Number,{0}\nFactory Serial Number,5{0}\nFactory PCB GRN,7{0}\nModbus ID,{1}\n" +
                "Sensor Type,Gauge\nMensor Channel,A\nZero Pressure,0\nFull-Scale Pressure,10000\nNominal Range (Bar),1\nTest Deviation (%),0.5\n" +
                "Sensor Location,Enabled Internal\nJig COM Port," + bench.Port("jig4") + "\nJig Channel,{1}\nCalibration Temperature (C),20\n" +
                "TEMPERATURE COMPENSATION POINTS,\n1,0\n2,40\n3,60\nFinal Temperature Test (C),25\n";
            // Each call writes a fresh temporary file, whose path Run types into the setup
            // screen's import box.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, string.Format(sensor, 1001, 1) + string.Format(sensor, 1002, 2));
            return file;
        }

        /// <summary>Fills the setup page as the operator does (short dwell times) and starts or recovers the run.</summary>
        private frmCalibrateAndCompensateProgress Run(Form1 menu, string config, bool recover)
        {
            var utilities = (frmAPTUtilities)MainMenuTests.OpenFrom(menu, menu.btnAPTUtilities);
            var setup = (frmCalibrateAndCompensate)MainMenuTests.OpenFrom(utilities, utilities.btnCalibrateAndCompensate);
            setup.cmbComPortAptRs485.SelectedItem = bench.Port("sensor");
            setup.cmbComPortMensor.SelectedItem = bench.Port("mensor");
            setup.cmbComPortOven.SelectedItem = bench.Port("oven2");
            setup.cmbOvenType.SelectedIndex = 1;
            setup.cmbTestJigVersion.SelectedIndex = 3;
            // Minimum goes to 0 before Value, because NumericUpDown throws when Value is set below
            // the current Minimum. A zero dwell keeps the bench run short.
            setup.numMensorDwellTime.Minimum = 0;
            setup.numMensorDwellTime.Value = 0;
            setup.numIsothermalDwellTime.Minimum = 0;
            setup.numIsothermalDwellTime.Value = 0;
            setup.txtImportCSV.Text = config;
            // The same filled page serves both paths. With recover set, the Recover button is
            // pressed, which the recovery test uses after trimming a result file on disk.
            Bench.Click(recover ? setup.btnRecover : setup.btnStart);
            // The progress screen is fetched through the project's default-instance accessor
            // rather than searched for among the open forms.
            var progress = My.MyProject.Forms.frmCalibrateAndCompensateProgress;
            Bench.Until(() => setup.IsDisposed && progress.Visible, () => "progress screen");
            // The wait accepts either end state, so a stopped run fails at the assertion with its
            // status text rather than at a timeout. 600 is the long limit for the whole run.
            Bench.Until(() => progress.UI_STATUS == "Complete" || progress.UI_STATUS.StartsWith("Stopped"), () => progress.UI_STATUS, 600);
            Assert.Equal("Complete", progress.UI_STATUS);
            Bench.Click(progress.btnMainMenu);
            // Going back to the utilities screen and closing it leaves the main menu ready for a
            // second Run on the same menu.
            Bench.Until(() => progress.IsDisposed && utilities.Visible, () => "back to utilities");
            utilities.Close();
            return progress;
        }

        [Fact]
        public void PressurePointsScaleTheZeroWithTheRest()
        {
            var s = new SOLVODORCalibrate { ZERO_PRESSURE = 1000, FULLSCALE_PRESSURE = 9000 };
            // The points run evenly from zero to full scale, 1000, 3000, 5000, 7000 and 9000, and
            // the argument 2 divides every one of them, the zero included, giving 500 to 4500.
            Assert.Equal(new[] { 500.0, 1500, 2500, 3500, 4500 }, s.get5PressurePoints(2));
        }

        [Fact]
        public void TwoSensorsAreCalibratedCompensatedAndCertifiedThenRecovered()
        {
            string config = Config();
            // Outputs from earlier runs are removed so that the reads below see only files written
            // by this run.
            foreach (string old in new[] { "APT1000_CAL_RESULTS/1001.csv", "APT1000_CAL_RESULTS/1002.csv", "CERTIFICATES/CERTIFICATE_1001.xlsx" })
                File.Delete(old);
            var menu = MainMenuTests.ShowMenu();
            try
            {
                Run(menu, config, false);
                // The second sensor's file must list all three compensation points and a pass.
                string[] results = File.ReadAllLines("APT1000_CAL_RESULTS/1002.csv");
                Assert.Equal(3, results.Count(l => l.StartsWith("COMPENSATION POINT:")));
                Assert.Contains("RESULT:,Passed", results);

                // coefficients and compensation on the second sensor (unit 2): error 0.784 mm/°C about 20 °C
                var zennoRex = new ZennoRex();
                // Opens the sensor port at 9600 baud, no parity, 8 data bits and 1 stop bit. Unit
                // 2 is sensor 1002, from the {1} field of its config block.
                Assert.True(zennoRex.openSerialPort(bench.Port("sensor"), "9600", "None", "8", "1"));
                try
                {
                    Assert.Equal(0, zennoRex.readAndValidate(clsModbusParameter.types.Int32, 2, 304));
                    // The accepted range brackets 784000.
                    Assert.InRange((int)zennoRex.readAndValidate(clsModbusParameter.types.Int32, 2, 306), 780000, 790000);
                    Assert.Equal("1", zennoRex.readAndValidate(clsModbusParameter.types.SingleBit, 2, 2));
                    Assert.Equal(1002u, zennoRex.readAndValidate(clsModbusParameter.types.UInt32, 2, 1000));
                    Assert.Equal(10000u, zennoRex.readAndValidate(clsModbusParameter.types.UInt32, 2, 1009)); // hardware range kept
                }
                finally { zennoRex.closeSerialPort(); }

                // The certificate workbook is opened through Excel interop by its full path, and
                // the sheet is looked up by name.
                var book = new Excel.Application().Workbooks.Open(Path.GetFullPath("CERTIFICATES/CERTIFICATE_1001.xlsx"));
                var sheet = (Excel.Worksheet)book.Sheets["Calibration Certificate"];
                Assert.Equal("1001", sheet.Range["C3"].Value2);
                Assert.Equal("Passed", sheet.Range["H18"].Value2);
                book.Close();

                // Recovery: the first sensor's file as if the run had stopped after its first compensation point.
                string[] first = File.ReadAllLines("APT1000_CAL_RESULTS/1001.csv");
                // Finds the first line of the 40 °C point, so keeping only the lines before it
                // leaves the initial calibration and the 0 °C point. The first run must have
                // written that line: an index of -1 makes Take return nothing, and the file would
                // be emptied.
                int cut = Array.FindIndex(first, l => l.StartsWith("COMPENSATION POINT:,40"));
                File.WriteAllLines("APT1000_CAL_RESULTS/1001.csv", first.Take(cut));
                Run(menu, config, true);
                // State returns text whose part from the "history" key up to the first ']' lists
                // the temperatures set so far. Its tail shows that recovery went on from 40.
                string state = bench.State();
                Assert.EndsWith("25.0, 40.0, 60.0, 25.0", state.Substring(state.IndexOf("\"history\"")).Split(']')[0]); // the finished 20 and 0 °C not set again
                string[] recovered = File.ReadAllLines("APT1000_CAL_RESULTS/1001.csv");
                // Exactly one INITIAL CALIBRATION header shows that the kept calibration was not
                // run and written a second time.
                Assert.Equal(1, recovered.Count(l => l == "INITIAL CALIBRATION,"));
                // Each point appears once and in order: 0 from the kept part, then 40 and 60 from
                // the resumed run.
                Assert.Equal(new[] { "COMPENSATION POINT:,0", "COMPENSATION POINT:,40", "COMPENSATION POINT:,60" }, recovered.Where(l => l.StartsWith("COMPENSATION POINT:")));
                // The second sensor's file still holds its three points after the recovery run.
                Assert.Equal(3, File.ReadAllLines("APT1000_CAL_RESULTS/1002.csv").Count(l => l.StartsWith("COMPENSATION POINT:")) - 0);
                Assert.Contains("RESULT:,Passed", recovered);
            }
            finally { menu.Close(); bench.SetOven(20); }
        }

        [Fact]
        public void InitialisingAgainReleasesTheEarlierPorts()
        {
            // The initialisers read these static fields, so all of them are set before the first
            // call.
            CalibrationVars.COM_PORT_MENSOR = bench.Port("mensor");
            CalibrationVars.COM_PORT_OVEN = bench.Port("oven2");
            CalibrationVars.OVEN_TYPE = 2;
            CalibrationVars.COM_PORT_RS485 = bench.Port("sensor");
            CalibrationVars.SOLVODOR_CAL_LIST = new System.Collections.Generic.List<SOLVODORCalibrate> { new SOLVODORCalibrate { JIG_COM_PORT = bench.Port("jig4") } };
            CalibrationVars.TEST_JIG_VERSION = 4;
            // Joining the four results into one string shows, by position, which initialiser
            // failed, all in a single assertion.
            Func<string> init = () => "" + CalibrationVars.initialiseMensorComms() + CalibrationVars.initialiseOvenComms() + CalibrationVars.initialiseZennoRexObject() + CalibrationVars.initialiseAllTestJigComms();
            Assert.Equal("TrueTrueTrueTrue", init());
            // The objects from the first call are kept so that the second call can be shown to
            // have closed them.
            var mensor = CalibrationVars.OBJ_MENSOR;
            var oven = CalibrationVars.OBJ_OVEN;
            var zennoRex = CalibrationVars.ZENNOREX_OBJ;
            var jigs = CalibrationVars.TestJigs;
            try
            {
                Assert.Equal("TrueTrueTrueTrue", init());
                // Bench.Get reads the named field from the earlier object. The port, the oven
                // connection, the sensor link and every jig port must now be closed.
                Assert.False(Bench.Get<System.IO.Ports.SerialPort>(mensor, "serialMensor").IsOpen);
                Assert.Null(Bench.Get<ZennoRex>(oven, "ovenComms")); // closed and dropped
                Assert.False(zennoRex.isConnected());
                Assert.DoesNotContain(jigs.SerialPorts.Values, port => port.IsOpen);
            }
            finally { CalibrationVars.closeAllCommunications(); }
        }
    }
}

/*
 * Runs the LVDT calibration screen against the bench sensor and checks the result CSV, the values
 * the sensor now holds and the certificate. It then tests the parts that run rests on one at a
 * time: the configuration parser, register word conversion, per-sensor offset selection,
 * certificate formatting under a comma-decimal culture, and recovery from a result file. Config
 * builds the one-sensor CSV that every test starts from. Tests needing a variant edit its text and
 * save it again with Write. Tests that open the program's own comms close them in finally blocks,
 * so the shared port is free for the next test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyleTia.Lvdt;
using CyleTia.Lvdt.Comms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace CyleTia.Tests
{
    /// <summary>LVDT calibration and compensation, from the utilities menu against the bench LVDT sensor, and the rules it rests on.</summary>
    [Collection("bench")]
    public class LvdtCalibrationTests
    {
        private readonly Bench bench;
        public LvdtCalibrationTests(Bench bench) { this.bench = bench; }

        /// <summary>
        /// Writes a one-sensor configuration to a new temporary file. The perform flags are spelt
        /// yes, TRUE, 1 and Yes, so several boolean forms go through the parser. The temperature
        /// calibration lines carry an index, a value and a third field that the parser keeps as
        /// RESISTANCE. The five compensation points run 20, 0, 40, 60, 80.
        /// </summary>
        internal static string Config(string port, int serial = 4242)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "LVDT Settings,\nSENSOR,\nProduct Model,ACU1000\nSensor Serial Number," + serial + "\nCalibration Timeout (s),5\nCOM Port," + port +
                "\nModbus ID,3\nSensor Number (0-7),2\nSensor Type,Gauge\nMensor Channel,A\nCompensation,Enabled\nWindow Size,20\nPressure Offset,0\nTemperature Offset,0\n" +
                "Perform Temperature Calibration,yes\nTEMPERATURE CALIBRATION POINTS,\n1,20,100\n2,60,120\nPerform Pressure Calibration,TRUE\nZero Pressure,0\n" +
                "Full-Scale Pressure,8000\nNominal Range (Bar),1\nTest Deviation (%),0.5\nPerform Temperature Compensation,1\nTEMPERATURE COMPENSATION POINTS,\n" +
                "1,20\n2,0\n3,40\n4,60\n5,80\nPerform Final Temperature Test,Yes\nFinal Temperature Test (C),25\n");
            return file;
        }

        [Fact]
        public void OneSensorIsCalibratedCompensatedAndCertified()
        {
            // Old outputs for serial 4242 are removed so that the checks below read only this
            // run's files.
            foreach (string old in new[] { "LVDT_CAL_RESULTS/4242.csv", "CERTIFICATES/CERTIFICATE_4242.xlsx" })
                File.Delete(old);
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var utilities = (frmAPTUtilities)MainMenuTests.OpenFrom(menu, menu.btnAPTUtilities);
                var setup = (frmLvdtCalibration)MainMenuTests.OpenFrom(utilities, utilities.btnLvdtCalibration);
                setup.cmbComPortMensor.SelectedItem = bench.Port("mensor");
                setup.cmbComPortOven.SelectedItem = bench.Port("oven2");
                setup.cmbOvenType.SelectedIndex = 1;
                // Minimum is set first, since NumericUpDown throws on a Value below it.
                setup.numMensorDwellTime.Minimum = 0;
                setup.numMensorDwellTime.Value = 0;
                setup.numIsothermalDwellTime.Minimum = 0;
                setup.numIsothermalDwellTime.Value = 0;
                setup.txtImportCSV.Text = Config(bench.Port("lvdt"));
                Bench.Click(setup.btnStart);
                frmLvdtCalibrationProgress progress = null;
                // The progress form is found among the open forms. The assignment inside the
                // condition keeps it for the waits below once setup has closed.
                Bench.Until(() => setup.IsDisposed && (progress = Application.OpenForms.OfType<frmLvdtCalibrationProgress>().FirstOrDefault()) != null, () => "progress screen");
                // Either end state ends the wait, so a stopped run fails on the status assertion.
                // 900 is the long limit for the full run.
                Bench.Until(() => progress.UI_STATUS == "Complete" || progress.UI_STATUS.StartsWith("Stopped"), () => progress.UI_STATUS, 900);
                Assert.Equal("Complete", progress.UI_STATUS);
                Bench.Click(progress.btnMainMenu);
                Bench.Until(() => progress.IsDisposed && utilities.Visible, () => "back to utilities");
                utilities.Close();
            }
            finally { menu.Close(); bench.SetOven(20); }

            // There is one TEMPERATURE: line per compensation point, five in this config, plus the
            // coefficient table header.
            string[] results = File.ReadAllLines("LVDT_CAL_RESULTS/4242.csv");
            Assert.Equal(5, results.Count(l => l.StartsWith("TEMPERATURE:")));
            Assert.Contains("Press Point,Temp Point,Co-efficient", results);

            // The coefficients and compensation as the bench sensor now holds them, through the program's own comms.
            var vars = new clsLvdtCalibrationVars { CONFIGURATION_CSV_FILENAME = Config(bench.Port("lvdt")) };
            Assert.True(vars.loadConfigCSVFile());
            Assert.True(vars.initialiseAllLvdtComms());
            try
            {
                clsLvdtSensorConfig sensor = vars.LVDT_CONFIGS[0];
                // Selects a calibration point so that the following read returns that point's
                // value. The write must succeed first.
                Assert.True(sensor.CLS_TEMP_COMP.writeCalibrationPointNumber(3, 2));
                Assert.InRange(sensor.CLS_TEMP_COMP.readCalibrationPointValue(), 0.045, 0.055); // 0.05 mm/°C over the calibration's 1/1.01
                Assert.Equal(1, sensor.CLS_TEMP_CAL.readTempCompensation());
                Assert.Equal(4242, sensor.CLS_SERIAL_NUMBER.readSerialNumber());
            }
            finally { vars.closeAllCommunications(); }

            // The certificate carries the serial in C3 and the pass in H18. G18 must be text with
            // exactly three decimals, a leading minus allowed.
            var book = new Excel.Application().Workbooks.Open(Path.GetFullPath("CERTIFICATES/CERTIFICATE_4242.xlsx"));
            var sheet = (Excel.Worksheet)book.Sheets["Calibration Certificate"];
            Assert.Equal("4242", sheet.Range["C3"].Value2);
            Assert.Equal("Passed", sheet.Range["H18"].Value2);
            Assert.Matches(@"^-?\d+\.\d{3}$", (string)sheet.Range["G18"].Value2);
            book.Close();
        }

        [Fact]
        public void SetupPageRestoresTheSavedOvenType()
        {
            // Writes the saved setup file as seven ';'-separated fields. Only the last one, the
            // oven type name, is checked, and the setup page must select it when it opens.
            File.WriteAllText("lvdtappsettings.ini", string.Join(";", bench.Port("mensor"), bench.Port("oven2"), "5", "3.0", "60", "305923", "Oven V2"));
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var utilities = (frmAPTUtilities)MainMenuTests.OpenFrom(menu, menu.btnAPTUtilities);
                var setup = (frmLvdtCalibration)MainMenuTests.OpenFrom(utilities, utilities.btnLvdtCalibration);
                Assert.Equal("Oven V2", setup.cmbOvenType.SelectedItem);
                MainMenuTests.CloseTo(setup, utilities);
                utilities.Close();
            }
            finally { menu.Close(); }
        }

        [Fact]
        public void ConfigurationParserKeysAndFlags()
        {
            // The port text is never opened here, because the parser only reads the file.
            var sensors = new clsLvdtConfigCsvParser(Config("/dev/ttyUSB-t-lvdt")).extractData();
            var s = sensors.Single();
            // All the parsed fields are compared in one assertion. The flags given as yes, TRUE, 1
            // and Yes all come out true, and the window size comes out as a short.
            Assert.Equal(new object[] { 4242, (byte)3, (byte)2, GlobalVars.SensorType.GAUGE, Enums.enumMensorChannel.CHANNEL_A, (short)20, true, true, true, true, 25.0 },
                new object[] { s.SENSOR_SERIAL_NUMBER, s.MODBUS_ID, s.SENSOR_NUMBER, s.SENSOR_TYPE, s.MENSOR_CHANNEL, s.WINDOW_SIZE, s.PERFORM_TEMP_CAL, s.PERFORM_PRES_CAL, s.PERFORM_TEMP_COMP, s.PERFORM_FINAL_TEMP_TEST, s.FINAL_TEMPERATURE });
            // A zero of 0 and a full scale of 8000 give five even points 2000 apart.
            Assert.Equal(new[] { 0.0, 2000, 4000, 6000, 8000 }, s.FIVE_PRESSURE_POINTS);
            Assert.Equal(120f, s.TEMP_CAL_POINTS[2].RESISTANCE);
            // Compensation points are keyed 1 to 5 and keep the file's order, which here is not
            // sorted: 20 comes before 0.
            Assert.Equal(new[] { 20.0, 0, 40, 60, 80 }, Enumerable.Range(1, 5).Select(i => s.TEMP_COMP_POINTS[i].TARGET_TEMPERATURE));
            // strToBool does not trim, so a leading space reads as false.
            Assert.False(clsLvdtConfigCsvParser.strToBool(" true"));
            // A lower-case channel letter is still accepted.
            Assert.Equal(Enums.enumMensorChannel.CHANNEL_B, new clsLvdtConfigCsvParser(Write(File.ReadAllText(Config("x")).Replace("Mensor Channel,A", "Mensor Channel,b"))).extractData()[0].MENSOR_CHANNEL);

            // A pressure-calibration sensor without compensation point 1 rejects the file instead of throwing.
            var vars = new clsLvdtCalibrationVars { CONFIGURATION_CSV_FILENAME = Write(File.ReadAllText(Config("x")).Replace("\n1,20\n2,0", "\n2,0")) };
            Assert.False(vars.loadConfigCSVFile());
            // A bad number in a later sensor rejects the file rather than losing that sensor.
            vars.CONFIGURATION_CSV_FILENAME = Write(File.ReadAllText(Config("x")) + File.ReadAllText(Config("x", 4343)).Replace("Window Size,20", "Window Size,2O"));
            Assert.False(vars.loadConfigCSVFile());
        }

        private static string Write(string text)
        {
            // Each call uses a new temporary file, so a variant never overwrites the base
            // configuration.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void RegisterWordsRoundTrip()
        {
            // Int32 splits high word first, so 0x12345678 becomes 0x1234 then 0x5678, and joining
            // reverses the split.
            Assert.Equal(0x12345678, clsLvdtDataTypeConverter.joinInt32(clsLvdtDataTypeConverter.split(clsModbusParameter.types.Int32, 0x12345678)));
            Assert.Equal(new short[] { 0x1234, 0x5678 }, clsLvdtDataTypeConverter.split(clsModbusParameter.types.Int32, 0x12345678));
            // -2.75 and 1.5 are exactly representable in binary, so exact equality holds after the
            // round trip.
            Assert.Equal(-2.75f, clsLvdtDataTypeConverter.joinFloat(clsLvdtDataTypeConverter.split(clsModbusParameter.types.Float, -2.75f)));
            Assert.Equal(1.5, clsLvdtDataTypeConverter.joinDouble(clsLvdtDataTypeConverter.split(clsModbusParameter.types.Double, 1.5)));
            // Each word holds two characters, high byte first, so 0x6D6D gives "mm" and 0x4832
            // gives "H2".
            Assert.Equal("mmH2", clsLvdtDataTypeConverter.joinString(new short[] { 0x6D6D, 0x4832 }));
        }

        [Fact]
        public void OffsetGoesToItsOwnSensor()
        {
            // Two sensors sit on the same port and differ in serial (4242 and 4343) and in sensor
            // number (2 and 5).
            var vars = new clsLvdtCalibrationVars { CONFIGURATION_CSV_FILENAME = Write(File.ReadAllText(Config(bench.Port("lvdt"))) + File.ReadAllText(Config(bench.Port("lvdt"), 4343)).Replace("Sensor Number (0-7),2", "Sensor Number (0-7),5")) };
            Assert.True(vars.loadConfigCSVFile());
            Assert.True(vars.initialiseAllLvdtComms());
            try
            {
                clsLvdtSensorConfig first = vars.LVDT_CONFIGS[0], second = vars.LVDT_CONFIGS[1];
                // Both offsets start at 0, so the final reads depend only on the 1.5 written
                // below.
                Assert.True(second.CLS_TEMP_CAL.writeOffset(0));
                Assert.True(first.CLS_TEMP_CAL.writeOffset(0));
                second.CLS_TEMP_CAL.readOffset(); // the device now has the second sensor selected
                // This write must select the first sensor again before writing. The two reads then
                // show that 1.5 landed on the first sensor and not on the second.
                Assert.True(first.CLS_TEMP_CAL.writeOffset(1.5f));
                Assert.Equal(1.5f, first.CLS_TEMP_CAL.readOffset());
                Assert.Equal(0f, second.CLS_TEMP_CAL.readOffset());
            }
            finally { vars.closeAllCommunications(); }
        }

        [Fact]
        public void CertificateRowsKeepTheirColumnsInACommaDecimalCulture()
        {
            // Serial 4545 names the certificate file, and no bench port is opened.
            var sensor = new clsLvdtConfigCsvParser(Config("x", 4545)).extractData().Single();
            var certificate = new clsLvdtCalibrationCertificate(sensor);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // German culture uses a comma as decimal separator, so any number formatted with the
            // current culture would show a comma.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // Only the third value, 8.0, is checked, and it must appear as 8.00 in column F.
                certificate.addRowToCertificateLog(2000, 2001.4, 8.0, 0.025, "Passed", -99.0);
                Assert.StartsWith("Certificate successfully generated", certificate.generateCertificate()[0]);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            // The culture is restored before the workbook is read.
            var book = new Excel.Application().Workbooks.Open(Path.GetFullPath("CERTIFICATES/CERTIFICATE_4545.xlsx"));
            var sheet = (Excel.Worksheet)book.Sheets["Calibration Certificate"];
            Assert.Equal("8.00", sheet.Range["F16"].Value2);
            Assert.Equal("Passed", sheet.Range["H16"].Value2);
            book.Close();
        }

        [Fact]
        public void RecoveryReadsBackWhatARunWrote()
        {
            // Loading fills LVDT_CONFIGS with one sensor, whose result file is then written by
            // hand.
            var vars = new clsLvdtCalibrationVars { CONFIGURATION_CSV_FILENAME = Config("x", 4343) };
            Assert.True(vars.loadConfigCSVFile());
            clsLvdtSensorConfig s = vars.LVDT_CONFIGS[0];
            // Writes a result file as a run would for two compensation points: a header, five rows
            // of pressure point and reading, then the measured temperature.
            s.CSV_RESULT.startFile();
            foreach (double t in new[] { 19.5, 0.5 })
            {
                s.CSV_RESULT.addHeader(Lvdt.Results.clsLvdtCsvResult.headerTypes.TEMP_COMP_READ);
                foreach (double p in s.FIVE_PRESSURE_POINTS)
                    s.CSV_RESULT.addRowTempCompRead(p, p + t);
                s.CSV_RESULT.addRowTemperature(t);
            }
            // Recovery first checks for the files it needs, then loads them back into the sensor's
            // points.
            Assert.True(vars.recovery_checkForRequiredFiles());
            Assert.True(vars.recovery_loadInFiles());
            // The two written blocks fill points 1 and 2, and points 3 to 5 stay untaken.
            Assert.Equal(new[] { true, true, false, false, false }, Enumerable.Range(1, 5).Select(i => s.TEMP_COMP_POINTS[i].READINGS_TAKEN));
            Assert.Equal(0.5, s.TEMP_COMP_POINTS[2].ACTUAL_TEMPERATURE);
            // Readings are indexed from 0 while points start at 1, so [4] is the fifth pressure
            // point, 8000, plus 0.5.
            Assert.Equal(8000.5, s.TEMP_COMP_POINTS[2].PRESSURE_READINGS[4]);
        }
    }
}

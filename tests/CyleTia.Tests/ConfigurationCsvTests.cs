/*
 * Checks that CSVConfigurationProcessor turns a two-sensor configuration file into calibration
 * objects. It also checks that a wrong key, a missing temperature block or a malformed number
 * makes it return null instead of a list.
 */
using System.IO;
using Xunit;

namespace CyleTia.Tests
{
    public class ConfigurationCsvTests
    {
        /// <summary>
        /// Each SENSOR line begins a sensor. The second sensor lacks the factory serial, PCB GRN
        /// and final test temperature that the first has, and both use one jig port on different
        /// channels.
        /// </summary>
        internal const string TwoSensors =
            "APT1000 Calibration Configuration,\n" +
            "SENSOR,\nProduct Model,APT1000\nSensor Serial Number,1001\nFactory Serial Number,5001\nFactory PCB GRN,7001\n" +
            "Modbus ID,1\nSensor Type,Gauge\nMensor Channel,A\nZero Pressure,0\nFull-Scale Pressure,10000\nNominal Range (Bar),1\n" +
            "Test Deviation (%),0.5\nSensor Location,Enabled Internal\nJig COM Port,/dev/ttyUSB-t-jig4\nJig Channel,1\n" +
            "Calibration Temperature (C),20\nTEMPERATURE COMPENSATION POINTS,\n1,0\n2,40\nFinal Temperature Test (C),25\n" +
            "SENSOR,\nProduct Model,APT1000\nSensor Serial Number,1002\nModbus ID,2\nSensor Type,Absolute\nMensor Channel,B\n" +
            "Zero Pressure,0\nFull-Scale Pressure,20000\nNominal Range (Bar),2\nTest Deviation (%),0.5\nSensor Location,Enabled Internal\n" +
            "Jig COM Port,/dev/ttyUSB-t-jig4\nJig Channel,2\nCalibration Temperature (C),20\nTEMPERATURE COMPENSATION POINTS,\n1,0\n2,40\n";

        private static System.Collections.Generic.List<SOLVODORCalibrate> Parse(string text)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            // Writes the text to a fresh temp file because the processor reads from a path.
            return new CSVConfigurationProcessor(file).extractData();
        }

        [Fact]
        public void ConfigurationFileRules()
        {
            var sensors = Parse(TwoSensors);
            Assert.Equal(2, sensors.Count);
            Assert.Equal(new uint[] { 1001, 5001, 7001 }, new[] { sensors[0].SENSOR_SERIAL_NUMBER, sensors[0].FACTORY_SERIAL_NUMBER, sensors[0].FACTORY_PCB_GRN });
            // The calibration temperature comes first, then the compensation points in file order:
            // 20, then 0 and 40.
            Assert.Equal(new double[] { 20, 0, 40 }, sensors[0].TEMPERATURE_POINTS.ConvertAll(p => p.targetTemperature));
            Assert.Equal(GlobalVars.SensorType.ABSOLUTE, sensors[1].SENSOR_TYPE);
            Assert.Equal(Enums.enumMensorChannel.CHANNEL_B, sensors[1].MENSOR_CHANNEL);
            // Modbus ID 2 in the file is kept as the single byte 2.
            Assert.Equal((byte)2, sensors[1].MODBUS_ID_BYTES);
            Assert.Equal(2, sensors[1].JIG_CHANNEL_NUM);
            Assert.Equal(25.0, sensors[0].TEST_TEMPERATURE);

            Assert.Null(Parse(TwoSensors.Replace("Jig Channel,2", "Jig Chanel,2")));                        // unknown key
            // Removing the calibration temperature and its points from the second sensor is enough
            // to reject the whole file.
            Assert.Null(Parse(TwoSensors.Replace("Calibration Temperature (C),20\nTEMPERATURE COMPENSATION POINTS,\n1,0\n2,40\n", ""))); // missing temperature point
            // "2O000" has the letter O in place of a zero.
            Assert.Null(Parse(TwoSensors.Replace("Full-Scale Pressure,20000", "Full-Scale Pressure,2O000"))); // bad number
        }
    }
}

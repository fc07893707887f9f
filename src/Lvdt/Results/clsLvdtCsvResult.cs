/*
 * Writes one sensor's calibration results to the CSV file at its CSV_RESULTS_LOCATION, and
 * constructing it stores the instance on the sensor as CSV_RESULT. startFile replaces the file
 * with a title line and the sensor details. Each section is then added with addHeader, which
 * writes a blank line and the column names, followed by that section's rows. Every write goes
 * through writeLine, which shows a message box on an exception and tries again.
 */
using CyleTia.Lvdt;
using System;
using System.Linq;

namespace CyleTia.Lvdt.Results
{
    public class clsLvdtCsvResult
    {
        private clsLvdtSensorConfig SENSOR { get; set; }
        public bool FILE_EXISTS { get { return System.IO.File.Exists(SENSOR.CSV_RESULTS_LOCATION); } }
        public enum headerTypes
        {
            PRESSURE_CAL,
            TEMP_COMP_READ,
            TEMP_COMP_CAL
        }
        /// <summary>
        /// Unknown types give an empty string, which addHeader treats as no header to write.
        /// </summary>
        public string HEADER(headerTypes type)
        {
            switch (type)
            {
                case headerTypes.PRESSURE_CAL: return "Target Press (mm),Actual Press (mm),Deviation (%),Passed";
                case headerTypes.TEMP_COMP_READ: return "Target Press (mm),Actual Press (mm),Press Difference (mm)";
                case headerTypes.TEMP_COMP_CAL: return "Press Point,Temp Point,Co-efficient";

                default: return "";
            }
        }

        public clsLvdtCsvResult(clsLvdtSensorConfig lvdt)
        {
            SENSOR = lvdt;
            SENSOR.CSV_RESULT = this;
        }

        /// <summary>
        /// spaceAbove puts an empty line before the text, and every line ends with CRLF.
        /// </summary>
        private void writeLine(string line, bool spaceAbove = false, bool append = true)
        {
            try
            {
                // Only the first line of startFile overwrites; every other write appends.
                if (append)
                {
                    System.IO.File.AppendAllText(SENSOR.CSV_RESULTS_LOCATION, (spaceAbove ? "\r\n" : "") + line + "\r\n");
                }
                else
                {
                    System.IO.File.WriteAllText(SENSOR.CSV_RESULTS_LOCATION, (spaceAbove ? "\r\n" : "") + line + "\r\n");
                }
            }
            catch (Exception)
            {
                // On failure the user is asked to close the file, and the write is retried the
                // same way, overwriting or appending.
                System.Windows.Forms.MessageBox.Show("Error writing to " + SENSOR.CSV_RESULTS_LOCATION
                    + ".\nPlease ensure that it is closed, and then click OK.", "Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                /// Recursion!
                writeLine(line, spaceAbove, append);
            }
        }

        /// <summary>
        /// Fields are joined with commas and not quoted, so a field holding a comma would spread
        /// over two columns.
        /// </summary>
        private void writeLine(string[] line, bool spaceAbove = false)
        {
            writeLine(string.Join(",", line), spaceAbove);
        }

        /// <summary>
        /// Calling this again discards everything written before, because its first line overwrites
        /// the file.
        /// </summary>
        public void startFile()
        {
            string[] info_lines = new string[]
            {
                "Serial Number:," + SENSOR.SENSOR_SERIAL_NUMBER_STRING,
                "Sensor Type:," + SENSOR.SENSOR_TYPE_STRING,
                "Zero Pressure:," + SENSOR.ZERO_PRESSURE.ToString(),
                "Full-scale Pressure:," + SENSOR.FULLSCALE_PRESSURE.ToString(),
                "Test Deviation:," + SENSOR.TEST_DEVIATION.ToString(),
                "Modbus ID:," + SENSOR.MODBUS_ID.ToString(),
                "Sensor Number:," + SENSOR.SENSOR_NUMBER.ToString(),
                "Nominal Range:," + SENSOR.NOMINAL_RANGE.ToString(),
                "Final Test Temperature:," + SENSOR.FINAL_TEMPERATURE.ToString()
            };
            writeLine("LVDT,Calibration and Compensation", false, false);
            foreach (string info_line in info_lines)
            {
                writeLine(info_line, false, true);
            }
        }

        public void addHeader(headerTypes type)
        {
            string header = HEADER(type);
            if (header != "")
            {
                writeLine(header, true, true);
            }
        }


        public void addRowPressureCal(double target_press, double actual_press, double deviation, bool passed)
        {
            // Values are rounded to three places; for example, a deviation of 0.12345 is written
            // as 0.123.
            string[] line = new string[4]
            {
                Math.Round(target_press, 3).ToString(),
                Math.Round(actual_press, 3).ToString(),
                Math.Round(deviation, 3).ToString(),
                passed ? "Passed" : "FAILED"
            };
            writeLine(line);
        }

        public void addRowTempCompRead(double target_press, double actual_press)
        {
            // The third column is actual minus target to six places; for example, target 10.2 and
            // actual 10.25 give 0.05.
            string[] line = new string[3]
            {
                Math.Round(target_press, 3).ToString(),
                Math.Round(actual_press, 3).ToString(),
                Math.Round(actual_press - target_press, 6).ToString()
            };
            writeLine(line);
        }

        /// <summary>
        /// Writes 5 × 4 = 20 rows, so FINAL_COEFFICIENTS needs at least those bounds. The press
        /// point column counts from 1 and the temperature column from 0.
        /// </summary>
        public void addRowsTempCompCal()
        {
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    string[] lines = new string[3]
                    {
                        (i + 1).ToString(),
                        j.ToString(),
                        Math.Round(SENSOR.FINAL_COEFFICIENTS[i, j], 6).ToString()
                    };
                    writeLine(lines);
                }
            }
        }

        /// <summary>
        /// Writes a two-column row, the label and then the value rounded to three places, with no
        /// header of its own.
        /// </summary>
        public void addRowTemperature(double temp)
        {
            string[] line = new string[2]
            {
                ("TEMPERATURE:"),
                Math.Round(temp, 3).ToString()
            };
            writeLine(line);
        }
    }
}

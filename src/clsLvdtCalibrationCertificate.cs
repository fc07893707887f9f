/*
 * Fills a copy of an Excel certificate template with one sensor's details and its pressure test
 * rows. The calibration run first adds test rows to an in-memory log, one comma-joined string per
 * pressure point. generateCertificate then copies the template into the save folder and opens it
 * hidden through Excel interop. It writes the header cells and the logged rows, saves the file and
 * releases the COM objects. Nothing in this class clears the log, so a second call writes the same
 * rows again.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CyleTia.Classes;
using Excel = Microsoft.Office.Interop.Excel;
using CyleTia.Lvdt;

namespace CyleTia
{
    public partial class clsLvdtCalibrationCertificate
    {
        // Cert Log
        private List<string> CERTIFICATE_LOG_ROWS { get; set; } = new List<string>();
        private clsLvdtSensorConfig SENSOR { get; set; }
        private Excel.Worksheet xlWorkSheet { get; set; }
        private string CERTIFICATE_FILE { get; set; }
        /// <summary>
        /// The constructor links itself back onto the sensor, so code holding a sensor can reach
        /// its certificate.
        /// </summary>
        public clsLvdtCalibrationCertificate(clsLvdtSensorConfig lvdt)
        {
            SENSOR = lvdt;
            SENSOR.CERTIFICATE = this;
        }

        // Outside Accessible
        public List<String> generateCertificate()
        {
            // Errors come back as log lines rather than being thrown, after Excel is closed. The
            // template's sheet must be named Calibration Certificate.
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Microsoft.Office.Interop.Excel.Workbook xlWorkBook = null;
            try
            {
                // The copy happens before Excel starts. If it fails, the catch finds both Excel
                // references still null and only returns the error lines.
                CERTIFICATE_FILE = duplicateTemplate();
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlWorkBook = xlApp.Workbooks.Open(CERTIFICATE_FILE);
                xlApp.Visible = false;
                xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkBook.Sheets["Calibration Certificate"];
                generateIntroParams();
                generateTestData();
                // The workbook is saved before closing, then Excel quits and both COM objects are
                // released so the Excel process can exit.
                xlWorkBook.Save();
                xlWorkBook.Close();
                xlApp.Quit();
                releaseObject(xlApp);
                releaseObject(xlWorkBook);
                return new List<string>() { "Certificate successfully generated for: " + SENSOR.SENSOR_SERIAL_NUMBER_STRING };
            }
            catch (Exception ex)
            {
                try
                {
                    // Close(false) discards unsaved edits. The copied template file stays on disk.
                    if (xlWorkBook != null) { xlWorkBook.Close(false); releaseObject(xlWorkBook); }
                    if (xlApp != null) { xlApp.Quit(); releaseObject(xlApp); }
                }
                catch (Exception) { }
                return new List<string>() { "*** CERTIFICATE ERROR ***", "    APT: " + SENSOR.SENSOR_SERIAL_NUMBER_STRING, "    Error Message: " + ex.Message, "*************************" };
            }
        }
        public void addRowToCertificateLog(double target_press, double actual_press, double actual_ma, double deviation, string passed_str, double syvono_gain)
        {
            // For example, target 2000 gives 196.13, written as 196. An actual pressure of 2003.6
            // gives a delta of 3.6, written as 4. Convert.ToInt32 rounds to nearest, and an exact
            // half goes to the even number.
            double target_press_psi = target_press / 10.197;
            double delta_press = actual_press - target_press;
            // The deviation keeps three decimals, with a decimal point whatever the culture. A gain
            // of -99.0 leaves the last field empty.
            System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
            string[] strs = new string[] { Convert.ToInt32(target_press).ToString(invariant), Convert.ToInt32(target_press_psi).ToString(invariant),
                    Convert.ToInt32(actual_press).ToString(invariant), Convert.ToInt32(delta_press).ToString(invariant), actual_ma.ToString("F2", invariant), deviation.ToString("F3", invariant),
                    passed_str, (syvono_gain == -99.0 ? "" : syvono_gain.ToString("F8", invariant)) };
            // Fields are joined with commas and split again later. A comma inside any field
            // shifts the columns.
            CERTIFICATE_LOG_ROWS.Add(string.Join(",", strs));
        }

        // Internal
        private string getSaveLocation()
        {
            string path = GlobalVars.CALIBRATION_CERTIFICATE_SAVE_LOCATION.ToString();
            // When no location is configured, certificates go to a CERTIFICATES folder under the
            // current directory.
            if (path.Length == 0)
            {
                path = Directory.GetCurrentDirectory() + "\\CERTIFICATES\\";
            }
            // The trailing separator lets the file name be appended directly, so "Certs" becomes
            // "Certs\".
            if (path[path.Length - 1] != '\\')
            {
                path = path + "\\";
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
        private string duplicateTemplate()
        {
            string save_loc = getSaveLocation();
            // One file per serial string. Serial 1234 gives CERTIFICATE_1234.xlsx.
            save_loc += "CERTIFICATE_" + SENSOR.SENSOR_SERIAL_NUMBER_STRING + ".xlsx";
            // The template path is relative to the current directory. Passing true overwrites any
            // earlier certificate for the same serial.
            System.IO.File.Copy(Directory.GetCurrentDirectory() + "\\EXAMPLES_TEMPLATES\\TEMPLATE_FILES\\Certificate.xlsx", save_loc, true);
            return save_loc;
        }
        private bool generateIntroParams()
        {
            try
            {
                writeCell("C3", SENSOR.SENSOR_SERIAL_NUMBER_STRING);
                writeCell("I3", DateTime.Now.ToString("yyyy-MM-dd"));
                writeCell("C4", "LVDT");
                writeCell("C5", SENSOR.SENSOR_TYPE_STRING);
                // TEST_DEVIATION is formatted with the current culture. 0.5 gives "+/- 0.5% of
                // Nominal range".
                writeCell("C6", "+/- " + SENSOR.TEST_DEVIATION.ToString() + "% of Nominal range");
                writeCell("C10", SENSOR.SENSOR_SERIAL_NUMBER_STRING);
                writeCell("C11", SENSOR.FULLSCALE_PRESSURE.ToString());
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        private bool generateTestData()
        {
            try
            {
                // Pressure Point Number
                writeCell("A16", "1");
                writeCell("A17", "2");
                writeCell("A18", "3");
                writeCell("A19", "4");
                writeCell("A20", "5");

                // Log row i lands on sheet row 16 + i, so the third row (i = 2) goes to row 18.
                // Rows past the fifth land below the numbered points.
                for (int i = 0; i < CERTIFICATE_LOG_ROWS.Count; i++)
                {
                    string[] strs = CERTIFICATE_LOG_ROWS[i].Split(',');
                    // A row with fewer than eight fields is skipped, but it still uses up its
                    // sheet row and leaves a blank line.
                    if (strs.Length >= 8)
                    {
                        string row = (16 + i).ToString();
                        writeCell("B" + row, strs[0]);
                        writeCell("C" + row, strs[1]);
                        writeCell("D" + row, strs[2]);
                        writeCell("E" + row, strs[3]);
                        writeCell("F" + row, strs[4]);
                        writeCell("G" + row, strs[5]);
                        writeCell("H" + row, strs[6]);
                        writeCell("I" + row, strs[7]);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private void releaseObject(object obj)
        {
            try
            {
                // ReleaseComObject drops this process's reference to the Excel object. The
                // GC.Collect in finally runs whether or not that call succeeded.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception)
            {
                obj = null;
            }
            finally
            {
                System.GC.Collect();
            }
        }
    }
}

using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace CyleTia
{
    /// <summary>
    /// Fills sheet "Calibration Certificate" of the certificate template, laid out as the LVDT
    /// certificate: the sensor's details at the top, then one row per test point from row 16.
    /// </summary>
    public partial class CalibrationCertificate
    {
        private static void writeCell(Excel.Workbook book, string cellRef, string text)
        {
            ((Excel.Worksheet)book.Sheets["Calibration Certificate"]).Range[cellRef].Value2 = text;
        }

        private void generateIntroParams(SOLVODORCalibrate solvodor, Excel.Workbook book)
        {
            writeCell(book, "C3", solvodor.SENSOR_SERIAL_NUMBER.ToString());
            writeCell(book, "I3", DateTime.Now.ToString("yyyy-MM-dd"));
            writeCell(book, "C4", solvodor.PRODUCT_MODEL);
            writeCell(book, "C5", GlobalVars.sensorTypeMap[(int)solvodor.SENSOR_TYPE]);
            writeCell(book, "C6", "+/- " + solvodor.TEST_DEVIATION.ToString() + "% of Nominal range");
            writeCell(book, "C10", solvodor.FACTORY_SERIAL_NUMBER.ToString());
            writeCell(book, "C11", solvodor.FULLSCALE_PRESSURE.ToString());
        }

        /// <summary>
        /// One row per CERTIFICATE_LOG_ROWS entry (target, target psi, actual, difference, mA,
        /// deviation, result, gain), numbered 1 to 5 in column A.
        /// </summary>
        private void generateTestDataGauge(SOLVODORCalibrate solvodor, Excel.Workbook book)
        {
            for (int i = 0; i < solvodor.CERTIFICATE_LOG_ROWS.Count; i++)
            {
                string[] strs = solvodor.CERTIFICATE_LOG_ROWS[i].Split(',');
                string row = (16 + i).ToString();
                writeCell(book, "A" + row, (i + 1).ToString());
                for (int c = 0; c < strs.Length && c < 8; c++)
                    writeCell(book, ((char)('B' + c)).ToString() + row, strs[c]);
            }
        }

        /// <summary>
        /// The gauge rows, then the loop current vented to atmosphere and at the false zero.
        /// </summary>
        private void generateTestDataAbsolute(SOLVODORCalibrate solvodor, Excel.Workbook book)
        {
            generateTestDataGauge(solvodor, book);
            string row = (16 + solvodor.CERTIFICATE_LOG_ROWS.Count).ToString();
            writeCell(book, "A" + row, "Barometric (mA)");
            writeCell(book, "F" + row, solvodor.FINAL_RESULTS_ABS_BARO_MA.ToString("F2"));
            row = (17 + solvodor.CERTIFICATE_LOG_ROWS.Count).ToString();
            writeCell(book, "A" + row, "False zero (mA)");
            writeCell(book, "F" + row, solvodor.FINAL_RESULTS_ABS_FAKE_ZERO_MA.ToString("F2"));
        }
    }
}

using System;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime;
using System.Runtime.InteropServices;

namespace CyleTia
{
    public partial class CalibrationCertificate
    {
        private string duplicateTemplate(SOLVODORCalibrate solvodor)
        {
            

            //get certificate save location...
            string certificateDirectory = GlobalVars.CALIBRATION_CERTIFICATE_SAVE_LOCATION.ToString();
            // With no save location set, certificates go to CERTIFICATES under the current
            // directory, as the LVDT ones do.
            if (certificateDirectory.Length == 0)
            {
                certificateDirectory = Directory.GetCurrentDirectory() + "\\CERTIFICATES";
            }
            Directory.CreateDirectory(certificateDirectory);
            // Ensures exactly one trailing backslash before the file name is appended.
            if ((certificateDirectory[certificateDirectory.Length - 1].ToString() != "\\"))
            {
                certificateDirectory = certificateDirectory + "\\";
            }
            // Each sensor gets its own copy named by serial number, e.g. serial 1234 gives
            // CERTIFICATE_1234.xlsx in the save folder.
            certificateDirectory = certificateDirectory + "CERTIFICATE_" + System.Convert.ToString(solvodor.SENSOR_SERIAL_NUMBER) + ".xlsx";

            //create copy...
            My.MyProject.Computer.FileSystem.CopyFile(Directory.GetCurrentDirectory() + "\\TEMPLATE_FILES\\Certificate.xlsx", certificateDirectory, true);
            return certificateDirectory;


        }

        /// <summary>
        /// Decrements the COM reference count so the Excel process can exit. Setting obj to null
        /// only clears the local copy, not the caller's variable.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
            }
            finally
            {
                // Forces collection so any remaining runtime-callable wrappers are finalised and
                // Excel is not left running.
                GC.Collect();
            }
        }

        public void generateCertificate(SOLVODORCalibrate solvodor)
        {
            // Declared outside the try so the name is assigned before any failure inside, and so
            // that a failure can still close Excel.
            string filename = "";
            Excel.Application oExcelApp = null;
            Excel.Workbook oBook = null;
            try
            {
                //duplicate the template file...
                

                //have to do this incase filename name is too long! and duplicateTemplate generates error
                filename = duplicateTemplate(solvodor);


                oExcelApp = new Excel.Application();
                oBook = oExcelApp.Workbooks.Open(filename);
                oExcelApp.Visible = false;
                

                //generate intro parameters...
                generateIntroParams(solvodor, oBook);

                // Any sensor type other than ABSOLUTE is written with the gauge layout.
                if (solvodor.SENSOR_TYPE == GlobalVars.SensorType.ABSOLUTE)
                {
                    generateTestDataAbsolute(solvodor, oBook);
                }
                else
                {
                    generateTestDataGauge(solvodor, oBook);
                }


                // Save, Close and Quit must happen before the COM objects are released, or the
                // copied file stays unsaved and Excel stays open.
                oBook.Save();
                oBook.Close();
                oExcelApp.Quit();


                //release com objects to fully kill excel process from running in the background...
                releaseObject(oExcelApp);
                releaseObject(oBook);

                CalibrationVars.LOG.Add("Certificate successfully generated for: " + Convert.ToString(solvodor.SENSOR_SERIAL_NUMBER));
            }
            catch (Exception ex)
            {
                // Any failure, including an existing file or a missing template, is only logged,
                // so the caller carries on with the next sensor. Excel is closed first.
                try
                {
                    if (oBook != null) { oBook.Close(false); releaseObject(oBook); }
                    if (oExcelApp != null) { oExcelApp.Quit(); releaseObject(oExcelApp); }
                }
                catch (Exception) { }
                CalibrationVars.LOG.Add("*** CERTIFICATE ERROR ***");
                CalibrationVars.LOG.Add("    APT: " + Convert.ToString(solvodor.SENSOR_SERIAL_NUMBER));
                CalibrationVars.LOG.Add("    Error Message: " + ex.Message);
                CalibrationVars.LOG.Add("*************************");
            }
        }

        
    }
}

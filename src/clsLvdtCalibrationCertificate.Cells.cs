namespace CyleTia
{
    public partial class clsLvdtCalibrationCertificate
    {
        /// <summary>
        /// Writes text into the certificate sheet at an A1-style address such as "C3".
        /// </summary>
        private void writeCell(string cellRef, string text)
        {
            xlWorkSheet.Range[cellRef].Value2 = text;
        }
    }
}

using System;
using System.Windows.Forms;

namespace CyleTia
{
    /// <summary>
    /// Edits the HC4020 oven's address and field spacing that clsOvenSerial puts in each frame.
    /// </summary>
    public partial class frmHC4020Settings
    {
        public frmHC4020Settings()
        {
            InitializeComponent();
        }

        private void frmHC4020Settings_Load(object sender, EventArgs e)
        {
            numAddress.Value = CalibrationVars.HC4020_SETTINGS.address;
            chkUseSpaces.Checked = CalibrationVars.HC4020_SETTINGS.useSpaces;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A struct behind a static property: replace it whole.
            CalibrationVars.HC4020_SETTINGS = new CalibrationVars.hc4020Settings() { address = (byte)numAddress.Value, useSpaces = chkUseSpaces.Checked };
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

/*
 * Edits the calibration settings held on a frmCalibration. setParent must be called before the
 * form loads, because Load copies the parent's values into the controls. Start checks the input,
 * writes every value back, sets the parent's loop action to 2 and closes with OK. Cancel closes
 * without writing anything to the parent.
 */
using System;
using System.Windows.Forms;

namespace CyleTia
{
    /// <summary>
    /// Sets up a 5-point calibration on the parent frmCalibration and starts it there (action 2).
    /// </summary>
    public partial class frmConfigCalibration
    {
        private frmCalibration parent;

        public frmConfigCalibration()
        {
            InitializeComponent();
        }

        public void setParent(frmCalibration parent)
        {
            this.parent = parent;
        }

        private void frmConfigCalibration_Load(object sender, EventArgs e)
        {
            txtSerialNumber.Text = parent.CALIBRATION_SERIAL_NUMBER;
            txtNominalRange.Text = parent.CALIBRATION_NOMINAL_RANGE;
            cmbPressureType.SelectedIndex = parent.CALIBRATION_MENSOR_PRESSURETYPE == 2 ? 1 : 0;
            cmbMensorChannel.SelectedIndex = parent.CALIBRATION_MENSOR_CHANNEL == Enums.enumMensorChannel.CHANNEL_B ? 1 : 0;
            // The point controls allow -1000000 to 10000000, and NumericUpDown throws
            // ArgumentOutOfRangeException if it is given a value outside its range.
            numPoint1.Value = parent.CALIBRATION_CALC_POINT_1;
            numPoint2.Value = parent.CALIBRATION_CALC_POINT_2;
            numPoint3.Value = parent.CALIBRATION_CALC_POINT_3;
            numPoint4.Value = parent.CALIBRATION_CALC_POINT_4;
            numPoint5.Value = parent.CALIBRATION_CALC_POINT_5;
            numDwellTime.Value = parent.CALIBRATION_DWELL_TIME;
            numTestAccuracy.Value = (decimal)parent.CALIBRATION_TEST_ACCURACY;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Only the end points are compared, so points 2 to 4 may hold any value. For example,
            // points 1 and 5 both at 0 are rejected, and the form stays open.
            if (txtSerialNumber.Text.Trim().Length == 0 || numPoint5.Value <= numPoint1.Value)
            {
                MessageBox.Show("ERROR: Please enter a serial number and calibration points with point 5 above point 1.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            parent.CALIBRATION_SERIAL_NUMBER = txtSerialNumber.Text.Trim();
            parent.CALIBRATION_NOMINAL_RANGE = txtNominalRange.Text.Trim();
            parent.CALIBRATION_MENSOR_PRESSURETYPE = cmbPressureType.SelectedIndex + 1;
            parent.CALIBRATION_MENSOR_CHANNEL = cmbMensorChannel.SelectedIndex == 1 ? Enums.enumMensorChannel.CHANNEL_B : Enums.enumMensorChannel.CHANNEL_A;
            parent.CALIBRATION_CALC_POINT_1 = (int)numPoint1.Value;
            parent.CALIBRATION_CALC_POINT_2 = (int)numPoint2.Value;
            parent.CALIBRATION_CALC_POINT_3 = (int)numPoint3.Value;
            parent.CALIBRATION_CALC_POINT_4 = (int)numPoint4.Value;
            parent.CALIBRATION_CALC_POINT_5 = (int)numPoint5.Value;
            parent.CALIBRATION_DWELL_TIME = (int)numDwellTime.Value;
            parent.CALIBRATION_TEST_ACCURACY = (double)numTestAccuracy.Value;
            // This runs only after every value has been copied, so the parent sees the complete
            // new settings.
            parent.SOFTWARE_LOOP_ACTION = 2;
            // Setting DialogResult closes a modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

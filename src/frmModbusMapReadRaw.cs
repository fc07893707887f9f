/*
 * Dialog that asks its owning frmModbusMap to read one raw register. Clicking Read Register writes
 * the typed address to the parent's UI_READRAW_ADDRESS and sets SOFTWARE_LOOP_ACTION to 5. A 50 ms
 * timer then polls the parent, disabling the controls while any action is pending and showing
 * UI_READRAW_VALUE once UI_READRAW_DISPLAY is set. setParent replaces the default parent, a new
 * frmModbusMap made with this form.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace CyleTia
{
    public partial class frmModbusMapReadRaw
    {
        public frmModbusMapReadRaw()
        {
            InitializeComponent();
        }

        public void setParent(frmModbusMap parent)
        {
            this.parent = parent;
        }

        private void frmModbusMapReadRaw_Load(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close the window
            Close();
        }

        private void tmrUI_Tick(object sender, EventArgs e)
        {
            // This controls all the things that can update in real time, should be easier to modify than sequential

            // Manage disabling UI elements
            if (parent.SOFTWARE_LOOP_ACTION != 0)
            {
                // While any loop action is nonzero, every control, Close included, is disabled, so
                // a second read cannot be queued.
                txtAddress.Enabled = false;
                txtValue.Enabled = false;
                btnCancel.Enabled = false;
                btnSave.Enabled = false;
            }
            else
            {
                txtAddress.Enabled = true;
                txtValue.Enabled = true;
                btnCancel.Enabled = true;
                btnSave.Enabled = true;
            }

            // With the display flag off the box is cleared on every tick.
            if (!parent.UI_READRAW_DISPLAY)
            {
                // Blank the display
                txtValue.Text = "";
                return;
            }

            ushort tempVal = parent.UI_READRAW_VALUE;
            txtValue.Text = tempVal.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Non-numeric text such as "abc" throws and reaches the catch.
                int tempAddress = Conversions.ToInteger(txtAddress.Text);
                parent.UI_READRAW_ADDRESS = tempAddress;
                // The address is stored before the action code is set.
                parent.SOFTWARE_LOOP_ACTION = 5;
            }
            catch (Exception)
            {
                MessageBox.Show("ERROR: Failed to process the requested address, are you sure its valid?", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

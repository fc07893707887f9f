using System;
using System.Windows.Forms;

namespace CyleTia
{
    /// <summary>
    /// Asks for a register's new value. frmModbusMap fills the address, the current value and the
    /// range text, and takes NEW_VALUE when the dialog returns OK.
    /// </summary>
    public partial class frmModbusMapValue
    {
        public string NEW_VALUE { get; set; } = "";

        public frmModbusMapValue()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtValue.Text.Trim().Length == 0)
            {
                MessageBox.Show("ERROR: Please enter a value.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            NEW_VALUE = txtValue.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

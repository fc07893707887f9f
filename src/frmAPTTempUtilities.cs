using System;
using System.Windows.Forms;

namespace CyleTia
{
    /// <summary>
    /// Utilities menu of the temperature sensor: opens the temperature register map, which shows
    /// this menu again when it closes.
    /// </summary>
    public partial class frmAPTTempUtilities
    {
        public frmAPTTempUtilities()
        {
            InitializeComponent();
        }

        private void btnModbusMap_Click(object sender, EventArgs e)
        {
            GlobalVars.MODBUS_MAP_TYPE = GlobalVars.ModbusMapType.TEMPERATURE;
            Hide();
            new frmModbusMap().Show();
        }

        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAPTTempUtilities_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalVars.MAIN_MENU_FORM.Show();
        }
    }
}

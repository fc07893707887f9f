/*
 * Each button creates a new instance of its screen, hides this menu and shows that screen. Closing
 * the menu by any route, including the Main Menu button, shows GlobalVars.MAIN_MENU_FORM.
 */
using System;
using System.Windows.Forms;

namespace CyleTia
{
    /// <summary>
    /// Utilities menu: opens the oven and multi-sensor screens, which show it again when they
    /// close, and returns to the main menu.
    /// </summary>
    public partial class frmAPTUtilities
    {
        public frmAPTUtilities()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The menu is hidden rather than closed, so its FormClosing handler, which shows the main
        /// menu, does not run here.
        /// </summary>
        private void openScreen(Form screen)
        {
            Hide();
            screen.Show();
        }

        private void btnCalibrateAndCompensate_Click(object sender, EventArgs e)
        {
            openScreen(new frmCalibrateAndCompensate());
        }

        private void btnLvdtCalibration_Click(object sender, EventArgs e)
        {
            openScreen(new frmLvdtCalibration());
        }

        private void btnThermalCycle_Click(object sender, EventArgs e)
        {
            openScreen(new frmThermalCycle());
        }

        private void btnTestNewOven_Click(object sender, EventArgs e)
        {
            openScreen(new frmTestNewOven());
        }

        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on every close, whether it comes from the Main Menu button or from the window
        /// frame.
        /// </summary>
        private void frmAPTUtilities_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalVars.MAIN_MENU_FORM.Show();
        }
    }
}

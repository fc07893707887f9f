/*
 * Runs the main menu, which registers itself globally on load and fills the Port Settings page
 * from the saved settings. Each menu button hides this form and shows another screen. The Save
 * button checks the entered values, copies them into GlobalVars and asks GlobalVars to store them.
 * Because loadPortSettings calls GlobalVars.loadComSettings before reading any value, the page
 * always shows what was stored.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace CyleTia
{
    /// <summary>
    /// Main menu. Every screen it opens shows it again (GlobalVars.MAIN_MENU_FORM) when it closes.
    /// The 'Port Settings' page edits the connection settings the device screens load.
    /// </summary>
    public partial class Form1
    {
        public Form1()
        {
            // Creates the controls and wires their handlers, including Form1_Load.
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Set before any screen can be opened, so every screen can find this form to show
            // again.
            GlobalVars.MAIN_MENU_FORM = this;
            GlobalVars.loadCalibrationCertificateSaveLocation();
            lblVersion.Text = "Version: " + GlobalVars.SOFTWARE_VERSION;
            chkAdminMode.Checked = GlobalVars.ADMIN_MODE;
            loadPortSettings();
        }

        private void openScreen(Form screen)
        {
            // Hide rather than Close keeps this form alive, so a closing screen can Show it again.
            Hide();
            screen.Show();
        }

        private void btnOverview_Click(object sender, EventArgs e)
        {
            // A new instance on each click, so every visit starts fresh.
            openScreen(new frmOverview());
        }

        private void btnModbusMap_Click(object sender, EventArgs e)
        {
            // Set before the screen is built, so the value is already in place when it loads.
            GlobalVars.MODBUS_MAP_TYPE = GlobalVars.ModbusMapType.PRESSURE;
            openScreen(new frmModbusMap());
        }

        private void btnFaultConditions_Click(object sender, EventArgs e)
        {
            openScreen(new frmAPTAlarmSettings());
        }

        private void btnMaOutput_Click(object sender, EventArgs e)
        {
            openScreen(new frmAPTMaOutputConfig());
        }

        private void btnManualPressureTest_Click(object sender, EventArgs e)
        {
            openScreen(new frmManualPressureTest());
        }

        private void btnCalibration_Click(object sender, EventArgs e)
        {
            openScreen(new frmCalibration());
        }

        private void btnAPTUtilities_Click(object sender, EventArgs e)
        {
            // Taken from My.MyProject.Forms rather than created here.
            openScreen(My.MyProject.Forms.frmAPTUtilities);
        }

        private void btnTempUtilities_Click(object sender, EventArgs e)
        {
            openScreen(My.MyProject.Forms.frmAPTTempUtilities);
        }

        private void chkAdminMode_CheckedChanged(object sender, EventArgs e)
        {
            // Form1_Load setting Checked also runs this handler, which writes the same value back.
            GlobalVars.ADMIN_MODE = chkAdminMode.Checked;
        }

        #region Port Settings
        /// <summary>
        /// Shows the saved settings, or the defaults when none are saved yet.
        /// </summary>
        private void loadPortSettings()
        {
            // The port lists are rebuilt on each load, so they match the ports present at that
            // moment.
            string[] ports = SerialPort.GetPortNames();
            cmbComPort.Items.Clear();
            cmbComPort.Items.AddRange(ports);
            cmbMensorComPort.Items.Clear();
            // DISABLED comes first as an extra choice ahead of the real ports.
            cmbMensorComPort.Items.Add("DISABLED");
            cmbMensorComPort.Items.AddRange(ports);
            GlobalVars.loadComSettings();
            // cmbComPort is editable, so a saved port that is not plugged in still shows as text.
            cmbComPort.Text = GlobalVars.MAIN_COM_PORT;
            cmbBaud.Text = GlobalVars.MAIN_COM_BAUD;
            cmbParity.Text = GlobalVars.MAIN_COM_PARITY;
            cmbDataBits.Text = GlobalVars.MAIN_COM_DATA_BITS;
            cmbStopBits.Text = GlobalVars.MAIN_COM_STOP_BITS;
            txtModbusId.Text = GlobalVars.SOLVODOR_MODBUS_ID;
            cmbMensorComPort.Text = GlobalVars.MENSOR_COM_PORT;
            cmbMensorPressureType.Text = GlobalVars.MENSOR_PRESSURE_TYPE == GlobalVars.MensorPressureType.ABSOLUTE ? "Absolute" : "Gauge";
            // NumericUpDown.Value throws outside Minimum..Maximum, so stored values are clamped: a
            // saved dwell time of 5000 shows as 3600.
            numMensorDwellTime.Value = Math.Max(numMensorDwellTime.Minimum, Math.Min(numMensorDwellTime.Maximum, GlobalVars.MENSOR_DWELLTIME));
            numMensorUpperLimit.Value = Math.Max(numMensorUpperLimit.Minimum, Math.Min(numMensorUpperLimit.Maximum, GlobalVars.MENSOR_UPPERLIMIT));
            // Any model other than the external one shows as APT1000, and any channel count other
            // than 2 shows as one channel.
            cmbAptModel.Text = GlobalVars.APT_MODEL == GlobalVars.AptModel.APT1000_EXT_TEMP ? "APT1000 (Ext. Temp.)" : "APT1000";
            cmbMensorChannels.Text = GlobalVars.MENSOR_CHANNEL_COUNT == 2 ? "Two Channels" : "One Channel";
        }

        private void btnSavePortSettings_Click(object sender, EventArgs e)
        {
            byte modbusId;
            int baud;
            // byte.TryParse accepts whole numbers from 0 to 255, so "300" or "abc" fails; the baud
            // combo is editable, so typed text is checked too.
            if (!byte.TryParse(txtModbusId.Text, out modbusId) || !int.TryParse(cmbBaud.Text, out baud) || cmbComPort.Text.Length == 0)
            {
                MessageBox.Show("ERROR: Please choose a COM port and enter a numeric baud rate and a Modbus ID of 1-247.", "Port Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here leaves every global unchanged.
                return;
            }
            GlobalVars.MAIN_COM_PORT = cmbComPort.Text;
            GlobalVars.MAIN_COM_BAUD = cmbBaud.Text;
            GlobalVars.MAIN_COM_PARITY = cmbParity.Text;
            GlobalVars.MAIN_COM_DATA_BITS = cmbDataBits.Text;
            GlobalVars.MAIN_COM_STOP_BITS = cmbStopBits.Text;
            GlobalVars.SOLVODOR_MODBUS_ID = txtModbusId.Text;
            // Both the text and the byte form are kept.
            GlobalVars.SOLVODOR_MODBUS_ID_BYTES = modbusId;
            GlobalVars.MENSOR_COM_PORT = cmbMensorComPort.Text;
            GlobalVars.MENSOR_PRESSURE_TYPE_STR = cmbMensorPressureType.Text;
            GlobalVars.MENSOR_PRESSURE_TYPE = cmbMensorPressureType.Text == "Absolute" ? GlobalVars.MensorPressureType.ABSOLUTE : GlobalVars.MensorPressureType.GAUGE;
            GlobalVars.MENSOR_DWELLTIME = (int)numMensorDwellTime.Value;
            GlobalVars.MENSOR_UPPERLIMIT = (int)numMensorUpperLimit.Value;
            GlobalVars.APT_MODEL = cmbAptModel.Text == "APT1000 (Ext. Temp.)" ? GlobalVars.AptModel.APT1000_EXT_TEMP : GlobalVars.AptModel.APT1000;
            GlobalVars.MENSOR_CHANNEL_COUNT = cmbMensorChannels.Text == "Two Channels" ? 2 : 1;
            // The values above remain changed in memory even when saving fails.
            if (GlobalVars.saveComSettings())
                MessageBox.Show("Settings saved.", "Port Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("ERROR: Failed to save the settings.", "Port Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion Port Settings
    }
}

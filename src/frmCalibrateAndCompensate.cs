using CyleTia.My;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace CyleTia
{
    public partial class frmCalibrateAndCompensate : Form
    {
        public frmCalibrateAndCompensate()
        {
            InitializeComponent();
        }

        private bool navigating;

        private void frmCalibrateAndCompensate_Load(object sender, EventArgs e)
        {
            // Add current software version to footer
            lblFooter.Text = lblFooter.Text + " - Version: " + GlobalVars.SOFTWARE_VERSION;

            // Match the sizings of file select button and boxes to be the same height
            Button1.Size = new Size(Button1.Size.Width, txtImportCSV.Size.Height);
            // Button1 is aligned with the text box after it is resized, keeping both controls the
            // same height on the same row.
            Button1.Location = new Point(Button1.Location.X, txtImportCSV.Location.Y);

            // Setup all dropdowns
            initialiseAllSelectBoxes();

            // Inject saved settings
            loadFormSettings();
        }

        /// <summary>
        /// This runs in Shown instead of Load so the message and the close happen after the form
        /// has been created and displayed.
        /// </summary>
        private void frmCalibrateAndCompensate_Shown(object sender, EventArgs e)
        {
            // Load in comport settings from APT Utilities Page
            if (!GlobalVars.loadComSettings())
            {
                // Failed to read file, probably doesn't exist
                MessageBox.Show("ERROR: Port Settings have not been set up yet. Please navigate to the 'Port Settings' page & save some settings first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Return back to main menu
                GlobalVars.MAIN_MENU_FORM.Show();
                // Closing here also runs FormClosing, which saves settings; navigating keeps it
                // from opening frmAPTUtilities beside the main menu shown above.
                navigating = true;
                this.Close();
            }

        }

        private void initialiseAllSelectBoxes()
        {
            try
            {
                // Clear combobox items
                cmbComPortAptRs485.Items.Clear();
                cmbComPortMensor.Items.Clear();
                // This combo is not cleared like the other two, so if this method ran a second
                // time the port list would be duplicated. On the first call from Load it is still
                // empty.
                cmbComPortOven.Text = "";

                // Loop through com ports in computer & populate combo boxes
                foreach (string COMPort in SerialPort.GetPortNames())
                {
                    cmbComPortAptRs485.Items.Add(COMPort);
                    cmbComPortMensor.Items.Add(COMPort);
                    cmbComPortOven.Items.Add(COMPort);
                }

                // Check to make sure we have some items
                if (cmbComPortAptRs485.Items.Count <= 0)
                {
                    // The placeholder keeps SelectedIndex = 0 from throwing on an empty list;
                    // checkFieldsValidAndSetup refuses to continue while it is selected.
                    cmbComPortAptRs485.Items.Add("NO COM FOUND");
                    cmbComPortMensor.Items.Add("NO COM FOUND");
                    cmbComPortOven.Items.Add("NO COM FOUND");
                }

                // Select defaults
                cmbComPortAptRs485.SelectedIndex = 0;
                cmbComPortMensor.SelectedIndex = 0;
                cmbComPortOven.SelectedIndex = 0;
                cmbOvenType.SelectedIndex = 0;
                // Index 1 selects "V2 - 2 Channel" by default.
                cmbTestJigVersion.SelectedIndex = 1;
                cmbMensorChannelCount.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Do nothing
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // Pops up explorer window to look for file path
            if (OpenFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                txtImportCSV.Text = OpenFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Loops through all fields to check validity & saves settings into struct
        /// </summary>
        public bool checkFieldsValidAndSetup(bool autoRecoverMode)
        {
            // A null SelectedItem throws here and returns false with no message shown to the
            // operator.
            try
            {
                // Make sure a valid COM port selected for APT RS485
                if (cmbComPortAptRs485.SelectedItem.ToString() == "NO COM FOUND")
                {
                    // Invalid
                    MessageBox.Show("Error: Serial Port selection for RS485 is invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // Make sure a valid COM port selected for Mensor 6100
                if (cmbComPortMensor.SelectedItem.ToString() == "NO COM FOUND")
                {
                    // Invalid
                    MessageBox.Show("Error: Serial Port selection for Mensor is invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // Make sure a valid COM port selected for Oven
                if (cmbComPortOven.SelectedItem.ToString() == "NO COM FOUND")
                {
                    // Invalid
                    MessageBox.Show("Error: Serial Port selection for Oven is invalid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // Make sure valid CSV file selected for Configuration
                if (!autoRecoverMode && (txtImportCSV.Text == "-") | (txtImportCSV.Text.Length <= 1))
                {
                    // Invalid
                    MessageBox.Show("Error: You have not chosen a valid file for Configuration CSV.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // Save settings from selection into struct
                CalibrationVars.CONFIGURATION_CSV_FILENAME = txtImportCSV.Text;
                CalibrationVars.COM_PORT_RS485 = cmbComPortAptRs485.SelectedItem.ToString();
                CalibrationVars.COM_PORT_MENSOR = cmbComPortMensor.SelectedItem.ToString();
                // Dwell times are whole numbers in the designer, so rounding only matters if
                // DecimalPlaces is changed; for example 5.5 rounds to 6 with banker's rounding.
                CalibrationVars.MENSOR_DWELL_TIME = (int)Math.Round((double)numMensorDwellTime.Value);
                // An item that is not listed falls through to the default and counts as one
                // channel.
                switch (cmbMensorChannelCount.SelectedItem as string)
                {
                    default:
                    case "One Channel":
                        CalibrationVars.MENSOR_CHANNEL_COUNT = 1;
                        break;
                    case "Two Channels":
                        CalibrationVars.MENSOR_CHANNEL_COUNT = 2;
                        break;
                }
                CalibrationVars.COM_PORT_OVEN = cmbComPortOven.SelectedItem.ToString();
                // Stored 1-based: index 0 "Oven V1" becomes 1, and index 3 "Oven HC4020" becomes
                // 4. The order of the designer items fixes these numbers.
                CalibrationVars.OVEN_TYPE = cmbOvenType.SelectedIndex + 1;
                CalibrationVars.OVEN_TARGET_THRESHOLD = (double)numOvenTargetThreshold.Value;
                CalibrationVars.OVEN_ISOTHERMAL_THRESHOLD = (double)numOvenIsothermalThreshold.Value;
                CalibrationVars.OVEN_ISOTHERMAL_DWELL_TIME = (int)Math.Round((double)numIsothermalDwellTime.Value);
                // Also 1-based: "V1 - 1 Channel" becomes 1 and "V4 - 30 Channel" becomes 4.
                CalibrationVars.TEST_JIG_VERSION = cmbTestJigVersion.SelectedIndex + 1;

                // Valid!
                return true;
            }
            catch (Exception ex)
            {
                // Invalid!
                return false;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Check everything looks valid
            if (checkFieldsValidAndSetup(false))
            {
                // Load in CSV file and process
                bool success = CalibrationVars.loadConfigCSVFile();

                if (!success)
                {
                    // Failed to load & process CSV file!
                    MessageBox.Show("ERROR: Failed to process the chosen CSV file. Please check and make sure it is valid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Set attempting recovery to false
                    CalibrationVars.ATTEMPTING_RECOVERY = false;

                    // Progress Form
                    CyleTia.My.MyProject.Forms.frmCalibrateAndCompensateProgress.Show();

                    // Close this form
                    navigating = true;
                    this.Close();
                }
            }
        }

        private void btnRecover_Click(object sender, EventArgs e)
        {
            // Check everything looks valid
            if (checkFieldsValidAndSetup(false))
            {
                // Load in CSV file and process
                bool success = CalibrationVars.loadConfigCSVFile();

                if (!success)
                {
                    // Failed to load & process CSV file!
                    MessageBox.Show("ERROR: Failed to process the chosen CSV file. Please check and make sure it is valid.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Set attempting recovery to true
                    CalibrationVars.ATTEMPTING_RECOVERY = true;

                    // Attempt to find needed CSV files
                    bool foundFiles = CalibrationVars.recovery_checkForRequiredFiles();

                    if (!foundFiles)
                    {
                        // No we didn't find all needed CSV files!
                        MessageBox.Show("ERROR: Failed to locate all required CSV output files. Please check they exist and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // We found them, now read and setup a few things in order to continue
                    bool loadedInFiles = CalibrationVars.recovery_loadInFiles();

                    if (!loadedInFiles)
                    {
                        MessageBox.Show("ERROR: Failed to read and process the required CSV output files. Please check they exist, are valid and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // Progress Form
                    CyleTia.My.MyProject.Forms.frmCalibrateAndCompensateProgress.Show();

                    // Close this form
                    navigating = true;
                    this.Close();
                }
            }
        }

        //--------------------------------------------------------------------
        //-----------------------[ FORM SAVE & LOAD ]-------------------------
        //--------------------------------------------------------------------

        private void saveFormSettings()
        {
            try
            {
                // The field order here is the order loadFormSettings reads by index, so adding,
                // removing or reordering an entry means changing both methods together. Oven
                // target threshold and Mensor channel count are not saved, so they reset to their
                // designer defaults each session.
                List<string> saveData = new List<string>() {
                    cmbComPortAptRs485.SelectedItem.ToString(),
                    cmbComPortMensor.SelectedItem.ToString(),
                    cmbComPortOven.SelectedItem.ToString(),
                    numMensorDwellTime.Value.ToString(),
                    numOvenIsothermalThreshold.Value.ToString(),
                    numIsothermalDwellTime.Value.ToString(),
                    cmbTestJigVersion.SelectedItem.ToString(),
                    "0",
                    cmbOvenType.SelectedItem.ToString(),
                };

                // Write to file
                MyProject.Computer.FileSystem.WriteAllText("appsettings.ini", String.Join(";", saveData), false);
            }
            catch (Exception ex)
            {
                // Do nothing, if it failed to save, oh well.
            }
        }

        private void loadFormSettings()
        {
            // Load saved app settings
            try
            {
                // Make sure file exists!
                if (File.Exists("appsettings.ini"))
                {
                    // Read in file
                    string fileData = File.ReadAllText("appsettings.ini");
                    string[] lines = fileData.Split(';');

                    // Nine fields are written on save; an eight-field file has no oven type, so
                    // the oven type keeps the default set in initialiseAllSelectBoxes. Any other
                    // field count loads nothing and every control keeps its default.
                    if (lines.Length == 8)
                    {
                        // Inject data
                        setComboSelectedItem(cmbComPortAptRs485, lines[0]);
                        setComboSelectedItem(cmbComPortMensor, lines[1]);
                        setComboSelectedItem(cmbComPortOven, lines[2]);
                        // A value outside the control's range (1 to 1000000) throws, and the catch
                        // below then skips every later field, so a bad dwell time also loses the
                        // jig version and oven type.
                        numMensorDwellTime.Value = Convert.ToInt32(lines[3]);
                        // The threshold is read with the current culture's number format, the same
                        // format decimal.ToString used when saving, so a file moved between
                        // machines with different decimal separators may fail to load.
                        numOvenIsothermalThreshold.Value = (decimal)Convert.ToDouble(lines[4]);
                        numIsothermalDwellTime.Value = (decimal)Convert.ToInt32(lines[5]);
                        setComboSelectedItem(cmbTestJigVersion, lines[6]);
                    }
                    else if (lines.Length == 9)
                    {
                        // Inject data
                        setComboSelectedItem(cmbComPortAptRs485, lines[0]);
                        setComboSelectedItem(cmbComPortMensor, lines[1]);
                        setComboSelectedItem(cmbComPortOven, lines[2]);
                        numMensorDwellTime.Value = Convert.ToInt32(lines[3]);
                        numOvenIsothermalThreshold.Value = (decimal)Convert.ToDouble(lines[4]);
                        numIsothermalDwellTime.Value = (decimal)Convert.ToInt32(lines[5]);
                        setComboSelectedItem(cmbTestJigVersion, lines[6]);
                        // Index 8 is the oven type; index 7 is the fixed "0" placeholder written
                        // on save and is never read back.
                        setComboSelectedItem(cmbOvenType, lines[8]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Do nothing, if it failed to load, oh well.
            }
        }

        /// <summary>
        /// The combo is matched on display text. A value not in the list leaves the current
        /// selection unchanged, for example a saved port that is no longer plugged in.
        /// </summary>
        private void setComboSelectedItem(ComboBox combo, string value)
        {
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (combo.Items[i].ToString() == value)
                {
                    combo.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Saving comes before the navigating check so settings are kept however the form closes.
        /// </summary>
        private void frmCalibrateAndCompensate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save settings first
            saveFormSettings();

            // If we trigger form change, ignore things!
            if (navigating)
            {
                // The flag is cleared so that a later close of this same instance goes back to the
                // utilities page.
                navigating = false;
                return;
            }

            // Navigate to main menu
            CyleTia.My.MyProject.Forms.frmAPTUtilities.Show();
        }

        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnHC4020Settings_Click(object sender, EventArgs e)
        {
            frmHC4020Settings form = new frmHC4020Settings();
            form.ShowDialog();
            form.Dispose();
        }

        private void cmbOvenType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 3 is "Oven HC4020"; only that oven type shows its settings button.
            if (cmbOvenType.SelectedIndex == 3)
            {
                btnHC4020Settings.Visible = true;
            }
            else
            {
                btnHC4020Settings.Visible = false;
            }
        }
    }
}

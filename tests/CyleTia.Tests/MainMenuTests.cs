/*
 * Supplies the helpers the other bench tests use to show a fresh main menu, open a screen from a
 * button and close a screen back to its parent, and tests the menu with them. OpenFrom and CloseTo
 * work by comparing Application.OpenForms before and after an action. A screen is taken to be the
 * first form that was not open, or not shown, before the click.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CyleTia.Tests
{
    [Collection("bench")]
    public class MainMenuTests
    {
        private readonly Bench bench;
        public MainMenuTests(Bench bench) { this.bench = bench; }

        /// <summary>Clicks a main-menu button and returns the screen it opened.</summary>
        internal static Form OpenFrom(Form menu, Button button)
        {
            // The snapshot is taken before the click. The new screen is either a form absent from
            // the snapshot, or one that was open but hidden and is now visible and is not the
            // caller. The menu argument can be any parent screen.
            var before = Application.OpenForms.Cast<Form>().ToList();
            button.PerformClick();
            Form screen = null;
            Assert.True(Bench.WaitFor(() => (screen = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) || (f.Visible && f != menu && !before.Where(b => b.Visible).Contains(f)))) != null));
            // Opening a screen must hide the form it was opened from.
            Assert.False(menu.Visible);
            return screen;
        }

        /// <summary>
        /// Closes a screen as the user does, once it is idle, answering No to what it asks (such as
        /// exporting), and waits until it has gone and the screen it returns to is shown.
        /// </summary>
        internal static void CloseTo(Form screen, Form back, Func<bool> idle = null)
        {
            if (idle != null) Bench.Until(idle, () => screen.Name + " stays busy");
            bool done = false;
            // The wait runs inside the dismissing call, so prompts raised while the screen closes
            // are answered No. done carries the result out of the lambda.
            Dialogs.Dismiss(() => { screen.Close(); done = Bench.WaitFor(() => screen.IsDisposed && back.Visible, 60); }, DialogResult.No);
            Assert.True(done, screen.Name + " did not close back to " + back.Name);
        }

        internal static Form1 ShowMenu()
        {
            var menu = new Form1();
            menu.Show();
            // Form1 must register itself as the global main menu form once it is created and
            // shown.
            Assert.Same(menu, GlobalVars.MAIN_MENU_FORM);
            return menu;
        }

        [Fact]
        public void EachButtonOpensItsScreenAndTheMenuComesBack()
        {
            var menu = ShowMenu();
            try
            {
                foreach (var pair in new (Button, Type)[] {
                    (menu.btnOverview, typeof(frmOverview)), (menu.btnModbusMap, typeof(frmModbusMap)),
                    (menu.btnFaultConditions, typeof(frmAPTAlarmSettings)), (menu.btnMaOutput, typeof(frmAPTMaOutputConfig)),
                    (menu.btnCalibration, typeof(frmCalibration)), (menu.btnManualPressureTest, typeof(frmManualPressureTest)),
                    (menu.btnAPTUtilities, typeof(frmAPTUtilities)), (menu.btnTempUtilities, typeof(frmAPTTempUtilities)) })
                {
                    Form screen = OpenFrom(menu, pair.Item1);
                    Assert.IsType(pair.Item2, screen);
                    Bench.WaitFor(() => false, 2); // let the screen connect before it is closed
                    CloseTo(screen, menu);
                }
            }
            finally { menu.Close(); }
        }

        [Fact]
        public void PortSettingsSaveAndLoadEveryField()
        {
            var menu = ShowMenu();
            try
            {
                menu.tabMenu.SelectedTab = menu.tabPortSettings;
                menu.cmbComPort.Text = bench.Port("sensor");
                menu.cmbBaud.Text = "19200";
                menu.cmbParity.Text = "Even";
                menu.cmbDataBits.Text = "7";
                menu.cmbStopBits.Text = "2";
                menu.txtModbusId.Text = "7";
                menu.cmbMensorComPort.Text = "DISABLED";
                menu.cmbMensorPressureType.Text = "Absolute";
                menu.numMensorDwellTime.Value = 3;
                menu.numMensorUpperLimit.Value = 20000;
                menu.cmbAptModel.Text = "APT1000 (Ext. Temp.)";
                menu.cmbMensorChannels.Text = "Two Channels";
                Assert.Contains("Settings saved", Dialogs.Dismiss(() => menu.btnSavePortSettings.PerformClick()));
                // These globals are overwritten so that the values compared below must have come
                // back from the file loaded next.
                GlobalVars.MAIN_COM_BAUD = "0"; GlobalVars.MENSOR_CHANNEL_COUNT = 1; GlobalVars.APT_MODEL = GlobalVars.AptModel.APT1000;
                Assert.True(GlobalVars.loadComSettings());

                // Modbus ID 7 appears both as text and as a byte. The rest must equal what was
                // typed into the page.
                Assert.Equal(new object[] { bench.Port("sensor"), "19200", "Even", "7", "2", "7", (byte)7, "DISABLED", GlobalVars.MensorPressureType.ABSOLUTE, 3, 20000, GlobalVars.AptModel.APT1000_EXT_TEMP, 2 },
                    new object[] { GlobalVars.MAIN_COM_PORT, GlobalVars.MAIN_COM_BAUD, GlobalVars.MAIN_COM_PARITY, GlobalVars.MAIN_COM_DATA_BITS, GlobalVars.MAIN_COM_STOP_BITS,
                        GlobalVars.SOLVODOR_MODBUS_ID, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, GlobalVars.MENSOR_COM_PORT, GlobalVars.MENSOR_PRESSURE_TYPE,
                        GlobalVars.MENSOR_DWELLTIME, GlobalVars.MENSOR_UPPERLIMIT, GlobalVars.APT_MODEL, GlobalVars.MENSOR_CHANNEL_COUNT });
            }
            finally
            {
                menu.Close();
                // Saves the bench settings again so that later tests do not run with the values
                // typed above.
                bench.SaveSettings();
            }
        }
    }
}

/*
 * Drives the utilities screens through their real forms against the shared bench of simulated
 * serial devices, then checks the bench's state text for what reached the hardware. Each UI test
 * opens the main menu, reaches the utilities menu and then a screen, and closes back down in that
 * order, with the menu closed in a finally block. The HC4020 test leaves the dialog's values in
 * the static CalibrationVars.HC4020_SETTINGS for a separate OvenController to use, then resets it.
 * The configuration test builds clsThermalCycleConfig straight from temporary files, without any
 * form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyleTia.Classes;
using Xunit;

namespace CyleTia.Tests
{
    /// <summary>The utilities menu, the HC4020 settings, the thermal cycle and the oven console, against the bench.</summary>
    [Collection("bench")]
    public class UtilitiesTests
    {
        /// <summary>
        /// Tests in the xUnit collection "bench" share this fixture and do not run in parallel, so
        /// each can read the whole bench state as its own.
        /// </summary>
        private readonly Bench bench;
        public UtilitiesTests(Bench bench) { this.bench = bench; }

        private static frmAPTUtilities OpenUtilities(Form1 menu)
        {
            return (frmAPTUtilities)MainMenuTests.OpenFrom(menu, menu.btnAPTUtilities);
        }

        [Fact]
        public void UtilitiesMenuOpensItsScreensAndComesBack()
        {
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var utilities = OpenUtilities(menu);
                // Each pair is a button and the form type it must open; CloseTo returns to the
                // utilities menu before the next pair, so every button is tried from the same
                // starting screen.
                foreach (var pair in new (Button, Type)[] { (utilities.btnCalibrateAndCompensate, typeof(frmCalibrateAndCompensate)), (utilities.btnThermalCycle, typeof(frmThermalCycle)), (utilities.btnTestNewOven, typeof(frmTestNewOven)) })
                {
                    Form screen = MainMenuTests.OpenFrom(utilities, pair.Item1);
                    Assert.IsType(pair.Item2, screen);
                    MainMenuTests.CloseTo(screen, utilities);
                }
                Bench.Click(utilities.btnMainMenu);
                // The Main Menu button disposes the utilities form, so the wait needs both the
                // disposal and the menu showing again.
                Bench.Until(() => menu.Visible && utilities.IsDisposed, () => "back to the main menu");
            }
            finally { menu.Close(); }
        }

        [Fact]
        public void HC4020SettingsReachTheOvenFrame()
        {
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var cycle = (frmThermalCycle)MainMenuTests.OpenFrom(OpenUtilities(menu), My.MyProject.Forms.frmAPTUtilities.btnThermalCycle);
                cycle.cmbOvenType.SelectedIndex = 3;
                // The handler fills the modal settings dialog and saves it when the click raises
                // it; disposing the Answer after the click keeps it from catching later dialogs.
                using (new Answer<frmHC4020Settings>(dialog => { dialog.numAddress.Value = 7; dialog.chkUseSpaces.Checked = true; dialog.btnSave.PerformClick(); }))
                    Bench.Click(Bench.Get<Button>(cycle, "btnHC4020Settings"));
                MainMenuTests.CloseTo(cycle, My.MyProject.Forms.frmAPTUtilities);
                My.MyProject.Forms.frmAPTUtilities.Close();
            }
            finally { menu.Close(); }
            // The settings dialog and its forms are closed before the controller opens the port,
            // so the frame below can only carry address 7 and spaces through the stored settings.
            var oven = new OvenController();
            Assert.True(oven.openSerialPort(bench.Port("oven4"), 4));
            try
            {
                Assert.True(oven.setNewTemperature(31.5));
                // The frame must show the new setpoint together with the address and spaces saved
                // in the dialog.
                Bench.Until(() => bench.State().Contains("\"setpoint\": 31.5, \"history\"") && bench.State().Contains("\"address\": 7, \"spaces\": true"), () => bench.State());
            }
            finally { oven.closeSerialPort(); CalibrationVars.HC4020_SETTINGS = new CalibrationVars.hc4020Settings(); }
        }

        [Theory]
        [InlineData("jig2", "2", "V2", "\"2\": true")]
        [InlineData("jig4", "V4", "V4", "\"7\": true")]
        public void ThermalCycleRunsTheOvenThroughItsPointsWhileTheJigsSwitch(string jig, string version, string jigState, string channelOn)
        {
            string config = Path.GetTempFileName();
            // Two points, 41 and -6.5, each held 0.05 minutes (3 seconds), run once. The jig row
            // drives channels 2 and 7 with 100 ms hold and gap.
            File.WriteAllText(config, "TempC,TimeMinutes\n41,0.05\n-6.5,0.05\nRepetitions,1\nComPort,Version,Channels,HoldMs,GapMs\n"
                + bench.Port(jig) + "," + version + ",2;7,100,100\n");
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var utilities = OpenUtilities(menu);
                var cycle = (frmThermalCycle)MainMenuTests.OpenFrom(utilities, utilities.btnThermalCycle);
                foreach (Control c in new Control[] { cycle.cmbComPortOven, cycle.cmbOvenType, cycle.txtImportCSV, cycle.btnStart })
                    for (Control p = c.Parent; p != null; p = p.Parent) // inside every frame up to the form, as the user sees it
                        Assert.True(c.Visible && p.RectangleToScreen(p.ClientRectangle).Contains(c.RectangleToScreen(c.ClientRectangle)), c.Name + " lies outside " + p.Name);
                cycle.cmbComPortOven.Text = bench.Port("oven2");
                cycle.cmbOvenType.SelectedIndex = 1;
                cycle.txtImportCSV.Text = config;
                // Dismiss runs the clicks and returns the text of the message boxes it closed,
                // which the asserts below search.
                string said = Dialogs.Dismiss(() =>
                {
                    Bench.Click(cycle.btnStart);
                    // First wait for a configured channel to switch on, then for the cycle form to
                    // close itself and show the utilities menu again.
                    Bench.Until(() => bench.State().Contains(channelOn), () => bench.State(), 30);
                    Bench.Until(() => cycle.IsDisposed && utilities.Visible, () => bench.State(), 60);
                });
                Assert.Contains("completed successfully", said);
                Assert.DoesNotContain("Error", said);
                utilities.Close();
            }
            finally { menu.Close(); }
            string state = bench.State();
            Assert.Contains("\"history\": [", state);
            Assert.Contains("41.0, -6.5]", state);
            // The slice runs from this jig's key to its first closing brace, so only this jig's
            // channels are checked. For jig2 it reads the "V2" object and requires "2": true to be
            // absent.
            Assert.DoesNotContain(channelOn, state.Substring(state.IndexOf("\"" + jigState + "\"")).Split('}')[0]); // all off at the end
        }

        [Fact]
        public void ThermalCycleConfigurationRules()
        {
            // Writes the text to a temporary file and returns the code the constructor gives back
            // through its out parameter.
            Func<string, clsThermalCycleConfig.ConfigErrorCodes> load = text =>
            {
                string file = Path.GetTempFileName();
                File.WriteAllText(file, text);
                new clsThermalCycleConfig(file, out var code);
                return code;
            };
            // Port, version 1, channel 1, zero hold and gap. The first case loads with no header
            // row, so the points header is optional.
            string jig = "/dev/ttyUSB-t-jig1,1,1,0,0\n";
            Assert.Equal(clsThermalCycleConfig.ConfigErrorCodes.Success, load("25,1\nRepetitions,2\n" + jig));
            Assert.Equal(clsThermalCycleConfig.ConfigErrorCodes.Invalid_Config, load("25,1\nRepetitions,2\n/dev/ttyUSB-t-jig1,V5,1,0,0\n")); // bad version
            Assert.Equal(clsThermalCycleConfig.ConfigErrorCodes.Invalid_Config, load("TempC,TimeMinutes\nRepetitions,2\n" + jig));      // no points
            // A path that does not exist must give File_Not_Found, not Invalid_Config.
            Assert.Equal(clsThermalCycleConfig.ConfigErrorCodes.File_Not_Found, new Func<clsThermalCycleConfig.ConfigErrorCodes>(() => { new clsThermalCycleConfig("/nonexistent/cycle.csv", out var code); return code; })());
        }

        [Fact]
        public void OvenConsoleSetsTheModbusOven()
        {
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var utilities = OpenUtilities(menu);
                var console = (frmTestNewOven)MainMenuTests.OpenFrom(utilities, utilities.btnTestNewOven);
                console.txtComPort.Text = bench.Port("oven2");
                console.txtBaud.Text = "9600";
                console.txtModbusID.Text = "2";
                Bench.Click(console.btnConnect);
                // Connecting sets CURRENT_MODE to 2, and the first reading fills the humidity
                // label, so both show the link is live.
                Bench.Until(() => console.CURRENT_MODE == 2 && console.lblReadingHumidity.Text == "45 %", () => console.CURRENT_MODE + " " + console.lblReadingHumidity.Text);
                console.txtNewTemperature.Text = "35.3";
                console.txtDecimalPlaces.Text = "1";
                Bench.Click(console.btnSet);
                // The bench must record setpoint 35.3 for the V2 oven, sent with one decimal
                // place; the label then reads it back.
                Bench.Until(() => bench.State().Contains("\"type\": \"V2\", \"setpoint\": 35.3,"), () => bench.State(), 30);
                Bench.Until(() => console.lblReadingTemperature.Text == "35.3 C", () => console.lblReadingTemperature.Text);
                Bench.Click(console.btnDisconnect);
                // Disconnecting returns CURRENT_MODE to 0 before the console is closed.
                Bench.Until(() => console.CURRENT_MODE == 0, () => "disconnected");
                MainMenuTests.CloseTo(console, utilities);
                utilities.Close();
            }
            finally { menu.Close(); }
        }
    }
}

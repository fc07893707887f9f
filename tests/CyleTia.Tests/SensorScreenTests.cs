/*
 * Opens each sensor screen from the main menu and lets the screen's own worker read and write the
 * bench sensor, then checks the registers through the bench directly. Screens are driven by
 * setting their fields and pressing their buttons, or by putting a number into
 * SOFTWARE_LOOP_ACTION. The worker sets that number back to an idle value when it is done, and the
 * tests wait for that value before handing over the next action. Answer, at the end of the file,
 * fills in a modal dialog from a timer and is used for the map's value editor.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using types = CyleTia.clsModbusParameter.types;

namespace CyleTia.Tests
{
    /// <summary>The sensor screens, opened from the main menu and run by their own workers against the bench.</summary>
    [Collection("bench")]
    public class SensorScreenTests
    {
        private readonly Bench bench;
        public SensorScreenTests(Bench bench) { this.bench = bench; }

        [Fact]
        public void OverviewShowsLiveValuesAndSavesTheEditedRegisters()
        {
            // The oven is set to 20 so that the temperature reading can be compared exactly.
            bench.SetOven(20);
            var menu = MainMenuTests.ShowMenu();
            menu.chkAdminMode.Checked = true;
            try
            {
                var overview = (frmOverview)MainMenuTests.OpenFrom(menu, menu.btnOverview);
                // Waits until both live values are filled. The failure text shows the status, the
                // action, the worker state and both values.
                Bench.Until(() => overview.UI_READ_TEMPERATURE.EndsWith("°C") && overview.UI_READ_MA != " - ", () => overview.UI_STATUS + "|" + overview.SOFTWARE_LOOP_ACTION + "|" + (overview.MAIN_THREAD == null ? "none" : overview.MAIN_THREAD.ThreadState.ToString()) + "|" + overview.UI_READ_TEMPERATURE + "|" + overview.UI_READ_MA);
                Assert.Equal("20 °C", overview.UI_READ_TEMPERATURE);
                Bench.Until(() => overview.lblScaledOutput.Text.Trim() != "-", () => overview.lblScaledOutput.Text); // register 250 is 3: corrected pressure
                overview.txtNewSpecificGravity.Text = "1.025";
                overview.txtNewTankCapacity.Text = "2500";
                Bench.Click(overview.btnSaveChanges);
                Bench.Until(() => overview.UI_STATUS == "Save complete", () => overview.UI_STATUS);
                MainMenuTests.CloseTo(overview, menu);
            }
            finally { menu.Close(); bench.SaveSettings(); }
            // A specific gravity of 1.025 is stored as 1025 in register 6, and the capacity 2500
            // as an unsigned 32-bit value at 15.
            Assert.Equal((short)1025, bench.ReadSensor(types.Int16, 6));
            Assert.Equal(2500u, bench.ReadSensor(types.UInt32, 15));
        }

        [Fact]
        public void ScreenWithoutSavedSettingsSaysSoAndCloses()
        {
            var menu = MainMenuTests.ShowMenu();
            // The settings file is removed after the menu is shown, so only the screens opened
            // next find it missing.
            File.Delete("connection_settings.txt");
            try
            {
                foreach (Button button in new[] { menu.btnOverview, menu.btnModbusMap })
                {
                    var before = Application.OpenForms.Cast<Form>().ToList();
                    string said = Dialogs.Dismiss(() =>
                    {
                        Bench.Click(button);
                        // The wait ends once the menu is back and no form opened by the click is
                        // still open. The failure text lists every form, with + for those shown.
                        Bench.Until(() => menu.Visible && Application.OpenForms.Cast<Form>().All(f => before.Contains(f)), () => string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.Name + (f.Visible ? "+" : "-"))));
                    });
                    Assert.Contains("Port Settings have not been set up", said);
                }
            }
            finally { menu.Close(); bench.SaveSettings(); }
        }

        [Fact]
        public void ModbusMapEditsWritesOnlyChangedRowsReadsRawAndExports()
        {
            var menu = MainMenuTests.ShowMenu();
            string export = Path.GetTempFileName();
            File.Delete(export);
            try
            {
                var map = (frmModbusMap)MainMenuTests.OpenFrom(menu, menu.btnModbusMap);
                Bench.Until(() => map.UI_STATUS == "Finished reading" && map.lstTable.Items.Count > 0, () => map.UI_STATUS);

                // double-click row 249 and enter 17 in the value dialog
                map.lstTable.Items.Cast<ListViewItem>().First(i => i.Tag.ToString() == "249").Selected = true;
                // The handler is private and is called by reflection with row 249 selected. Answer
                // types 17 into the modal value dialog and saves it.
                using (new Answer<frmModbusMapValue>(dialog => { dialog.txtValue.Text = "17"; dialog.btnSave.PerformClick(); }))
                    typeof(frmModbusMap).GetMethod("lstTable_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(map, new object[] { map, EventArgs.Empty });
                var row249 = GlobalVars.getModbusParamByAddress(map.UI_MODBUS_MAP, 249);
                Assert.True(row249.changedValue);
                GlobalVars.getModbusParamByAddress(map.UI_MODBUS_MAP, 22).value = "99"; // edited but not marked changed

                Dialogs.Dismiss(() => { Bench.Click(map.btnSaveChanges); }, DialogResult.No); // No: changed values only
                Bench.Until(() => map.UI_STATUS == "Save complete" || map.UI_STATUS.StartsWith("ERROR"), () => map.UI_STATUS);
                Assert.True(map.UI_STATUS == "Save complete", map.UI_STATUS);

                // Waits for the worker to be idle so that the read-raw request does not overwrite
                // a pending action.
                Bench.Until(() => map.SOFTWARE_LOOP_ACTION == 0, () => map.UI_STATUS);
                map.UI_READRAW_ADDRESS = 5000; // unmapped: the sensor refuses it
                // Action 5 reads the raw address set just before. The worker returns to 0 once it
                // has finished.
                map.SOFTWARE_LOOP_ACTION = 5;
                Bench.Until(() => map.SOFTWARE_LOOP_ACTION == 0, () => "() => map.SOFTWARE_LOOP_ACTION == 0");
                Assert.Equal("ERROR: Failed to read register 5000", map.UI_STATUS);

                // Action 6 exports the map to this file. The temporary file was deleted earlier,
                // so only the export creates it.
                map.UI_EXPORTCSV_FILENAME = export;
                map.SOFTWARE_LOOP_ACTION = 6;
                Bench.Until(() => map.SOFTWARE_LOOP_ACTION == 0, () => "() => map.SOFTWARE_LOOP_ACTION == 0", 60);
                MainMenuTests.CloseTo(map, menu, () => map.SOFTWARE_LOOP_ACTION == 0);
            }
            finally { menu.Close(); }
            string[] lines = File.ReadAllLines(export);
            Assert.Contains("249,17", lines);
            // Row 22 was edited but not marked changed, so the sensor still holds 0 and the export
            // reads 0. Row 249 holds the 17 that was written.
            Assert.Contains("22,0", lines);
            Assert.Contains(lines, l => l.StartsWith("1001,")); // the serial number's low word
        }

        [Fact]
        public void ModbusMapWriteAllSkipsRegistersNeverRead()
        {
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var map = (frmModbusMap)MainMenuTests.OpenFrom(menu, menu.btnModbusMap);
                Bench.Until(() => map.UI_STATUS == "Finished reading", () => map.UI_STATUS);
                // Register 22 is left with an empty value. Yes on the save prompt writes every
                // row, which must pass over that one and still finish.
                GlobalVars.getModbusParamByAddress(map.UI_MODBUS_MAP, 22).value = "";
                GlobalVars.getModbusParamByAddress(map.UI_MODBUS_MAP, 249).value = "33";
                Dialogs.Dismiss(() => { Bench.Click(map.btnSaveChanges); }, DialogResult.Yes);
                Bench.Until(() => map.UI_STATUS == "Save complete" || map.UI_STATUS.StartsWith("ERROR"), () => map.UI_STATUS, 120);
                Assert.True(map.UI_STATUS == "Save complete", map.UI_STATUS);
                MainMenuTests.CloseTo(map, menu, () => map.SOFTWARE_LOOP_ACTION == 0);
            }
            finally { menu.Close(); }
            Assert.Equal((ushort)33, bench.ReadSensor(types.UInt16, 249));
        }

        [Fact]
        public void TemperatureUtilitiesOpenTheTemperatureMap()
        {
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var utilities = (frmAPTTempUtilities)MainMenuTests.OpenFrom(menu, menu.btnTempUtilities);
                var map = (frmModbusMap)MainMenuTests.OpenFrom(utilities, utilities.btnModbusMap);
                // Opening the map from the temperature utilities switches the global map type, and
                // the map then holds the whole temperature list.
                Assert.Equal(GlobalVars.ModbusMapType.TEMPERATURE, GlobalVars.MODBUS_MAP_TYPE);
                Assert.Equal(GlobalVars.generateTemperatureModbusParameterList().Count, map.UI_MODBUS_MAP.Count);
                Bench.Until(() => map.UI_STATUS == "Finished reading", () => map.UI_STATUS);
                MainMenuTests.CloseTo(map, utilities, () => map.SOFTWARE_LOOP_ACTION == 0);
                Bench.Click(utilities.btnMainMenu);
                Bench.Until(() => menu.Visible && utilities.IsDisposed, () => "() => menu.Visible && utilities.IsDisposed");
            }
            finally { menu.Close(); }
        }

        [Fact]
        public void AlarmSettingsReadAndSaveToleranceAndBits()
        {
            bench.WriteSensor(42, 15000); // 150 %: beyond what the screen shows
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var alarms = (frmAPTAlarmSettings)MainMenuTests.OpenFrom(menu, menu.btnFaultConditions);
                // 15000 reads back as 150.0, and the control clamps at its Maximum. The worker
                // must also be idle, with no alarm update pending, before anything is edited.
                Bench.Until(() => alarms.GUI_CURRENT_TOLERANCE_VALUE == 150.0 && alarms.numCurrentValue.Value == alarms.numCurrentValue.Maximum && alarms.SOFTWARE_LOOP_ACTION == 0 && !alarms.GUI_UPDATE_ALARMS, () => alarms.GUI_CURRENT_TOLERANCE_VALUE + " " + alarms.numCurrentValue.Value);
                alarms.numNewValue.Value = 12.5m;
                alarms.CheckBox1.Checked = true;
                alarms.CheckBox2.Checked = false;
                alarms.CheckBox3.Checked = true;
                string said = Dialogs.Dismiss(() => { Bench.Click(alarms.btnSave); Bench.WaitFor(() => alarms.RESULT_SUCCESS == 1 && alarms.SOFTWARE_LOOP_ACTION == 0); });
                Assert.True(alarms.RESULT_SUCCESS == 1, said + "|" + alarms.RESULT_SUCCESS + "|" + alarms.SOFTWARE_LOOP_ACTION);
                MainMenuTests.CloseTo(alarms, menu, () => alarms.SOFTWARE_LOOP_ACTION == 0);
                Assert.True(alarms.MAIN_THREAD.Join(5000)); // the worker ends with the screen
            }
            finally { menu.Close(); }
            // 12.5 is stored in hundredths, as 1250.
            Assert.Equal((short)1250, bench.ReadSensor(types.Int16, 42));
            // The three boxes end as bits 1 and 5 set, which is 2 + 32 = 34.
            Assert.Equal((ushort)((1 << 1) | (1 << 5)), bench.ReadSensor(types.UInt16, 31));
        }

        [Fact]
        public void MaOutputReadsAndSavesTheScaledOutput()
        {
            bench.WriteSensor(28, 2);
            bench.WriteSensor(104, 0, 12345);    // 123.45 at 2 decimal places
            bench.WriteSensor(250, 9);           // a source the list lacks
            bench.WriteSensor(39, 60000);        // 600 %: beyond the control
            var menu = MainMenuTests.ShowMenu();
            try
            {
                var output = (frmAPTMaOutputConfig)MainMenuTests.OpenFrom(menu, menu.btnMaOutput);
                // 4 is this screen's idle action, and the zero must have loaded the 123.45 written
                // above.
                Bench.Until(() => output.SOFTWARE_LOOP_ACTION == 4 && output.numScaledPressureZero.Value == 123.45m, () => output.SOFTWARE_LOOP_ACTION + " " + output.numScaledPressureZero.Value);
                output.cmbOutputSource.SelectedIndex = 2;
                output.numScaledPressureZero.Value = 10.5m;
                output.numScaledPressureSpan.Value = 250.25m;
                // Waiting inside Dismiss lets the result message be captured once the save has
                // finished.
                string said = Dialogs.Dismiss(() => { Bench.Click(output.btnSave); Bench.WaitFor(() => output.RESULT_SUCCESS >= 0 && output.SOFTWARE_LOOP_ACTION == 4); });
                Assert.Contains("successfully", said);
                MainMenuTests.CloseTo(output, menu, () => output.SOFTWARE_LOOP_ACTION == 4);
                // Source index 2 is saved as 2 in register 250. The zero and span are saved in
                // hundredths: 10.5 as 1050 at 104, and 250.25 as 25025 at 106.
                Assert.Equal((short)2, bench.ReadSensor(types.Int16, 250));
                Assert.Equal(1050, bench.ReadSensor(types.Int32, 104));
                Assert.Equal(25025, bench.ReadSensor(types.Int32, 106));
            }
            finally { menu.Close(); bench.WriteSensor(28, 1); bench.WriteSensor(250, 3); bench.WriteSensor(39, 10000); }
        }
    }

    /// <summary>While alive, answers the modal form of type T as soon as it opens.</summary>
    internal sealed class Answer<T> : IDisposable where T : Form
    {
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so it keeps firing while a modal dialog runs
        /// its own message loop.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };
        public Answer(Action<T> answer)
        {
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // The timer stops before the answer is called, so the dialog is answered once even
                // if it stays open.
                if (form != null) { timer.Stop(); answer(form); }
            };
            timer.Start();
        }
        /// <summary>
        /// Disposing stops any further ticks when the dialog never appeared.
        /// </summary>
        public void Dispose() { timer.Dispose(); }
    }
}

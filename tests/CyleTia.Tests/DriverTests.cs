/*
 * Exercises each instrument driver the program uses against the shared bench: ZennoRex for the
 * sensor's Modbus registers, Mensor for pressure, KeithleyVisa for loop current, OvenController
 * for four oven types and clsTestJigs for relay boards. Results are checked either by reading back
 * through the driver or by polling the bench's JSON state file for what it was told. Each test
 * closes its ports in finally so that the next test can open them.
 */
using System;
using System.Collections.Generic;
using CyleTia.Classes;
using CyleTia.Classes.TestJigs;
using Xunit;

namespace CyleTia.Tests
{
    /// <summary>Each instrument protocol through the program's own driver class, against the bench.</summary>
    [Collection("bench")]
    public class DriverTests
    {
        private readonly Bench bench;
        public DriverTests(Bench bench) { this.bench = bench; }

        [Fact]
        public void ZennoRexWritesAndReadsTheSensor()
        {
            var zennoRex = new ZennoRex();
            Assert.True(zennoRex.openSerialPort(bench.Port("sensor"), "9600", "None", "8", "1"));
            try
            {
                // Round trip through one holding register: 1234 written to 42 reads back as a
                // short.
                Assert.True(zennoRex.writeHoldingRegister(1, 42, 1234, true));
                Assert.Equal((short)1234, zennoRex.readAndValidate(clsModbusParameter.types.Int16, 1, 42));
                Assert.True(zennoRex.writeHoldingRegister(1, 43, 0xFFFF, true)); // a real word, such as the high word of a small negative Int32
                // The 0xFFFF word reads back as 65535 when asked for as a UInt16.
                Assert.Equal((ushort)65535, zennoRex.readAndValidate(clsModbusParameter.types.UInt16, 1, 43));
                // 654321 is 9 × 65536 + 64497, so it needs two registers, 1000 and 1001. Reading a
                // UInt32 at 1000 joins them back.
                int[] serial = zennoRex.uint32ToWordArray(654321u, true);
                Assert.True(zennoRex.writeHoldingRegister(1, 1000, serial[0], true) && zennoRex.writeHoldingRegister(1, 1001, serial[1], true));
                Assert.Equal(654321u, zennoRex.readAndValidate(clsModbusParameter.types.UInt32, 1, 1000));
                Assert.True(zennoRex.writeDiscreteCoil(1, 53, true, true));
                // A coil comes back as the string "1", not as a bool.
                Assert.Equal("1", zennoRex.readAndValidate(clsModbusParameter.types.SingleBit, 1, 53));
                zennoRex.closeSerialPort();
                Assert.Equal(-999, zennoRex.getDecimalPlacesMF(1)); // a failed read is no resolution
            }
            finally { zennoRex.closeSerialPort(); }
        }

        [Fact]
        public void MensorHoldsThePressureTheSensorThenReads()
        {
            var mensor = new Mensor(2);
            Assert.True(mensor.openSerialPort(bench.Port("mensor")));
            var zennoRex = new ZennoRex();
            try
            {
                mensor.setup_Mensor(false, Enums.enumMensorChannel.CHANNEL_B);
                mensor.apply_pressure(2500, Enums.enumMensorChannel.CHANNEL_B);
                // Pressure is applied on channel B, and the controller's reading of it must match
                // exactly.
                Assert.Equal(2500.0, mensor.getReading(Enums.enumMensorChannel.CHANNEL_B));
                Assert.True(zennoRex.openSerialPort(bench.Port("sensor"), "9600", "None", "8", "1"));
                // Register 4 is read as an Int32 in tenths, so raw values from 25000 to 26000
                // pass.
                var counts = (int)zennoRex.readAndValidate(clsModbusParameter.types.Int32, 1, 4);
                Assert.InRange(counts / 10.0, 2500.0, 2600.0); // uncalibrated sensor: gain and offset error
                mensor.vent_mensor();
                // After venting, channel A reads zero.
                Assert.Equal(0.0, mensor.getReading(Enums.enumMensorChannel.CHANNEL_A));
            }
            finally { zennoRex.closeSerialPort(); mensor.closeSerialPort(); }
        }

        [Fact]
        public void KeithleyReadsTheSensorLoopCurrent()
        {
            var zennoRex = new ZennoRex();
            Assert.True(zennoRex.openSerialPort(bench.Port("sensor"), "9600", "None", "8", "1"));
            var keithley = new KeithleyVisa();
            // The culture is saved so that finally can restore it after the de-DE check.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                Assert.True(zennoRex.writeHoldingRegister(1, 250, 5, true));   // forced output
                Assert.True(zennoRex.writeHoldingRegister(1, 263, 2500, true)); // 25 %
                Assert.True(keithley.ConnectToVisaInstrument());
                // 25 % of a 4–20 mA span is 4 + 0.25 × 16 = 8 mA, checked to three decimal places.
                Assert.Equal(8.0, keithley.measure_loop_current(), 3);
                // the meter answers with a decimal point whatever the program's culture
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.Equal(8.0, keithley.measure_loop_current(), 3);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; keithley.CloseVisaInstrument(); zennoRex.writeHoldingRegister(1, 250, 3); zennoRex.closeSerialPort(); }
        }

        /// <summary>
        /// Each oven type uses its own protocol. The bench state records the kind and setpoint it
        /// understood, so the test looks for "type" followed by the expected kind and a setpoint of
        /// -12.5.
        /// </summary>
        [Theory]
        [InlineData(1, "oven1", "V1")]
        [InlineData(2, "oven2", "V2")]
        [InlineData(3, "oven3", "CTS")]
        [InlineData(4, "oven4", "HC4020")]
        public void OvenControllerSetsTheOvenSetpoint(int ovenType, string port, string kind)
        {
            var oven = new OvenController();
            Assert.True(oven.openSerialPort(bench.Port(port), ovenType));
            try
            {
                Assert.True(oven.setNewTemperature(-12.5));
                Assert.True(Bench.WaitFor(() => bench.State().Contains("\"type\": \"" + kind + "\", \"setpoint\": -12.5,")), bench.State());
                // Only type 2 is asked for 20.05; the || skips the check for the other types.
                Assert.True(ovenType != 2 || oven.setNewTemperature(20.05)); // tenths, rounded
                oven.closeSerialPort();
                Assert.False(oven.setNewTemperature(20)); // nothing sent is no setpoint
            }
            finally { oven.closeSerialPort(); }
        }

        /// <summary>
        /// Jig version 1 reports all relays switching together, while the other versions report the
        /// single channel 12.
        /// </summary>
        [Theory]
        [InlineData(1, "jig1", "\"all\": true")]
        [InlineData(2, "jig2", "\"12\": true")]
        [InlineData(3, "jig3", "\"12\": true")]
        [InlineData(4, "jig4", "\"12\": true")]
        public void TestJigsSwitchTheChannelRelay(int jigVersion, string port, string expected)
        {
            // The enum is zero-based, so version 1 maps to its first member.
            var version = (clsTestJig.eTestJigVersions)(jigVersion - 1);
            var jigs = new clsTestJigs(false);
            // Channels 3 and 12 are registered, and only 12 is switched.
            jigs.addTestJig(bench.Port(port), version, new List<int> { 3, 12 }, 0, 0);
            Assert.True(jigs.init());
            try
            {
                Assert.True(jigs.toggleRelayPower(jigs.TestJigs[0], 12, true));
                Assert.True(Bench.WaitFor(() => bench.State().Contains(expected)), bench.State());
            }
            finally { jigs.deinit(); }
        }

        [Fact]
        public void TestJigV4ErrorStatusFailsTheCommand()
        {
            var jigs = new clsTestJigs(false);
            jigs.addTestJig(bench.Port("jig4"), clsTestJig.eTestJigVersions.V4, new List<int> { 31 }, 0, 0); // past its 30 channels
            // Starts true, so the final assertion proves that init ran and returned false.
            bool sent = true;
            // init is expected to show a message box. Dismiss closes it and returns its text for
            // the check.
            try { Assert.Contains("Failed to send command", Dialogs.Dismiss(() => sent = jigs.init())); }
            finally { jigs.deinit(); }
            Assert.False(sent);
        }

        [Fact]
        public void RelayThreadKeepsAPowerOffMadeDuringTheHold()
        {
            var jigs = new clsTestJigs(true);
            jigs.addTestJig(bench.Port("jig2"), clsTestJig.eTestJigVersions.V2, new List<int> { 5 }, 1500, 0);
            Assert.True(jigs.init());
            try
            {
                clsTestJig jig = jigs.TestJigs[0];
                Assert.True(jigs.toggleRelayPower(jig, 5, true));
                System.Threading.Thread.Sleep(1000); // on is sent (500 ms), then held
                Assert.True(jigs.toggleRelayPower(jig, 5, false));
                // The off comes about 1000 ms after the on, during the hold. Two seconds later,
                // the relay thread must not have powered the channel again.
                System.Threading.Thread.Sleep(2000);
                Assert.False(jig.Channels[5].powered);
            }
            finally { jigs.deinit(); }
        }
    }
}

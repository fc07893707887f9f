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
                Assert.True(zennoRex.writeHoldingRegister(1, 42, 1234, true));
                Assert.Equal((short)1234, zennoRex.readAndValidate(clsModbusParameter.types.Int16, 1, 42));
                Assert.True(zennoRex.writeHoldingRegister(1, 43, 0xFFFF, true)); // a real word, such as the high word of a small negative Int32
                Assert.Equal((ushort)65535, zennoRex.readAndValidate(clsModbusParameter.types.UInt16, 1, 43));
                int[] serial = zennoRex.uint32ToWordArray(654321u, true);
                Assert.True(zennoRex.writeHoldingRegister(1, 1000, serial[0], true) && zennoRex.writeHoldingRegister(1, 1001, serial[1], true));
                Assert.Equal(654321u, zennoRex.readAndValidate(clsModbusParameter.types.UInt32, 1, 1000));
                Assert.True(zennoRex.writeDiscreteCoil(1, 53, true, true));
                Assert.Equal("1", zennoRex.readAndValidate(clsModbusParameter.types.SingleBit, 1, 53));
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
                Assert.Equal(2500.0, mensor.getReading(Enums.enumMensorChannel.CHANNEL_B));
                Assert.True(zennoRex.openSerialPort(bench.Port("sensor"), "9600", "None", "8", "1"));
                var counts = (int)zennoRex.readAndValidate(clsModbusParameter.types.Int32, 1, 4);
                Assert.InRange(counts / 10.0, 2500.0, 2600.0); // uncalibrated sensor: gain and offset error
                mensor.vent_mensor();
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
            try
            {
                Assert.True(zennoRex.writeHoldingRegister(1, 250, 5, true));   // forced output
                Assert.True(zennoRex.writeHoldingRegister(1, 263, 2500, true)); // 25 %
                Assert.True(keithley.ConnectToVisaInstrument());
                Assert.Equal(8.0, keithley.measure_loop_current(), 3);
            }
            finally { keithley.CloseVisaInstrument(); zennoRex.writeHoldingRegister(1, 250, 3); zennoRex.closeSerialPort(); }
        }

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
            }
            finally { oven.closeSerialPort(); }
        }

        [Theory]
        [InlineData(1, "jig1", "\"all\": true")]
        [InlineData(2, "jig2", "\"12\": true")]
        [InlineData(3, "jig3", "\"12\": true")]
        [InlineData(4, "jig4", "\"12\": true")]
        public void TestJigsSwitchTheChannelRelay(int jigVersion, string port, string expected)
        {
            var version = (clsTestJig.eTestJigVersions)(jigVersion - 1);
            var jigs = new clsTestJigs(false);
            jigs.addTestJig(bench.Port(port), version, new List<int> { 3, 12 }, 0, 0);
            Assert.True(jigs.init());
            try
            {
                Assert.True(jigs.toggleRelayPower(jigs.TestJigs[0], 12, true));
                Assert.True(Bench.WaitFor(() => bench.State().Contains(expected)), bench.State());
            }
            finally { jigs.deinit(); }
        }
    }
}

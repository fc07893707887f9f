using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace CyleTia.Tests
{
    /// <summary>
    /// Starts the bench stand-in (stubs/bench) on links /dev/ttyUSB-t-*, and points the program's
    /// saved settings at it. The test process itself must run with the ioctl shim preloaded.
    /// </summary>
    public sealed class Bench : IDisposable
    {
        public const string Prefix = "/dev/ttyUSB-t-";
        private readonly Process process;
        public readonly string StateFile = Path.Combine(Path.GetTempPath(), "cyletia_bench_state.json");

        public Bench()
        {
            string root = Directory.GetCurrentDirectory();
            while (!File.Exists(Path.Combine(root, "stubs", "bench", "bench.py")))
                root = Path.GetDirectoryName(root);
            process = Process.Start(new ProcessStartInfo("python3", "-u \"" + Path.Combine(root, "stubs", "bench", "bench.py") + "\" --prefix " + Prefix + " --state " + StateFile)
            { UseShellExecute = false, RedirectStandardOutput = true });
            while (process.StandardOutput.ReadLine() != "bench ready") { }
            Environment.SetEnvironmentVariable("VISA_DEVICE", Prefix + "keithley");
            GlobalVars.SOLVODOR_WRITE_DELAY = 0;
            SaveSettings();
        }

        /// <summary>Saves connection settings that point at the bench (what Port Settings would save).</summary>
        public void SaveSettings()
        {
            GlobalVars.MAIN_COM_PORT = Prefix + "sensor";
            GlobalVars.MAIN_COM_BAUD = "9600";
            GlobalVars.MAIN_COM_PARITY = "None";
            GlobalVars.MAIN_COM_DATA_BITS = "8";
            GlobalVars.MAIN_COM_STOP_BITS = "1";
            GlobalVars.SOLVODOR_MODBUS_ID = "1";
            GlobalVars.MENSOR_COM_PORT = Prefix + "mensor";
            GlobalVars.MENSOR_PRESSURE_TYPE_STR = "Gauge";
            GlobalVars.MENSOR_DWELLTIME = 0;
            GlobalVars.MENSOR_UPPERLIMIT = 305923;
            GlobalVars.APT_MODEL = GlobalVars.AptModel.APT1000;
            GlobalVars.MENSOR_CHANNEL_COUNT = 1;
            GlobalVars.ADMIN_MODE = false;
            Assert.True(GlobalVars.saveComSettings());
            Assert.True(GlobalVars.loadComSettings());
        }

        public string Port(string instrument) { return Prefix + instrument; }

        /// <summary>Reads a sensor register through the program's ZennoRex, while no screen holds the port.</summary>
        public object ReadSensor(clsModbusParameter.types type, int address)
        {
            var zennoRex = new ZennoRex();
            Assert.True(zennoRex.openSerialPort(Port("sensor"), "9600", "None", "8", "1"));
            try { return zennoRex.readAndValidate(type, 1, address); }
            finally { zennoRex.closeSerialPort(); }
        }

        /// <summary>Sets the oven (the Modbus one) through the program's OvenController; the sensors follow it.</summary>
        public void SetOven(double temperature)
        {
            var oven = new OvenController();
            Assert.True(oven.openSerialPort(Port("oven2"), 2));
            try { Assert.True(oven.setNewTemperature(temperature)); }
            finally { oven.closeSerialPort(); }
        }

        public void WriteSensor(int address, params int[] words)
        {
            var zennoRex = new ZennoRex();
            Assert.True(zennoRex.openSerialPort(Port("sensor"), "9600", "None", "8", "1"));
            try
            {
                for (int i = 0; i < words.Length; i++)
                    Assert.True(zennoRex.writeHoldingRegister(1, address + i, words[i]));
            }
            finally { zennoRex.closeSerialPort(); }
        }

        /// <summary>The bench's JSON state, as text.</summary>
        public string State() { return File.ReadAllText(StateFile); }

        /// <summary>Polls until the condition holds, and fails the test with what it waited for otherwise.</summary>
        public static void Until(Func<bool> condition, Func<string> what, int seconds = 20)
        {
            Assert.True(WaitFor(condition, seconds), what());
        }

        /// <summary>A screen's own (private) field, such as a control its designer keeps private.</summary>
        public static T Get<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).GetValue(screen);
        }

        /// <summary>Clicks a button once the screen has enabled it, as a user would.</summary>
        public static void Click(System.Windows.Forms.Button button)
        {
            Until(() => button.CanSelect, () => button.Name + " is not enabled");
            button.PerformClick();
        }

        /// <summary>Polls until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            try { process.Kill(); process.WaitForExit(); } catch (Exception) { }
            foreach (string link in Directory.GetFiles("/dev", "ttyUSB-t-*"))
                File.Delete(link);
        }
    }

    [CollectionDefinition("bench")]
    public class BenchCollection : ICollectionFixture<Bench> { }
}

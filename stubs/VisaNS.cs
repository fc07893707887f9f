// Stand-in for NationalInstruments.VisaNS, which no registry serves here: message I/O with USB
// instruments through their Linux device files (/dev/usbtmc*). The setting VISA_DEVICE (an
// environment variable) names another device file instead, such as the bench's Keithley.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace NationalInstruments.VisaNS
{
    public class ResourceManager
    {
        private static readonly ResourceManager local = new ResourceManager();
        public static ResourceManager GetLocalManager() { return local; }

        /// <summary>Lists the instrument device files; the pattern's USB resources are all that exist here.</summary>
        public string[] FindResources(string pattern)
        {
            string device = Environment.GetEnvironmentVariable("VISA_DEVICE");
            if (!string.IsNullOrEmpty(device))
                return File.Exists(device) ? new[] { device } : new string[0];
            return Directory.Exists("/dev") ? Directory.GetFiles("/dev", "usbtmc*").OrderBy(f => f).ToArray() : new string[0];
        }

        public Session Open(string resourceName)
        {
            return new MessageBasedSession(resourceName);
        }
    }

    public class Session : IDisposable
    {
        public int Timeout { get; set; } = 2000;
        public virtual void Dispose() { }
    }

    public class MessageBasedSession : Session
    {
        private readonly FileStream device;
        private Task<int> pending;
        private readonly byte[] one = new byte[1];

        public MessageBasedSession(string path)
        {
            device = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        }

        public void Write(string message)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(message);
            device.Write(bytes, 0, bytes.Length);
            device.Flush();
        }

        /// <summary>Reads one reply up to its line feed; throws TimeoutException after Timeout ms.</summary>
        public string ReadString()
        {
            StringBuilder reply = new StringBuilder();
            while (true)
            {
                if (pending == null)
                    pending = device.ReadAsync(one, 0, 1);
                if (!pending.Wait(Timeout))
                    throw new TimeoutException("VISA read timed out");
                int count = pending.Result;
                pending = null;
                if (count == 0 || one[0] == '\n')
                    return reply.ToString();
                reply.Append((char)one[0]);
            }
        }

        public override void Dispose()
        {
            device.Dispose();
        }
    }
}

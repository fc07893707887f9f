using CyleTia.Classes.TestJigs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO.Ports;

namespace CyleTia.Classes
{
    /// <summary>
    /// Manages more than one test jig.
    /// </summary>
    class clsTestJigs
    {
        /// <summary>
        /// Whether jigs later run a background relay thread is fixed at construction and copied
        /// onto every V2 and V3 jig as it is added.
        /// </summary>
        public clsTestJigs(bool useRelayThread)
        {
            // Both collections start empty, so Count is zero and Dispose has nothing to close
            // until jigs are added and init runs.
            TestJigs = new List<clsTestJig>();
            SerialPorts = new Dictionary<string, SerialPort>();

            this.useRelayThread = useRelayThread;
        }

        internal List<clsTestJig> TestJigs { get; private set; }

        /// <summary>
        /// One serial port per distinct com port name, so several jigs that share a port also share
        /// one open connection.
        /// </summary>
        internal Dictionary<string, SerialPort> SerialPorts { get; private set; }

        /// <summary>
        /// Gets the number of test jigs.
        /// </summary>
        internal int Count
        {
            get
            {
                return TestJigs.Count;
            }
        }

        internal bool useRelayThread { get; }

        internal bool relaysOn { get; private set; }

        /// <summary>
        /// Set true by Dispose so background threads can see that they must stop.
        /// </summary>
        internal bool relayStateChange { get; private set; }

        /// <summary>
        /// Kills all of the threads when set to true.
        /// </summary>
        internal bool killThreads { get; private set; }

        /// <summary>
        /// Denotes whether an error occurred when reading or writing from a test jig.
        /// </summary>
        internal bool error { get; private set; }

        /// <summary>
        /// Adds a test jig.
        /// </summary>
        /// <param name="version">The version of jig to add.</param>
        /// <param name="channels">The jig's channels.</param>
        internal void addTestJig(string comPort, clsTestJig.eTestJigVersions version, List<int> channels, uint hold, uint gap)
        {
            switch (version)
            {
                //Version 1
                case clsTestJig.eTestJigVersions.V1:
                    clsTestJigV1 TestJigV1 = new clsTestJigV1(comPort);
                    TestJigV1.addChannels(channels);
                    TestJigs.Add(TestJigV1);
                    break;

                //Version 2
                case clsTestJig.eTestJigVersions.V2:
                    clsTestJigV2 TestJigV2 = new clsTestJigV2(comPort) { Hold = hold, Gap = gap, useRelayThread = useRelayThread};
                    TestJigV2.addChannels(channels);
                    TestJigs.Add(TestJigV2);
                    break;
                //Version 3
                case clsTestJig.eTestJigVersions.V3:
                    clsTestJigV3 TestJigV3 = new clsTestJigV3(comPort) { Hold = hold, Gap = gap, useRelayThread = useRelayThread };
                    TestJigV3.addChannels(channels);
                    TestJigs.Add(TestJigV3);
                    break;
                //Version 4
                case clsTestJig.eTestJigVersions.V4:
                    clsTestJigV4 TestJigV4 = new clsTestJigV4(comPort);
                    TestJigV4.addChannels(channels);
                    TestJigs.Add(TestJigV4);
                    break;
            }
        }

        /// <summary>
        /// Opens every port before any jig is initialised, so a jig is never handed a port that
        /// failed to open. On failure the error flag is set and no (further) jig is initialised.
        /// </summary>
        internal bool init()
        {
            bool success;
            SerialPorts = connectComPorts(out success);

            if (!success)
            {
                error = true;
                return false;
            }

            foreach (clsTestJig jig in TestJigs)
            {
                // The lookup cannot miss here, because success means every distinct jig port is in
                // the dictionary. A jig that fails its init commands fails the init too.
                if (!jig.init(SerialPorts[jig.ComPort]))
                {
                    error = true;
                    return false;
                }
            }
            return true;
        }

        internal void deinit()
        {
            Dispose();
        }

        /// <summary>
        /// Stops at the first jig that fails to send, so later jigs keep their previous relay
        /// state.
        /// </summary>
        internal bool toggleAllRelayPower(bool state)
        {
            foreach (clsTestJig jig in TestJigs)
            {
                if (!toggleAllRelayPower(jig, state))
                {
                    return false;
                }
            }
            return true;
        }

        internal bool toggleAllRelayPower(clsTestJig tj, bool state)
        {
            tj.toggleAllRelayPower(state);

            // With the relay thread in use the command is only queued on the jig and counts as
            // success; otherwise it is sent at once on the jig's port.
            return tj.useRelayThread || tj.sendRelayCommands(SerialPorts[tj.ComPort]);
        }

        /// <summary>
        /// Toggles power for the specified relay channel.
        /// </summary>
        /// <param name="channel">The channel whose relay to turn on/off.</param>
        internal void toggleRelay(int channel, bool state)
        {
            try
            {
                foreach (clsTestJig jig in TestJigs)
                {
                    toggleRelayPower(jig, channel, state);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }

        internal bool toggleRelayPower(clsTestJig tj, int channel, bool state)
        {
            try
            {
                // V4 jigs need the communicating relay set as well as the power relay for the
                // channel.
                if (tj.Version == clsTestJig.eTestJigVersions.V4)
                {
                    tj.toggleRelayCommunicating(channel, state);
                }
                tj.toggleRelayPower(channel, state);

                return tj.useRelayThread || tj.sendRelayCommands(SerialPorts[tj.ComPort]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Private Methods

        /// <summary>
        /// Connects to each test jig's com port.
        /// </summary>
        /// <returns>The connected serial ports, keyed by com port name.</returns>
        internal Dictionary<string, SerialPort> connectComPorts(out bool success)
        {
            Dictionary<string, SerialPort> serialPorts = new Dictionary<string, SerialPort>();

            //Connect to each jig's com port.
            foreach (clsTestJig tj in TestJigs)
            {
                if (!serialPorts.ContainsKey(tj.ComPort))
                {
                    SerialPort sp = new SerialPort();

                    // V4 jigs talk at 115200 baud and every other version at 9600. The first jig
                    // seen on a shared port decides the rate.
                    if (connectComPort(sp, tj.ComPort, tj.Version == clsTestJig.eTestJigVersions.V4 ? 115200 : 9600))
                    {
                        serialPorts.Add(tj.ComPort, sp);
                    }
                    else sp.Dispose();
                }
            }

            // Compares against the count of distinct port names, so a shared port is counted only
            // once. For example, three jigs on two ports need two open ports.
            success = serialPorts.Count == TestJigs.Select(x => x.ComPort).Distinct().Count();

            return serialPorts;
        }

        /// <summary>
        /// Returns true at once if the port is already open. Each failed Open waits 5 seconds, so a
        /// dead port blocks for about 25 seconds before giving up.
        /// </summary>
        internal bool connectComPort(SerialPort serialPort, string comPort, int baudRate)
        {
            //Attempt to connect to the com port 5 times, using a 5 second sleep after each attempt.
            for (int i = 0; i < 5; i++)
            {
                if (!serialPort.IsOpen)
                {
                    try
                    {
                        serialPort.PortName = comPort;
                        serialPort.BaudRate = baudRate;

                        serialPort.WriteTimeout = 1000;
                        serialPort.ReadTimeout = 500;

                        serialPort.Open();

                        return true;
                    }
                    catch (Exception)
                    {
                        Thread.Sleep(5000);
                    }
                }
                else return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Ports are closed before the relay threads are told to stop and joined.
        /// </summary>
        public void Dispose()
        {
            foreach (SerialPort sp in SerialPorts.Values)
            {
                if (sp.IsOpen)
                {
                    sp.Close();
                }

                sp.Dispose();
            }

            // Raised before the joins so that any thread watching it can exit.
            killThreads = true;

            foreach (clsTestJig tj in TestJigs)
            {
                tj.runRelayThread = false;
                tj.RelayThread?.Join();
            }
        }

    }
}

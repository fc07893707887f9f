/*
 * Models relay channels on a serial-port test jig and sends relay commands to it. clsTestJig keeps
 * a Channels dictionary keyed by channel number. Subclasses turn each channel's powered flag into
 * ASCII relay commands. sendCommand writes each command with retries and, for V4, checks a status
 * reply. init needs an open port and successful init commands before it optionally starts a
 * background thread. That thread cycles each powered channel on for Hold ms and then off for Gap
 * ms, so it and any caller of the toggle methods share the same channel objects and the same
 * SerialPort.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CyleTia.Classes
{
    namespace TestJigs
    {
        /// <summary>
        /// Channel numbers are treated as 1-based: slice and bit subtract 1 before dividing by
        /// five.
        /// </summary>
        internal class clsChannel
        {
            public clsChannel(int channel) { this.channel = channel; }
            internal int channel { get; set; }
            internal Boolean powered { get; set; }

            /// <summary>
            /// Example: channel 7 gives (7-1)/5 = 1, so slice 1, and (7-1)%5 = 1, so bit 1; channel
            /// 5 gives slice 0, bit 4.
            /// </summary>
            internal byte slice { get { return (byte)((this.channel-1) / 5); } }  // 5 channels per slice
            internal byte bit { get { return (byte)((this.channel-1) % 5); } } // 5 bits per slice, so this'll be 0 - 4

            internal Boolean communicating { get; set; }

            /// <summary>
            /// loop_com and loop_ext both follow communicating, while loop_int is true only for a
            /// powered channel that is not communicating.
            /// </summary>
            internal Boolean loop_com { get { return this.communicating; } }
            internal Boolean loop_ext { get { return this.communicating; } }
            internal Boolean loop_int { get { return (this.powered && !this.communicating); } }


        }
        internal class clsTestJig
        {
            internal enum eTestJigVersions
            {
                Unknown = -1,
                V1 = 0,
                V2 = 1,
                V3 = 2,
                V4 = 3,
            };
            /// <summary>
            /// Channels starts empty and has to be filled through addChannels before any relay
            /// command produces bytes.
            /// </summary>
            public clsTestJig(string comPort, eTestJigVersions version)
            {
                ComPort = comPort;
                Version = version;
                this.Channels = new Dictionary<int, clsChannel>();
            }
            internal string ComPort { get; }
            internal eTestJigVersions Version { get; }
            internal Dictionary<int, clsChannel> Channels { get; }

            /// <summary>
            /// Hold and Gap are the millisecond sleeps relayThread uses after turning a channel on
            /// and after turning it off.
            /// </summary>
            internal uint Hold { get; set; }
            internal uint Gap { get; set; }

            /// <summary>
            /// runRelayThread is the relay loop's condition, and clearing it ends the thread after
            /// its current round; useRelayThread is read only by init to decide whether to start
            /// the thread.
            /// </summary>
            internal bool runRelayThread { get; set; }
            internal bool useRelayThread { get; set; }
            internal Thread RelayThread { get; set; }


            /// <summary>
            /// Stops at the first command that fails, shows its bytes in hex (for example "72 31")
            /// and sends none of the rest; empty arrays are skipped, and an empty list returns
            /// true.
            /// </summary>
            internal bool sendCommands(SerialPort serialPort, List<byte[]> commands)
            {
                foreach (byte[] command in commands)
                {
                    if (command.Length == 0) continue;

                    if (!sendCommand(serialPort, command))
                    {
                        MessageBox.Show(
                            "Failed to send command: " + BitConverter.ToString(command).Replace("-", " "),
                            "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                        );
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Replaces any existing entry with a new clsChannel, so a re-added channel starts
            /// unpowered and not communicating.
            /// </summary>
            internal void addChannels(List<int> channels)
            {
                foreach (int channel in channels)
                {
                    Channels[channel] = new clsChannel(channel);
                }
            }

            /// <summary>
            /// Makes up to five attempts, and any exception in an attempt costs 10 ms and moves on
            /// to the next one. Non-V4 jigs count as successful after the write and a 500 ms wait,
            /// with no reply read. V4 jigs count as successful only when a status reply is read and
            /// decoded as zero.
            /// </summary>
            internal virtual bool sendCommand(SerialPort serialPort, byte[] command)
            {

                byte[] auxResponse = new byte[17];
                // arbitrary 5 retries
                for (int tries = 0; tries < 5; tries++)
                {
                    try
                    {
                        // Clears stale input so that the bytes read afterwards belong to this
                        // command's reply.
                        serialPort.DiscardInBuffer();
                        serialPort.Write(command, 0, command.Length);
                        serialPort.BaseStream.Flush();
                        // On V4, a command whose second byte is 0x05 gets an extra 400 ms before
                        // the reply is read.
                        if (Version==eTestJigVersions.V4 && command[1] == 0x05)
                        {
                            Thread.Sleep(400);
                        }
                        Thread.Sleep(this.Version == eTestJigVersions.V4 ? 10 : 500);

                        if (this.Version == eTestJigVersions.V4)
                        {
                            int byteCnt;
                            // Reads until ReadByte throws TimeoutException, so the port's
                            // ReadTimeout decides when a reply is over. A reply longer than 17
                            // bytes raises IndexOutOfRangeException, which the outer catch treats
                            // as a failed attempt.
                            for (byteCnt = 0; ; byteCnt++)
                            {
                                try
                                {
                                    auxResponse[byteCnt] = (byte)serialPort.ReadByte();
                                }
                                catch (TimeoutException)
                                {
                                    // A reply is decoded only once at least 16 bytes have arrived
                                    // before the timeout.
                                    if (byteCnt >= 16)
                                    {

                                        // Only the first two bytes form the code: status 1 is
                                        // bits 5-9 and status 2 bits 11-13; both 0 is success.
                                        int code = auxResponse[0] + (auxResponse[1] << 8);
                                        // Example: bytes 0x20, 0x00 give code 0x20, so status1 = 1
                                        // and the attempt fails; bytes 0x00, 0x00 give code 0,
                                        // which is success.
                                        int status1 = (code & 0x3E0) >> 5;
                                        int status2 = (code & 0x3800) >> 11;
                                        if (status1 == 0 && status2 == 0)
                                        {
                                            return true; // Success
                                        }
                                    }
                                    // Leaving the read loop without returning ends this attempt,
                                    // so a short or nonzero-status reply leads to resending the
                                    // whole command.
                                    break;
                                }

                            }
                        }
                        else
                        { return true; }
                    }
                    catch (Exception)
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                }

                return false; // Failed, retried "5" times
            }

            /// <summary>
            /// Overload choice follows the argument's static type: an int picks the per-channel
            /// commands, and a byte picks the per-slice commands.
            /// </summary>
            internal bool sendRelayCommands(SerialPort serialPort)
            {
                return this.sendCommands(serialPort, this.cmdSetRelays());
            }
            internal bool sendRelayCommands(SerialPort serialPort, int channel)
            {
                return this.sendCommands(serialPort, this.cmdSetRelay(channel));
            }
            /// <summary>
            /// None of V1, V2 or V3 overrides the slice version, so for them this sends nothing and
            /// returns true.
            /// </summary>
            internal bool sendRelayCommands(SerialPort serialPort, byte slice)
            {
                return this.sendCommands(serialPort, this.cmdSetRelay(slice));
            }

            /// <summary>
            /// Works on a snapshot of the channel numbers taken at start, so channels added later
            /// are never cycled.
            /// </summary>
            internal void relayThread(object obj)
            {
                SerialPort serialPort = (SerialPort)obj;
                List<int> channelNumbers = this.Channels.Keys.ToList();
                while (this.runRelayThread)
                {
                    foreach (int channelNumber in channelNumbers)
                    {
                        if (this.Channels[channelNumber].powered)
                        {
                            // Sends the channel's current powered state (on) and holds it for Hold
                            // ms. Then it sends off, and after that a successful off waits Gap ms.
                            // The flag goes back to what it was after the hold, so the channel stays
                            // in the cycle unless it was powered off meanwhile.
                            if (this.sendRelayCommands(serialPort, channelNumber))
                            {
                                Thread.Sleep((int)this.Hold);
                                bool powered = this.Channels[channelNumber].powered;
                                // Clearing the flag makes cmdSetRelay build the off command from
                                // the channel's state.
                                this.toggleRelayPower(channelNumber, false);
                                if (!this.sendRelayCommands(serialPort, channelNumber))
                                {
                                    this.toggleRelayPower(channelNumber, powered);
                                }
                                else
                                {
                                    this.toggleRelayPower(channelNumber, powered);
                                    Thread.Sleep((int)this.Gap);
                                }
                            }
                        }
                    }
                    // end of the round robin, take a nap
                    Thread.Sleep(1);
                }
            }

            /// <summary>
            /// Order matters: the port must already be open, and every init command must succeed
            /// before the relay thread gets the same SerialPort.
            /// </summary>
            internal Boolean init(SerialPort serialPort)
            {
                if (!serialPort.IsOpen) { return false; } // no use sending commands if the port won't open!
                // send init commands (which is also a great way of checking test jig communication breaking
                if(!this.sendCommands(serialPort,this.getInitCommands())) { return false; } // fail out of init

                if (this.useRelayThread)
                {
                    this.runRelayThread = true;
                    // IsBackground lets the process exit even while the relay loop is still
                    // running.
                    this.RelayThread = new Thread(new ParameterizedThreadStart(this.relayThread)) { IsBackground = true };
                    this.RelayThread.Start(serialPort);
                }
                return true;
            }

            /// <summary>
            /// An unknown channel number is ignored.
            /// </summary>
            internal void toggleRelayPower(int channel, Boolean state)
            {
                clsChannel targetChannel;
                if (!this.Channels.TryGetValue(channel, out targetChannel)) { return; }
                targetChannel.powered = state;
                Channels[channel] = targetChannel;
            }
            /// <summary>
            /// With false, only the given channel is cleared. With true, the given channel becomes
            /// the only communicating one: for channels 1, 2, 3 and channel 2, only 2 ends up true,
            /// and an unknown channel clears all of them.
            /// </summary>
            internal void toggleRelayCommunicating(int channel, Boolean state)
            {
                if (!state)
                {
                    clsChannel targetChannel;
                    if (!this.Channels.TryGetValue(channel, out targetChannel)) { return; }
                    targetChannel.communicating = state;
                    Channels[channel] = targetChannel;
                }
                else
                {
                    try
                    {
                        foreach (var kvp in this.Channels)
                        {
                            // Setting a property on the stored object leaves the dictionary's
                            // entries unchanged, so the enumeration carries on.
                            this.Channels[kvp.Key].communicating = (kvp.Key == channel);
                        }
                    }
                    catch (Exception eX)
                    {
                        throw eX;
                    }
                }
            }

            internal void toggleAllRelayPower(Boolean newState)
            {
                // Goes over a copy of the keys, so the dictionary writes in toggleRelayPower
                // happen outside any enumeration of Channels.
                List<int> channelNumbers = this.Channels.Keys.ToList();
                foreach(int channelNumber in channelNumbers) { this.toggleRelayPower(channelNumber, newState); }
            }

            /// <summary>
            /// The base versions return empty lists, so sendCommands sends nothing and reports
            /// success.
            /// </summary>
            internal virtual List<byte[]> getInitCommands()
            {
                return new List<byte[]>();
            }
            internal virtual List<byte[]> cmdSetRelay(int channel)
            {
                return new List<byte[]>();
            }
            internal virtual List<byte[]> cmdSetRelay(byte slice)
            {
                return new List<byte[]>();
            }
            internal virtual List<byte[]> cmdSetRelays()
            {
                return new List<byte[]>();
            }
        }

        internal class clsTestJigV1 : clsTestJig
        {
            internal clsTestJigV1(string comPort) : base(comPort, eTestJigVersions.V1) { }

            /// <summary>
            /// The channel argument is not part of the text, so every channel produces the same
            /// "r1" or "r0".
            /// </summary>
            internal byte[] getRelayCommand(int channel, Boolean state)
            {
                return Encoding.UTF8.GetBytes("r" + (state ? "1" : "0"));
            }

            /// <summary>
            /// Init sends every channel's current powered state.
            /// </summary>
            internal override List<byte[]> getInitCommands()
            {
                return this.cmdSetRelays();
            }

            internal override List<byte[]> cmdSetRelay(int channel)
            {
                if (!this.Channels.ContainsKey(channel)) { return new List<byte[]>(); }
                return new List<byte[]>(1) { this.getRelayCommand(channel, this.Channels[channel].powered) };
            }

            internal override List<byte[]> cmdSetRelays()
            {
                List<byte[]> result = new List<byte[]>();
                // Commands come out in the dictionary's enumeration order.
                foreach (var kvp in this.Channels) { result.AddRange(this.cmdSetRelay(kvp.Key)); }
                return result;
            }
        }
        internal class clsTestJigV2 : clsTestJig
        {
            internal clsTestJigV2(string comPort) : base(comPort, eTestJigVersions.V2) { }

            internal byte[] getRelayCommand(int channel, Boolean state)
            {
                // Example: channel 12 on gives "r121", and channel 3 off gives "r30".
                return Encoding.UTF8.GetBytes("r" + channel.ToString() + (state ? "1" : "0"));
            }

            internal override List<byte[]> getInitCommands()
            {
                return this.cmdSetRelays();
            }

            internal override List<byte[]> cmdSetRelay(int channel)
            {
                if (!this.Channels.ContainsKey(channel)) { return new List<byte[]>(); }
                return new List<byte[]>(1) { this.getRelayCommand(channel, this.Channels[channel].powered) };
            }

            internal override List<byte[]> cmdSetRelays()
            {
                List<byte[]> result = new List<byte[]>();
                foreach (var kvp in this.Channels) { result.AddRange(this.cmdSetRelay(kvp.Key)); }
                return result;
            }
        }
        internal class clsTestJigV3 : clsTestJig
        {
            internal clsTestJigV3(string comPort) : base(comPort, eTestJigVersions.V3) { }

            internal byte[] getRelayCommand(int channel, Boolean state)
            {
                // Pads to two digits: channel 3 off gives "r030", and channel 12 on gives "r121".
                return Encoding.UTF8.GetBytes("r" + channel.ToString("D2") + (state ? "1" : "0"));
            }



            internal override List<byte[]> getInitCommands()
            {
                return this.cmdSetRelays();
            }

            internal override List<byte[]> cmdSetRelay(int channel)
            {
                if (!this.Channels.ContainsKey(channel)) { return new List<byte[]>(); }
                return new List<byte[]>(1) { this.getRelayCommand(channel, this.Channels[channel].powered) };
            }

            internal override List<byte[]> cmdSetRelays()
            {
                List<byte[]> result = new List<byte[]>();
                foreach (var kvp in this.Channels) { result.AddRange(this.cmdSetRelay(kvp.Key)); }
                return result;
            }
        }
    }

}

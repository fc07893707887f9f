/*
 * Holds the serial link to one test jig at 9600 baud with 3 second timeouts. It reads an analogue
 * value with a one-letter request and switches relays with commands whose format follows
 * CalibrationVars.TEST_JIG_VERSION. openSerialPort records comPort, which TestJigHandler matches
 * on to find this jig.
 */
using System;
using System.IO.Ports;
using System.Threading;
using Microsoft.VisualBasic;

namespace CyleTia
{
    public class TestJig
    {
        public SerialPort serialPort;
        public string comPort;
        public Boolean needsRelayControl;
        public Boolean needsDisconnect;
        public Boolean relaySwitchOn;

        public TestJig()
        {
            serialPort = new SerialPort();
            needsRelayControl = false;
            needsDisconnect = false;
            relaySwitchOn = false;
        }

        /// <summary>
        /// comPort is updated before the loop. An already-open port returns true at once without
        /// taking the new name. Otherwise there are up to five tries, with a 5 second pause after
        /// each failed Open.
        /// </summary>
        public bool openSerialPort(string portName)
        {
            this.comPort = portName;
            for (int i = 0; i < 5; i++)
            {
                if (!serialPort.IsOpen)
                {
                    try
                    {
                        serialPort.PortName = portName;
                        serialPort.BaudRate = 9600;
                        serialPort.WriteTimeout = 3000;
                        serialPort.ReadTimeout = 3000;
                        serialPort.Open();
                        return true;
                    }
                    catch (Exception)
                    {
                        Thread.Sleep(5000);
                    }
                }
                else
                {
                    return true;
                }
            }

            return false;
        }

        public bool closeSerialPort()
        {
            for (int i = 0; i < 5; i++)
            {
                if (serialPort.IsOpen)
                {
                    try
                    {
                        serialPort.Close();
                        return true;
                    }
                    catch (Exception)
                    {
                        Thread.Sleep(5000);
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends a\r and collects the reply up to, but not including, LF; a CR before the LF stays
        /// in the string. A read timeout ends the read with what was collected, but the write is
        /// outside the try, so a write timeout throws to the caller. A closed port gives an empty
        /// string.
        /// </summary>
        public string readAnalogueChannel()
        {
            string command = "a";
            command = command + '\r';

            string readChar = "";

            if (serialPort.IsOpen)
            {
                serialPort.Write(command);
                serialPort.BaseStream.Flush();

                try
                {
                    while (true)
                    {
                        int rb = serialPort.ReadChar();
                        if (rb == 10)
                        {
                            break;
                        }
                        readChar = readChar + Strings.Chr(rb).ToString();
                    }
                }
                catch (Exception)
                {
                }

            }
            else
            {
                return readChar;
            }

            return readChar;
        }

        /// <summary>
        /// Commands for switching channel 3 on: version 0 sends r1 and ignores the channel; version
        /// 1 sends r10, waits 500 ms, then sends r31; version 2 sends r031, and channel 12 would be
        /// r121. Any other version sends only CR. The port state is not checked, so write errors
        /// throw rather than giving false.
        /// </summary>
        public bool controlRelay(Boolean switchOn, int channelNumber)
        {
            string command = "";
            if (CalibrationVars.TEST_JIG_VERSION == 0)
            {
                command = switchOn ? "r1" : "r0";
            }
            else if (CalibrationVars.TEST_JIG_VERSION == 1)
            {
                // Switching on first turns the other channel off: channel 1 sends r20 first, and
                // any other channel sends r10.
                if (switchOn)
                {
                    if (channelNumber == 1)
                    {
                        serialPort.Write("r20" + '\r');
                        serialPort.BaseStream.Flush();
                        Thread.Sleep(500);
                    }
                    else
                    {
                        serialPort.Write("r10" + '\r');
                        serialPort.BaseStream.Flush();
                        Thread.Sleep(500);
                    }
                    command = "r" + channelNumber.ToString() + "1";
                }
                else
                {
                    command = "r" + channelNumber.ToString() + "0";
                }
            }
            else if (CalibrationVars.TEST_JIG_VERSION == 2)
            {
                if (switchOn)
                {
                    if (channelNumber < 10)
                        command = "r0" + channelNumber.ToString() + "1";
                    else
                        command = "r" + channelNumber.ToString() + "1";
                }
                else
                {
                    if (channelNumber < 10)
                        command = "r0" + channelNumber.ToString() + "0";
                    else
                        command = "r" + channelNumber.ToString() + "0";
                }
            }

            command = command + '\r';
            serialPort.Write(command);
            serialPort.BaseStream.Flush();
            return true;
        }
    } 
}

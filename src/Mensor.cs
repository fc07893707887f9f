/*
 * Drives a Mensor pressure controller over one serial port using line-based text commands.
 * commandMensor writes a command; askMensor writes a query and blocks while it reads the reply up
 * to a line feed. The higher-level setup, pressure, vent and reading methods first switch channel
 * when the unit has more than one, then poll status queries in loops with no upper bound until the
 * expected text appears. openSerialPort must succeed before these calls; on a closed port commands
 * return false and queries return an empty string.
 */
using System;
using CyleTia.Classes;
using Microsoft.VisualBasic;
using System.Globalization;
using System.IO.Ports;

namespace CyleTia
{
    public class Mensor
    {
        SerialPort serialMensor;
        /// <summary>
        /// Any value above 1 makes every higher-level call select a channel first; the constructor
        /// always overwrites this default.
        /// </summary>
        int channelCount = 1;
        public Mensor(int channelCount)
        {
            serialMensor = new SerialPort();
            this.channelCount = channelCount;
        }
        public bool openSerialPort(string portName)
        {
            // Tries up to five times with a 5 s pause after each failure; a port that is already
            // open returns true without its settings being changed.
            for (int i = 0; i < 5; i++)
            {
                if (!serialMensor.IsOpen)
                {
                    try
                    {
                        serialMensor.PortName = portName;
                        // The port runs at 19200 baud with 3 s read and write timeouts.
                        serialMensor.BaudRate = 19200;
                        serialMensor.WriteTimeout = 3000;
                        serialMensor.ReadTimeout = 3000;
                        serialMensor.Open();
                        return true;
                    }
                    catch (Exception)
                    {
                        System.Threading.Thread.Sleep(5000);
                    }
                }
                else
                    return true;
            }
            return false;
        }
        public bool closeSerialPort()
        {
            for (int i = 0; i < 5; i++)
            {
                if (serialMensor.IsOpen)
                {
                    try
                    {
                        serialMensor.Close();
                        return true;
                    }
                    catch (Exception)
                    {
                        System.Threading.Thread.Sleep(5000);
                    }
                }
                else
                    return true;
            }
            return false;
        }
        public bool isConnected()
        {
            return serialMensor.IsOpen;
        }
        public Object commandMensor(string requestMessage)
        {
            if (serialMensor.IsOpen)
            {
                serialMensor.BaseStream.Flush();
                // Each command ends with a line feed; the return value is a boxed true, or false
                // when the port is closed.
                serialMensor.Write(requestMessage + "\n");
                return true;
            }
            return false;
        }
        public string askMensor(string requestMessage)
        {
            string returnMe = "";
            if (serialMensor.IsOpen)
            {
                serialMensor.BaseStream.Flush();
                serialMensor.Write(requestMessage + "\n");
                // Waits 500 ms before reading, then reads one character at a time, dropping
                // carriage returns (13) and stopping at a line feed (10); after 3 s of silence
                // ReadChar throws TimeoutException, which this method does not catch.
                System.Threading.Thread.Sleep(500);
                while (true)
                {
                    int buffer = serialMensor.ReadChar();
                    if (buffer == 10)
                        break;
                    else if (buffer != 13)
                        returnMe += Strings.Chr(buffer);
                }
            }
            return returnMe;
        }

        public bool setChannel(Enums.enumMensorChannel channel)
        {
            // Any channel other than CHANNEL_B selects A, and the reply is then checked for that
            // same letter.
            this.commandMensor(channel == Enums.enumMensorChannel.CHANNEL_B ? "Chan B" : "Chan A");
            // Polls "Chan?" every 100 ms until a reply has no "R" and contains the selected
            // letter; there is no retry limit, and the method only ever returns true.
            while (true)
            {
                string channelStatus = askMensor("Chan?");
                if (!channelStatus.Contains("R"))
                {
                    if (channelStatus.Contains(channel == Enums.enumMensorChannel.CHANNEL_B ? "B" : "A"))
                    {
                        break;
                    }
                }
                System.Threading.Thread.Sleep(100);
            }
            return true;
        }

        public bool setup_Mensor(bool isAbsolute, Enums.enumMensorChannel channel)
        {
            if (this.channelCount > 1)
                this.setChannel(channel);
            // Each setting is followed by a 200 ms pause before the next one is sent.
            this.commandMensor("stablewin 0.01");
            System.Threading.Thread.Sleep(200);
            commandMensor("lowovershoot yes");
            System.Threading.Thread.Sleep(200);
            commandMensor("crate fast");
            System.Threading.Thread.Sleep(200);
            // Absolute mode sends pressure type a with lower limit 0; gauge mode sends type g with
            // lower limit -10197.
            if (isAbsolute)
            {
                commandMensor("ptype a");
                System.Threading.Thread.Sleep(200);
                commandMensor("lowerlimit 0");
                System.Threading.Thread.Sleep(200);
            }
            else
            {
                commandMensor("ptype g");
                System.Threading.Thread.Sleep(200);
                commandMensor("lowerlimit -10197");
                System.Threading.Thread.Sleep(200);
            }
            commandMensor("upperlimit " + GlobalVars.MENSOR_UPPERLIMIT.ToString());
            System.Threading.Thread.Sleep(200);
            commandMensor("autorange yes");
            System.Threading.Thread.Sleep(200);
            commandMensor("units 16");
            System.Threading.Thread.Sleep(200);
            commandMensor("outform 1");
            System.Threading.Thread.Sleep(200);
            return true;
        }

        public bool apply_pressure(int setpoint, Enums.enumMensorChannel channel)
        {
            if (this.channelCount > 1)
                this.setChannel(channel);
            // Enters control mode before sending the integer setpoint.
            commandMensor("control");
            commandMensor("setpt " + setpoint.ToString());
            // Polls "stable?" every 100 ms until the reply contains "ES", then sleeps for
            // MENSOR_DWELLTIME seconds (a value of 10 gives a 10000 ms sleep) before returning.
            while (true)
            {
                string pressureStatus = askMensor("stable?");
                if (pressureStatus.Contains("ES"))
                {
                    System.Threading.Thread.Sleep(GlobalVars.MENSOR_DWELLTIME * 1000);
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            return true;
        }
        public void vent_mensor() //vent both, shares a single COM port
        {
            // On a multi-channel unit, A is vented and confirmed before B is started.
            if (this.channelCount > 1)
            {
                ventHelper(Enums.enumMensorChannel.CHANNEL_A);
                ventHelper(Enums.enumMensorChannel.CHANNEL_B);
            }
            else
                ventHelper(Enums.enumMensorChannel.NONE);
        }

        public void ventHelper(Enums.enumMensorChannel channel)
        {
            if (this.channelCount > 1)
                this.setChannel(channel);
            commandMensor("vent");
            // Waits without limit until the "vent?" reply contains "ES".
            while (true)
            {
                string pressureStatus = askMensor("vent?");
                if (pressureStatus.Contains("ES"))
                {
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
        }
        public double getReading(Enums.enumMensorChannel channel)
        {
            if (this.channelCount > 1)
                this.setChannel(channel);
            // -99999.99 means no usable reading: a reply of one character or less, or text that
            // does not parse.
            double pressureReading = -99999.99;
            // This query sits outside the try block, so a read timeout propagates to the caller.
            string pressureReadingString = askMensor("?");
            try
            {
                if (pressureReadingString.Length > 1)
                {
                    // A leading 'E' is stripped before parsing, so "E101.3" reads as 101.3 under
                    // the invariant culture.
                    if (pressureReadingString[0] == 'E')
                    {
                        //ignore the error state, simply remove it
                        pressureReadingString = pressureReadingString.Remove(0, 1);
                    }
                    pressureReading = Double.Parse(pressureReadingString, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch (Exception)
            {
                pressureReading = -99999.99;
            }
            return pressureReading;
        }

        /// <summary>
        /// These overloads take the type and channel from a strSensorTypeChannel and delegate to
        /// the channel-based methods.
        /// </summary>
        public bool setup_Mensor(strSensorTypeChannel typeChannel)
        {
            return setup_Mensor(typeChannel.IS_ABSOLUTE, typeChannel.MENSOR_CHANNEL);
        }
        public bool apply_pressure(int setpoint, strSensorTypeChannel typeChannel)
        {
            return apply_pressure(setpoint, typeChannel.MENSOR_CHANNEL);
        }
        public double getReading(strSensorTypeChannel typeChannel)
        {
            return getReading(typeChannel.MENSOR_CHANNEL);
        }
    }
}

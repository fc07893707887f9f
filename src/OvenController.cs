/*
 * Opens and closes the chamber link, sends commands, reads replies, sets a new temperature and
 * judges whether readings have held steady. openSerialPort must come first. It stores the type
 * that later calls dispatch on and, for type 4, creates the clsOvenSerial instance that closing,
 * reading, sending and setting call into. Types 1 and 3 share one SerialPort, so whichever opened
 * it fixes its baud rate and framing until it is closed. The isothermal methods ignore the link:
 * the caller feeds readings to updateIsothermalReading, which restarts a timer on drift, and
 * isIsothermalStable reports when that timer has run long enough.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.IO;

namespace CyleTia
{
    /// <summary>
    /// Talks to the climate chamber through one of four paths picked by ovenType: 1 and 3 use the
    /// local SerialPort, 2 uses ZennoRex, 4 uses clsOvenSerial. Every other method switches on
    /// the type stored by the last openSerialPort call.
    /// </summary>
    public class OvenController
    {
        /// <summary>
        /// Shared by types 1 and 3; its settings are rewritten only on open attempts made while it
        /// is closed.
        /// </summary>
        SerialPort serialPort;
        ZennoRex ovenComms;
        /// <summary>
        /// Created by the first type 4 open and kept afterwards; later type 4 opens reopen the same
        /// instance.
        /// </summary>
        OvenComms.clsOvenSerial ovenSerialComms;

        /// <summary>
        /// Target, the reading at the last timer restart, and when that restart happened; before
        /// startNewIsothermalTest the start time is DateTime.MinValue.
        /// </summary>
        double isothermalTarget;
        double isothermalCurrent;
        DateTime isothermalStartTime;

        /// <summary>
        /// Stays 1 until openSerialPort stores the caller's value; a value outside 1..4 makes open,
        /// close and setNewTemperature return false and readCommand return an empty string.
        /// </summary>
        private int ovenType { get; set; } = 1;

        public OvenController()
        {
            serialPort = new SerialPort();
        }

        /// <summary>
        /// Returns true as soon as the chosen link is open. An already-open local port counts as
        /// success with its settings untouched, so opening type 1 after type 3 without a close
        /// keeps 19200 baud. Types 1 and 3 try five times, with a 5 second pause after each failed
        /// Open.
        /// </summary>
        public bool openSerialPort(string portName, int ovenType = 1)
        {
            this.ovenType = ovenType;

            switch (ovenType)
            {
                case 1:
                    for (int i = 0; i < 5; i++)
                    {
                        if (!serialPort.IsOpen)
                        {
                            try
                            {
                                serialPort.PortName = portName;
                                serialPort.BaudRate = 9600;
                                // In OVEN_DEBUG_MODE the framing is not set, so the port keeps
                                // whatever parity, stop bits and data bits it already had.
                                if (!GlobalVars.OVEN_DEBUG_MODE)
                                {
                                    serialPort.Parity = Parity.Even;
                                    serialPort.StopBits = StopBits.One;
                                    serialPort.DataBits = 7;
                                }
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
                    break;

                case 2:
                    // An instance that already reports connected is reused; a failed open is
                    // retried at once, with no pause, up to five times.
                    for (int i = 0; i < 5; i++)
                    {
                        if (ovenComms == null)
                        {
                            ovenComms = new ZennoRex();
                        }

                        if (!ovenComms.isConnected())
                        {
                            if (!ovenComms.openSerialPort(portName, "9600", "None", "8", "1"))
                            {
                                continue;
                            }
                        }
                        return true;
                    }
                    break;
                case 3:
                    for (int i = 0; i < 5; i++)
                    {
                        if (!serialPort.IsOpen)
                        {
                            try
                            {
                                serialPort.PortName = portName;
                                serialPort.BaudRate = 19200;
                                if (!GlobalVars.OVEN_DEBUG_MODE)
                                {
                                    serialPort.Parity = Parity.Odd;
                                    serialPort.StopBits = StopBits.One;
                                    serialPort.DataBits = 8;
                                }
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
                    break;

                // Always uses the HC4020 protocol with 3 second timeouts. Building clsOvenSerial
                // already tries to open the port with its own retries.
                case 4:
                    if (ovenSerialComms == null)
                    {
                        ovenSerialComms = new OvenComms.clsOvenSerial(OvenComms.clsOvenSerial.OvenType.HC4020, portName, 3000, 3000);
                    }
                    else
                    {
                        // Reopens a connection closed by an earlier closeSerialPort.
                        ovenSerialComms.open();
                    }

                    if (ovenSerialComms.IsOpen)
                        return true;
                    break;
            }

            return false;
        }

        /// <summary>
        /// For types 1 to 3, a link that is already closed or was never created counts as success.
        /// Type 4 calls straight into ovenSerialComms, so it needs an earlier type 4 open.
        /// </summary>
        public bool closeSerialPort()
        {
            switch (ovenType)
            {
                case 1:
                case 3:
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
                    break;

                case 2:
                    for (int i = 0; i < 5; i++)
                    {
                        if (ovenComms == null)
                        {
                            return true;
                        }
                        else if (!ovenComms.isConnected())
                        {
                            return true;
                        }
                        else
                        {
                            // A false result from this close is retried immediately, up to five
                            // times, before the method gives up.
                            if (ovenComms.closeSerialPort())
                            {
                                // Dropping the instance makes the next type 2 open build a new
                                // ZennoRex.
                                ovenComms = null;
                                return true;
                            }
                        }
                    }
                    break;

                case 4:
                    ovenSerialComms.close();
                    if (!ovenSerialComms.IsOpen)
                        return true;

                    break;
            }
            return false;
        }

        /// <summary>
        /// Type 2 has no case here and always gets an empty string. For types 1 and 3, CR and LF
        /// are dropped and reading stops at code 42 for type 1 or 3 for type 3, which match the V1
        /// and CTS terminators in clsOvenSerial. A timeout returns whatever was collected.
        /// </summary>
        public string readCommand()
        {
            string readChar = "";

            switch (ovenType)
            {
                case 1:
                case 3:
                    if (serialPort.IsOpen)
                    {
                        try
                        {
                            while (true)
                            {
                                int rb = serialPort.ReadChar();

                                if ((ovenType == 1 && rb == 42) || (ovenType == 3 && rb == 3))
                                {
                                    break;
                                }
                                else if (rb != 13 && rb != 10)
                                {
                                    readChar = readChar + ((char)rb).ToString();
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    break;
                case 4:
                    readChar = ovenSerialComms.readCommand();
                    break;
            }

            return readChar;
        }

        /// <summary>
        /// Type 4 delegates. Every other type writes to the local port, which a type 2 open never
        /// opens, so type 2 gets true only if an earlier type 1 or 3 open left that port open.
        /// </summary>
        public bool sendCommand(string command)
        {
            try
            {
                if (ovenType == 4)
                {
                    return ovenSerialComms.sendCommand(command);
                }
                else if (serialPort.IsOpen)
                {
                    serialPort.Write(command);
                    serialPort.BaseStream.Flush();
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Follows the same dispatch and result rules as sendCommand, but writes raw bytes.
        /// </summary>
        public bool sendCommandBytes(byte[] command)
        {
            try
            {
                if (ovenType == 4)
                {
                    return ovenSerialComms.sendCommandBytes(command);
                }
                else if (serialPort.IsOpen)
                {
                    serialPort.Write(command, 0, command.Length);
                    serialPort.BaseStream.Flush();
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// In OVEN_DEBUG_MODE nothing is sent; the call waits 750 ms and reports success.
        /// </summary>
        public bool setNewTemperature(double dblNewTemp)
        {
            if (GlobalVars.OVEN_DEBUG_MODE)
            {
                Thread.Sleep(750);
                return true;
            }

            // Written only on the type 1 path with OVEN_DEBUG_LOG on. Each attempt appends one
            // line with the time, the requested value, the written commands and the expected and
            // received replies, ended by PASS or FAIL.
            string debugFile = Environment.GetEnvironmentVariable("TEMP") + @"\OvenDebug.txt";

            switch (ovenType) // this is being used to select the serial protocol to use
            {
                case 1:
                    if (GlobalVars.OVEN_DEBUG_LOG)
                    {
                        if (!File.Exists(debugFile))
                        {
                            File.Create(debugFile).Close();
                        }
                        File.AppendAllText(debugFile, DateTime.Now.ToString() + ": " + dblNewTemp.ToString("000.00"));
                    }

                    string command = "";
                    // Uses the same encoding as clsOvenSerial.setTemperatureV1. Example: -12.5
                    // gives 125, 0125 and L1S#01256*. The sign digit follows the requested value,
                    // so -0.04 is sent as 0000 with 6. A magnitude of 1000 or more makes Substring
                    // throw, and the exception reaches the caller.
                    int newTemp = Convert.ToInt32(dblNewTemp * 10);

                    if (newTemp < 0)
                    {
                        newTemp = newTemp * -1;// get rid of the negative sign as it messes up the iteration of the string below
                    }

                    string newTempString = newTemp.ToString();

                    command = command + "L1S#";
                    command = command + "0000".Substring(newTempString.Length) + newTempString;
                    command = command + (dblNewTemp < 0 ? "6" : "1");// six makes the number negative, any other number should make it positive
                    command = command + "*";

                    if (GlobalVars.OVEN_DEBUG_LOG)
                    {
                        File.AppendAllText(debugFile, "    W " + command);
                    }
                    // The send result is ignored; a failed write surfaces as a reply without the
                    // expected echo.
                    sendCommand(command);
                    string response = readCommand();
                    // The echo drops the # and the trailing *, then adds I; for L1S#01256* that is
                    // L1S01256I, and the second check expects L1S01256A.
                    string expectedResponse = "";
                    for (int i = 0; i < 3; i++)
                    {
                        expectedResponse = expectedResponse + (command[i]).ToString();
                    }
                    for (int i = 4; i < (command.Length - 1); i++)
                    {
                        expectedResponse = expectedResponse + (command[i]).ToString();
                    }
                    expectedResponse = expectedResponse + "I";
                    if (GlobalVars.OVEN_DEBUG_LOG)
                    {
                        File.AppendAllText(debugFile, "    E: " + expectedResponse + "    R: " + response);
                    }
                    if (!response.Contains(expectedResponse))
                    {
                        if (GlobalVars.OVEN_DEBUG_LOG)
                        {
                            File.AppendAllText(debugFile, "    FAIL\n");
                        }
                        return false;
                    }

                    if (GlobalVars.OVEN_DEBUG_LOG)
                    {
                        File.AppendAllText(debugFile, "    W: L1SI*");
                    }
                    sendCommand("L1SI*");
                    string response2 = readCommand();

                    string expectedResponse2 = "";
                    for (int i = 0; i < 3; i++)
                    {
                        expectedResponse2 = expectedResponse2 + (command[i]).ToString();
                    }
                    for (int i = 4; i < (command.Length - 1); i++)
                    {
                        expectedResponse2 = expectedResponse2 + (command[i]).ToString();
                    }
                    expectedResponse2 = expectedResponse2 + "A";
                    if (GlobalVars.OVEN_DEBUG_LOG)
                    {
                        File.AppendAllText(debugFile, "    E: " + expectedResponse2 + "    R: " + response2);
                    }
                    if (!response2.Contains(expectedResponse2))
                    {
                        if (GlobalVars.OVEN_DEBUG_LOG)
                        {
                            File.AppendAllText(debugFile, "    FAIL\n");
                        }
                        return false;
                    }

                    if (GlobalVars.OVEN_DEBUG_LOG)
                    {
                        File.AppendAllText(debugFile, "    PASS\n");
                    }
                    return true;

                case 2:
                    try
                    {
                        if (ovenComms == null)
                        {
                            return false;
                        }
                        else if (!ovenComms.isConnected())
                        {
                            return false;
                        }

                        // Register 10 on unit 2 takes tenths of a degree as Int16, rounded. Example:
                        // 25.1 becomes 251. A result outside the Int16 range throws and makes this
                        // return false.
                        ovenComms.writeHoldingRegister(2, 10, Convert.ToInt16(dblNewTemp * Math.Pow(10.0, 1)));
                        Thread.Sleep(500);
                        // The coils are written in this order, with a 500 ms pause after every
                        // write, so a successful call blocks for two seconds.
                        ovenComms.writeDiscreteCoil(2, 80, true);
                        Thread.Sleep(500);
                        ovenComms.writeDiscreteCoil(2, 82, true);
                        Thread.Sleep(500);
                        ovenComms.writeDiscreteCoil(2, 86, true);
                        Thread.Sleep(500);
                        return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }

                case 3:
                    // The clamp keeps the formatted value within five characters; 7 becomes "7.0"
                    // and is padded to "  7.0".
                    if (dblNewTemp < 0)
                    {
                        if (dblNewTemp < -75)
                        {
                            dblNewTemp = -75;
                        }
                    }
                    else
                    {
                        if (dblNewTemp > 185)
                        {
                            dblNewTemp = 185;
                        }
                    }

                    string setTemperature = dblNewTemp.ToString("0.0");
                    while (setTemperature.Length < 5)
                        setTemperature = " " + setTemperature;

                    string strOutput = "\x1" + "a0 " + setTemperature;
                    Byte[] bytOut = Encoding.ASCII.GetBytes(strOutput);
                    byte checksum = 0;

                    // This frame matches clsOvenSerial.setTemperatureCTS: 0x02, the payload with
                    // each high bit set, an XOR checksum with its high bit forced on, and 0x03,
                    // which makes twelve bytes.
                    byte[] messageArray = new byte[bytOut.Length + 2 + 1];
                    messageArray[0] = 2;
                    for (int i = 0; i < bytOut.Length; i++)
                    {
                        byte msgByte = (byte)(bytOut[i] | 0x80);
                        messageArray[i + 1] = msgByte;

                        checksum = (byte)(checksum ^ msgByte);
                    }
                    checksum |= 0x80;
                    messageArray[messageArray.Length - 2] = checksum;
                    messageArray[messageArray.Length - 1] = 3;

                    if (!sendCommandBytes(messageArray)) { return false; }

                    // No reply is read. A fixed second frame follows after 2 seconds and a final 1
                    // second pause ends the call, so true only means that both writes succeeded.
                    Thread.Sleep(2000);


                    byte[] messageArray2 = new byte[] { 2, 129, 243, 177, 160, 177, 210, 3 };

                    if (!sendCommandBytes(messageArray2)) { return false; }

                    Thread.Sleep(1000);

                    return true;

                case 4:
                    // ovenSerialComms is always built as HC4020, so this sends the HC4020 frame
                    // with the start and temperature-set flags on.
                    return ovenSerialComms.setNewTemperature(dblNewTemp);
            }
            return false;
        }

        /// <summary>
        /// Sets the target and the baseline reading, and restarts the dwell timer from now.
        /// </summary>
        public void startNewIsothermalTest(double targetTemp, double currentTemp)
        {
            this.isothermalTarget = targetTemp;
            this.isothermalCurrent = currentTemp;
            this.isothermalStartTime = DateTime.Now;
        }

        /// <summary>
        /// Restarts the timer, with the same target, when a reading is more than
        /// OVEN_TARGET_THRESHOLD from the target or has moved at least OVEN_ISOTHERMAL_THRESHOLD
        /// from the baseline. Otherwise nothing changes, so drift adds up against the reading at
        /// the last restart. Example: with baseline 25.0 and an isothermal threshold of 0.1,
        /// readings 25.05 and then 25.1 restart on the second.
        /// </summary>
        public void updateIsothermalReading(double currentTemp)
        {
            if (Math.Abs(currentTemp - this.isothermalTarget) > CalibrationVars.OVEN_TARGET_THRESHOLD)
            {
                startNewIsothermalTest(this.isothermalTarget, currentTemp);
                return;
            }

            if (Math.Abs(currentTemp - this.isothermalCurrent) >= CalibrationVars.OVEN_ISOTHERMAL_THRESHOLD)
            {
                startNewIsothermalTest(this.isothermalTarget, currentTemp);
                return;
            }
        }

        /// <summary>
        /// True once strictly more than OVEN_ISOTHERMAL_DWELL_TIME minutes, or 180 with wait3Hrs,
        /// have passed since the last restart. Before any startNewIsothermalTest the start time is
        /// DateTime.MinValue, so this is already true.
        /// </summary>
        public bool isIsothermalStable(bool wait3Hrs = false)
        {
            bool isStable = false;

            if (DateTime.Now - this.isothermalStartTime > TimeSpan.FromMinutes(wait3Hrs ? 180 : CalibrationVars.OVEN_ISOTHERMAL_DWELL_TIME))
            {
                isStable = true;
            }

            return isStable;
        }
    }
}

/*
 * Drives one oven over a serial port with one of three wire protocols, picked by OvenType at
 * construction. The constructor derives the port settings from the type, builds the SerialPort and
 * opens it at once, so a new instance may be connected or may have given up after its retries;
 * IsOpen tells which. setNewTemperature dispatches to the setter for the type. The V1 setter
 * writes a text command and checks two echoed replies through sendCommand and readCommand. The CTS
 * and HC4020 setters only write byte frames through sendCommandBytes.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

namespace CyleTia.OvenComms
{
    class clsOvenSerial
    {
        /// <summary>
        /// Built once by the constructor from the settings below; changing those public properties
        /// later does not reach the port.
        /// </summary>
        SerialPort serialPort { get; set; }

        public enum OvenType { V1, CTS, HC4020 };

        public OvenType ovenType { get; set; }
        public string portName { get; set; }
        public int readTimeout { get; set; }
        public int writeTimeout { get; set; }
        public int baudRate { get; set; }
        public Parity parity { get; set; }
        public StopBits stopBits { get; set; } = StopBits.One;
        public int dataBits { get; set; } = 8;
        /// <summary>
        /// Held as an int and compared with each character code that readCommand reads.
        /// </summary>
        public int terminationChar { get; set; }

        public bool IsOpen { get { return serialPort.IsOpen; } }

        public clsOvenSerial(OvenType ovenType, string portName, int readTimeout, int writeTimeout)
        {
            this.ovenType = ovenType;
            this.portName = portName;
            this.readTimeout = readTimeout;
            this.writeTimeout = writeTimeout;

            switch (ovenType)
            {
                case OvenType.V1:
                    baudRate = 9600;
                    terminationChar = '\x2A';
                    break;
                case OvenType.CTS:
                    baudRate = 19200;
                    terminationChar = '\x03';
                    break;
                case OvenType.HC4020:
                    baudRate = 9600;
                    terminationChar = '\x0D';
                    break;
            }

            // In OVEN_DEBUG_MODE the framing keeps Parity.None (the enum default), one stop bit
            // and eight data bits from the property initializers.
            if (!GlobalVars.OVEN_DEBUG_MODE)
            {
                switch (ovenType)
                {
                    case OvenType.V1:
                        parity = Parity.Even;
                        stopBits = StopBits.One;
                        dataBits = 7;
                        break;
                    case OvenType.CTS:
                        parity = Parity.Odd;
                        stopBits = StopBits.One;
                        dataBits = 8;
                        break;
                    case OvenType.HC4020:
                        parity = Parity.None;
                        stopBits = StopBits.One;
                        dataBits = 8;
                        break;
                }
            }

            serialPort = new SerialPort
            {
                PortName = portName,
                BaudRate = baudRate,
                Parity = parity,
                StopBits = stopBits,
                DataBits = dataBits,
                WriteTimeout = writeTimeout,
                ReadTimeout = readTimeout
            };

            // Because open() runs here, construction can block through its retries, about 25
            // seconds of sleeps if the port never opens, and it does not throw on failure.
            open();

        }
        /// <summary>
        /// Makes up to five attempts and stops once the port reports open. Each failed Open is
        /// followed by a 5 second pause, the last one included, and failure is silent, so callers
        /// check IsOpen afterwards.
        /// </summary>
        public void open()
        {
            for (int i = 0; i < 5; i++)
            {
                if (serialPort.IsOpen)
                    break;

                try
                {
                    serialPort.Open();
                }
                catch (Exception)
                {
                    Thread.Sleep(5000);
                }
            }
        }

        /// <summary>
        /// Collects characters until terminationChar, which is left out of the result. A read
        /// timeout or any other exception ends the loop and returns what was read so far, so a
        /// silent device gives an empty string after ReadTimeout. A closed port gives an empty
        /// string at once.
        /// </summary>
        public string readCommand()
        {
            StringBuilder sb = new StringBuilder();

            if (!IsOpen)
            {
                return "";
            }

            try
            {
                while (true)
                {
                    int readByte = serialPort.ReadChar();
                    if (readByte == terminationChar)
                    {
                        break;
                    }
                    sb.Append((char)readByte);
                }
            }
            catch (Exception)
            {
            }

            return sb.ToString();
        }

        /// <summary>
        /// True only when the port was open and both the write and the flush completed; a closed
        /// port or any exception, such as a write timeout, gives false.
        /// </summary>
        public bool sendCommand(string command)
        {
            try
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Write(command);
                    serialPort.BaseStream.Flush();
                    return true;
                }
            }
            catch (Exception)
            { }
            return false;
        }

        public bool sendCommandBytes(byte[] command)
        {
            try
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Write(command, 0, command.Length);
                    serialPort.BaseStream.Flush();
                    return true;
                }
            }
            catch (Exception)
            { }
            return false;
        }

        /// <summary>
        /// Converts to decimal and calls the setter for the type fixed at construction; the HC4020
        /// frame is always sent with both the start and temperature-set flags on.
        /// </summary>
        public bool setNewTemperature(double temperature)
        {
            switch (ovenType)
            {
                case OvenType.V1:
                    return setTemperatureV1((decimal)temperature);
                case OvenType.CTS:
                    return setTemperatureCTS((decimal)temperature);
                case OvenType.HC4020:
                    return setTemperatureHC4020((decimal)temperature, true, true);
            }
            return false;
        }

        /// <summary>
        /// The magnitude must be at most 999.9. Tenths are rounded by Convert.ToInt32 (ties to
        /// even) and must fit four digits, because a five-digit value makes Substring throw.
        /// Example: 25.3 gives 253, padded to 0253, and the command L1S#02531*; -5.0 gives
        /// L1S#00506*.
        /// </summary>
        public bool setTemperatureV1(decimal temperature)
        {
            string command = "";
            int newTemp = Convert.ToInt32(temperature * 10);

            if (newTemp < 0)
            {
                newTemp = newTemp * -1;// get rid of the negative sign as it messes up the iteration of the string below
            }

            string newTempString = newTemp.ToString();

            command = command + "L1S#";
            command = command + "0000".Substring(newTempString.Length) + newTempString;
            command = command + (temperature < 0 ? "6" : "1");// six makes the number negative, any other number should make it positive
            command = command + "*";

            // The send result is not checked; a failed write shows up as a missing reply below.
            sendCommand(command);
            string response = readCommand();
            // The expected reply is the command without its # and trailing *, plus I. For
            // L1S#02531* that is L1S02531I, and Contains allows extra characters around it.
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
            if (!response.Contains(expectedResponse))
            {
                return false;
            }

            // The second exchange expects the same digits followed by A, for example L1S02531A;
            // both checks must pass for true.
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
            if (!response2.Contains(expectedResponse2))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The clamp keeps the formatted value within five characters, and padding makes it exactly
        /// five. Example: 25 becomes " 25.0", so the payload is byte 0x01, "a0 " and " 25.0", nine
        /// bytes in all.
        /// </summary>
        public bool setTemperatureCTS(decimal temperature)
        {
            if (temperature < -75m)
            {
                temperature = -75m;
            }
            else
            {
                if (temperature > 185m)
                {
                    temperature = 185m;
                }
            }

            string setTemperature = temperature.ToString("0.0");
            while (setTemperature.Length < 5)
                setTemperature = " " + setTemperature;

            string strOutput = "\x1" + "a0 " + setTemperature;
            Byte[] bytOut = Encoding.ASCII.GetBytes(strOutput);
            byte checksum = 0;

            // Frame layout is 0x02, each payload byte with its high bit set, a checksum, then
            // 0x03, which makes twelve bytes for the nine-byte payload.
            byte[] messageArray = new byte[bytOut.Length + 3];
            messageArray[0] = 2;
            for (int i = 0; i < bytOut.Length; i++)
            {
                byte msgByte = (byte)(bytOut[i] | 0x80);
                messageArray[i + 1] = msgByte;

                // The checksum is the XOR of the high-bit-set bytes, with the high bit forced on
                // afterwards so that it stays in 0x80..0xFF like the data.
                checksum = (byte)(checksum ^ msgByte);
            }
            checksum |= 0x80;
            messageArray[messageArray.Length - 2] = checksum;
            messageArray[messageArray.Length - 1] = 3;

            if (!sendCommandBytes(messageArray)) { return false; }

            // No reply is read. The fixed frame follows after 2 seconds and another second passes
            // before returning, so true only means that both writes went out.
            Thread.Sleep(2000);

            byte[] messageArray2 = new byte[] { 2, 129, 243, 177, 160, 177, 210, 3 };

            if (!sendCommandBytes(messageArray2)) { return false; }

            Thread.Sleep(1000);

            return true;
        }

        public bool setTemperatureHC4020(decimal temperature, bool start, bool temperatureSet)
        {
            messageHC4020 message = new messageHC4020()
            {
                temperature = temperature,
                start = start,
                temperatureSet = temperatureSet
            };                        
            return sendCommandBytes(message.serialise());
        }
                        
        /// <summary>
        /// Mirrors open(): up to five Close attempts with a 5 second pause after each failure, and
        /// it returns quietly even if the port stays open.
        /// </summary>
        public void close()
        {
            for (int i = 0; i < 5; i++)
            {
                if (!serialPort.IsOpen)
                    break;

                try
                {
                    serialPort.Close();
                }
                catch (Exception)
                {
                    Thread.Sleep(5000);
                }
            }
        }

        /// <summary>
        /// serialise reads the address and the space option from CalibrationVars.HC4020_SETTINGS
        /// when it runs, not when the struct is filled.
        /// </summary>
        public struct messageHC4020
        {
            decimal _temperature;
            bool _start; //active high
            bool _temperatureSet;

            public decimal temperature { get => _temperature; set => _temperature = value; }
            public bool start { get => _start; set => _start = value; }
            public bool temperatureSet { get => _temperatureSet; set => _temperatureSet = value; }

            /// <summary>
            /// Layout: '$', two address characters, 'E', the six-character set-point, six "0000.0"
            /// profile fields, a flag byte, a zero byte and CR. When useSpaces is on, a space
            /// follows 'E', the set-point and each profile field. That makes 49 bytes without
            /// spaces and 57 with them.
            /// </summary>
            public byte[] serialise()
            {
                string address = CalibrationVars.HC4020_SETTINGS.address.ToString("D2");
                // Both formats give six characters for magnitudes below 1000: 25 becomes 0025.0
                // and -25 becomes -025.0.
                string temp = temperature.ToString(temperature < 0 ? "000.0" : "0000.0");

                List<byte> bytes = new List<byte>(4);
                bytes.Add((byte)'$'); //Start of text command
                bytes.Add((byte)address[0]); //oven address
                bytes.Add((byte)address[1]);
                bytes.Add((byte)'E');

                if(CalibrationVars.HC4020_SETTINGS.useSpaces)
                    bytes.Add((byte)' ');

                foreach(byte b in Encoding.ASCII.GetBytes(temp)) //PV Set-point
                    bytes.Add(b);

                if (CalibrationVars.HC4020_SETTINGS.useSpaces)
                    bytes.Add((byte)' ');

                for (int i = 0; i < 6; i++) //Profile Steps 1-6
                {
                    foreach(byte b in Encoding.ASCII.GetBytes("0000.0"))
                        bytes.Add(b);

                    if (CalibrationVars.HC4020_SETTINGS.useSpaces)
                        bytes.Add((byte)' ');
                }
                    

                // start adds 0x40 (64) and temperatureSet adds 0x10 (16); with both true, as
                // setNewTemperature sends them, the flag byte is 80.
                int startBit = start ? 0b1000000 : 0;
                int tempSetBit = temperatureSet ? 0b10000 : 0;

                byte[] last8 = new byte[] {(byte)(0 | startBit | tempSetBit), 0}; //Remaining bits of message
                bytes.AddRange(last8);

                bytes.Add((byte)'\r'); //end of text character

                return bytes.ToArray();


            }
        }
    }
}

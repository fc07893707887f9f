/*
 * Talks Modbus to a device through an EasyModbus serial client, reading and writing holding
 * registers and coils for a given unit ID and turning raw 16-bit words into typed values. Reads go
 * through readHoldingRegisters or readDiscreteCoil, which return an empty array on any failure;
 * readAndValidate then decodes the words through the process helpers or returns false. Writes
 * repeat up to three times when a read-back check is requested. One client serves every unit ID,
 * so each call sets UnitIdentifier before the request, and openSerialPort must succeed first.
 */
using System;
using EasyModbus;
using System.IO.Ports;

namespace CyleTia
{
    public class ZennoRex
    {
        ModbusClient modbusClient;
        #region Connection
        public ZennoRex()
        {
            modbusClient = new ModbusClient();
        }
        public bool openSerialPort(string portName, string baud, string parity, string dataBits, string stopBits)
        {
            try
            {
                #region Open or Close Port
                // An open connection is dropped first so the new settings take effect.
                if (modbusClient.Connected)
                    modbusClient.Disconnect();
                #endregion Open or Close Port
                modbusClient.SerialPort = portName;
                // Baud and stop-bit text go through Convert.ToInt32; text that is not a number
                // throws, and the method returns false.
                modbusClient.Baudrate = Convert.ToInt32(baud);
                // Parity text other than "Even" or "Odd" falls back to None.
                switch (parity)
                {
                    case "None":
                        modbusClient.Parity = Parity.None;
                        break;
                    case "Even":
                        modbusClient.Parity = Parity.Even;
                        break;
                    case "Odd":
                        modbusClient.Parity = Parity.Odd;
                        break;
                    default:
                        modbusClient.Parity = Parity.None;
                        break;
                }
                // Cast into System.IO.Ports.StopBits, so "1" becomes One and "2" becomes Two.
                modbusClient.StopBits = (StopBits)Convert.ToInt32(stopBits);
                modbusClient.Connect();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool closeSerialPort()
        {
            try
            {
                #region Open or Close Port
                if (modbusClient.Connected)
                    modbusClient.Disconnect();
                #endregion Open or Close Port
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public void setConnectionTimeout(int timeout)
        {
            try
            {
                // Exceptions are ignored here, so the previous timeout stays in effect.
                modbusClient.ConnectionTimeout = timeout;
            }
            catch (Exception)
            {

            }
        }
        public bool isConnected()
        {
            return modbusClient.Connected;
        }
        public bool enterManufacturingMode(byte unitID)
        {
            const int register = 32;
            const int value = 18057;
            // Writes without read-back, so true means only that the write call did not throw.
            return writeHoldingRegister(unitID, register, value, false);
        }
        public double getDecimalPlacesMF(byte unitID)
        {
            try
            {
                // Register 28 holds a count of decimal places; 0..4 map to steps 1 down to 0.0001
                // (2 gives 0.01), any other count keeps 0.1, and a failed read or decode gives
                // -999.
                int[] readHolding = readHoldingRegisters(unitID, 28, 1);
                if (readHolding.Length != 1)
                    return -999;
                short mfDecimalPlaces = processInt16Value(readHolding);
                double increment = 0.1;
                switch (mfDecimalPlaces)
                {
                    case 0:
                        increment = 1;
                        break;
                    case 1:
                        increment = 0.1;
                        break;
                    case 2:
                        increment = 0.01;
                        break;
                    case 3:
                        increment = 0.001;
                        break;
                    case 4:
                        increment = 0.0001;
                        break;
                }
                return increment;
            }
            catch (Exception)
            {
                return -999;
            }
        }

        public double getCurrentTemperature(byte unitID, bool useExternal = false)
        {
            double temperature = -999;
            if (useExternal)
            {
                // The external sensor is a signed 32-bit value in thousandths (21500 gives 21.5);
                // the internal one is a signed 16-bit value in tenths (215 gives 21.5). The
                // unboxing casts must match the boxed types, int and short. Either failure leaves
                // -999.
                object _temperature = readAndValidate(clsModbusParameter.types.Int32, unitID, 0x0418);
                if (!(_temperature is bool))
                    temperature = (int)_temperature * 0.001;
            }
            else
            {
                object temp = readAndValidate(clsModbusParameter.types.Int16, unitID, 0x0002);
                if (!(temp is bool))
                    temperature = (short)temp * 0.1;
            }
            return temperature;
        }
        #endregion Connection
        #region Read Write
        public object readAndValidate(clsModbusParameter.types type, byte unitId, int startAddress)
        {
            return readAndValidate(type, unitId, startAddress, null);
        }
        /// <summary>
        /// Returns the decoded value, or boolean false on any read or decode failure, so callers
        /// test "is bool" before casting. A failed or short read returns an empty array, so a
        /// device word of exactly MaxValue (0xFFFF) is a real value.
        /// </summary>
        public object readAndValidate(clsModbusParameter.types type, byte unitId, int startAddress, int? decimalPlaces = null)
        {

            object value = false;
            bool[] _boolValue;
            int[] data;
            var byteValue = new byte[] { };
            switch (type)
            {
                case clsModbusParameter.types.Int16:
                case clsModbusParameter.types.UInt16:
                case clsModbusParameter.types.StatusBits:
                case clsModbusParameter.types.ASCII:
                    data = readHoldingRegisters(unitId, startAddress, 1);
                    if (data.Length == 0)
                        return false;
                    switch (type)
                    {
                        case clsModbusParameter.types.UInt16:
                            value = processUInt16Value(data);
                            break;
                        case clsModbusParameter.types.Int16:
                            value = processInt16Value(data);
                            break;
                        case clsModbusParameter.types.StatusBits:
                        case clsModbusParameter.types.ASCII:
                            value = processUInt16Value(data);
                            // The two bytes come in BitConverter order, which puts the low byte
                            // first on little-endian hosts.
                            byteValue = BitConverter.GetBytes((ushort)value);
                            break;
                    }
                    if (type == clsModbusParameter.types.StatusBits)
                    {
                        // BitArray reads each byte from its least significant bit, so character 0
                        // is bit 0: the value 5 gives "1010000000000000".
                        System.Collections.BitArray bitArray = new System.Collections.BitArray(byteValue);
                        string bitString = "";
                        for (int i = 0; i < bitArray.Length; i++)
                        {
                            bitString += bitArray[i] ? "1" : "0";
                        }
                        value = bitString;
                    }
                    else if (type == clsModbusParameter.types.ASCII)
                    {
                        // Yields a two-character string, low byte first, so 0x4241 gives "AB".
                        value = (byteValue.Length == 2 ? System.Text.Encoding.ASCII.GetString(byteValue) : (object)false);
                    }
                    else
                    {
                        // With decimalPlaces the value becomes formatted text (Int16 1234 with 2
                        // gives "12.34"); otherwise it stays a boxed short or ushort.
                        if ((decimalPlaces != null))
                            value = applyDecimalPlaces(value, (int)decimalPlaces);
                    }
                    return value;
                case clsModbusParameter.types.Int32:
                case clsModbusParameter.types.UInt32:
                case clsModbusParameter.types.Float:
                    data = readHoldingRegisters(unitId, startAddress, 2);
                    if (data.Length == 0)
                        return false;
                    switch (type)
                    {
                        case clsModbusParameter.types.UInt32:
                            // UInt32 passes highLowOrder true, so the first register is the high
                            // half; Int32 and Float use EasyModbus HighLow order.
                            value = processUInt32Value(data, true);
                            break;
                        case clsModbusParameter.types.Int32:
                            value = processInt32Value(data);
                            break;
                        case clsModbusParameter.types.Float:
                            value = processFloatValue(data);
                            break;
                    }
                    if ((decimalPlaces != null))
                        value = applyDecimalPlaces(value, (int)decimalPlaces);
                    return value;
                case clsModbusParameter.types.SingleBit:
                    _boolValue = readDiscreteCoil(unitId, startAddress, 1);
                    if (_boolValue.Length == 0)
                        return false;
                    else
                    {
                        // The coil state comes back as the string "0" or "1" rather than a bool,
                        // so callers testing "is bool" detect only failures.
                        if (_boolValue[0] == false)
                            return "0";
                        else
                            return "1";
                    }
            }
            // Double, and any other type not listed above, returns false.
            return false;
        }
        public int[] readHoldingRegisters(byte unitID, int startAddress, int count)
        {
            try
            {
                // An empty array covers a closed connection, a reply of the wrong length and any
                // exception; callers test Length.
                if (modbusClient.Connected == false)
                    return new int[] { };
                modbusClient.UnitIdentifier = unitID;
                int[] result = modbusClient.ReadHoldingRegisters(startAddress, count);
                return result.Length == count ? result : new int[] { };
            }
            catch (Exception)
            {
                return new int[] { };
            }
        }
        public bool[] readDiscreteCoil(byte unitID, int startAddress, int count)
        {
            try
            {
                if (modbusClient.Connected == false)
                    return new bool[] { };
                modbusClient.UnitIdentifier = unitID;
                bool[] result = modbusClient.ReadCoils(startAddress, count);
                return result.Length == count ? result : new bool[] { };
            }
            catch (Exception)
            {
                return new bool[] { };
            }
        }

        public bool writeHoldingRegister(byte unitID, int address, int value, bool readBackCheck = false)
        {
            try
            {
                // The loop repeats only when read-back is requested; without it the first write
                // returns true. An exception from the write itself reaches the outer catch and
                // returns false at once.
                for (int i = 0; i < 3; i++)
                {
                    if (!modbusClient.Connected)
                        return false;
                    modbusClient.UnitIdentifier = unitID;
                    modbusClient.WriteSingleRegister(address, value);
                    if (readBackCheck)
                    {
                        try
                        {
                            System.Threading.Thread.Sleep(200);
                            // A failed read gives an empty array, so indexing throws, the inner
                            // catch swallows it and the loop writes again; three failed checks
                            // return false. The second comparison accepts a match once the word is
                            // read as an unsigned 16-bit value.
                            var productMode = readHoldingRegisters(unitID, address, 1);
                            if (productMode[0] == value)
                                return true;
                            if (processUInt16Value(productMode) == value)
                                return true;
                        }
                        catch (Exception)
                        {
                        }

                    }
                    else
                        return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool writeDiscreteCoil(byte unitID, int address, bool value, bool readBackCheck = false)
        {
            try
            {
                for (int i = 0; i < 3; i++)
                {
                    if (!modbusClient.Connected)
                        return false;
                    modbusClient.UnitIdentifier = unitID;
                    // This retry count is set on the shared client, so it stays in force for later
                    // requests.
                    modbusClient.NumberOfRetries = 3;
                    modbusClient.WriteSingleCoil(address, value);
                    if (readBackCheck)
                    {
                        try
                        {
                            System.Threading.Thread.Sleep(200);
                            var productMode = readDiscreteCoil(unitID, address, 1);
                            if (productMode[0] == value)
                                return true;
                        }
                        catch (Exception)
                        {
                        }

                    }
                    else
                        return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion Read Write
        #region Process and Convert
        public int processInt32Value(int[] words)
        {
            if (words.Length != 2)
            {
                return int.MaxValue;
            }
            // HighLow order makes the first register the high 16 bits.
            return ModbusClient.ConvertRegistersToInt(words, ModbusClient.RegisterOrder.HighLow);
        }
        public uint processUInt32Value(int[] words, bool highLowOrder = false)
        {
            if (words.Length != 2)
            {
                return uint.MaxValue;
            }
            // With highLowOrder true, words[0] is the upper half: [1,2] gives 65538; with false
            // the roles swap, so [1,2] gives 131073. This assumes BitConverter's little-endian
            // byte order.
            int[] reorderedWords = new int[] { highLowOrder ? words[1] : words[0], highLowOrder ? words[0] : words[1] };
            byte[] value_low = BitConverter.GetBytes(reorderedWords[1]);
            byte[] value_high = BitConverter.GetBytes(reorderedWords[0]);
            uint value = BitConverter.ToUInt32(new byte[] { value_high[0], value_high[1], value_low[0], value_low[1] }, 0);
            return value;
        }
        public short processInt16Value(int[] words)
        {
            if (words.Length != 1)
            {
                return short.MaxValue;
            }
            // Convert.ToInt16 throws OverflowException for a word outside -32768..32767, and
            // nothing here catches it.
            return Convert.ToInt16(words[0]);
        }
        public ushort processUInt16Value(int[] words)
        {
            if (words.Length != 1)
            {
                return ushort.MaxValue;
            }
            // Keeps the low 16 bits of the int: 70000 gives 4464 and -1 gives 65535.
            byte[] value_low = BitConverter.GetBytes(words[0]);
            return BitConverter.ToUInt16(value_low, 0);
        }
        public float processFloatValue(int[] words)
        {
            if (words.Length != 2)
            {
                return float.MaxValue;
            }
            return ModbusClient.ConvertRegistersToFloat(words, ModbusClient.RegisterOrder.HighLow);
        }
        public int[] int32ToWordArray(int value)
        {
            return ModbusClient.ConvertIntToRegisters(value, ModbusClient.RegisterOrder.HighLow);
        }
        public int[] uint32ToWordArray(uint value, bool highLowOrder)
        {
            // Splits the value into 16-bit halves; low_value holds the upper half. highLowOrder
            // true returns [upper, lower], the inverse of processUInt32Value with true: 65538
            // gives [1,2], and false gives [2,1].
            byte[] tempValue = BitConverter.GetBytes(value);
            byte[] low_bits = new byte[] { tempValue[2], tempValue[3], 0, 0 };
            byte[] high_bits = new byte[] { tempValue[0], tempValue[1], 0, 0 };
            int low_value = BitConverter.ToInt32(low_bits, 0);
            int high_value = BitConverter.ToInt32(high_bits, 0);
            if (highLowOrder)
                return new int[] { low_value, high_value };
            return new int[] { high_value, low_value };
        }

        public string applyDecimalPlaces(object value, int decimalPlaces)
        {
            double increment;
            // Scales the value by 10^-decimalPlaces and formats it with that many digits: 1234
            // with 2 gives "12.34", and 0 gives plain integer text. Parsing and formatting both
            // use the current culture.
            if (decimalPlaces == 0)
                increment = 1;
            else
                increment = 1D / Math.Pow(10, decimalPlaces);
            string formatString = decimalPlaces.ToString();
            var tempValue = double.Parse(value.ToString());
            double processedValue = tempValue * increment;
            processedValue = double.Parse(processedValue.ToString());
            return processedValue.ToString($"F{formatString}");
        }
        #endregion Process and Convert
    }
}

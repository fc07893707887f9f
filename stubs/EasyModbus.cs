// Stand-in for the EasyModbus library, which no registry serves here: a Modbus RTU master over
// System.IO.Ports.SerialPort with only the members this program calls (see README.md).
using System;
using System.IO.Ports;

namespace EasyModbus
{
    public class ModbusClient
    {
        public enum RegisterOrder { LowHigh = 0, HighLow = 1 }

        private System.IO.Ports.SerialPort port;
        public string SerialPort { get; set; }
        public int Baudrate { get; set; } = 9600;
        public Parity Parity { get; set; } = Parity.None;
        public StopBits StopBits { get; set; } = StopBits.One;
        public int ConnectionTimeout { get; set; } = 1000;
        public byte UnitIdentifier { get; set; } = 1;
        public int NumberOfRetries { get; set; } = 3;
        public bool Connected { get { return port != null && port.IsOpen; } }

        public void Connect()
        {
            Disconnect();
            port = new System.IO.Ports.SerialPort(SerialPort, Baudrate, Parity, 8, StopBits) { ReadTimeout = ConnectionTimeout, WriteTimeout = ConnectionTimeout };
            port.Open();
        }

        public void Disconnect()
        {
            if (port != null)
                port.Dispose();
            port = null;
        }

        /// <summary>
        /// Unlike EasyModbus, which throws an ArgumentException for a starting address above 65535
        /// or a quantity above 125, this stub makes no range check.
        /// </summary>
        public int[] ReadHoldingRegisters(int start, int quantity)
        {
            byte[] data = Request(3, start, quantity, null);
            int[] values = new int[quantity];
            for (int i = 0; i < quantity; i++)
                values[i] = (short)(data[1 + 2 * i] << 8 | data[2 + 2 * i]);
            return values;
        }

        public bool[] ReadCoils(int start, int quantity)
        {
            byte[] data = Request(1, start, quantity, null);
            bool[] values = new bool[quantity];
            for (int i = 0; i < quantity; i++)
                values[i] = (data[1 + i / 8] >> (i % 8) & 1) == 1;
            return values;
        }

        public void WriteSingleRegister(int address, int value)
        {
            Request(6, address, value & 0xFFFF, null);
        }

        public void WriteSingleCoil(int address, bool value)
        {
            Request(5, address, value ? 0xFF00 : 0, null);
        }

        public void WriteMultipleRegisters(int start, int[] values)
        {
            byte[] data = new byte[values.Length * 2];
            for (int i = 0; i < values.Length; i++)
            {
                data[2 * i] = (byte)(values[i] >> 8);
                data[2 * i + 1] = (byte)values[i];
            }
            Request(16, start, values.Length, data);
        }

        public void WriteMultipleCoils(int start, bool[] values)
        {
            byte[] data = new byte[(values.Length + 7) / 8];
            for (int i = 0; i < values.Length; i++)
                if (values[i])
                    data[i / 8] |= (byte)(1 << (i % 8));
            Request(15, start, values.Length, data);
        }

        public static int ConvertRegistersToInt(int[] registers, RegisterOrder order)
        {
            int high = order == RegisterOrder.HighLow ? registers[0] : registers[1];
            int low = order == RegisterOrder.HighLow ? registers[1] : registers[0];
            return high << 16 | (low & 0xFFFF);
        }

        public static float ConvertRegistersToFloat(int[] registers, RegisterOrder order)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(ConvertRegistersToInt(registers, order)), 0);
        }

        public static int[] ConvertIntToRegisters(int value, RegisterOrder order)
        {
            int high = (short)(value >> 16), low = (short)value;
            return order == RegisterOrder.HighLow ? new int[] { high, low } : new int[] { low, high };
        }

        /// <summary>
        /// Sends one request (function, address, quantity or value, then the data bytes of a
        /// multiple write) and returns the reply's bytes after unit and function. An exception
        /// reply, a bad CRC or a timeout after every retry throws.
        /// </summary>
        private byte[] Request(byte function, int address, int value, byte[] data)
        {
            if (!Connected)
                throw new InvalidOperationException("Serial port not connected");
            int dataLength = data == null ? 0 : data.Length + 1;
            byte[] frame = new byte[8 + dataLength];
            frame[0] = UnitIdentifier;
            frame[1] = function;
            frame[2] = (byte)(address >> 8);
            frame[3] = (byte)address;
            frame[4] = (byte)(value >> 8);
            frame[5] = (byte)value;
            if (data != null)
            {
                frame[6] = (byte)data.Length;
                Array.Copy(data, 0, frame, 7, data.Length);
            }
            AppendCrc(frame);
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    port.DiscardInBuffer();
                    port.Write(frame, 0, frame.Length);
                    byte[] head = ReadBytes(3);
                    if ((head[1] & 0x80) != 0)
                    {
                        ReadBytes(2);
                        // An exception reply gives one ModbusException with the code in its
                        // message. EasyModbus instead throws a separate exception class for each
                        // code, such as FunctionCodeNotSupportedException.
                        throw new ModbusException("Modbus exception code " + head[2]);
                    }
                    int rest = function <= 4 ? head[2] + 2 : 5;
                    byte[] reply = new byte[3 + rest];
                    Array.Copy(head, reply, 3);
                    Array.Copy(ReadBytes(rest), 0, reply, 3, rest);
                    if (Crc(reply, reply.Length - 2) != (reply[reply.Length - 2] | reply[reply.Length - 1] << 8))
                        throw new ModbusException("CRC error");
                    byte[] result = new byte[reply.Length - 4];
                    Array.Copy(reply, 2, result, 0, result.Length);
                    return result;
                }
                catch (TimeoutException)
                {
                    if (attempt >= NumberOfRetries)
                        throw;
                }
            }
        }

        private byte[] ReadBytes(int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count;)
                read += port.Read(buffer, read, count - read);
            return buffer;
        }

        private static void AppendCrc(byte[] frame)
        {
            int crc = Crc(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
        }

        private static int Crc(byte[] bytes, int length)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= bytes[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? crc >> 1 ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }

    public class ModbusException : Exception
    {
        public ModbusException(string message) : base(message) { }
    }
}

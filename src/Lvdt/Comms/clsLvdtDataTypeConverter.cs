using EasyModbus;
using System;
using System.Linq;
using System.Text;

namespace CyleTia.Lvdt.Comms
{
    /// <summary>
    /// Converts values to and from lists of 16-bit Modbus registers.
    /// </summary>
    public static class clsLvdtDataTypeConverter
    {
        /// <summary>
        /// Chooses the register count for each type: 1 for 16-bit, 2 for 32-bit and float, 4 for
        /// double. Signed ints are first reinterpreted as unsigned, so their bit pattern is kept.
        /// An unlisted type throws.
        /// </summary>
        public static short[] split(clsModbusParameter.types type, object data)
        {
            switch (type)
            {
                case clsModbusParameter.types.Int16: return split(1, (UInt16)(Int16)data);
                case clsModbusParameter.types.UInt16: return split(1, (UInt16)data);
                case clsModbusParameter.types.Int32: return split(2, (UInt32)(Int32)data);
                case clsModbusParameter.types.UInt32: return split(2, (UInt32)data);
                case clsModbusParameter.types.Float: return split(2, (float)data);
                case clsModbusParameter.types.Double: return split(4, (double)data);
                case clsModbusParameter.types.SingleBit: return split((bool)data);
                case clsModbusParameter.types.StatusBits: return split(1, (UInt16)data);
                case clsModbusParameter.types.ASCII: return split(1, (UInt16)data);

                default: throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        public static bool joinBool(short[] data)
        {
            return data[0] != 0;
        }

        public static byte joinUInt8(short[] data)
        {
            return (byte)join(data);
        }

        public static sbyte joinInt8(short[] data)
        {
            return (sbyte)join(data);
        }

        public static UInt16 joinUInt16(short[] data)
        {
            return (UInt16)join(data);
        }

        public static Int16 joinInt16(short[] data)
        {
            return (Int16)join(data);
        }

        public static UInt32 joinUInt32(short[] data)
        {
            return (UInt32)join(data);
        }

        public static Int32 joinInt32(short[] data)
        {
            return (Int32)join(data);
        }

        public static UInt64 joinUInt64(short[] data)
        {
            return join(data);
        }

        public static Int64 joinInt64(short[] data)
        {
            return (Int64)join(data);
        }

        public static float joinFloat(short[] data)
        {
            // join gives 64 bits, and ToSingle uses only the first 4 bytes, which are the low 32
            // bits on a little-endian host.
            return BitConverter.ToSingle(BitConverter.GetBytes(join(data)), 0);
        }

        public static double joinDouble(short[] data)
        {
            return BitConverter.ToDouble(BitConverter.GetBytes(join(data)), 0);
        }

        public static string joinString(short[] data)
        {
            // Two characters a register, the first in the upper byte, as split writes them.
            return Encoding.ASCII.GetString(data.SelectMany(word => new byte[] { (byte)((UInt16)word >> 8), (byte)word }).ToArray());
        }

        /// <summary>
        /// extracts the values from the data type so that it can be written to the modbus
        /// </summary>
        /// <param name="len"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static short[] split(int len, byte[] data)
        {
            var registers = new short[len];

            for (int i = 1; i <= len * 2; i++)
            {
                var byte_value = data[(len * 2) - i];
                var register_idx = (i - 1) / 2;
                if (i % 2 == 1)
                {
                    /// left hand byte (goes in the upper part of the 16-bit register)
                    registers[register_idx] = (short)(byte_value << 8);
                }
                else
                {
                    /// right hand byte (goes in the lower part of the 16-bit register)
                    registers[register_idx] |= (byte_value);
                }
            }

            return registers;
        }

        public static short[] split(int len, UInt64 data)
        {
            // GetBytes always returns 8 bytes here. With len 1, only the low two bytes are sent.
            byte[] arr = BitConverter.GetBytes(data);
            return split(len, arr);
        }

        public static short[] split(int len, float data)
        {
            byte[] arr = BitConverter.GetBytes(data);
            return split(len, arr);
        }

        public static short[] split(int len, double data)
        {
            byte[] arr = BitConverter.GetBytes(data);
            return split(len, arr);
        }

        /// <summary>
        /// single bit does not have an array to write
        /// * single-bit actually has 16-bits, with one bit going high that performs an action
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static short[] split(bool data)
        {
            return new short[] { (short)(data ? 1 : 0) };
        }
        /// <summary>
        /// forms the data type for the main program
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static UInt64 join(short[] data)
        {
            UInt64 result = 0;
            for (int byte_idx = 0; byte_idx < data.Length; byte_idx++)
            {
                // The first word is the most significant, as split writes them. The cast to UInt16
                // stops a negative short from sign-extending into the higher words.
                result |= ((UInt64)(UInt16)data[byte_idx] << (16 * (data.Length - 1 - byte_idx)));
            }
            return result;
        }
    }
}

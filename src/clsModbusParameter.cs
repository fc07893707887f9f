/*
 * Describes one Modbus parameter: its register address, data type, access mode, name and
 * functionality text, minimum and maximum kept as strings, and write options (protected, read-back
 * check, sleep after), plus a string holding the current value. The register width in words, and
 * from it the byte length, follow from the data type alone.
 */
namespace CyleTia
{
    public class clsModbusParameter
    {
        /// <summary>
        /// Members start at 1, so default(types), which is 0, is not a member and gives a
        /// wordLength of 0.
        /// </summary>
        public enum types
        {
            Int16 = 1,
            UInt16 = 2,
            Int32 = 3,
            UInt32 = 4,
            StatusBits = 5,
            ASCII = 6,
            SingleBit = 7,
            Float = 8,
            Double = 9
        }
        public enum rw
        {
            RW = 1,
            RO = 2,
            WO = 3
        }
        public clsModbusParameter(int address, types varType, rw rwAccess, string name, string functionality, string strMin, string strMax, bool protectedRegister = false, bool readBackCheck = false, int sleepAfter = 0)
        {
            this.address = address;
            this.varType = varType;
            this.rwAccess = rwAccess;
            this.name = name;
            this.functionality = functionality;
            this.strMin = strMin;
            this.strMax = strMax;
            this.protectedRegister = protectedRegister;
            this.readBackCheck = readBackCheck;
            this.sleepAfter = sleepAfter;
            // The value starts as ""; changedValue is not set here, so it starts false.
            this.value = "";
        }
        public int address { get; set; }
        public int wordLength
        {
            get
            {
                // The 16-bit types, status bits, ASCII and single bit take one word, 32-bit
                // integers and Float take two, Double takes four, and anything else gives 0.
                switch (this.varType)
                {
                    case types.Int16:
                        return 1;
                    case types.UInt16:
                        return 1;
                    case types.Int32:
                        return 2;
                    case types.UInt32:
                        return 2;
                    case types.StatusBits:
                        return 1;
                    case types.ASCII:
                        return 1;
                    case types.SingleBit:
                        return 1;
                    case types.Float:
                        return 2;
                    case types.Double:
                        return 4;
                    default:
                        return 0;
                }
            }
        }
        public int dataLength
        {
            get
            {
                // The length in bytes is twice the word count, e.g. 4 for Float.
                return this.wordLength * 2;
            }
        }
        public types varType { get; set; }
        public rw rwAccess { get; set; }
        public string name { get; set; }
        public string functionality { get; set; }
        public string strMin { get; set; }
        public string strMax { get; set; }
        public bool protectedRegister { get; set; }
        public bool readBackCheck { get; set; }
        public int sleepAfter { get; set; }
        public string value { get; set; }
        public bool changedValue { get; set; }
    }
}

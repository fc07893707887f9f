/*
 * Holds the description of one Modbus parameter: start address, data type, access mode,
 * descriptive strings, limits and flags for writing, plus its current value. The constructor
 * derives wordLength from the type through getWordLength, so changing varType later leaves
 * wordLength as it was.
 */
using System;

namespace CyleTia
{
    public class ModbusParameter
    {
        public enum rw
        {
            ReadWrite = 1,
            ReadOnly = 2,
            WriteOnly = 3,
        }

        public enum types
        {
            Int16 = 1,
            UInt16 = 2,
            Int32 = 3,
            UInt32 = 4,
            StatusBits = 5,
            ASCIIChars = 6,
            SingleBit = 7,
            Float = 8,
        }

        //Constructor.
        public ModbusParameter(int address, types varType, rw rwAccess, string name, string functionality, string strMin, string strMax, bool protectedRegister, bool readBackCheck, int sleepAfter)
        {
            this.address = address;
            this.wordLength = getWordLength(varType);
            this.varType = varType;
            this.rwAccess = rwAccess;
            this.name = name;
            this.functionality = functionality;
            this.strMin = strMin;
            this.strMax = strMax;
            this.protectedRegister = protectedRegister;
            this.readBackCheck = readBackCheck;
            this.sleepAfter = sleepAfter;
        }

        /// <summary>
        /// Returns how many 16-bit registers the type occupies: 1 for 16-bit, bit, status and ASCII
        /// types, 2 for Int32, UInt32 and Float, and 0 for any value outside the enum, such as
        /// (types)9.
        /// </summary>
        public int getWordLength(types varType)
        {
            switch (varType)
            {
                case types.Int16:
                case types.UInt16:
                case types.StatusBits:
                case types.ASCIIChars:
                case types.SingleBit:
                    return 1;

                case types.Int32:
                case types.UInt32:
                case types.Float:
                    return 2;

                default:
                    return 0;
            }
        }

        //Properties.
        public int address { get; set; } = 0;
        public int wordLength { get; set; } = 0;
        public types varType { get; set; }
        public rw rwAccess { get; set; }
        public string name { get; set; }
        public string functionality { get; set; }
        /// <summary>
        /// The limits are kept as strings, and nothing in this class parses them or checks value
        /// against them.
        /// </summary>
        public string strMin { get; set; }
        public string strMax { get; set; }
        /// <summary>
        /// Starts empty and changedValue starts false, so a new parameter has no value and no
        /// pending change.
        /// </summary>
        public string value { get; set; } = "";
        public bool protectedRegister { get; set; } = false;
        public bool readBackCheck { get; set; } = false;
        public int sleepAfter { get; set; } = 0;
        public bool changedValue { get; set; } = false;

    }

}

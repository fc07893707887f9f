/*
 * Base register map holding a coil table and a word table keyed by Modbus start address;
 * subclasses fill them directly or through mergeMaps.
 */
using System.Collections.Generic;
using CyleTia;
using static CyleTia.clsModbusParameter;

namespace CyleTia.ModbusMaps
{
        public class clsModbusMap
        {
            public Dictionary<int, clsModbusParameter> modbusCoils = new Dictionary<int, clsModbusParameter>();
            public Dictionary<int, clsModbusParameter> modbusWords = new Dictionary<int, clsModbusParameter>();

            public enum enumMaps
            {
                COILS,
                WORDS,
            }

            /// <summary>
            /// Copies toMerge into the chosen table, with later entries replacing ones at the same
            /// address, and returns that same table rather than a copy. Any value other than COILS
            /// goes to the word table.
            /// </summary>
            public Dictionary<int, clsModbusParameter> mergeMaps(enumMaps map, Dictionary<int, clsModbusParameter> toMerge)
            {
                switch (map)
                {
                    case enumMaps.COILS:

                        foreach (KeyValuePair<int, clsModbusParameter> kv in toMerge)
                        {
                            modbusCoils[kv.Key] = kv.Value;
                        }

                        return this.modbusCoils;

                    case enumMaps.WORDS:
                    default:

                        foreach (KeyValuePair<int, clsModbusParameter> kv in toMerge)
                        {
                            modbusWords[kv.Key] = kv.Value;
                        }

                        return this.modbusWords;
                }
            }
        }
}

/*
 * Builds the word register table for an APT1000 temperature device. It takes the table inherited
 * from clsApt1000GeneralMap and adds or replaces the temperature entries listed here.
 */
using System.Collections.Generic;
using CyleTia;
using static CyleTia.clsModbusParameter;


namespace CyleTia.ModbusMaps
{
    public class clsApt1000TemperatureMap : clsApt1000GeneralMap

    {
        public clsApt1000TemperatureMap()
        {
            // Keys equal each entry's start address. Int32 and UInt32 entries span two 16-bit
            // registers, which is why they step by 2 (2 and 4, 100 and 102, 400 and 402, 442 and
            // 444), while the UInt16 block steps by 1 from 43 to 46.
            Dictionary<int, clsModbusParameter> tempWords = new Dictionary<int, clsModbusParameter>()
            {
                { 2, new clsModbusParameter(2, types.Int32, rw.RO, "Actual temperature", "Actual temperature in degrees celcius to 3 decimal places", "", "", true, false) },
                { 4, new clsModbusParameter(4, types.Int32, rw.RW, "Temperature offset", "Temperature offset in degrees celcius to 3 decimal places", "", "", false, true) },
                { 35, new clsModbusParameter(35, types.Int32, rw.RW, "Record: Maximum temperature", "Stored maximum temperature history", "", "", true, false) },
                { 37, new clsModbusParameter(37, types.Int32, rw.RW, "Record: Minimum temperature", "Stored minimum temperature history", "", "", true, false) },


                { 43, new clsModbusParameter(43, types.UInt16, rw.RO, "AD5421 actual offset", "Internal parameter only", "", "", true, false) },
                { 44, new clsModbusParameter(44, types.UInt16, rw.RO, "AD5421 actual gain", "Internal parameter only", "", "", true, false) },
                { 45, new clsModbusParameter(45, types.UInt16, rw.RO, "AD5421 fault", "Internal parameter only", "", "", true, false) },
                { 46, new clsModbusParameter(46, types.UInt16, rw.RO, "NV verification", "Internal parameter only", "", "", true, false) },
                { 47, new clsModbusParameter(47, types.UInt32, rw.RO, "Absolute resistance", "Absolute measured resistance", "", "", true, false) },

                { 100, new clsModbusParameter(100, types.Int32, rw.RW, "Temperature zero", "Temperature to read at 4mA, in degrees celcius to 3 decimal places", "", "") },
                { 102, new clsModbusParameter(102, types.Int32, rw.RW, "Temperature span", "Temperature to read at 20mA, in degrees celcius to 3 decimal places", "", "") },

                { 400, new clsModbusParameter(400, types.Int32, rw.RO, "ADC output calibration point 1", "Internal parameter only", "", "", true, false) },
                { 402, new clsModbusParameter(402, types.Int32, rw.RO, "ADC output calibration point 2", "Internal parameter only", "", "", true, false) },

                { 442, new clsModbusParameter(442, types.Int32, rw.RW, "Temperature calibration point 1", "Internal parameter only", "", "", true, false, 4000 - GlobalVars.SOLVODOR_WRITE_DELAY) },
                { 444, new clsModbusParameter(444, types.Int32, rw.RW, "Temperature calibration point 2", "Internal parameter only", "", "", true, false, 4000 - GlobalVars.SOLVODOR_WRITE_DELAY) },

            };
            // The base constructor has run by this point, so mergeMaps adds these entries to the
            // inherited word table, replacing any at the same address, and hands back that same
            // dictionary.
            this.modbusWords = mergeMaps(clsModbusMap.enumMaps.WORDS, tempWords);
        }
    }

}

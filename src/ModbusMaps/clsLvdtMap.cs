/*
 * Defines the LVDT device's register map used by clsLvdtComms: an empty coil table and a word
 * table keyed by start address. Most values sit right after a selector word for a sensor or point
 * number. The sensor selectors are the addresses listed in clsLvdtComms.sensorSelectors.
 */
using System.Collections.Generic;
using CyleTia;
using static CyleTia.clsModbusParameter;

namespace CyleTia.ModbusMaps
{
    public class clsLvdtMap : clsModbusMap
    {
        public clsLvdtMap()
        {
            // Left empty, so readCoil and writeCoil find no address and fail.
            this.modbusCoils = new Dictionary<int, clsModbusParameter>
            {

            };

            // Address gaps follow the data type: Int16 takes one register, Int32 and Float two,
            // and Double four. For example, the Double at 4 runs to 7 before the Int32 at 8, and
            // the Float at 34 and Int32 at 37 end just before 36 and 39. readWords and writeWords
            // use each entry's wordLength as the register count.
            this.modbusWords = new Dictionary<int, clsModbusParameter>() {
                { 0, new clsModbusParameter(0, types.Int16, rw.RO, "Modbus slave address", "Unique Modbus ident of the LVDT", "1", "247") },
                { 2, new clsModbusParameter(2, types.Int16, rw.RW, "LVDT sensor number", "Select a specific sensor. 8 == all", "0", "8") },

                { 3, new clsModbusParameter(3, types.Int16, rw.RW, "Pressure calibration point number", "Select a specific calibration point", "1", "5") },

                { 4, new clsModbusParameter(4, types.Double, rw.RW, "Pressure calibration value", "Pressure calibration value", "0", "407886.500") },
                { 8, new clsModbusParameter(8, types.Int32, rw.RO, "Pressure calibration ADC output", "Raw ADC Values", "", "") },

                { 10, new clsModbusParameter(10, types.Double, rw.RW, "Actual pressure MV offset", "Actual pressure MV offset", "0", "407886.500") },

                { 14, new clsModbusParameter(14, types.Int16, rw.RW, "External temperature sensor number", "Select a specific sensor. 8 == all", "0", "8") },

                { 15, new clsModbusParameter(15, types.Int16, rw.RW, "External temperature calibration point number", "Select a specific calibration point", "1", "2") },

                { 16, new clsModbusParameter(16, types.Float, rw.RW, "External temperature calibration value", "External temperature calibration value", "96.09", "150") },
                { 18, new clsModbusParameter(18, types.Int32, rw.RO, "External temperature calibration ADC output", "Raw ADC Values", "", "") },

                { 20, new clsModbusParameter(20, types.Float, rw.RW, "Temperature offset", "Temperature offset", "", "") },

                { 22, new clsModbusParameter(22, types.Int16, rw.RW, "Temperature coefficient sensor number", "Select a specific sensor", "0", "7") },

                { 23, new clsModbusParameter(23, types.Int16, rw.RW, "Temperature coefficient point number", "Select a specific calibration point (e.g. 23 -> point 2, coefficient 3)", "11", "54") },

                { 24, new clsModbusParameter(24, types.Double, rw.RW, "Temperature coefficient value", "Temperature coefficient value", "", "") },

                { 28, new clsModbusParameter(28, types.Int16, rw.RW, "Actual pressure MV sensor number", "Actual pressure MV sensor number", "0", "7") },
                { 29, new clsModbusParameter(29, types.Double, rw.RO, "Actual pressure MV value", "Actual pressure MV value", "", "") },

                { 33, new clsModbusParameter(33, types.Int16, rw.RW, "External temperature sensor number", "Select a specific sensor", "0", "7") },
                { 34, new clsModbusParameter(34, types.Float, rw.RO, "External temperature value", "External temperature value", "-10", "120") },

                { 36, new clsModbusParameter(36, types.Int16, rw.RW, "Serial number sensor number", "Select a specific sensor", "0", "7") },
                { 37, new clsModbusParameter(37, types.Int32, rw.RW, "Serial number value", "Serial number value", "", "") },

                { 39, new clsModbusParameter(39, types.Int16, rw.RW, "Window size", "Window size for moving average", "16", "32") },

                { 40, new clsModbusParameter(40, types.Int16, rw.RW, "Temperature selection and compensation", "0 - Disabled, 1 - Enabled", "0", "3") },

                { 41, new clsModbusParameter(41, types.Int16, rw.RO, "Calibration status", "0 - Complete, 1 - In Progress, 2 - Idle", "0", "2") },

            };
        }
    }
}

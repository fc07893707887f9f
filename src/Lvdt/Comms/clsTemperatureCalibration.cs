/*
 * Reads and writes one sensor's temperature calibration registers over Modbus: two calibration
 * points, an offset, a window size and a compensation on/off switch. Every value read or write
 * first writes the sensor number to SELECT and gives false or 0 if that fails. Point number, point
 * value and compensation writes check their ranges before touching the bus. waitForCalibration
 * polls the shared CAL_STATUS register until it reads 0 or the sensor's timeout passes.
 */
using EasyModbus;
using CyleTia.Lvdt;
using System;

namespace CyleTia.Lvdt.Comms
{
    public class clsTemperatureCalibration
    {
        public clsTemperatureCalibration(clsLvdtSensorConfig sensor)
        {
            this.sensor = sensor;
        }

        public clsLvdtSensorConfig sensor { get; set; }

        /// <summary>
        /// Writes request readback only while debug mode is OFF.
        /// </summary>
        private bool READBACK { get { return sensor.SENSOR_COMMS.clsLvdtCalibrationVars.DEBUG_MODE == clsLvdtCalibrationVars.ENUM_DEBUG_MODE.OFF; } }
        private byte id { get { return sensor.MODBUS_ID; } }
        private byte sn { get { return sensor.SENSOR_NUMBER; } }

        bool selectSensor() { return sensor.SENSOR_COMMS.selectSensor(id, (ushort)MINIMAP.SELECT, sn); }

        /// <summary>
        /// Register addresses on the device; CAL_STATUS 41 is the same register the pressure
        /// calibration and compensation classes poll.
        /// </summary>
        enum MINIMAP : ushort
        {
            SELECT = 14,
            CAL_POINT_NUMBER = 15,
            CAL_POINT_VALUE = 16,
            RAW_VALUE = 18,
            OFFSET = 20,
            WINDOW_SIZE = 39,
            TEMP_COMPENSATION = 40,
            CAL_STATUS = 41
        }

        /// <summary>
        /// Only points 1 and 2 exist here; other values are rejected before selection.
        /// </summary>
        public bool writeCalibrationPointNumber(short point)
        {/// point is 1 to 2
            if (point < 1 || point > 2 || !selectSensor()) { return false; }

            return sensor.SENSOR_COMMS.writeWords(id, (ushort)MINIMAP.CAL_POINT_NUMBER, new short[] { point }, READBACK);
        }

        public short readCalibrationPointNumber()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinInt16(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.CAL_POINT_NUMBER));
        }

        public bool writeCalibrationPointValue(float value)
        {
            // Accepts 96.09 to 150 inclusive. For example, 96.0 returns false with no bus traffic.
            if (value < 96.09 || value > 150 || !selectSensor()) { return false; }

            return sensor.SENSOR_COMMS.writeWords(id, (ushort)MINIMAP.CAL_POINT_VALUE, clsLvdtDataTypeConverter.split(clsModbusParameter.types.Float, value), READBACK);
        }

        public float readCalibrationPointValue()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinFloat(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.CAL_POINT_VALUE));
        }

        /// <summary>
        /// Decoded as an Int32 here, while clsTemperatureRaw reads register 34 as a float.
        /// </summary>
        public int readRawValue()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinInt32(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.RAW_VALUE));
        }

        /// <summary>
        /// No range check on the offset; it is sent as a float over two registers.
        /// </summary>
        public bool writeOffset(float offset)
        {
            if (!selectSensor()) { return false; }

            return sensor.SENSOR_COMMS.writeWords(id, (ushort)MINIMAP.OFFSET, clsLvdtDataTypeConverter.split(clsModbusParameter.types.Float, offset), READBACK);
        }

        public float readOffset()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinFloat(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.OFFSET));
        }

        /// <summary>
        /// Uses one register, and the short keeps its bit pattern, so -1 is sent as 0xFFFF.
        /// </summary>
        public bool writeWindowSize(short window)
        {
            if (!selectSensor()) { return false; }

            return sensor.SENSOR_COMMS.writeWords(id, (ushort)MINIMAP.WINDOW_SIZE, clsLvdtDataTypeConverter.split(clsModbusParameter.types.Int16, window), READBACK);
        }

        public short readWindowSize()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinInt16(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.WINDOW_SIZE));
        }

        /// <summary>
        /// Anything but 0 or 1 is rejected before selection.
        /// </summary>
        public bool writeTempCompensation(short selection)
        {/// 0 is off, 1 is on
            if (selection < 0 || selection > 1 || !selectSensor()) { return false; }

            return sensor.SENSOR_COMMS.writeWords(id, (ushort)MINIMAP.TEMP_COMPENSATION, clsLvdtDataTypeConverter.split(clsModbusParameter.types.Int16, selection), READBACK);
        }

        public short readTempCompensation()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinInt16(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.TEMP_COMPENSATION));
        }

        /// <summary>
        /// reads the calibration status register to determine if the last command has completed
        /// </summary>
        /// <returns></returns>
        public short readCalStatus()
        {
            // A failed read gives -1, never the 0 that means complete.
            short[] status = sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.CAL_STATUS);
            return status.Length == 0 ? (short)-1 : clsLvdtDataTypeConverter.joinInt16(status);
        }

        /// <summary>
        /// Polls with no pause between reads. A failed status read gives -1, so the loop keeps
        /// going until more than CALIBRATION_TIMEOUT seconds pass.
        /// </summary>
        public bool waitForCalibration()
        {/// waits 'till you get zero
            DateTime startTime = DateTime.Now;
            while (readCalStatus() != 0)
            {
                if ((DateTime.Now - startTime) > TimeSpan.FromSeconds(sensor.CALIBRATION_TIMEOUT))
                {
                    return false;
                }
            }
            return true;
        }
    }
}

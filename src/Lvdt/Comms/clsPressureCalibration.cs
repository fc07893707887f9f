/*
 * Reads and writes one sensor's pressure calibration registers over Modbus through the comms
 * object on its config. Most calls first write the sensor number to the SELECT register so that
 * the access which follows targets that sensor, and they return false or 0 if selection fails.
 * Values are packed and unpacked by clsLvdtDataTypeConverter. After a command, waitForCalibration
 * polls CAL_STATUS until it reads 0 or the sensor's timeout passes.
 */
using EasyModbus;
using CyleTia.Lvdt;
using System;

namespace CyleTia.Lvdt.Comms
{
    public class clsPressureCalibration
    {
        public clsPressureCalibration(clsLvdtSensorConfig sensor)
        {
            this.sensor = sensor;
        }

        public clsLvdtSensorConfig sensor { get; set; }

        /// <summary>
        /// Passed as the last argument of every write, so writes ask for readback only while debug
        /// mode is OFF.
        /// </summary>
        private bool READBACK { get { return sensor.SENSOR_COMMS.clsLvdtCalibrationVars.DEBUG_MODE == clsLvdtCalibrationVars.ENUM_DEBUG_MODE.OFF; } }
        private byte id { get { return sensor.MODBUS_ID; } }
        private byte sn { get { return sensor.SENSOR_NUMBER; } }

        bool selectSensor() { return sensor.SENSOR_COMMS.selectSensor(id, (ushort)MINIMAP.SELECT, sn); }

        /// <summary>
        /// Register addresses on the device; CAL_STATUS 41 is also polled by the temperature
        /// calibration and compensation classes.
        /// </summary>
        enum MINIMAP : ushort
        {
            SELECT = 2,
            CAL_POINT_NUMBER = 3,
            CAL_POINT_VALUE = 4,
            RAW_VALUE = 8,
            OFFSET = 10,
            CAL_STATUS = 41
        }

        /// <summary>
        /// A point outside 1 to 5 is rejected before the selection and before any bus traffic.
        /// </summary>
        public bool writeCalibrationPointNumber(short point)
        {/// point is 1 to 5
            if (point < 1 || point > 5 || !selectSensor()) { return false; }

            return sensor.SENSOR_COMMS.writeWords(id, (ushort)MINIMAP.CAL_POINT_NUMBER, new short[] { point }, READBACK);
        }

        public short readCalibrationPointNumber()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinInt16(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.CAL_POINT_NUMBER));
        }

        /// <summary>
        /// Unlike the reads, this and writeOffset do not select the sensor first. They act on
        /// whichever sensor an earlier call selected, for example writeCalibrationPointNumber.
        /// </summary>
        public bool writeCalibrationPointValue(double value)
        {// pressure is always 64-bit, so double is used
            return sensor.SENSOR_COMMS.writeWords(id, (ushort)MINIMAP.CAL_POINT_VALUE, clsLvdtDataTypeConverter.split(clsModbusParameter.types.Double, value), READBACK);
        }

        public double readCalibrationPointValue()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinDouble(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.CAL_POINT_VALUE));
        }

        public int readRawValue()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinInt32(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.RAW_VALUE));
        }

        public bool writeOffset(double offset)
        {
            return sensor.SENSOR_COMMS.writeWords(id, (ushort)MINIMAP.OFFSET, clsLvdtDataTypeConverter.split(clsModbusParameter.types.Double, offset), READBACK);
        }

        public double readOffset()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinDouble(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.OFFSET));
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
        /// Polls with no pause between reads. A failed read gives -1 and keeps the loop going until
        /// more than CALIBRATION_TIMEOUT seconds have passed.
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

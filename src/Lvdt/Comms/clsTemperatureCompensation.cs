/*
 * Sets temperature compensation coefficients on one sensor over Modbus. A point number and a
 * coefficient are combined into one register value that chooses the entry, and the value is then
 * written as a double. waitForCalibration polls the shared CAL_STATUS register until it reads 0 or
 * the timeout passes.
 */
using EasyModbus;
using CyleTia.Lvdt;
using System;

namespace CyleTia.Lvdt.Comms
{
    /// <summary>
    /// holds the commands relating to the temp compensation 
    /// </summary>
    public class clsTemperatureCompensation
    {
        public clsTemperatureCompensation(clsLvdtSensorConfig sensor)
        {
            this.sensor = sensor;
        }

        public clsLvdtSensorConfig sensor { get; set; }

        private bool READBACK { get { return sensor.SENSOR_COMMS.clsLvdtCalibrationVars.DEBUG_MODE == clsLvdtCalibrationVars.ENUM_DEBUG_MODE.OFF; } }
        private byte id { get { return sensor.MODBUS_ID; } }
        private byte sn { get { return sensor.SENSOR_NUMBER; } }

        bool selectSensor() { return sensor.SENSOR_COMMS.selectSensor(id, (ushort)MINIMAP.SELECT, sn); }

        /// <summary>
        /// Register addresses on the device; CAL_STATUS 41 is the same register the temperature and
        /// pressure calibration classes poll.
        /// </summary>
        enum MINIMAP : ushort
        {
            SELECT = 22,
            CAL_POINT_NUMBER = 23,
            CAL_POINT_VALUE = 24,
            CAL_STATUS = 41
        }

        public bool writeCalibrationPointNumber(short point, short coefficient)
        {/// point is 1 to 5, co-efficient is 1 to 4
            if (point < 1 || point > 5 || coefficient < 1 || coefficient > 4 || !selectSensor()) { return false; }

            // Example: point 3 with coefficient 2 writes 32, so valid values run from 11 to 54.
            point = (short)((point * 10) + coefficient);

            return sensor.SENSOR_COMMS.writeWords(id, (ushort)MINIMAP.CAL_POINT_NUMBER, new short[] { point }, READBACK);
        }

        public short readCalibrationPointNumber()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinInt16(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.CAL_POINT_NUMBER));
        }

        /// <summary>
        /// This write does not select the sensor. It lands on whichever sensor an earlier call
        /// selected, such as writeCalibrationPointNumber.
        /// </summary>
        public bool writeCalibrationPointValue(double value)
        {// float 32 double 64
            return sensor.SENSOR_COMMS.writeWords(id, (ushort)MINIMAP.CAL_POINT_VALUE, clsLvdtDataTypeConverter.split(clsModbusParameter.types.Double, value), READBACK);
        }

        public double readCalibrationPointValue()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinDouble(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.CAL_POINT_VALUE));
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
        /// Polls with no pause between reads. A failed read gives -1, so it loops until
        /// CALIBRATION_TIMEOUT seconds are exceeded.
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

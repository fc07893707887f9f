/*
 * Two small readers fetch a sensor's raw temperature, decoded as a float, and its raw pressure,
 * decoded as a double. Each reader first writes the sensor number to its own SELECT register,
 * which sits one below its RAW_VALUE register.
 */
using EasyModbus;
using CyleTia.Lvdt;

namespace CyleTia.Lvdt.Comms
{
    public class clsTemperatureRaw
    {
        public clsTemperatureRaw(clsLvdtSensorConfig sensor)
        {
            this.sensor = sensor;
        }
        public clsLvdtSensorConfig sensor { get; set; }

        private byte id { get { return sensor.MODBUS_ID; } }
        private byte sn { get { return sensor.SENSOR_NUMBER; } }

        bool selectSensor() { return sensor.SENSOR_COMMS.selectSensor(id, (ushort)MINIMAP.SELECT, sn); }

        enum MINIMAP : ushort
        {
            SELECT = 33,
            RAW_VALUE = 34
        }

        /// <summary>
        /// Returns 0 when selection fails, which looks the same as a real zero reading.
        /// </summary>
        public float readRawValue()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinFloat(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.RAW_VALUE));
        }

    }

    public class clsPressureRaw
    {
        public clsPressureRaw(clsLvdtSensorConfig sensor)
        {
            this.sensor = sensor;
        }
        public clsLvdtSensorConfig sensor { get; set; }

        private byte id { get { return sensor.MODBUS_ID; } }
        private byte sn { get { return sensor.SENSOR_NUMBER; } }

        bool selectSensor() { return sensor.SENSOR_COMMS.selectSensor(id, (ushort)MINIMAP.SELECT, sn); }

        /// <summary>
        /// These addresses differ from the pressure calibration class, which reads its raw value as
        /// an Int32 at register 8.
        /// </summary>
        enum MINIMAP : ushort
        {
            SELECT = 28,
            RAW_VALUE = 29
        }

        public double readRawValue()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinDouble(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.RAW_VALUE));
        }

    }
}

/*
 * Reads and writes a sensor's 32-bit serial number at register 37, each time after selecting the
 * sensor through register 36.
 */
using EasyModbus;
using CyleTia.Lvdt;
using System;

namespace CyleTia.Lvdt.Comms
{
    public class clsSerialNumber
    {
        public clsSerialNumber(clsLvdtSensorConfig sensor)
        {
            this.sensor = sensor;
        }
        public clsLvdtSensorConfig sensor { get; set; }

        private byte id { get { return sensor.MODBUS_ID; } }
        private byte sn { get { return sensor.SENSOR_NUMBER; } }

        bool selectSensor() { return sensor.SENSOR_COMMS.selectSensor(id, (ushort)MINIMAP.SELECT, sn); }

        enum MINIMAP : ushort
        {
            SELECT = 36,
            SERIAL_NUMBER = 37
        }

        public bool writeSerialNumber(int serial)
        {
            if (!selectSensor()) { return false; }

            // Always asks for readback, whatever the debug mode. The Int32 goes into two
            // registers, most significant first: 70000 (0x11170) is written as {0x0001, 0x1170}.
            return sensor.SENSOR_COMMS.writeWords(id, (ushort)MINIMAP.SERIAL_NUMBER, clsLvdtDataTypeConverter.split(clsModbusParameter.types.Int32, serial), true);
        }

        public int readSerialNumber()
        {
            if (!selectSensor()) { return 0; }

            return clsLvdtDataTypeConverter.joinInt32(sensor.SENSOR_COMMS.readWords(id, (ushort)MINIMAP.SERIAL_NUMBER));
        }
    }
}

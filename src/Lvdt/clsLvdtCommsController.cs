/*
 * Builds one clsLvdtComms per distinct COM port among the sensor configs and hands it to every
 * config on that port, so sensors sharing a port share one Modbus client. openSerialPorts and
 * closeSerialPorts then act once per port.
 */
using CyleTia.LvdtComms;
using System.Collections.Generic;
using CyleTia.Lvdt;
using CyleTia.Lvdt.Comms;
using CyleTia.Lvdt.Results;
using System.Windows.Forms;
using CyleTia.ModbusMaps;
using CyleTia.Classes;
using CyleTia.Enums;

namespace CyleTia.Lvdt
{
    public class clsLvdtCommsController
    {
        public List<clsLvdtSensorConfig> sensorConfigs { get; set; }

        public Dictionary<string, clsLvdtComms> sensorComms { get; set; } = new Dictionary<string, clsLvdtComms>();

        private clsLvdtCalibrationVars clsLvdtCalibrationVars { get; set; }

        public clsLvdtCommsController(clsLvdtCalibrationVars clsLvdtCalibrationVars, List<clsLvdtSensorConfig> sensorConfigs)
        {
            this.sensorConfigs = sensorConfigs;
            this.clsLvdtCalibrationVars = clsLvdtCalibrationVars;

            foreach (clsLvdtSensorConfig config in sensorConfigs)
            {
                // Only create a new comms class if there is not an existing class for that port
                if (!sensorComms.ContainsKey(config.COM_PORT))
                {
                    sensorComms[config.COM_PORT] = new clsLvdtComms(clsLvdtCalibrationVars, config.COM_PORT);
                }
                // Example: configs on COM3, COM3 and COM4 yield two comms objects, with the first
                // two configs pointing at the same one. Keys compare with the default ordinal
                // string comparer, so "com3" and "COM3" would get separate objects.
                config.SENSOR_COMMS = sensorComms[config.COM_PORT];
            }
        }

        public void openSerialPorts()
        {
            foreach (clsLvdtComms comms in this.sensorComms.Values)
            {
                comms.openSerialPort();
            }
        }

        public void closeSerialPorts()
        {
            foreach (clsLvdtComms comms in sensorComms.Values)
            {
                comms.closeSerialPort();
            }
        }

    }
}

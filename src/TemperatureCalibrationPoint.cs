using System;

namespace CyleTia
{
    [Serializable()]
    public class TemperatureCalibrationPoint
    {
        public Boolean calibrationComplete { get; set; } = false;
        public double targetTemperature { get; set; }
        public Double actualTemperature { get; set; }

        /// <summary>
        /// Five reading slots per point. readings_mf is the size of one reading count in pressure
        /// units: 1 for readings kept in pressure units.
        /// </summary>
        public double[] point_readings { get; set; } = new double[5];

        public double readings_mf { get; set; } = 1;

        public TemperatureCalibrationPoint()
        {

        }
    } 
}

/*
 * Pairs a sensor type with a channel in an immutable value type whose equality and operators
 * compare both fields exactly. The hash folds in only whether the type is ABSOLUTE and whether the
 * channel is CHANNEL_A, so pairs that compare unequal can share a hash code, while equal pairs
 * always hash alike.
 */
using System;
using System.IO.Ports;

namespace CyleTia.Classes
{
    public readonly struct strSensorTypeChannel : IEquatable<strSensorTypeChannel>
    {
        public GlobalVars.SensorType SENSOR_TYPE { get; }
        public Enums.enumMensorChannel MENSOR_CHANNEL { get; }
        public bool IS_ABSOLUTE => SENSOR_TYPE == GlobalVars.SensorType.ABSOLUTE;
        public strSensorTypeChannel(GlobalVars.SensorType sensorType, Enums.enumMensorChannel mensorChannel)
        {
            SENSOR_TYPE = sensorType;
            MENSOR_CHANNEL = mensorChannel;
        }

        public bool Equals(strSensorTypeChannel other)
        {
            return SENSOR_TYPE == other.SENSOR_TYPE && MENSOR_CHANNEL == other.MENSOR_CHANNEL;
        }
        public override bool Equals(object obj)
        {
            return obj is strSensorTypeChannel other && Equals(other);
        }
        public override int GetHashCode()
        {
            var hashCode = 17;
            hashCode = hashCode * 31 + IS_ABSOLUTE.GetHashCode();
            // Example: ABSOLUTE on CHANNEL_A gives (17 × 31 + 1) × 31 + 1 = 16369, since true
            // hashes to 1.
            hashCode = hashCode * 31 + (MENSOR_CHANNEL == Enums.enumMensorChannel.CHANNEL_A ? 1 : 0);
            return hashCode;
        }
        public override string ToString()
        {
            return $"{SENSOR_TYPE}, {MENSOR_CHANNEL}";
        }
        public static bool operator ==(strSensorTypeChannel left, strSensorTypeChannel right) => left.Equals(right);
        public static bool operator !=(strSensorTypeChannel left, strSensorTypeChannel right) => !left.Equals(right);
    }
}

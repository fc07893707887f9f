/*
 * Builds a list of sensor calibration settings from a comma-separated file in one pass over its
 * lines. extractData keeps one sensor under construction and a flag for whether compensation rows
 * are being read. addSensor moves that sensor into the result list when the next SENSOR row
 * arrives and again at the end of the file. Slot 0 of TEMPERATURE_POINTS is reserved for the
 * calibration temperature, and compensation points are appended after it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CyleTia.Enums;

namespace CyleTia
{
	/// <summary>
	/// Reads the calibration configuration file: each SENSOR row starts a new sensor and the
	/// following name,value rows fill it in (the same layout as clsLvdtConfigCsvParser). After a
	/// TEMPERATURE COMPENSATION POINTS row, numbered rows n,temperature add compensation
	/// temperatures. Rows before the first SENSOR row are ignored. An unknown name, a bad value or a
	/// sensor without a calibration temperature rejects the whole file: extractData returns null.
	/// </summary>
	public class CSVConfigurationProcessor
	{
		/// <summary>
		/// Read again on every extractData call, so changing it makes later calls read a different
		/// file.
		/// </summary>
		public string csvFilename;
		public CSVConfigurationProcessor(string filename)
		{
			csvFilename = filename;
		}

		public List<SOLVODORCalibrate> extractData()
		{
			List<SOLVODORCalibrate> sensors = new List<SOLVODORCalibrate>();
			SOLVODORCalibrate sensor = null;
			bool readingCompPoints = false;
			try
			{
				foreach (string line in File.ReadAllLines(csvFilename))
				{
					// Only the first two fields are used and any more are ignored; a row needs a
					// comma to count, so a bare "SENSOR" row without one is skipped like a blank
					// line.
					string[] setting = line.Split(',');
					if (setting.Length < 2)
						continue;
					string key = setting[0].Trim(), value = setting[1].Trim();
					if (key == "SENSOR")
					{
						// Finishes the previous sensor; for the first SENSOR row the sensor is
						// still null and this returns true.
						if (!addSensor(sensors, sensor))
							return null;
						sensor = new SOLVODORCalibrate();
						// Slot 0 must exist so the calibration row can replace it and comp points
						// land from index 1. Example: "Calibration Temperature (C),25" then "1,0"
						// and "2,50" give [25, 0, 50].
						sensor.TEMPERATURE_POINTS.Add(null); // [0], the calibration temperature
						// Resets the flag so the new sensor's rows are not taken as points until
						// its own heading row.
						readingCompPoints = false;
						continue;
					}
					if (sensor == null)
						continue;
					int point;
					// The number itself is not used: row order alone sets the position. A numeric
					// key before the heading falls to default and rejects the file.
					if (readingCompPoints && int.TryParse(key, out point))
					{
						sensor.TEMPERATURE_POINTS.Add(new TemperatureCalibrationPoint() { targetTemperature = toDouble(value) });
						continue;
					}
					switch (key)
					{
						case ("Product Model"):
							// Only these two exact texts are accepted.
							if (value == "APT1000")
								sensor.PRODUCT_MODEL_ENUM = GlobalVars.AptModel.APT1000;
							else if (value == "APT1000 (Ext. Temp.)")
								sensor.PRODUCT_MODEL_ENUM = GlobalVars.AptModel.APT1000_EXT_TEMP;
							else
								return null;
							sensor.PRODUCT_MODEL = value;
							break;
						case ("Sensor Serial Number"):
							sensor.SENSOR_SERIAL_NUMBER = uint.Parse(value, CultureInfo.InvariantCulture);
							break;
						case ("Factory Serial Number"):
							sensor.FACTORY_SERIAL_NUMBER = uint.Parse(value, CultureInfo.InvariantCulture);
							break;
						case ("Factory PCB GRN"):
							sensor.FACTORY_PCB_GRN = uint.Parse(value, CultureInfo.InvariantCulture);
							break;
						case ("Modbus ID"):
							// byte.Parse throws for values above 255 or below 0, which the catch
							// turns into null.
							sensor.MODBUS_ID_BYTES = byte.Parse(value, CultureInfo.InvariantCulture);
							sensor.MODBUS_ID = sensor.MODBUS_ID_BYTES;
							break;
						case ("Sensor Type"):
							// An unknown text makes the dictionary throw KeyNotFoundException,
							// which is caught, so the result is null.
							sensor.SENSOR_TYPE = (GlobalVars.SensorType)GlobalVars.sensorTypeMapRev[value];
							break;
						case ("Mensor Channel"):
							// Any value containing B or b selects channel B; everything else,
							// including an empty value, selects A.
							sensor.MENSOR_CHANNEL = (value.Contains("B") || value.Contains("b")) ? enumMensorChannel.CHANNEL_B : enumMensorChannel.CHANNEL_A;
							break;
						case ("Zero Pressure"):
							sensor.ZERO_PRESSURE = toDouble(value);
							break;
						case ("Full-Scale Pressure"):
							sensor.FULLSCALE_PRESSURE = toDouble(value);
							break;
						case ("Nominal Range (Bar)"):
							sensor.NOMINAL_RANGE = uint.Parse(value, CultureInfo.InvariantCulture);
							break;
						case ("Test Deviation (%)"):
							sensor.TEST_DEVIATION = toDouble(value);
							break;
						case ("Sensor Location"):
							sensor.SENSOR_LOCATION = (GlobalVars.sensorLocationCompensation)GlobalVars.sensorLocationMapRev[value];
							sensor.USE_EXTERNAL = sensor.SENSOR_LOCATION == GlobalVars.sensorLocationCompensation.ENABLED_EXTERNAL || sensor.SENSOR_LOCATION == GlobalVars.sensorLocationCompensation.DISABLED_EXTERNAL;
							break;
						case ("Jig COM Port"):
							sensor.JIG_COM_PORT = value;
							break;
						case ("Jig Channel"):
							sensor.JIG_CHANNEL_NUM = int.Parse(value, CultureInfo.InvariantCulture);
							break;
						case ("External Temperature 1 (C)"):
							sensor.EXT_TEMP_CAL_1 = toDouble(value);
							break;
						case ("External Resistance 1 (Ohm)"):
							sensor.EXT_TEMP_RESISTANCE_1 = toDouble(value);
							break;
						case ("External Temperature 2 (C)"):
							sensor.EXT_TEMP_CAL_2 = toDouble(value);
							break;
						case ("External Resistance 2 (Ohm)"):
							sensor.EXT_TEMP_RESISTANCE_2 = toDouble(value);
							break;
						case ("Calibration Temperature (C)"):
							// A repeated row overwrites slot 0 instead of adding a point.
							sensor.TEMPERATURE_POINTS[0] = new TemperatureCalibrationPoint() { targetTemperature = toDouble(value) };
							break;
						case ("TEMPERATURE COMPENSATION POINTS"):
							readingCompPoints = true;
							break;
						case ("Final Temperature Test (C)"):
							sensor.TEST_TEMPERATURE = toDouble(value);
							break;
						default:
							// Drops every sensor already collected, not just this one.
							return null;
					}
				}
				// A file with no SENSOR rows yields an empty list, not null.
				return addSensor(sensors, sensor) ? sensors : null;
			}
			catch (Exception)
			{
				// Unreadable file, bad number or unknown type/location text.
				return null;
			}
		}

		/// <summary>
		/// Adds a finished sensor; false when it has no calibration temperature.
		/// </summary>
		private static bool addSensor(List<SOLVODORCalibrate> sensors, SOLVODORCalibrate sensor)
		{
			if (sensor == null)
				return true;
			if (sensor.TEMPERATURE_POINTS[0] == null)
				return false;
			sensors.Add(sensor);
			return true;
		}

		private static double toDouble(string value)
		{
			// Invariant culture makes "2.5" parse the same on every machine; Float allows a sign,
			// exponent and surrounding spaces but no thousands separators.
			return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
		}
	}
}

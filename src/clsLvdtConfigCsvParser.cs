using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using CyleTia.Lvdt;
using static CyleTia.Lvdt.clsLvdtSensorConfig;
using CyleTia.Enums;

namespace CyleTia
{
	public class clsLvdtConfigCsvParser
	{
		public string csvFilename;
		public clsLvdtConfigCsvParser(String filename)
		{
			csvFilename = filename;
		}

		/// <summary>
		/// Only checks that the file can be read and has more than one line. It does not parse any
		/// values.
		/// </summary>
		public bool isFileValid()
		{
			try
			{
				string[] lines = File.ReadAllLines(csvFilename);
				if (lines.Length <= 1)
				{
					return false;
				}

				string[] header_row = lines[0].Split(',');
				if (header_row.Length < 1)
				{
					return false;
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public List<clsLvdtSensorConfig> extractData()
		{
			List<clsLvdtSensorConfig> LVDTS = new List<clsLvdtSensorConfig>();
			//LVDT Sensor Settings Strings
			clsLvdtSensorConfig sensor = null;

			// These flags are not reset by a new SENSOR line. Numbered lines that come before the
			// next section header go into whichever section was last opened.
			bool reading_temp_cal_points = false, reading_temp_comp_points = false;

			//Reading in the Sensor Settings Csv
			try
			{
				// Any parse error ends reading and returns no list, so the file is rejected.
				var lines = File.ReadAllLines(csvFilename);
				foreach (var line in lines)
				{
					string[] setting = line.Split(','); //Read in the parts of the line (Split at each comma)
					// Lines with no comma are skipped, so a section header needs at least one
					// comma after it to take effect.
					if (setting.Length < 2)
					{
						continue;
					}
					//LVDT sensor settings
					if (setting[0] == "SENSOR")
					{
						// A new SENSOR line finishes the sensor before it.
						if (sensor != null)
						{
							sensor.FIVE_PRESSURE_POINTS = sensor.get5PressurePoints();
							LVDTS.Add(sensor);
						}
						sensor = new clsLvdtSensorConfig();
					}

					// Lines before the first SENSOR line are ignored. The SENSOR line itself
					// matches no case below.
					if (sensor != null)
					{
						switch (setting[0])
						{
							case ("Product Model"):
								break;
							case ("Sensor Serial Number"):
								// int.Parse, byte.Parse and short.Parse throw on text that is not
								// a number or is out of range. For example, a Modbus ID of 300
								// throws, and the whole file is rejected.
								sensor.SENSOR_SERIAL_NUMBER = int.Parse(setting[1]);
								break;
							case ("Calibration Timeout (s)"):
								sensor.CALIBRATION_TIMEOUT = Convert.ToDouble(setting[1]);
								break;
							case ("COM Port"):
								sensor.COM_PORT = setting[1];
								break;
							case ("Modbus ID"):
								sensor.MODBUS_ID = byte.Parse(setting[1]);
								break;
							case ("Sensor Number (0-7)"):
								sensor.SENSOR_NUMBER = byte.Parse(setting[1]);
								break;
							case ("Sensor Type"):
								sensor.SENSOR_TYPE_STRING = setting[1];
								break;
							case ("Mensor Channel"):
								// Any value containing B or b selects channel B. "Channel A", an
								// empty value or anything else selects A.
								sensor.MENSOR_CHANNEL = (setting[1].Contains("B") || setting[1].Contains("b")) ? enumMensorChannel.CHANNEL_B : enumMensorChannel.CHANNEL_A;
								break;
							case ("Compensation"):
								sensor.TEMP_COMP_ENABLED = strToBool(setting[1]);
								break;
							case ("Window Size"):
								sensor.WINDOW_SIZE = short.Parse(setting[1]);
								break;
							case ("Pressure Offset"):
								sensor.PRESSURE_OFFSET = Convert.ToDouble(setting[1]);
								break;
							case ("Temperature Offset"):
								sensor.TEMPERATURE_OFFSET = Convert.ToSingle(setting[1]);
								break;
							case ("Perform Temperature Calibration"):
								sensor.PERFORM_TEMP_CAL = strToBool(setting[1]);
								break;
							case ("TEMPERATURE CALIBRATION POINTS"):
								reading_temp_cal_points = true;
								reading_temp_comp_points = false;
								break;
							case ("Perform Pressure Calibration"):
								sensor.PERFORM_PRES_CAL = strToBool(setting[1]);
								break;
							case ("Zero Pressure"):
								sensor.ZERO_PRESSURE = Convert.ToDouble(setting[1]);
								break;
							case ("Full-Scale Pressure"):
								sensor.FULLSCALE_PRESSURE = Convert.ToDouble(setting[1]);
								break;
							case ("Nominal Range (Bar)"):
								sensor.NOMINAL_RANGE = Convert.ToDouble(setting[1]);
								break;
							case ("Test Deviation (%)"):
								sensor.TEST_DEVIATION = Convert.ToDouble(setting[1]);
								break;
							case ("Perform Temperature Compensation"):
								sensor.PERFORM_TEMP_COMP = strToBool(setting[1]);
								break;
							case ("TEMPERATURE COMPENSATION POINTS"):
								reading_temp_cal_points = false;
								reading_temp_comp_points = true;
								break;
							case ("1"):
							case ("2"):
							case ("3"):
							case ("4"):
							case ("5"):
								// Numbered lines outside both sections fall through to break and
								// are ignored.
								int point = int.Parse(setting[0]);
								if (reading_temp_cal_points)
								{
									// A calibration point needs a third field. Without it,
									// indexing throws and the file is rejected.
									sensor.TEMP_CAL_POINTS[point] = new lvdtTempCalPoint(
										double.Parse(setting[1]), float.Parse(setting[2]));
									// continue moves to the next line, the same as leaving the
									// switch.
									continue;
								}
								else if (reading_temp_comp_points)
								{
									sensor.TEMP_COMP_POINTS[point] = new lvdtTempCompPoint(
										double.Parse(setting[1]));
									continue;
								}
								break;
							case ("Perform Final Temperature Test"):
								sensor.PERFORM_FINAL_TEMP_TEST = strToBool(setting[1]);
								break;
							case ("Final Temperature Test (C)"):
								sensor.FINAL_TEMPERATURE = Convert.ToDouble(setting[1]);
								break;
						}
					}
				}
				// The last sensor has no SENSOR line after it, so it is closed here.
				if (sensor != null)
				{
					sensor.FIVE_PRESSURE_POINTS = sensor.get5PressurePoints();
					LVDTS.Add(sensor);
				}
			}
			catch (Exception)
			{
				//Failed to read/configure Sensor Settings from the CSV
				return null;
			}
			// A file with no SENSOR line returns an empty list, which loadConfigCSVFile treats as
			// failure.
			return LVDTS;
		}

		/// <summary>
		/// Matches only these exact spellings. Values with surrounding spaces, such as " Enabled",
		/// or other forms such as "Y" or "on", count as false.
		/// </summary>
		public static bool strToBool(string str)
		{
			switch (str)
			{
				case ("ENABLED"):
					return true;
				case ("Enabled"):
					return true;
				case ("enabled"):
					return true;
				case ("TRUE"):
					return true;
				case ("True"):
					return true;
				case ("true"):
					return true;
				case ("YES"):
					return true;
				case ("Yes"):
					return true;
				case ("yes"):
					return true;
				case ("1"):
					return true;
				default:
					return false;
			}
		}
	}
}

using System;
using System.Collections.Generic;
using static CyleTia.Lvdt.clsLvdtSensorConfig;
using System.Linq;
using CyleTia.Lvdt.CalibrateActions;
using CyleTia.Lvdt;
using CyleTia.Lvdt.Results;
using System.IO;
using CyleTia.Enums;
using CyleTia.Classes;

namespace CyleTia
{
	/// <summary>
	/// Holds the parsed sensor configs, the device connections and the merged sets of calibration
	/// points shared by all sensors in one run.
	/// </summary>
	public class clsLvdtCalibrationVars
	{
		//Class-related
		public enum ENUM_DEBUG_MODE
		{
			OFF,
			ESSENTIALS,
			FULL
		}

		public ENUM_DEBUG_MODE DEBUG_MODE { get; set; }

		public string CONFIGURATION_CSV_FILENAME { get; set; } = "";
		public List<clsLvdtSensorConfig> LVDT_CONFIGS { get; set; }

		//Equipment Communications
		public Lvdt.clsLvdtCommsController LVDT_COMMS { get; set; }
		public Mensor MENSOR_COMMS { get; set; }
		public OvenController OVEN_COMMS { get; set; }
		public KeithleyVisa KEITHLEY_COMMS { get; set; }

		//SOLVODOR Calibrate Actions List
		public clsLvdtCalibrateActions ACTIONS_LIST { get; set; } = new clsLvdtCalibrateActions();

		//Calibration Options
		//Set allows for singular values only - no duplicates (e.g. 25, 50, 25, 50 would reduce to {25, 50}
		public Dictionary<int, HashSet<lvdtTempCalPoint>> TEMP_CAL_POINTS { get; set; } = new Dictionary<int, HashSet<lvdtTempCalPoint>>();
		public HashSet<double> PRESSURE_TEMPERATURE_CAL_POINTS { get; set; } = new HashSet<double>();
		/// <summary>
		/// The outer key is the pressure point number 1 to 5. The inner sets group the pressures by
		/// sensor type-channel.
		/// </summary>
		public Dictionary<int, Dictionary<strSensorTypeChannel, HashSet<double>>> PRESSURE_CAL_POINTS { get; set; } = new Dictionary<int, Dictionary<strSensorTypeChannel, HashSet<double>>>();
		/// <summary>
		/// Keyed by compensation point number 1 to 5. Each set holds the distinct target
		/// temperatures across all sensors.
		/// </summary>
		public Dictionary<int, HashSet<double>> TEMP_COMP_POINTS { get; set; } = new Dictionary<int, HashSet<double>>();
		public HashSet<double> FINAL_TEMPERATURES { get; set; } = new HashSet<double>();

		//Vars received from input form/Device configurations
		//Mensor
		public string COM_PORT_MENSOR { get; set; } = "";
		public int MENSOR_UPPER_LIMIT { get; set; } = 305923;
		public int MENSOR_DWELL_TIME { get; set; } = 10;
		public int MENSOR_CHANNEL_COUNT { get; set; } = 1;
		//Oven
		public string COM_PORT_OVEN { get; set; } = "";
		public int OVEN_TYPE { get; set; } = 1;
		public double OVEN_TARGET_THRESHOLD { get; set; } = 10.0;
		public double OVEN_ISOTHERMAL_THRESHOLD { get; set; } = 3.0;
		public int OVEN_ISOTHERMAL_DWELL_TIME { get; set; } = 60;
		public bool OVEN_CONTROL { get; set; } = true;

		//Log
		public clsLog LOG { get; set; } = new clsLog();

		//Master Constructor
		public clsLvdtCalibrationVars()
		{
			//Empty for now
		}
		//External Fxns
		//Load In Config File
		public bool loadConfigCSVFile()
		{
			// A parse failure or an empty result returns false before the lists, the results
			// folder or the per-sensor objects are touched.
			try
			{
				clsLvdtConfigCsvParser config_csv = new clsLvdtConfigCsvParser(CONFIGURATION_CSV_FILENAME);
				LVDT_CONFIGS = config_csv.extractData();
				if (LVDT_CONFIGS == null || LVDT_CONFIGS.Count == 0)
				{
					return false;
				}
			}
			catch (Exception)
			{
				return false;
			}

			//Initialising treeview-related lists; a sensor whose points do not fit them rejects the file
			try
			{
				initialiseLists();
			}
			catch (Exception)
			{
				return false;
			}

			//Create Results Files as part of the initial config-setup
			if (!Directory.Exists("LVDT_CAL_RESULTS"))
			{
				Directory.CreateDirectory("LVDT_CAL_RESULTS");
			}

			// Result and certificate objects are built only after the results folder exists. That
			// folder path is relative to the current directory.
			foreach (clsLvdtSensorConfig lvdt in LVDT_CONFIGS)
			{
				lvdt.CSV_RESULT = new clsLvdtCsvResult(lvdt);
				lvdt.CERTIFICATE = new clsLvdtCalibrationCertificate(lvdt);
			}
			return true;
		}

		//Recovery buttons
		public bool recovery_checkForRequiredFiles()
		{
			// LVDT_CONFIGS must already be loaded. An empty list counts as all files being
			// present.
			foreach (clsLvdtSensorConfig lvdt in LVDT_CONFIGS)
			{
				if (!lvdt.CSV_RESULT.FILE_EXISTS)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Returns the first row at or after start that begins with TEMPERATURE:, or 0 when none is
		/// found. A marker on row 0 therefore looks the same as no marker.
		/// </summary>
		public int recovery_getNextTemperatureLine(string[] fileLines, int start = 0)
		{
			int TEMP_LINE = 0;
			for (int row = start; row < fileLines.Length; row++)
			{
				if (fileLines[row].StartsWith("TEMPERATURE:"))
				{
					TEMP_LINE = row;
					break;
				}
			}
			return TEMP_LINE;
		}
		/// <summary>
		/// Rebuilds compensation readings from each sensor's results file, reading only
		/// temperature-compensation sensors. A missing file for any sensor returns false at once.
		/// Short files are skipped and still count as success.
		/// </summary>
		public bool recovery_loadInFiles()
		{
			// Attempting to load in readings for each lvdt from their specific csv files
			foreach (clsLvdtSensorConfig lvdt in LVDT_CONFIGS)
			{
				if (!lvdt.CSV_RESULT.FILE_EXISTS)
				{
					return false;
				}
				if (!lvdt.PERFORM_TEMP_COMP)
				{
					continue;
				}
				string[] lines = File.ReadAllLines(lvdt.CSV_RESULTS_LOCATION);
				// A file under 12 lines is treated as holding no completed temperature block.
				if (lines.Length < 12)
				{
					continue;
				}
				// A bad or truncated row stops parsing for this sensor. Points filled before it
				// keep their readings.
				try
				{
					int tempLine = 0;
					// Up to five blocks map in file order onto compensation points 1 to 5. Each
					// search starts one row past the previous marker.
					for (int n = 0; n < 5; n++)
					{
						tempLine = recovery_getNextTemperatureLine(lines, tempLine + 1);
						// No further block: the later points stay to be read.
						if (tempLine == 0)
						{
							break;
						}
						lvdtTempCompPoint point = lvdt.TEMP_COMP_POINTS[n + 1];
						point.ACTUAL_TEMPERATURE = Convert.ToDouble(lines[tempLine].Split(',')[1]);
						// The five readings are the second column of the five rows just above each
						// TEMPERATURE: row. For example, a marker on row 20 uses rows 15 to 19.
						point.PRESSURE_READINGS = new double[]
						{
							Convert.ToDouble(lines[tempLine - 5].Split(',')[1]),
							Convert.ToDouble(lines[tempLine - 4].Split(',')[1]),
							Convert.ToDouble(lines[tempLine - 3].Split(',')[1]),
							Convert.ToDouble(lines[tempLine - 2].Split(',')[1]),
							Convert.ToDouble(lines[tempLine - 1].Split(',')[1])
						};
						point.READINGS_TAKEN = true;
						// Stored back so the dictionary holds the update whether lvdtTempCompPoint
						// is a class or a struct.
						lvdt.TEMP_COMP_POINTS[n + 1] = point;
					}
				}
				catch (Exception)
				{
					//Likely just file was missing line when closing, or removing the last temperature saving line
					//Thus we lose the data saved for that temperature
				}
			}
			return true;
		}

		//Internal Fxns
		public bool initialiseMensorComms()
		{
			try
			{
				// The Mensor reads its dwell time and upper limit from GlobalVars.
				GlobalVars.MENSOR_DWELLTIME = MENSOR_DWELL_TIME;
				GlobalVars.MENSOR_UPPERLIMIT = MENSOR_UPPER_LIMIT;
				MENSOR_COMMS = new Mensor(MENSOR_CHANNEL_COUNT);
				return MENSOR_COMMS.openSerialPort(COM_PORT_MENSOR);
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool initialiseKeithleyComms()
		{
			try
			{
				KEITHLEY_COMMS = new KeithleyVisa();

				return KEITHLEY_COMMS.ConnectToVisaInstrument();
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool initialiseOvenComms()
		{
			try
			{
				// OvenController reads its isothermal thresholds from CalibrationVars.
				CalibrationVars.OVEN_TARGET_THRESHOLD = OVEN_TARGET_THRESHOLD;
				CalibrationVars.OVEN_ISOTHERMAL_THRESHOLD = OVEN_ISOTHERMAL_THRESHOLD;
				CalibrationVars.OVEN_ISOTHERMAL_DWELL_TIME = OVEN_ISOTHERMAL_DWELL_TIME;
				OVEN_COMMS = new OvenController();
				return OVEN_COMMS.openSerialPort(COM_PORT_OVEN, OVEN_TYPE);
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool initialiseAllLvdtComms()
		{
			// Returns true once openSerialPorts returns without throwing. Null configs mean
			// nothing has been loaded yet.
			try
			{
				if (LVDT_CONFIGS == null)
				{
					return false;
				}
				LVDT_COMMS = new clsLvdtCommsController(this, LVDT_CONFIGS);
				LVDT_COMMS.openSerialPorts();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
		/// <summary>
		/// Each close has its own try, so a null or failing device does not stop the rest. The
		/// result is always true.
		/// </summary>
		public bool closeAllCommunications()
		{
			try { MENSOR_COMMS.closeSerialPort(); } catch (Exception) { }
			try { KEITHLEY_COMMS.CloseVisaInstrument(); } catch (Exception) { }
			try { OVEN_COMMS.closeSerialPort(); } catch (Exception) { }
			try { LVDT_COMMS.closeSerialPorts(); } catch (Exception) { }
			return true;
		}

		//Attempting Software Recovery
		public bool ATTEMPTING_RECOVERY { get; set; } = false;

		public void initialiseLists()
		{
			initTemperatureCalibrationList();
			initPressureCalibrationList();
			initPressureTemperatureList();
			initTemperatureCompensationList();
			initFinalTemperatureList();
		}
		//Initialise set of temperatures to calibrate at (ONLY DONE ONCE)
		public void initTemperatureCalibrationList()
		{
			TEMP_CAL_POINTS = new Dictionary<int, HashSet<lvdtTempCalPoint>>();
			foreach (clsLvdtSensorConfig lvdt in LVDT_CONFIGS)
			{
				if (!lvdt.PERFORM_TEMP_CAL)
				{
					continue;
				}
				// Keys 1 and 2 are created for every temperature-calibration sensor even when it
				// lacks that point, so a set can be empty.
				for (int i = 1; i <= 2; i++)
				{
					if (!TEMP_CAL_POINTS.ContainsKey(i))
					{
						TEMP_CAL_POINTS[i] = new HashSet<lvdtTempCalPoint>();
					}
					if (!lvdt.TEMP_CAL_POINTS.ContainsKey(i))
					{
						continue;
					}
					TEMP_CAL_POINTS[i].Add(lvdt.TEMP_CAL_POINTS[i]); //This automatically checks for duplicates (& doesn't add them)
				}
			}
		}
		//Initialise set of pressures to calibrate at (ONLY DONE ONCE)
		public void initPressureCalibrationList()
		{
			PRESSURE_CAL_POINTS = new Dictionary<int, Dictionary<strSensorTypeChannel, HashSet<double>>>();
			//This is set up so that there are 5 possible "pressure confirmation points", per type-channel
			foreach (clsLvdtSensorConfig lvdt in LVDT_CONFIGS)
			{
				if (!lvdt.PERFORM_PRES_CAL)
				{
					continue;
				}
				// FIVE_PRESSURE_POINTS is zero-based while point numbers run 1 to 5, so it needs
				// at least five entries.
				for (int i = 1; i <= 5; i++)
				{
					if (!PRESSURE_CAL_POINTS.ContainsKey(i))
					{
						PRESSURE_CAL_POINTS[i] = new Dictionary<strSensorTypeChannel, HashSet<double>>();
					}
					if (!PRESSURE_CAL_POINTS[i].ContainsKey(lvdt.TYPE_CHANNEL))
					{
						PRESSURE_CAL_POINTS[i][lvdt.TYPE_CHANNEL] = new HashSet<double>();
					}
					PRESSURE_CAL_POINTS[i][lvdt.TYPE_CHANNEL].Add(lvdt.FIVE_PRESSURE_POINTS[i - 1]);
				}
			}
		}
		//Initialise set of temperatures to calibrate at for pressure compensation
		public void initPressureTemperatureList()
		{
			PRESSURE_TEMPERATURE_CAL_POINTS = new HashSet<double>();
			foreach (clsLvdtSensorConfig lvdt in LVDT_CONFIGS)
			{
				if (!lvdt.PERFORM_PRES_CAL)
				{
					continue;
				}
				// Every pressure-calibration sensor must have compensation point 1, or this throws
				// outside the try in loadConfigCSVFile.
				PRESSURE_TEMPERATURE_CAL_POINTS.Add(lvdt.TEMP_COMP_POINTS[1].TARGET_TEMPERATURE); // Always uses the first point for pressure compensation temperatures
			}
		}
		//Initialise set of temperatures to calibrate at for temperature compensation
		public void initTemperatureCompensationList()
		{
			TEMP_COMP_POINTS = new Dictionary<int, HashSet<double>>();
			foreach (clsLvdtSensorConfig lvdt in LVDT_CONFIGS)
			{
				if (!lvdt.PERFORM_TEMP_COMP)
				{
					continue;
				}
				// As with calibration points, keys 1 to 5 exist even where a sensor lacks that
				// point.
				for (int i = 1; i <= 5; i++)
				{
					if (!TEMP_COMP_POINTS.ContainsKey(i))
					{
						TEMP_COMP_POINTS[i] = new HashSet<double>();
					}
					if (!lvdt.TEMP_COMP_POINTS.ContainsKey(i))
					{
						continue;
					}
					TEMP_COMP_POINTS[i].Add(lvdt.TEMP_COMP_POINTS[i].TARGET_TEMPERATURE);
				}
			}
		}
		//Initialise set of temperatures to calibrate at for the final temperature test
		public void initFinalTemperatureList()
		{
			FINAL_TEMPERATURES = new HashSet<double>();
			foreach (clsLvdtSensorConfig lvdt in LVDT_CONFIGS)
			{
				if (!lvdt.PERFORM_FINAL_TEMP_TEST)
				{
					continue;
				}
				FINAL_TEMPERATURES.Add(lvdt.FINAL_TEMPERATURE);
			}
		}
	}
}

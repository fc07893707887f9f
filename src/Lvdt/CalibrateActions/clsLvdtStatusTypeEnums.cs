/*
 * Turns a calibration step and its current state into the text shown for it. Each constructor
 * works out the display name and flags once from the enum value passed in. Changing the status or
 * type property later does not recompute them. The caller then supplies the changing detail, such
 * as a temperature or a progress count, through ToString.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyleTia.Lvdt.CalibrateActions
{
	/// <summary>
	/// Pairs a status value with its display text and with two flags that decide which ToString
	/// branch runs.
	/// </summary>
	public class SOLVODORCalibrateActionStatus
	{
		public enum statuses
		{
			UNKNOWN,
			WAITING,
			IN_PROGRESS_MULTI,
			IN_PROGRESS_SINGLE,
			SUCCESS,
			ERROR
		}

		/// <summary>
		/// Derives the name and both flags from the status here and only here.
		/// </summary>
		public SOLVODORCalibrateActionStatus(statuses status)
		{
			this.status = status;
			this.name = getName(status);
			this.usesExtra = getExtra(status);
			this.progressBar = getProgressBar(status);
		}

		public statuses status { get; set; }
		public string name { get; set; }
		public bool usesExtra { get; set; }
		public bool progressBar { get; set; }

		/// <summary>
		/// The progress bar takes precedence over everything else. IN_PROGRESS_MULTI with progCur 3
		/// and progMax 10 gives "Working [3 / 10]...". IN_PROGRESS_SINGLE gives extra, or
		/// "Working..." when extra is empty. A null extra on that path throws on extra.Length.
		/// Every other status returns its name.
		/// </summary>
		public string ToString(string extra = "", int progCur = 0, int progMax = 100)
		{
			if (progressBar)
			{
				return "Working [" + progCur.ToString() + " / " + progMax.ToString() + "]...";
			}
			return usesExtra ? (extra.Length > 0 ? extra : "Working...") : this.name;
		}

		internal static string getName(statuses status)
		{
			switch (status)
			{
				case statuses.UNKNOWN:
					return "Unknown";
				case statuses.WAITING:
					return " - ";
				case statuses.IN_PROGRESS_MULTI:
					return "Working...";
				case statuses.IN_PROGRESS_SINGLE:
					return "Working...";
				case statuses.SUCCESS:
					return "OK";
				case statuses.ERROR:
					return "ERROR";
			}
			// Reached only by a value outside the enum, such as an integer cast to statuses.
			return "Unknown";
		}
		internal static bool getExtra(statuses status)
		{
			// Only IN_PROGRESS_SINGLE uses the extra text. At most one of the two flags is ever
			// true.
			return status == statuses.IN_PROGRESS_SINGLE ? true : false;
		}
		internal static bool getProgressBar(statuses status)
		{
			return status == statuses.IN_PROGRESS_MULTI ? true : false;
		}
	}


	/// <summary> An Enum and Class to manage LVDT Calibrate Actions</summary>
	public class SOLVODORCalibrateActionType
	{
		//SOLVODOR Calibrate Action List
		public enum types
		{
			UNKNOWN,
			CONNECT_TO_INSTRUMENTS,
			CONNECT_TO_TEST_JIGS,
			TURN_OFF_TEMPERATURE_COMPENSATION,
			EXTERNAL_CALIBRATION,
			SET_OVEN_TEMPERATURE,
			WAIT_FOR_ISOTHERMAL,
			INITIAL_SENSOR_CALIBRATION,
			COLLECT_COMPENSATION_DATA,
			CALCULATE_WRITE_ENABLE_COMPENSATION,
			FINAL_PRESSURE_TEST,
			WRITE_SENSOR_DETAILS,
			DISCONNECT_FROM_ALL_EQUIPMENT
		}

		/// <summary>
		/// Only three step types accept appended text.
		/// </summary>
		public SOLVODORCalibrateActionType(types type)
		{
			this.type = type;
			this.name = getName(type);
			this.usesExtra = getExtra(type);
		}

		public types type { get; set; }
		public string name { get; set; }
		public bool usesExtra { get; set; }

		public string ToString(string extra = "")
		{
			// The extra is concatenated straight after the name. SET_OVEN_TEMPERATURE with "85"
			// gives "Set oven temperature: 85". The other types ignore extra.
			return this.name + (this.usesExtra ? extra : "");
		}

		internal static string getName(types type)
		{
			switch (type)
			{
				case types.UNKNOWN:
					return "Unknown";
				case types.CONNECT_TO_INSTRUMENTS:
					return "Connect to instruments";
				case types.CONNECT_TO_TEST_JIGS:
					return "Connect to test jigs";
				case types.TURN_OFF_TEMPERATURE_COMPENSATION:
					return "Turn off temperature compensation";
				case types.EXTERNAL_CALIBRATION:
					return "Calibrate external sensor: ";
				case types.SET_OVEN_TEMPERATURE:
					return "Set oven temperature: ";
				case types.WAIT_FOR_ISOTHERMAL:
					return "Wait for isothermal: ";
				case types.INITIAL_SENSOR_CALIBRATION:
					return "Initial sensor calibration";
				case types.COLLECT_COMPENSATION_DATA:
					return "Collect compensation data";
				case types.CALCULATE_WRITE_ENABLE_COMPENSATION:
					return "Calculate, write & enable compensation";
				case types.FINAL_PRESSURE_TEST:
					return "Final pressure test";
				case types.WRITE_SENSOR_DETAILS:
					return "Write sensor details";
				case types.DISCONNECT_FROM_ALL_EQUIPMENT:
					return "Disconnect from all equipment";
			}
			return "Unknown";
		}
		internal static bool getExtra(types type)
		{
			switch (type)
			{
				// These are exactly the names above that end in ": ", so the appended value reads
				// as a label and its value.
				case types.EXTERNAL_CALIBRATION:
				case types.SET_OVEN_TEMPERATURE:
				case types.WAIT_FOR_ISOTHERMAL:
					return true;
			}
			return false;
		}
	}
}

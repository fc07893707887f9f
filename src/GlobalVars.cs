/*
 * Holds the program's shared settings as static members. It reads and writes the serial connection
 * settings as a semicolon-separated text file, and builds the tables of Modbus parameters that
 * describe the device registers. loadComSettings fills the connection fields from
 * connection_settings.txt by position, and saveComSettings writes the same fields back in the same
 * order, so the two must always change together. generateModbusParameterList and
 * generateTemperatureModbusParameterList each join a fresh shared list with their own entries and
 * sort the result by address. The first of them also reads APT_MODEL at call time, so it should
 * run after the settings are loaded. getModbusParamByAddress looks up an entry in such a list, and
 * getBitOfByte tests one bit of a status byte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;
using System.Drawing;
using System.IO.Ports;
using Microsoft.VisualBasic;
using System.Drawing.Text;

namespace CyleTia
{
    /// <summary>
    /// Static type, so its initialisers run once, on first use, in declaration order. An exception
    /// in any of them, such as from the ToDictionary calls or the byte parse, makes every later
    /// access to GlobalVars throw TypeInitializationException.
    /// </summary>
    public static class GlobalVars
    {
        /// <summary>
        /// These flags are not written to or read from any settings file, so they start as false on
        /// every run unless code sets them.
        /// </summary>
        public static Boolean KEITHLEY_DEBUG_MODE { get; set; } = false;
        public static Boolean OVEN_DEBUG_MODE { get; set; } = false;
        /// <summary>
        /// Not part of connection_settings.txt, so it always starts as "COM8" and only changes if
        /// code assigns it.
        /// </summary>
        public static string KEITHLEY_DEBUG_MODE_COM_PORT { get; set; } = "COM8";
        public static Boolean OVEN_DEBUG_LOG { get; set; } = false; // logs the V1 oven exchanges to OvenDebug.txt
        /// <summary>
        /// The parameter builders subtract this from 4000 to get the per-parameter delay. With the
        /// default of 2000 the calibration-point entries get 2000. A value above 4000 would hand
        /// them a negative number.
        /// </summary>
        public static Int32 SOLVODOR_WRITE_DELAY { get; set; } = 2000; // Delay for writing to some specific registers
        /// <summary>
        /// Not persisted; it starts false on each run.
        /// </summary>
        public static Boolean ADMIN_MODE { get; set;}= false;
        /// <summary>
        /// A plain field with no initialiser, so it is null until other code assigns the main form.
        /// Nothing here sets it, so readers must not assume it is set during startup.
        /// </summary>
        public static Form1 MAIN_MENU_FORM;

        // Connection settings:
        public static string MAIN_COM_PORT { get; set; } = "COM1";
        /// <summary>
        /// Baud, parity, data bits and stop bits are kept as text exactly as they appear in the
        /// settings file. loadComSettings copies them without checking, so turning them into
        /// serial-port values is left to the code that reads them.
        /// </summary>
        public static string MAIN_COM_BAUD { get; set; } = "9600";
        public static string MAIN_COM_PARITY { get; set; } = "None";
        public static string MAIN_COM_DATA_BITS { get; set; } = "8";
        public static string MAIN_COM_STOP_BITS { get; set; } = "1";
        /// <summary>
        /// Text form of the slave ID. loadComSettings sets this and then recomputes
        /// SOLVODOR_MODBUS_ID_BYTES, but a plain assignment elsewhere does not. Code that changes
        /// the ID must update the byte copy too, or the two drift apart. saveComSettings writes
        /// only this string.
        /// </summary>
        public static string SOLVODOR_MODBUS_ID { get; set; } = "1";
        /// <summary>
        /// SOLVODOR_MODBUS_ID must stay declared above this line. Static initialisers run top to bottom,
        /// and if this one ran first it would parse a null string and fail the whole type
        /// initialiser. Byte.Parse only accepts 0 to 255, so an ID such as "300" throws.
        /// </summary>
        public static Byte SOLVODOR_MODBUS_ID_BYTES { get; set; } = Byte.Parse(Int32.Parse(SOLVODOR_MODBUS_ID).ToString());
        /// <summary>
        /// Loaded from field 6 of the settings file. It defaults to the same "COM1" as
        /// MAIN_COM_PORT, so the two ports are equal until a file is loaded.
        /// </summary>
        public static string MENSOR_COM_PORT { get; set; } = "COM1";
        /// <summary>
        /// This enum and MENSOR_PRESSURE_TYPE_STR are two views of one setting. saveComSettings
        /// writes only the string, so changing the enum alone is lost on the next save and load.
        /// </summary>
        public static MensorPressureType MENSOR_PRESSURE_TYPE { get; set; } = MensorPressureType.GAUGE;
        public static string MENSOR_PRESSURE_TYPE_STR { get; set; } = "";
        public static Int32 MENSOR_UPPERLIMIT { get; set; } = 305923; // Arbitrary high value such that it shouldn't matter
        /// <summary>
        /// MENSOR_DWELLTIME and MENSOR_UPPERLIMIT come from fields 8 and 9 through Int32.Parse.
        /// Their defaults stay in place only when no valid file has been loaded.
        /// </summary>
        public static Int32 MENSOR_DWELLTIME { get; set; } = 5;
        /// <summary>
        /// Only 1 or 2 come from the settings file. saveComSettings writes "Two Channels" only when
        /// the count is exactly 2, so any other value saves as one channel.
        /// </summary>
        public static Int32 MENSOR_CHANNEL_COUNT { get; set; } = 1;

        /// <summary>
        /// Not loaded or saved here; it is PRESSURE at the start of every run.
        /// </summary>
        public static ModbusMapType MODBUS_MAP_TYPE { get; set; } = ModbusMapType.PRESSURE;
        /// <summary>
        /// Read by generateModbusParameterList when it builds its list, so a list built before this
        /// changes keeps the old model's registers. The file format stores only two labels, so LVDT
        /// is saved as "APT1000" and loads back as APT1000.
        /// </summary>
        public static AptModel APT_MODEL { get; set; } = AptModel.APT1000;
        /// <summary>
        /// Not loaded or saved here; it starts at ENABLED_INTERNAL. Its numeric values 0 to 3 match
        /// the text of the tooltip for register 1034 in generateModbusParameterList.
        /// </summary>
        public static sensorLocationCompensation SENSOR_LOCATION_COMP { get; set; } = sensorLocationCompensation.ENABLED_INTERNAL;

        /// <summary>
        /// Keys are the SensorType values 1 to 3. This matches the "1" to "3" range given for the
        /// "Sensor type" register 1011 in the shared list, so a raw register value can be turned
        /// into a label here.
        /// </summary>
        public static readonly Dictionary<int, string> sensorTypeMap = new Dictionary<int, string>
        {
            { (int)SensorType.GAUGE, "Gauge" },
            { (int)SensorType.ABSOLUTE, "Absolute" },
            { (int)SensorType.COMPOUND, "Compound" }
        };
        /// <summary>
        /// Built from the forward map during type initialisation. ToDictionary throws on a repeated
        /// key, so two entries with the same label would make the whole type fail to initialise.
        /// Lookups use the default string comparer, so "gauge" does not find "Gauge".
        /// </summary>
        public static readonly Dictionary<string, int> sensorTypeMapRev = sensorTypeMap.ToDictionary(pair => pair.Value, pair => pair.Key);

        /// <summary>
        /// Labels keyed by the integer values of sensorLocationCompensation, 0 to 3.
        /// </summary>
        public static readonly Dictionary<int, string> sensorLocationMap = new Dictionary<int, string>
        {
            { (int)sensorLocationCompensation.DISABLED_INTERNAL, "Disabled Internal" },
            { (int)sensorLocationCompensation.DISABLED_EXTERNAL, "Disabled External" },
            { (int)sensorLocationCompensation.ENABLED_INTERNAL, "Enabled Internal" },
            { (int)sensorLocationCompensation.ENABLED_EXTERNAL, "Enabled External" }
        };
        /// <summary>
        /// Must stay below sensorLocationMap. Static initialisers run in text order, so an earlier
        /// position would call ToDictionary on a null map. As with sensorTypeMapRev, duplicate
        /// labels would fail initialisation.
        /// </summary>
        public static readonly Dictionary<string, int> sensorLocationMapRev = sensorLocationMap.ToDictionary(pair => pair.Value, pair => pair.Key);

		/// <summary>
		/// Typed as object, but this class only ever assigns strings to it, so readers need a cast
		/// or ToString. It stays "" until loadCalibrationCertificateSaveLocation finds a long
		/// enough value.
		/// </summary>
		public static object CALIBRATION_CERTIFICATE_SAVE_LOCATION { get; set; } = "";


		/// <summary>
		/// Numbering starts at 1, so default(ModbusMapType), which is 0, is not a named member.
		/// </summary>
		public enum ModbusMapType
        {
            PRESSURE = 1,
            TEMPERATURE = 2
        }

        /// <summary>
        /// Also starts at 1, so an uninitialised value of this enum matches neither member.
        /// </summary>
        public enum MensorPressureType
        {
            GAUGE = 1,
            ABSOLUTE = 2
        }

        /// <summary>
        /// Starts at 0, so default(AptModel) is APT1000, the same value loadComSettings falls back
        /// to.
        /// </summary>
        public enum AptModel
        {
            APT1000 = 0,
            APT1000_EXT_TEMP = 1,
            LVDT = 2
        }

        /// <summary>
        /// These values are the keys of sensorTypeMap; changing them changes which label a register
        /// value maps to.
        /// </summary>
        public enum SensorType
        {
            GAUGE = 1,
            ABSOLUTE = 2,
            COMPOUND = 3
        }

        /// <summary>
        /// The values follow a two-bit pattern: the 1 bit marks external and the 2 bit marks
        /// enabled. So ENABLED_EXTERNAL is 2 + 1 = 3 and DISABLED_INTERNAL is 0.
        /// </summary>
        public enum sensorLocationCompensation 
        {
            DISABLED_INTERNAL = 0,
            DISABLED_EXTERNAL = 1,
            ENABLED_INTERNAL = 2,
            ENABLED_EXTERNAL = 3
        }

        /// <summary>
        /// Computed on every read from the version of the assembly that contains GlobalVars. The ?.
        /// returns null instead of throwing when no version is present, and ToString gives the
        /// dotted form of every part the version defines.
        /// </summary>
        public static string SOFTWARE_VERSION
        {
            get
            {
                Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                return version?.ToString();
            }
        }

        /// <summary>
        /// Returns true only when the file exists, splits into at least ten fields and every parse
        /// succeeds. A missing file, too few fields or a bad number all give false. Fields are
        /// assigned in order, so a failure part way leaves the earlier fields already replaced by
        /// the file's values while the later ones keep their old values.
        /// </summary>
        public static Boolean loadComSettings()
        {
            // Load from file
            try
            {
                 // Fields are positional and separated by ';' with no escaping, so a value
                 // containing ';' shifts every later field by one. Nothing is trimmed, so a
                 // trailing line break stays in the last field and stops it from matching the
                 // exact labels below.
                 var items = System.IO.File.ReadAllText("connection_settings.txt").Split(';');
                // Indexes 0 to 9 are required. Fields 10 and 11 are optional, so a ten-field file
                // still loads and gets the defaults set below.
                if(items.Length >= 10)
                {
                    // Fields 0 to 4 are copied as raw strings without validation. A bad port or
                    // baud text is accepted here and only fails where it is used.
                    MAIN_COM_PORT = items[0];
                    MAIN_COM_BAUD = items[1];
                    MAIN_COM_PARITY = items[2];
                    MAIN_COM_DATA_BITS = items[3];
                    MAIN_COM_STOP_BITS = items[4];
                    SOLVODOR_MODBUS_ID = items[5];
                    // The text goes through Int32.Parse and then Byte.Parse. For example, "010"
                    // becomes byte 10 while the string field keeps "010". "256" passes the first
                    // parse but fails the second, so the method returns false with fields 0 to 5
                    // already changed.
                    SOLVODOR_MODBUS_ID_BYTES = Byte.Parse(Int32.Parse(SOLVODOR_MODBUS_ID).ToString());
                    MENSOR_COM_PORT = items[6];
                    MENSOR_PRESSURE_TYPE_STR = items[7];
                    // Only the exact text "Absolute" gives ABSOLUTE. Anything else, including "",
                    // "absolute" or a stray space, gives GAUGE, while the string field keeps the
                    // raw text.
                    MENSOR_PRESSURE_TYPE = (items[7] == "Absolute") ? MensorPressureType.ABSOLUTE : MensorPressureType.GAUGE;
                    // Int32.Parse accepts "5" but throws on "5.0" or an empty field. In that case
                    // the method returns false, with fields 0 to 7 already applied.
                    MENSOR_DWELLTIME = Int32.Parse(items[8]);
                    // Same parse rule; a failure here leaves fields 0 to 8 applied.
                    MENSOR_UPPERLIMIT = Int32.Parse(items[9]);

                    // Reset before the optional fields, so a ten-field file does not keep a model
                    // or channel count set earlier in the session.
                    APT_MODEL = AptModel.APT1000;
                    MENSOR_CHANNEL_COUNT = 1;

                    // Older versions don't have this items parameter (fails at index 10)
                    // The below code handles if an older version of the file is used
                    if (items.Length >= 11)
                    {
                        // Only the exact label "APT1000 (Ext. Temp.)" selects the
                        // external-temperature model. The plain label and any unknown text both
                        // fall to APT1000, so LVDT can never come from the file.
                        switch (items[10])
                        {
                            case "APT1000":
                            default:
                                APT_MODEL = AptModel.APT1000;
                                break;
                            case "APT1000 (Ext. Temp.)":
                                APT_MODEL = AptModel.APT1000_EXT_TEMP;
                                break;
                        }
                    }
                    // Field 11 follows the same pattern: only "Two Channels" gives 2, and every
                    // other text, known or not, gives 1.
                    if(items.Length >= 12)
                    {
                        switch (items[11])
                        {
                            case "One Channel":
                            default:
                                MENSOR_CHANNEL_COUNT = 1;
                                break;
                            case "Two Channels":
                                MENSOR_CHANNEL_COUNT = 2;
                                break;
                        }
                    }

                    // True even when fields 10 or 11 held unknown labels, because those fall back
                    // to defaults instead of failing.
                    return true;
                }
            }
            catch (Exception) {}

            // Reached both after any exception and when the file has fewer than ten fields.
            return false;
        }

        /// <summary>
        /// Writes twelve fields in the order loadComSettings reads them, turning the model and
        /// channel count into the labels that loader recognises. A save followed by a load
        /// therefore restores APT1000_EXT_TEMP and two channels. SOLVODOR_MODBUS_ID_BYTES is not
        /// written; the loader rebuilds it from the ID string.
        /// </summary>
        public static Boolean saveComSettings()
        {
            // Save to file
            try
            {
                // Do it ourselves because the save is done in one step
                // If we encounter an error it's going to leave us in an incosistent state that is obvious when was wrong
                //(it won't have been written, rather than only half way through writing)
                var items = new string[] {
                    MAIN_COM_PORT,
                    MAIN_COM_BAUD,
                    MAIN_COM_PARITY,
                    MAIN_COM_DATA_BITS,
                    MAIN_COM_STOP_BITS,
                    SOLVODOR_MODBUS_ID,
                    MENSOR_COM_PORT,
                    MENSOR_PRESSURE_TYPE_STR,
                    MENSOR_DWELLTIME.ToString(),
                    MENSOR_UPPERLIMIT.ToString(),
                    (APT_MODEL == AptModel.APT1000_EXT_TEMP) ? "APT1000 (Ext. Temp.)" : "APT1000",
                    (MENSOR_CHANNEL_COUNT == 2) ? "Two Channels" : "One Channel"
                };
                // No field is checked for ';', so a value containing one would become extra fields
                // on the next load and shift everything after it.
                var itemsStr = String.Join(";", items);
				// Append is false, so the file contents are replaced. The path is relative, so it
				// resolves against the current working directory, the same place loadComSettings
				// reads from.
				My.MyProject.Computer.FileSystem.WriteAllText("connection_settings.txt", itemsStr, false);
                return true;
            }
            catch (Exception)
            {
                // Any exception, for example from a locked file or a missing write permission,
                // gives false. Nothing is logged.
                return false;
            }
        }

        /// <summary>
        /// Takes the whole file text as the location. Text of two characters or fewer is ignored
        /// and the previous value stays. A missing or unreadable file is ignored the same way.
        /// Nothing reports the outcome, so callers cannot tell whether the value came from the
        /// file.
        /// </summary>
        public static void loadCalibrationCertificateSaveLocation()
        {
            // Load from file
            try
            {
                // Relative path, resolved against the current working directory like
                // connection_settings.txt.
                var savelocation = System.IO.File.ReadAllText("certificate_save_location.txt");
                if (savelocation.Length > 2)
                {
                    // Stored with any trailing space or line break the file had, since nothing is
                    // trimmed.
                    GlobalVars.CALIBRATION_CERTIFICATE_SAVE_LOCATION = savelocation;
                }
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Builds a new list on every call, so callers can change entries without affecting other
        /// lists. A null return here makes Concat throw in both builders, and their own catch then
        /// turns that into a null result.
        /// </summary>
        public static List<clsModbusParameter> generateSharedModbusParameterList()
        {
            // Generate parameter lists that are shared between temperature and presssure maps
            try
            {
                // Min and max are given as text with thousands separators, such as
                // "4,294,967,295", and are empty where no bound is set. The twenty ASCII entries
                // 1012 to 1031 form two ten-register text fields of two characters each, 20
                // characters per field. UInt32 entries are followed by a gap of at least one
                // address, in line with a 32-bit value spanning two 16-bit registers.
                return new List<clsModbusParameter>
                {
                    // Modbus address, variableType, RWStatus, Parameter Name, Tooltip text, MinValue, MaxValue, IsInit, IsPassword, delayAfterWriteMS
                    new clsModbusParameter(1, clsModbusParameter.types.SingleBit, clsModbusParameter.rw.RW, "Modbus slave address change trigger", "Bit setting to allow change to Modbus ident", "0", "1", false, true),
                    new clsModbusParameter(53, clsModbusParameter.types.SingleBit, clsModbusParameter.rw.RW, "RS 485 internal termination resistor control", "Enable / disable RS485 Terminating resistor", "0", "1", false, true),
                    new clsModbusParameter(0, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RW, "Modbus slave address", "Unique Modbus ident of the APT1000", "1", "247", false, true),
                    new clsModbusParameter(22, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RW, "RS 485 delay time", "APT1000 response delay time", "0", "5,000", false, false),
                    new clsModbusParameter(26, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RW, "AD5421 offset target", "Internal parameter only", "0", "65,535", true, true),
                    new clsModbusParameter(27, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RW, "AD5421 gain target", "Internal parameter only", "0", "65,535", true, true),
                    new clsModbusParameter(30, clsModbusParameter.types.StatusBits, clsModbusParameter.rw.RO, "Status register", "Error status flags", "", "", true, false),
                    new clsModbusParameter(249, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RW, "User filter target", "Filter target (signal averaging)", "1", "1,200", false, false),
                    new clsModbusParameter(250, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RW, "Analogue output source", "4-20mA output scaling parameter", "0", "5", false, false),
                    new clsModbusParameter(263, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RW, "Forced analogue output percentage", "Manual setting of mA target for test purposes", "0", "10,000", false, true),
                    new clsModbusParameter(1000, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RW, "Serial number", "Factory set Serial Number", "0", "4,294,967,295", true, false),
                    new clsModbusParameter(1004, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RO, "Firmware version", "Firmware Version", "", "", true, false),
                    new clsModbusParameter(1005, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RW, "Factory serial number", "Internal parameter only", "0", "4,294,967,295", true, false),
                    new clsModbusParameter(1007, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RW, "PCB GRN", "Internal parameter only", "0", "4,294,967,295", true, false),
                    new clsModbusParameter(1009, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RW, "Sensor nominal range", "Internal parameter only", "0", "4,294,967,295", true, true),
                    new clsModbusParameter(1011, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RW, "Sensor type", "Internal parameter only", "1", "3", true, false),
                    new clsModbusParameter(1012, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "User defined units, chars 1 - 2", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1013, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "User defined units, chars 3 - 4", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1014, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "User defined units, chars 5 - 6", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1015, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "User defined units, chars 7 - 8", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1016, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "User defined units, chars 9 - 10", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1017, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "User defined units, chars 11 - 12", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1018, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "User defined units, chars 13 - 14", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1019, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "User defined units, chars 15 - 16", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1020, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "User defined units, chars 17 - 18", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1021, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "User defined units, chars 19 - 20", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1022, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "Customer tagging, chars 1 - 2", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1023, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "Customer tagging, chars 3 - 4", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1024, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "Customer tagging, chars 5 - 6", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1025, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "Customer tagging, chars 7 - 8", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1026, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "Customer tagging, chars 9 - 10", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1027, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "Customer tagging, chars 11 - 12", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1028, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "Customer tagging, chars 13 - 14", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1029, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "Customer tagging, chars 15 - 16", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1030, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "Customer tagging, chars 17 - 18", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1031, clsModbusParameter.types.ASCII, clsModbusParameter.rw.RW, "Customer tagging, chars 19 - 20", "User configured name for Sensor / Duty", "", "", false, true),
                    new clsModbusParameter(1032, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RW, "Sensor actual calibrated range", "Internal parameter only", "", "", true, true)
                };
            }
            catch (Exception)
            {
                // Returned if any constructor throws; callers must check for null before using the
                // list.
                return null;
            }
        }

        /// <summary>
        /// Builds the pressure-map list: shared entries, pressure entries and a model-dependent
        /// tail chosen from APT_MODEL at call time, sorted by address. The result is fixed once
        /// built, so a later change to APT_MODEL or SOLVODOR_WRITE_DELAY needs a new call. Returns
        /// null if anything throws.
        /// </summary>
        public static List<clsModbusParameter> generateModbusParameterList()
        {
            try
            {
                // A fresh shared list each call, so two results never share entries.
                var sharedParameterList = generateSharedModbusParameterList();

                // 32-bit entries are spaced two addresses apart. Level lookup point n sits at 144
                // + 2·(n−1), so point 10 is 162, and volume point n sits at 194 + 2·(n−1).
                // Coefficient X_Y integer is at 300 + 16·(X−1) + 4·Y, with its decimal two above.
                // For example, 3_2 integer is 300 + 32 + 8 = 340 and 5_3 decimal is 378. Only the
                // five calibration points 442 to 450 carry a delay argument.
                var pressureParameterList = new List<clsModbusParameter>
                {
                    new clsModbusParameter(2, clsModbusParameter.types.Int16, clsModbusParameter.rw.RO, "Secondary measured target", "Temperature in 0.1 °C resolution. 25.1 °C is represented as 251", "", "", true, false),
                    new clsModbusParameter(4, clsModbusParameter.types.Int32, clsModbusParameter.rw.RO, "Actual pressure", "Actual pressure on APT1000 in mm H20", "-2,147,483,648", "2,147,483,647", true, false),
                    new clsModbusParameter(6, clsModbusParameter.types.Int16, clsModbusParameter.rw.RW, "Specific gravity", "Specific Gravity Value", "500", "3,000", false, false),
                    new clsModbusParameter(7, clsModbusParameter.types.Int32, clsModbusParameter.rw.RO, "Liquid level", "Liquid level above sensor ", "", "", true, false),
                    new clsModbusParameter(9, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Sensor position offset", "Sensor offset from the bottom of the tank in mm", "-100,000", "100,000", false, true),
                    new clsModbusParameter(11, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RW, "Total tank height", "Total tank height in mm", "1", "400,000", false, true),
                    new clsModbusParameter(13, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RO, "Percentage tank level", "% tank level", "0", "", false, false),
                    new clsModbusParameter(15, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RW, "Tank capacity", "Total Tank Volume in required Engineering units", "0", "16,777,215", false, false),
                    new clsModbusParameter(17, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RW, "Decimal points (Volume)", "Number of decimal points to be applied", "0", "3", false, false),
                    new clsModbusParameter(18, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RO, "Actual volume", "Current Tank Volume in required Engineering units", "0", "", true, false),
                    new clsModbusParameter(20, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RO, "Percentage tank volume", "% full in volume terms", "0", "", true, false),
                    new clsModbusParameter(23, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RO, "Actual tank level", "% full in level terms", "0", "700,000", true, false),
                    new clsModbusParameter(25, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RO, "Volt equivalent for ambient temperature", "Internal parameter only", "0", "", true, false),
                    new clsModbusParameter(28, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RW, "Decimal points (Level)", "Internal parameter only", "0", "3", true, false),
                    new clsModbusParameter(29, clsModbusParameter.types.Int16, clsModbusParameter.rw.RW, "Ambient temperature calibration", "Internal parameter only", "", "", true, false),
                    new clsModbusParameter(31, clsModbusParameter.types.StatusBits, clsModbusParameter.rw.RW, "Status register mask", "Enable mA fault current conditions", "", "", false, true),
                    new clsModbusParameter(33, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Record: Maximum pressure", "Stored maximum pressure history", "-2,147,483,648", "2,147,483,647", true, false),
                    new clsModbusParameter(35, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Record: Minimum pressure", "Stored minimum pressure history", "-2,147,483,648", "2,147,483,647", true, false),
                    new clsModbusParameter(37, clsModbusParameter.types.Int16, clsModbusParameter.rw.RW, "Record: Maximum temperature", "Stored maximum temperature history", "", "", true, false),
                    new clsModbusParameter(38, clsModbusParameter.types.Int16, clsModbusParameter.rw.RW, "Record: Minimum temperature", "Stored minimum temperature history", "", "", true, false),
                    new clsModbusParameter(39, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RW, "Percentage range offset", "mA output scaling Value - depending on setting of register 250", "0", "10,000", false, true),
                    new clsModbusParameter(40, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Pressure Offset", "mm Offset target to be added to raw pressure input from APT1000", "-2,147,483,648", "2,147,483,647", false, true),
                    new clsModbusParameter(42, clsModbusParameter.types.Int16, clsModbusParameter.rw.RW, "Alarm Tolerance Percentage", "Alarm tolerance for out of limits parameters (to determine if fault current is enabled)", "-10,000", "10,000", false, false),
                    new clsModbusParameter(47, clsModbusParameter.types.Int32, clsModbusParameter.rw.RO, "Uncompensated Actual MV", "Actual MV before temperature compensation", "-2,147,483,648", "2,147,483,647", true, false),
                    new clsModbusParameter(49, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Actual MV Override", "Simulation of MV for Temp Comp testing", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(51, clsModbusParameter.types.Int16, clsModbusParameter.rw.RW, "Temperature Override", "Temperature reading simulation", "", "", true, false),
                    new clsModbusParameter(104, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Output Scaling - Zero point pressure", "Pressure target for 4mA output (only if ragister 250 is set to 2)", "-2,147,483,648", "2,147,483,647", false, true),
                    new clsModbusParameter(106, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Output Scaling - Span point pressure", "Pressure target for 20mA output (only if ragister 250 is set to 2)", "-2,147,483,648", "2,147,483,647", false, true),
                    new clsModbusParameter(143, clsModbusParameter.types.Int16, clsModbusParameter.rw.RW, "Profile points used", "Tank Look up table % level point", "0", "25", false, false),
                    new clsModbusParameter(144, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 1", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(146, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 2", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(148, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 3", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(150, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 4", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(152, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 5", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(154, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 6", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(156, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 7", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(158, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 8", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(160, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 9", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(162, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 10", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(164, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 11", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(166, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 12", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(168, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 13", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(170, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 14", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(172, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 15", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(174, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 16", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(176, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 17", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(178, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 18", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(180, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 19", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(182, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 20", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(184, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 21", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(186, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 22", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(188, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 23", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(190, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 24", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(192, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Level Lookup Point 25", "Tank Look up table % level point", "0", "10,000", false, true),
                    new clsModbusParameter(194, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 1", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(196, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 2", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(198, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 3", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(200, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 4", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(202, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 5", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(204, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 6", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(206, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 7", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(208, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 8", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(210, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 9", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(212, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 10", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(214, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 11", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(216, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 12", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(218, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 13", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(220, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 14", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(222, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 15", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(224, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 16", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(226, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 17", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(228, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 18", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(230, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 19", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(232, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 20", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(234, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 21", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(236, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 22", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(238, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 23", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(240, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 24", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(242, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "% Volume Lookup Point 25", "Tank Look up table % volume point", "0", "10,000", false, true),
                    new clsModbusParameter(299, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RW, "Compensation Resolution", "Temperature compensation resolution", "0", "6", true, true),
                    new clsModbusParameter(300, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 1_0", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(302, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 1_0", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(304, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 1_1", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(306, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 1_1", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(308, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 1_2", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(310, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 1_2", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(312, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 1_3", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(314, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 1_3", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(316, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 2_0", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(318, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 2_0", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(320, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 2_1", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(322, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 2_1", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(324, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 2_2", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(326, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 2_2", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(328, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 2_3", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(330, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 2_3", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(332, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 3_0", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(334, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 3_0", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(336, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 3_1", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(338, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 3_1", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(340, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 3_2", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(342, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 3_2", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(344, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 3_3", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(346, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 3_3", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(348, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 4_0", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(350, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 4_0", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(352, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 4_1", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(354, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 4_1", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(356, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 4_2", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(358, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 4_2", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(360, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 4_3", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(362, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 4_3", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(364, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 5_0", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(366, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 5_0", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(368, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 5_1", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(370, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 5_1", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(372, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 5_2", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(374, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 5_2", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(376, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Integer 5_3", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(378, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Coefficient Decimal 5_3", "Temperature compensation coefficients", "-2,147,483,648", "2,147,483,647", true, true),
                    new clsModbusParameter(400, clsModbusParameter.types.Int32, clsModbusParameter.rw.RO, "ADC output calibration point 1", "Internal parameter only", "", "", true, false),
                    new clsModbusParameter(402, clsModbusParameter.types.Int32, clsModbusParameter.rw.RO, "ADC output calibration point 2", "Internal parameter only", "", "", true, false),
                    new clsModbusParameter(404, clsModbusParameter.types.Int32, clsModbusParameter.rw.RO, "ADC output calibration point 3", "Internal parameter only", "", "", true, false),
                    new clsModbusParameter(406, clsModbusParameter.types.Int32, clsModbusParameter.rw.RO, "ADC output calibration point 4", "Internal parameter only", "", "", true, false),
                    new clsModbusParameter(408, clsModbusParameter.types.Int32, clsModbusParameter.rw.RO, "ADC output calibration point 5", "Internal parameter only", "", "", true, false),
                    new clsModbusParameter(442, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Pressure calibration point 1", "Internal parameter only", "-2,147,483,648", "2,147,483,647", true, false, 4000 - SOLVODOR_WRITE_DELAY),
                    new clsModbusParameter(444, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Pressure calibration point 2", "Internal parameter only", "-2,147,483,648", "2,147,483,647", true, false, 4000 - SOLVODOR_WRITE_DELAY),
                    new clsModbusParameter(446, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Pressure calibration point 3", "Internal parameter only", "-2,147,483,648", "2,147,483,647", true, false, 4000 - SOLVODOR_WRITE_DELAY),
                    new clsModbusParameter(448, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Pressure calibration point 4", "Internal parameter only", "-2,147,483,648", "2,147,483,647", true, false, 4000 - SOLVODOR_WRITE_DELAY),
                    new clsModbusParameter(450, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Pressure calibration point 5", "Internal parameter only", "-2,147,483,648", "2,147,483,647", true, false, 4000 - SOLVODOR_WRITE_DELAY)
                };

                // Depending on model we want to add some extra parameters
                if (APT_MODEL == AptModel.APT1000_EXT_TEMP)
                {
                    // These twelve registers run from 1034 to 1056 in steps of two, starting just
                    // past 1032, the last shared entry, so no address clashes.
                    pressureParameterList.Add(new clsModbusParameter(1034, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RW, "Temperature Compensation and Selection register", "0 - Disabled Internal, 1 - Disabled External, 2 - Enabled Internal, 3 - Enabled External", "0", "3", false, true));
                    pressureParameterList.Add(new clsModbusParameter(1036, clsModbusParameter.types.Int32, clsModbusParameter.rw.RO, "ADC output Temperature calibration point 1", "Two point ADC calibration", "", "", true, false));
                    pressureParameterList.Add(new clsModbusParameter(1038, clsModbusParameter.types.Int32, clsModbusParameter.rw.RO, "ADC output Temperature calibration point 2", "Two point ADC calibration", "", "", true, false));
                    // These have the same post-write delay rule as the pressure calibration
                    // points, 4000 - SOLVODOR_WRITE_DELAY ms.
                    pressureParameterList.Add(new clsModbusParameter(1040, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RW, "Temperature calibration point 1", "Two point temperature calibration", "0", "1,600,000", true, false, 4000 - SOLVODOR_WRITE_DELAY));
                    // Both temperature calibration points use the same delay as the pressure
                    // calibration points, taken from SOLVODOR_WRITE_DELAY when the list is built.
                    pressureParameterList.Add(new clsModbusParameter(1042, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RW, "Temperature calibration point 2", "Two point temperature calibration", "0", "1,600,000", true, false, 4000 - SOLVODOR_WRITE_DELAY));
                    // 1044 is the only Float entry in any of these lists.
                    pressureParameterList.Add(new clsModbusParameter(1044, clsModbusParameter.types.Float, clsModbusParameter.rw.RW, "Voltage reading", "Reads the voltage values of the pressure sensor", "", "", false, true));
                    pressureParameterList.Add(new clsModbusParameter(1046, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Resistance Value", "The resistance value of the external temperature", "", "", false, true));
                    pressureParameterList.Add(new clsModbusParameter(1048, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "External temperature reading", "Actual temperature +  Temperature offset", "-10", "120", false, true));
                    pressureParameterList.Add(new clsModbusParameter(1050, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Maximum temperature", "Maximum temperature in the sensor's lifetime", "", "", true, true));
                    pressureParameterList.Add(new clsModbusParameter(1052, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Minimum temperature", "Minimum temperature in the sensor's lifetime", "", "", true, true));
                    pressureParameterList.Add(new clsModbusParameter(1054, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Temperature Offset Register", "Offset value will be added to the actual temperature value", "0", "", false, true));
                    pressureParameterList.Add(new clsModbusParameter(1056, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Current ADC Value", "Reads the current ADC readings", "", "", false, true));
                }
                else
                {
                    // Any model other than APT1000_EXT_TEMP, LVDT included, gets this single bit
                    // instead. It uses address 2, the same as the Int16 entry at the top of the
                    // pressure list, so the list then holds two entries at 2 with different types.
                    pressureParameterList.Add(new clsModbusParameter(2, clsModbusParameter.types.SingleBit, clsModbusParameter.rw.RW, "Temperature Compensation Enable", "Enable or disable temperature compensation", "0", "1", false, true));
                }
                // Concat puts the model-specific entries after the shared ones, and ToList makes a
                // new list that Sort then orders in place.
                var combinedParameterList = sharedParameterList.Concat(pressureParameterList).ToList();
                // List.Sort is not stable, so entries with equal addresses, here the two at 2 when
                // the model is not APT1000_EXT_TEMP, have no fixed order. getModbusParamByAddress
                // returns whichever comes first. The sorted order begins 0, 1, 2, 2, 4, 6.
                combinedParameterList.Sort((x, y) => x.address.CompareTo(y.address));
                return combinedParameterList;
            }
            catch(Exception)
            {
                // Null on any exception, including a null shared list reaching Concat.
                return null;
            }
        }

        /// <summary>
        /// Builds the temperature-map list: shared entries plus temperature entries, sorted by
        /// address. It has no model-dependent part, so APT_MODEL has no effect. Addresses 2, 4, 35,
        /// 37, 47, 442 and 444 also exist in the pressure map with other meanings or types, so a
        /// parameter must be looked up in the list for the active map.
        /// </summary>
        public static List<clsModbusParameter> generateTemperatureModbusParameterList()
        {
            // The delay is 4000 - SOLVODOR_WRITE_DELAY, which is 2000 ms with the default of 2000. It
            // is computed when the list is built, so changing SOLVODOR_WRITE_DELAY only affects lists
            // generated afterwards.
            try
            {
                // Fresh shared list, as in generateModbusParameterList.
                var sharedParameterList = generateSharedModbusParameterList();

                // As in the pressure map, 32-bit entries are two addresses apart, such as 100 and
                // 102 or 400 and 402. No address here repeats one from the shared list, so every
                // address in the combined list is unique and the unstable sort cannot change which
                // entry a lookup finds.
                var tempParameterList = new List<clsModbusParameter>
                {
                    new clsModbusParameter(2, clsModbusParameter.types.Int32, clsModbusParameter.rw.RO, "Actual temperature", "Actual temperature in degrees celcius to 3 decimal places", "", "", true, false),
                    new clsModbusParameter(4, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Temperature offset", "Temperature offset in degrees celcius to 3 decimal places", "", "", false, true),
                    new clsModbusParameter(35, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Record: Maximum temperature", "Stored maximum temperature history", "", "", true, false),
                    new clsModbusParameter(37, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Record: Minimum temperature", "Stored minimum temperature history", "", "", true, false),
                    new clsModbusParameter(43, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RO, "AD5421 actual offset", "Internal parameter only", "", "", true, false),
                    new clsModbusParameter(44, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RO, "AD5421 actual gain", "Internal parameter only", "", "", true, false),
                    new clsModbusParameter(45, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RO, "AD5421 fault", "Internal parameter only", "", "", true, false),
                    new clsModbusParameter(46, clsModbusParameter.types.UInt16, clsModbusParameter.rw.RO, "NV verification", "Internal parameter only", "", "", true, false),
                    new clsModbusParameter(47, clsModbusParameter.types.UInt32, clsModbusParameter.rw.RO, "Absolute resistance", "Absolute measured resistance", "", "", true, false),
                    new clsModbusParameter(100, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Temperature zero", "Temperature to read at 4mA, in degrees celcius to 3 decimal places", "", "", false, true),
                    new clsModbusParameter(102, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Temperature span", "Temperature to read at 20mA, in degrees celcius to 3 decimal places", "", "", false, true),
                    new clsModbusParameter(400, clsModbusParameter.types.Int32, clsModbusParameter.rw.RO, "ADC output calibration point 1", "Internal parameter only", "", "", true, false),
                    new clsModbusParameter(402, clsModbusParameter.types.Int32, clsModbusParameter.rw.RO, "ADC output calibration point 2", "Internal parameter only", "", "", true, false),
                    new clsModbusParameter(442, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Temperature calibration point 1", "Internal parameter only", "", "", true, false, 4000 - SOLVODOR_WRITE_DELAY),
                    new clsModbusParameter(444, clsModbusParameter.types.Int32, clsModbusParameter.rw.RW, "Temperature calibration point 2", "Internal parameter only", "", "", true, false, 4000 - SOLVODOR_WRITE_DELAY),
                };
                // Same join as in the pressure builder: shared entries first, then these, copied
                // into a new list.
                var combinedParameterList = sharedParameterList.Concat(tempParameterList).ToList();
                // Orders the list in place by address, ascending.
                combinedParameterList.Sort((x, y) => x.address.CompareTo(y.address));
                return combinedParameterList;
            }
            catch (Exception)
            {
                // Null on any exception; the caller gets no list rather than a partial one.
                return null;
            }
        }

        /// <summary>
        /// Linear scan that returns the first entry whose address matches, or null when none does.
        /// A null list throws at the foreach, which matters because both builders return null on
        /// failure. The address alone does not tell a bit entry from a register entry that share a
        /// number.
        /// </summary>
        public static clsModbusParameter getModbusParamByAddress(List<clsModbusParameter> list, int address)
        {
            foreach (var item in list)
            {
                if (item.address == address) return item;
            }

            return null;
        }
        /// <summary>
        /// Bits are numbered 1 to 8 from the most significant end, so bit 1 tests 0x80 and bit 8
        /// tests 0x01. Numbers outside 1 to 8 return false instead of throwing, so a caller cannot
        /// tell a bad index from a clear bit.
        /// </summary>
        public static Boolean getBitOfByte(Byte b, int bitNumber)
        {
            if (bitNumber < 1 || bitNumber > 8)
            {
                return false;
            }

            // Example: b = 0x24 (0010 0100) and bitNumber 3 give 1 << 5 = 0x20. 0x24 & 0x20 is
            // non-zero, so the result is true. bitNumber 8 tests 0x01 and gives false.
            return (b & (1 << (8 - bitNumber))) != 0;
        }
    }
}

/*
 * Holds the calibration run's shared static state: configuration options, instrument objects, the
 * sensor list, derived temperature sets, the log and the action list. loadConfigCSVFile fills
 * SOLVODOR_CAL_LIST from the configured CSV and then builds the temperature sets from it. The
 * test-jig and recovery methods read that list, so loading has to happen first. Each instrument
 * init method replaces its static object and opens its port, and closeAllCommunications shuts them
 * down after calibration. The action helpers find the earliest unfinished action and update its
 * progress or status.
 */
using CyleTia.Classes;
using CyleTia.Lvdt.CalibrateActions;
using System.Collections.Generic;
using System.Linq;

namespace CyleTia
{
    /// <summary>
    /// Every member is static, so all callers share one copy of this state for the whole process.
    /// </summary>
    public class CalibrationVars
    {
        public static Mensor OBJ_MENSOR { get; set; }
        public static KeithleyVisa OBJ_KEITHLEY { get; set; }
        public static TestJigHandler OBJ_TESTJIG_HANDLER { get; set; }
        public static OvenController OBJ_OVEN { get; set; }
        /// <summary>
        /// Stays null until initialiseAllTestJigComms succeeds, and is reset to null at the start
        /// of each attempt.
        /// </summary>
        internal static clsTestJigs TestJigs { get; set; } = null;
        /*Begin Configuration Options*/
        public static string COM_PORT_RS485 { get; set; } = "";
        /// <summary>
        /// These three strings go unchanged to ZennoRex.openSerialPort, together with a fixed
        /// data-bits value of "8".
        /// </summary>
        public static string COM_PORT_RS485_BAUD { get; set; } = "9600";
        public static string COM_PORT_RS485_STOPBITS { get; set; } = "1";
        public static string COM_PORT_RS485_PARITY { get; set; } = "None";
        //==============
        public static string COM_PORT_MENSOR { get; set; } = "";
        /// <summary>
        /// Passed with OVEN_TYPE to OvenController.openSerialPort by initialiseOvenComms.
        /// </summary>
        public static string COM_PORT_OVEN { get; set; } = "";
        //==============
        public static int MENSOR_CHANNEL_COUNT { get; set; } = 1;
        //==============
        public static string CONFIGURATION_CSV_FILENAME { get; set; } = "";
        //==============
        public static bool ATTEMPTING_RECOVERY { get; set; } = false;
        /*End Configuration Options*/

        /*Initialisation of Calibration Parameters*/
        public static int MENSOR_DWELL_TIME { get; set; } = 10;
        /// <summary>
        /// Copied into GlobalVars.MENSOR_UPPERLIMIT by initialiseMensorComms, so a change here only
        /// takes effect when that method runs again.
        /// </summary>
        public static int MENSOR_UPPER_LIMIT { get; set; } = 305923;
        //==============
        public static bool OVEN_CONTROL { get; set; } = true;
        /// <summary>
        /// Passed as the second argument of OvenController.openSerialPort.
        /// </summary>
        public static int OVEN_TYPE { get; set; } = 1;
        public static double OVEN_ISOTHERMAL_THRESHOLD { get; set; } = 3.00;
        public static double OVEN_TARGET_THRESHOLD { get; set; } = 10.00;
        public static int OVEN_ISOTHERMAL_DWELL_TIME { get; set; } = 60;
        //==============
        public static int CAL_POINTS_NUM { get; set; } = 5;
        //==============
        public static int TEST_JIG_VERSION { get; set; } = 1;
        //==============
        public static List<SOLVODORCalibrate> SOLVODOR_CAL_LIST { get; set; }
        /// <summary>
        /// The external-temperature lists only hold sensors with all four external values set, so
        /// their indices do not line up with SOLVODOR_CAL_LIST.
        /// </summary>
        public static List<double> SOLVODOR_EXT_1_TEMP_LIST { get; set; }
        /// <summary>
        /// EXT_1 and EXT_2 are always added to together, so index i in both lists comes from the
        /// same sensor.
        /// </summary>
        public static List<double> SOLVODOR_EXT_2_TEMP_LIST { get; set; }
        /// <summary>
        /// Holds the distinct target temperatures of each sensor's first temperature point.
        /// </summary>
        public static List<double> SOLVODOR_CAL_TEMP_LIST { get; set; }
        /// <summary>
        /// Holds the distinct target temperatures of every point after the first, across all
        /// sensors.
        /// </summary>
        public static List<double> SOLVODOR_COMP_TEMP_LIST { get; set; }
        /// <summary>
        /// Holds the distinct TEST_TEMPERATURE values of the sensors.
        /// </summary>
        public static List<double> SOLVODOR_TEST_TEMP_LIST { get; set; }
        /// <summary>
        /// Null until addActionToList first creates it.
        /// </summary>
        public static List<SOLVODORCalibrateActions> ACTIONS_LIST { get; set; } = null;
        //==============
        public static List<string> LOG { get; set; } = null;
        //==============
        public static ZennoRex ZENNOREX_OBJ { get; set; }
        //==============
        public static hc4020Settings HC4020_SETTINGS { get; set; } = new hc4020Settings();
        //==============
        /*End Initialisation of Calibration Parameters*/


        //before running calibration do these things...
        public static bool loadConfigCSVFile()
        {
            // Replaced with a new list on every load, so earlier entries are dropped. Before the
            // first load LOG is null, and addItemToLog would throw.
            LOG = new List<string>();
            try
            {

                //load in csv...
                CSVConfigurationProcessor configurationProcessor = new CSVConfigurationProcessor(CONFIGURATION_CSV_FILENAME);
                // extractData may return null without throwing, so the null check that follows is
                // needed.
                SOLVODOR_CAL_LIST = configurationProcessor.extractData();

                //error processing csv config file (try catch wasn't throwing an error)...
                if (SOLVODOR_CAL_LIST == null)
                {
                    // Returns false for a null list, for an empty list or for any exception. The
                    // temperature lists are only rebuilt on success.
                    return false;
                }

                //now decode all solvodor objects and put in global solvodor calibration vars...
                if (SOLVODOR_CAL_LIST.Count < 1)
                {
                    return false;
                }

                //initialise lists...
                initialiseTemperatureList();

                // True only when at least one sensor was loaded and initialiseTemperatureList
                // finished.
                return true;
            }
            catch (System.Exception ex)
            {
                // This also catches failures inside initialiseTemperatureList, for example a
                // sensor with no TEMPERATURE_POINTS, where index [0] throws.
                return false;
            }
            
        }

        /// <summary>
        /// Builds distinct temperature sets from SOLVODOR_CAL_LIST, which must be loaded and non-empty
        /// first.
        /// </summary>
        public static void initialiseTemperatureList()
        {
            //calibration...
            SOLVODOR_EXT_1_TEMP_LIST = new List<double>();
            SOLVODOR_EXT_2_TEMP_LIST = new List<double>();
            // Only sensors set to external compensation are considered. All others add nothing to
            // the external lists.
            foreach (SOLVODORCalibrate solvodor in SOLVODOR_CAL_LIST)
            {
                if (solvodor.SENSOR_LOCATION == GlobalVars.sensorLocationCompensation.ENABLED_EXTERNAL)
                {
                    // A sensor is left out if any of its four external values is -999. This keeps
                    // the two external lists the same length.
                    if ((solvodor.EXT_TEMP_CAL_1 != -999) && (solvodor.EXT_TEMP_CAL_2 != -999) && (solvodor.EXT_TEMP_RESISTANCE_1 != -999) && (solvodor.EXT_TEMP_RESISTANCE_2 != -999))
                    {
                        SOLVODOR_EXT_1_TEMP_LIST.Add(solvodor.EXT_TEMP_CAL_1);
                        SOLVODOR_EXT_2_TEMP_LIST.Add(solvodor.EXT_TEMP_CAL_2);
                    }
                }
            }
            // Example: first-point targets 25, 25 and 85 give [25, 85]. Distinct keeps the order
            // in which values first appear.
            SOLVODOR_CAL_TEMP_LIST = SOLVODOR_CAL_LIST.Select(solvodor => solvodor.TEMPERATURE_POINTS[0].targetTemperature).Distinct().ToList();
            // Example: sensor A has points 25, -20, 85 and sensor B has 25, 85, 125, which gives
            // [-20, 85, 125]. A value can still appear in both this list and the calibration list
            // if one sensor uses it as a later point.
            SOLVODOR_COMP_TEMP_LIST = SOLVODOR_CAL_LIST.SelectMany(solvodor => solvodor.TEMPERATURE_POINTS.Skip(1).Select(tp => tp.targetTemperature)).Distinct().ToList();

            //testing...
            SOLVODOR_TEST_TEMP_LIST = SOLVODOR_CAL_LIST.Select(solvodor => solvodor.TEST_TEMPERATURE).Distinct().ToList();

        }

        /// <summary>
        /// Builds a path relative to the current directory and creates the folder if it is missing.
        /// Example: serial 1234 gives "APT1000_CAL_RESULTS/1234.csv".
        /// </summary>
        public static string CSVResult_GetFileLoc(SOLVODORCalibrate solvodor)
        {
            if (!System.IO.Directory.Exists("APT1000_CAL_RESULTS"))
            {
                My.MyProject.Computer.FileSystem.CreateDirectory("APT1000_CAL_RESULTS");
            }
            return "APT1000_CAL_RESULTS/" + solvodor.SENSOR_SERIAL_NUMBER.ToString() + ".csv";
        }

        /// <summary>
        /// Stops at the first sensor without a result file. An empty list returns true, and a null
        /// SOLVODOR_CAL_LIST throws.
        /// </summary>
        public static bool recovery_checkForRequiredFiles()
        {
            foreach (SOLVODORCalibrate solvodor in SOLVODOR_CAL_LIST)
            {
                if (!System.IO.File.Exists(CSVResult_GetFileLoc(solvodor)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads each sensor's result CSV back into its TEMPERATURE_POINTS and marks the restored
        /// points complete. It returns false only when a file is missing. A short or unreadable
        /// file skips that sensor, and the method still returns true.
        /// </summary>
        public static bool recovery_loadInFiles()
        {
            //read files back in and pull out the done points...
            foreach (SOLVODORCalibrate solvodor in SOLVODOR_CAL_LIST)
            {
                if (!System.IO.File.Exists(CSVResult_GetFileLoc(solvodor)))
                {
                    return false;
                }

                //load in results...
                string loadString = System.IO.File.ReadAllText(CSVResult_GetFileLoc(solvodor));
                // CR is dropped and each LF becomes ';', so lines and any ';'-separated fields
                // become one flat list of entries. Example: "a\r\nb;c" gives ["a","b","c"]. Each
                // entry is then split on ',' and field 1 is the value.
                string[] loadStringSplit = loadString.Replace("\r", "").Replace("\n", ";").Split(';');
                // With fewer than 12 entries the sensor is skipped. With 12 to 22 entries, index
                // 22 throws and the catch below skips the sensor instead.
                if (loadStringSplit.Length < 12)
                {
                    continue;
                }

                try
                {
                    // linesRead is set to the label index plus 2, and each later point's block is
                    // read at offsets relative to it.
                    int linesRead = 24;
                    // The three layouts differ only in where the "TEMPERATURE:" label sits: entry
                    // 22, 32 or 42. In each layout the five readings are on every other entry and
                    // end just before the label, at 13..21, 23..31 or 33..41.
                    if (loadStringSplit[22].Split(',')[0] == "TEMPERATURE:")
                    {
                        //only one pres point... probably!
                        solvodor.TEMPERATURE_POINTS[0].actualTemperature = System.Convert.ToDouble(loadStringSplit[22].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[0] = System.Convert.ToDouble(loadStringSplit[13].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[1] = System.Convert.ToDouble(loadStringSplit[15].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[2] = System.Convert.ToDouble(loadStringSplit[17].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[3] = System.Convert.ToDouble(loadStringSplit[19].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[4] = System.Convert.ToDouble(loadStringSplit[21].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].calibrationComplete = true;
                        // The saved readings are in pressure units, so every restored point has a
                        // readings_mf of 1.
                        solvodor.TEMPERATURE_POINTS[0].readings_mf = 1;
                        // Example: label at 22 gives linesRead 24. Point 1 then reads its readings
                        // from entries 25..29 and its temperature from entry 30.
                        linesRead = 24;
                    }
                    else if (loadStringSplit[32].Split(',')[0] == "TEMPERATURE:")
                    {
                        //5 cal points prec 1
                        solvodor.TEMPERATURE_POINTS[0].actualTemperature = System.Convert.ToDouble(loadStringSplit[32].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[0] = System.Convert.ToDouble(loadStringSplit[23].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[1] = System.Convert.ToDouble(loadStringSplit[25].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[2] = System.Convert.ToDouble(loadStringSplit[27].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[3] = System.Convert.ToDouble(loadStringSplit[29].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[4] = System.Convert.ToDouble(loadStringSplit[31].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].calibrationComplete = true;
                        solvodor.TEMPERATURE_POINTS[0].readings_mf = 1;
                        // The label is at 32, so later blocks start at 34.
                        linesRead = 34;
                    }
                    else if (loadStringSplit[42].Split(',')[0] == "TEMPERATURE:")
                    {
                        solvodor.TEMPERATURE_POINTS[0].actualTemperature = System.Convert.ToDouble(loadStringSplit[42].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[0] = System.Convert.ToDouble(loadStringSplit[33].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[1] = System.Convert.ToDouble(loadStringSplit[35].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[2] = System.Convert.ToDouble(loadStringSplit[37].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[3] = System.Convert.ToDouble(loadStringSplit[39].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].point_readings[4] = System.Convert.ToDouble(loadStringSplit[41].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[0].calibrationComplete = true;
                        solvodor.TEMPERATURE_POINTS[0].readings_mf = 1;
                        // The label is at 42, so later blocks start at 44.
                        linesRead = 44;
                    }
                    else
                    {
                        // When none of the three positions holds the label, the sensor is left
                        // unchanged and the loop moves to the next file.
                        continue;
                    }

                    // Starts at the second point, because the first point was restored above.
                    for (int point = 1, loopTo = solvodor.TEMPERATURE_POINTS.Count - 1; point <= loopTo; point++)
                    {
                        // Index linesRead + 6 must exist. Example: with linesRead 24, at least 31
                        // entries are needed to restore point 1.
                        if (loadStringSplit.Length < (linesRead + 7))
                        {
                            // Points after a short file stay as they were, not marked complete.
                            break;
                        }

                        solvodor.TEMPERATURE_POINTS[point].point_readings[0] = System.Convert.ToDouble(loadStringSplit[linesRead + 1].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[point].point_readings[1] = System.Convert.ToDouble(loadStringSplit[linesRead + 2].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[point].point_readings[2] = System.Convert.ToDouble(loadStringSplit[linesRead + 3].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[point].point_readings[3] = System.Convert.ToDouble(loadStringSplit[linesRead + 4].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[point].point_readings[4] = System.Convert.ToDouble(loadStringSplit[linesRead + 5].Split(',')[1]);
                        // The temperature entry comes after the five readings in these blocks,
                        // which is the reverse of the first point's layout.
                        solvodor.TEMPERATURE_POINTS[point].actualTemperature = System.Convert.ToDouble(loadStringSplit[linesRead + 6].Split(',')[1]);
                        solvodor.TEMPERATURE_POINTS[point].calibrationComplete = true;
                        solvodor.TEMPERATURE_POINTS[point].readings_mf = 1;

                        // Each block spans 8 entries: the readings at +1..+5, the temperature at
                        // +6, and two more entries that are not read.
                        linesRead = linesRead + 8;
                    }
                }
                catch (System.Exception ex)
                {
                    //something failed... either bad data or whatever
                }
            }
            // Reaching here means every file existed, whether or not each one could be parsed.
            return true;
        }


        public static bool initialiseMensorComms()
        {
            try
            {
                // The Mensor reads its dwell time and upper limit from GlobalVars.
                GlobalVars.MENSOR_DWELLTIME = MENSOR_DWELL_TIME;
                GlobalVars.MENSOR_UPPERLIMIT = MENSOR_UPPER_LIMIT;
                // The previous instance's port is closed before the object is replaced.
                OBJ_MENSOR?.closeSerialPort();
                OBJ_MENSOR = new Mensor(MENSOR_CHANNEL_COUNT);
                // Closes (the previous instance's port too) before opening so that repeating
                // initialisation does not leave the port held. The same pattern is used for the
                // oven, the test jigs and RS485.
                OBJ_MENSOR.closeSerialPort();
                // False when the port does not open. An exception is also caught and returns
                // false.
                if (OBJ_MENSOR.openSerialPort(COM_PORT_MENSOR) == false)
                {
                    return false;
                }
                return true;
            }
            catch (System.Exception exMens)
            {
                return false;
            }

        }
        public static bool initialiseKeithleyComms()
        {
            try
            {
                // A new instance is created on every call. Connection failure or any exception
                // returns false.
                OBJ_KEITHLEY = new KeithleyVisa();
                if (OBJ_KEITHLEY.ConnectToVisaInstrument() == false)
                {
                    return false;
                }
                return true;
            }
            catch (System.Exception exKEITH)
            {
                return false;
            }
        }
        public static bool initialiseOvenComms()
        {
            try
            {
                OBJ_OVEN?.closeSerialPort();
                OBJ_OVEN = new OvenController();
                OBJ_OVEN.closeSerialPort();
                // OVEN_TYPE is passed along with the port name.
                if (OBJ_OVEN.openSerialPort(COM_PORT_OVEN, OVEN_TYPE) == false)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (System.Exception exOVEN)
            {
                return false;
            }
        }
        public static bool initialiseAllTestJigComms()
        {
            try
            {
                // Released and cleared first so a failed init leaves no stale jig object behind.
                TestJigs?.deinit();
                // Cleared before any checks, so on every failure path TestJigs is null.
                TestJigs = null;
                // Needs the sensor list to be loaded first. An unloaded list returns false rather
                // than throwing.
                if (SOLVODOR_CAL_LIST == null) { return false; }
                List<string> ports;
                List<int> channels;


                // One jig per distinct COM port, with the channels of the sensors on that port.
                ports = SOLVODOR_CAL_LIST.Select(x => x.JIG_COM_PORT).Distinct().ToList();
                // No sensors means no ports, which counts as failure.
                if (ports.Count == 0) { return false; }


                clsTestJigs _obj = new clsTestJigs(false);
                Classes.TestJigs.clsTestJig.eTestJigVersions version;
                // Maps 1 to 4 onto V1 to V4. Any other value falls back to V1.
                switch (TEST_JIG_VERSION)
                {
                    case 1:
                        version = Classes.TestJigs.clsTestJig.eTestJigVersions.V1;
                        break;
                    case 2:
                        version = Classes.TestJigs.clsTestJig.eTestJigVersions.V2;
                        break;
                    case 3:
                        version = Classes.TestJigs.clsTestJig.eTestJigVersions.V3;
                        break;
                    case 4:
                        version = Classes.TestJigs.clsTestJig.eTestJigVersions.V4;
                        break;
                    default:
                        version = Classes.TestJigs.clsTestJig.eTestJigVersions.V1;
                        break;
                }

                for (int i = 0; i < ports.Count; i++)
                {
                    // Example: sensors on COM3 with channels 1, 2, 2 and on COM4 with channel 1
                    // give [1, 2] for COM3 and [1] for COM4.
                    channels = SOLVODOR_CAL_LIST.Where(solvodor => solvodor.JIG_COM_PORT == ports[i]).Select(solvodor => solvodor.JIG_CHANNEL_NUM).Distinct().ToList();
                    _obj.addTestJig(ports[i], version, channels, 0, 0);
                }

                // If init fails, the new collection is deinitialised and never stored.
                if(_obj.init() == false)
                {
                    _obj.deinit();
                    return false;
                }
                
                // Only published once init succeeds, so TestJigs is either null or fully
                // initialised by this method.
                TestJigs = _obj;
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
            
        }
        public static bool initialiseZennoRexObject()
        {
            try
            {
                ZENNOREX_OBJ?.closeSerialPort();
                ZENNOREX_OBJ = new ZennoRex();
                ZENNOREX_OBJ.closeSerialPort();

                // The baud, parity and stop-bit strings come from the configuration options, and
                // data bits are fixed at "8".
                if (ZENNOREX_OBJ.openSerialPort(COM_PORT_RS485, COM_PORT_RS485_BAUD, COM_PORT_RS485_PARITY, "8", COM_PORT_RS485_STOPBITS) == false)
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        //after calibration do these...
        public static bool closeAllCommunications()
        {
            // Each close has its own try, so a failure, including a null object that was never
            // initialised, does not stop the rest. The method always returns true.
            try
            {
                OBJ_MENSOR.closeSerialPort();
            }
            catch (System.Exception ex)
            {

            }
            try
            {
                OBJ_KEITHLEY.CloseVisaInstrument();
            }
            catch (System.Exception ex)
            {

            }
            try
            {
                OBJ_OVEN.closeSerialPort();
            }
            catch (System.Exception ex)
            {

            }
            try
            {
                ZENNOREX_OBJ.closeSerialPort();
            }
            catch (System.Exception ex)
            {

            }
            try
            {
                // TestJigs is null if init never succeeded. The resulting exception is caught like
                // the others.
                TestJigs.deinit();
            }
            catch (System.Exception ex)
            {

            }

            return true;
        }

        //utilities for printing out log...
        public static void addItemToLog(string item)
        {
            // Throws while LOG is still null, that is, before loadConfigCSVFile has run.
            LOG.Add(item);
        }

        /// <summary>
        /// This is a struct, so HC4020_SETTINGS returns a copy. To change it, read it into a
        /// variable, change the field and assign the whole value back.
        /// </summary>
        public struct hc4020Settings
        {
            public byte address
            {
                get
                {
                    return _address;
                }
                set
                {
                    _address = value;
                }
            }
            public bool useSpaces
            {
                get
                {
                    return _useSpaces;
                }
                set
                {
                    _useSpaces = value;
                }
            }
            private byte _address;
            private bool _useSpaces;
            /// <summary>
            /// Runs only through new hc4020Settings(), as in the HC4020_SETTINGS initialiser,
            /// giving address 1. default(hc4020Settings) skips this constructor and gives address
            /// 0.
            /// </summary>
            public hc4020Settings()
            {
                _address = 1;
                _useSpaces = false;
            }
        }



        public static void addActionToList(SOLVODORCalibrateActions action)
        {
            // Creates the list on first use, so adding never fails on a null list.
            if (ACTIONS_LIST == null) { ACTIONS_LIST = new List<SOLVODORCalibrateActions>(); }
            ACTIONS_LIST.Add(action);
        }
        /// <summary>
        /// Returns the first action whose status is above zero and below SUCCESS, i.e. the earliest
        /// one not yet finished. It throws if ACTIONS_LIST was never created.
        /// </summary>
        public static SOLVODORCalibrateActions getLatestAction()
        {
            for (int i = 0; i < ACTIONS_LIST.Count; i++)
            {
                // Earlier actions take precedence. Null is returned when no action has a status in
                // this range.
                if (ACTIONS_LIST[i].ACTION_STATUS.status > 0 && ACTIONS_LIST[i].ACTION_STATUS.status < SOLVODORCalibrateActionStatus.statuses.SUCCESS)
                {
                    return ACTIONS_LIST[i];
                }
            }
            return null;
        }
        public static bool actions_updateLatestProgress(int progress)
        {
            // Each actions_ helper returns true whether or not an action matched. When none
            // matches, nothing is changed.
            SOLVODORCalibrateActions latest = getLatestAction();
            if (latest != null)
            {
                latest.updateProgress(progress);
            }
            return true;
        }
        public static bool actions_updateLatestStatusDetails(string details)
        {
            SOLVODORCalibrateActions latest = getLatestAction();
            if (latest != null)
            {
                // ACTION_STATUS_EXTRA is set directly, with no status change.
                latest.ACTION_STATUS_EXTRA = details;
            }
            return true;
        }
        public static bool actions_setLatestStatusWaiting()
        {
            SOLVODORCalibrateActions latest = getLatestAction();
            if (latest != null)
            {
                latest.updateStatus(SOLVODORCalibrateActionStatus.statuses.WAITING);
            }
            return true;
        }
        public static bool actions_setLatestStatusInProgressWithProgress()
        {
            SOLVODORCalibrateActions latest = getLatestAction();
            if (latest != null)
            {
                latest.updateStatus(SOLVODORCalibrateActionStatus.statuses.IN_PROGRESS_MULTI);
            }
            return true;
        }
        public static bool actions_setLatestStatusInProgressSingle()
        {
            SOLVODORCalibrateActions latest = getLatestAction();
            if (latest != null)
            {
                latest.updateStatus(SOLVODORCalibrateActionStatus.statuses.IN_PROGRESS_SINGLE);
            }
            return true;
        }
        public static bool actions_setLatestStatusComplete()
        {
            SOLVODORCalibrateActions latest = getLatestAction();
            if (latest != null)
            {
                // The status value is handed to updateStatus, which carries out the change.
                latest.updateStatus(SOLVODORCalibrateActionStatus.statuses.SUCCESS);
            }
            return true;
        }
        public static bool actions_setLatestStatusError()
        {
            SOLVODORCalibrateActions latest = getLatestAction();
            if (latest != null)
            {
                latest.updateStatus(SOLVODORCalibrateActionStatus.statuses.ERROR);
            }
            return true;
        }
    }
}

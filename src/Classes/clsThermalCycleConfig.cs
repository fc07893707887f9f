/*
 * Reads a comma-separated thermal-cycle file into a repetition count, an ordered list of
 * temperature/time points and a set of test jigs. It reports the result as a ConfigErrorCodes
 * value through the constructor's out parameter. Each row is classified by its content rather than
 * its position, so rows may come in any order. Oven settings are not read from the file but
 * supplied afterwards through setOvenSettings.
 */
using CyleTia.Classes.TestJigs;
using System;
using System.Collections.Generic;
using System.IO;

namespace CyleTia.Classes
{
    class clsThermalCycleConfig
    {
        /// <summary>
        /// Zero means success and every failure is negative, so callers can test for a value below
        /// zero.
        /// </summary>
        internal enum ConfigErrorCodes
        {
            Success         =  0,

            Unknown         = -1,
            File_Not_Found  = -2,
            File_Busy       = -3,
            Invalid_Config  = -4
        }

        internal struct structTempPoint
        {
            internal decimal Temp
            {
                get;set;
            }

            internal decimal Time
            {
                get;set;
            }
        }

        internal struct structOvenSettings
        {
            internal string ComPort
            {
                get; set;
            }
            internal int Type
            {
                get; set;
            }
        }

        internal ushort Repetitions { get; private set; }
        internal structOvenSettings OvenSettings { get; private set; }
        /// <summary>
        /// Jigs built from this config are created with relay threading enabled.
        /// </summary>
        internal clsTestJigs TestJigs { get; private set; } = new clsTestJigs(true);

        internal List<structTempPoint> TempPoints { get; private set; } = new List<structTempPoint>();

        internal clsThermalCycleConfig(string configPath, out ConfigErrorCodes success)
        {
            // Properties fill in as parsing proceeds, so after a failure they may hold partial
            // data; check success before using them.
            success = loadConfig(configPath);
        }

        internal ConfigErrorCodes setOvenSettings(structOvenSettings settings)
        {
            // Requires a non-empty port name and a positive Type; otherwise the stored settings
            // stay as they were.
            if(settings.ComPort.Length > 0 && settings.Type > 0)
            {
                OvenSettings = settings;
                return ConfigErrorCodes.Success;
            }

            return ConfigErrorCodes.Invalid_Config;
        }

        private ConfigErrorCodes loadConfig(string configPath)
        {
            string[] configFile = { };
            // The derived exceptions are caught before IOException, so a missing file or folder
            // gives File_Not_Found and any other I/O failure gives File_Busy.
            try
            {
                configFile = File.ReadAllLines(configPath);
            }
            catch (DirectoryNotFoundException)
            {
                return ConfigErrorCodes.File_Not_Found;
            }
            catch (FileNotFoundException)
            {
                return ConfigErrorCodes.File_Not_Found;
            }
            catch (IOException)
            {
                return ConfigErrorCodes.File_Busy;
            }
            catch (Exception)
            {
                return ConfigErrorCodes.Unknown;
            }

            foreach (string line in configFile)
            {
                // Quotes and every space are removed before splitting, so "25", 600 becomes the
                // two fields 25 and 600.
                string[] values = line.Replace("\"", "").Replace(" ", "").Split(',');

                //Requiring two values makes sure that there is something to read in a given row.
                if (values.Length >= 2)
                {
                    // Tests run in order, so a row whose first two fields both parse as decimals
                    // is a temperature point even if it has five fields.
                    if (decimal.TryParse(values[0], out decimal temp)
                        && decimal.TryParse(values[1], out decimal time))
                    {
                        TempPoints.Add(new structTempPoint { Temp = temp, Time = time });
                    }
                    //Check to see if the setting is for the number of repetitions.
                    else if(values[0].ToLower().Contains("repetition"))
                    {
                        // Any label that contains "repetition", in any case, matches, and a later
                        // matching row overwrites an earlier one. A value outside 0..65535 leaves
                        // Repetitions unchanged.
                        if (ushort.TryParse(values[1], out ushort reps))
                        {
                            Repetitions = reps;
                        }
                    }
                    //Check for a test jig.
                    else if(values.Length == 5)
                    {
                        //Parse the version.
                        bool versionSuccess = parseVersion(values[1], out clsTestJig.eTestJigVersions version);

                        //Parse the hold (pre-test time).
                        bool holdSuccess = uint.TryParse(values[3], out uint hold);

                        //Parse the gap time (post-test time).
                        bool gapSuccess = uint.TryParse(values[4], out uint gap);
                        
                        //If all of the jig info parsed successfully, then add each
                        //channel to the current test jig.
                        if(versionSuccess && holdSuccess && gapSuccess)
                        {
                            // A jig row has five fields: port, version, semicolon-separated
                            // channels, hold and gap. For example, COM3,V2,1;2;3,10,20 gives
                            // channels 1, 2 and 3 with hold 10 and gap 20.
                            List<int> channels = new List<int>();
                            foreach(string chan in values[2].Split(';'))
                            {
                                // Non-integer channel entries are dropped and do not fail the row.
                                if(int.TryParse(chan, out int channel))
                                {
                                    channels.Add(channel);
                                }
                            }

                            // A jig row with no usable channel is ignored.
                            if(channels.Count > 0)
                            {
                                TestJigs.addTestJig(values[0], version, channels, hold, gap);
                            }
                        }
                    }
                }
            }

            // Success needs at least one repetition, one temperature point and one jig; missing
            // any of them gives Invalid_Config.
            if (Repetitions > 0 && TempPoints.Count > 0 && TestJigs.Count > 0)
            {
                return ConfigErrorCodes.Success;
            }

            return ConfigErrorCodes.Invalid_Config;
        }

        private bool parseVersion(string versionStr, out clsTestJig.eTestJigVersions version)
        {
            switch (versionStr)
            {
                // Matching is case-sensitive, so "v2" is rejected while "2" and "V2" both give V2.
                case "1":
                case "V1":
                    {
                        version = clsTestJig.eTestJigVersions.V1;
                        break;
                    }
                case "2":
                case "V2":
                    {
                        version = clsTestJig.eTestJigVersions.V2;
                        break;
                    }
                case "3":
                case "V3":
                    {
                        version = clsTestJig.eTestJigVersions.V3;
                        break;
                    }
                case "4":
                case "V4":
                    {
                        version = clsTestJig.eTestJigVersions.V4;
                        break;
                    }
                default:
                    {
                        version = clsTestJig.eTestJigVersions.Unknown;
                        break;
                    }
            }
            return version != clsTestJig.eTestJigVersions.Unknown;
        }
    }
}

/*
 * Names each step of the calibration run and builds its display label. The label is the fixed
 * name. For the three step types that take extra text, the two calibrations and the compensation
 * read, the caller's text is appended after a space; the rest ignore it.
 */
namespace CyleTia.Lvdt.CalibrateActions
{
    public class clsLvdtCalibrateActionType
    {
        public enum types
        {
            UNKNOWN,
            INIT_COMMS,
            DISABLE_COMPENSATION,
            SET_WINDOW_SIZE,
            SAVE_TO_FLASH,
            TEMPERATURE_CALIBRATION,
            PRESSURE_CALIBRATION,
            TEMPERATURE_COMPENSATION_READ,
            TEMPERATURE_COMPENSATION_CALC,
            TEMPERATURE_COMPENSATION_APPLY,
            FINAL_PRESSURE_TEST,
            FINAL_VALUES,
            DISCONNECT
        }

        public clsLvdtCalibrateActionType(types type)
        {
            this.type = type;
        }

        public types type { get; set; }

        /// <summary>
        /// Values outside the enum, such as an integer cast to types, fall to the default and read
        /// "Unknown".
        /// </summary>
        public string name
        {
            get
            {
                switch (type)
                {
                    case types.UNKNOWN: return "Unknown";
                    case types.INIT_COMMS: return "Initialise Comms";
                    case types.DISABLE_COMPENSATION: return "Disable Compensation";
                    case types.SET_WINDOW_SIZE: return "Set Window Size";
                    case types.SAVE_TO_FLASH: return "Save to Flash";
                    case types.TEMPERATURE_CALIBRATION: return "Temperature Calibration";
                    case types.PRESSURE_CALIBRATION: return "Pressure Calibration";
                    case types.TEMPERATURE_COMPENSATION_READ: return "Temperature Compensation Read";
                    case types.TEMPERATURE_COMPENSATION_CALC: return "Temperature Compensation Calculate";
                    case types.TEMPERATURE_COMPENSATION_APPLY: return "Temperature Compensation Apply";
                    case types.FINAL_PRESSURE_TEST: return "Final Pressure Test";
                    case types.FINAL_VALUES: return "Write Final Values";
                    case types.DISCONNECT: return "Disconnect Comms";
                    default: return "Unknown";
                }
            }
        }

        /// <summary>
        /// Only these three types append extra text in ToString, so adding a type here makes its
        /// label carry that text.
        /// </summary>
        public bool usesExtra
        {
            get
            {
                switch (type)
                {
                    case types.TEMPERATURE_CALIBRATION: return true;
                    case types.PRESSURE_CALIBRATION: return true;
                    case types.TEMPERATURE_COMPENSATION_READ: return true;
                    default: return false;
                }
            }
        }

        /// <summary>
        /// Example: PRESSURE_CALIBRATION with extra "2" gives "Pressure Calibration 2", and with an
        /// empty extra it keeps a trailing space. INIT_COMMS gives "Initialise Comms" whatever
        /// extra holds.
        /// </summary>
        public string ToString(string extra = "")
        {
            return name + (usesExtra ? " " + extra : "");
        }
    }
}

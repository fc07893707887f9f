/*
 * Holds the state of one calibration step and produces the text shown for it. ToString picks one
 * of three forms: a progress counter for IN_PROGRESS_MULTI, caller text for IN_PROGRESS_SINGLE, or
 * the fixed name for every other status.
 */
namespace CyleTia.Lvdt.CalibrateActions
{
    public class clsLvdtCalibrateActionStatus
    {
        /// <summary>
        /// The order of these values matters: clsLvdtCalibrateActions.LATEST treats anything below
        /// SUCCESS as unfinished, so UNKNOWN, WAITING and both in-progress states count as pending.
        /// </summary>
        public enum statuses
        {
            UNKNOWN,
            WAITING,                /// " - "
            IN_PROGRESS_MULTI,      /// "Working [xx / yy]..."
            IN_PROGRESS_SINGLE,     /// extra
            SUCCESS,                /// "OK"
            ERROR                   /// "ERROR"
        }

        public clsLvdtCalibrateActionStatus(statuses status)
        {
            this.status = status;
        }

        public statuses status { get; set; }

        public string name
        {
            get
            {
                switch (status)
                {
                    case statuses.UNKNOWN: return "Unknown";
                    case statuses.WAITING: return " - ";
                    case statuses.IN_PROGRESS_MULTI: return "Working...";
                    case statuses.IN_PROGRESS_SINGLE: return "Working...";
                    case statuses.SUCCESS: return "OK";
                    case statuses.ERROR: return "ERROR";
                    default: return "Unknown";
                }
            }
        }

        public bool usesExtra
        {
            get
            {
                switch (status)
                {
                    case statuses.IN_PROGRESS_SINGLE: return true;
                    default: return false;
                }
            }
        }

        public bool progressBar
        {
            get
            {
                switch (status)
                {
                    case statuses.IN_PROGRESS_MULTI: return true;
                    default: return false;
                }
            }
        }

        /// <summary>
        /// Example: IN_PROGRESS_MULTI with progCur 3 and progMax 10 gives "Working [3 / 10]...".
        /// IN_PROGRESS_SINGLE with an empty extra falls back to "Working...", and the other
        /// statuses ignore all three arguments.
        /// </summary>
        public string ToString(string extra = "", int progCur = 0, int progMax = 100)
        {
            if (progressBar) { return "Working [" + progCur.ToString() + " / " + progMax.ToString() + "]..."; }
            else if (usesExtra) { return (extra.Length > 0) ? extra : "Working..."; }
            else { return name; }
        }
    }
}

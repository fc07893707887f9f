/*
 * Describes one step of a calibration run for display: what is being done, how far it has
 * progressed and its status. The type and status objects build the display text from the stored
 * extra strings and the progress counters.
 */
using CyleTia.Classes;
using CyleTia.Lvdt.CalibrateActions;

namespace CyleTia
{
    public class SOLVODORCalibrateActions
    {

        public SOLVODORCalibrateActions(SOLVODORCalibrateActionType.types type, string extra_detail, int progress_current, int progress_max, SOLVODORCalibrateActionStatus.statuses status)
        {
            ACTION_TYPE = new SOLVODORCalibrateActionType(type);
            ACTION_EXTRA = extra_detail;
            ACTION_PROG_CUR = progress_current;
            ACTION_PROG_MAX = progress_max;
            ACTION_STATUS = new SOLVODORCalibrateActionStatus(status);
            // The status text starts empty and changes only through its setter.
            ACTION_STATUS_EXTRA = "";
        }
        public SOLVODORCalibrateActionType ACTION_TYPE { get; set; }
        public string ACTION_EXTRA { get; set; }
        public int ACTION_PROG_CUR { get; set; }
        public int ACTION_PROG_MAX { get; set; }
        public SOLVODORCalibrateActionStatus ACTION_STATUS { get; set; }
        public string ACTION_STATUS_EXTRA { get; set; }

        public void updateProgress(int progress)
        {
            ACTION_PROG_CUR = progress;
        }

        public void updateStatus(SOLVODORCalibrateActionStatus.statuses status)
        {
            // Replaces the status object but keeps ACTION_STATUS_EXTRA and the progress counters.
            ACTION_STATUS = new SOLVODORCalibrateActionStatus(status);
        }
        public string getTypeString()
        {
            return ACTION_TYPE.ToString(ACTION_EXTRA);
        }
        public string getStatusString()
        {
            return ACTION_STATUS.ToString(ACTION_STATUS_EXTRA, ACTION_PROG_CUR, ACTION_PROG_MAX);
        }
    }
}

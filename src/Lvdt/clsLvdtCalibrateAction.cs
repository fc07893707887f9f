/*
 * Holds one step of a calibration run, with its type, extra label text, progress counter and
 * status, and turns them into the two display strings. SET_STATUS swaps in a new status object
 * rather than changing the old one. ACTION_STATUS_EXTRA starts empty, so an IN_PROGRESS_SINGLE
 * step shows "Working..." until that text is set.
 */
using CyleTia.Lvdt.CalibrateActions;

namespace CyleTia.Lvdt
{
    public class clsLvdtCalibrateAction
    {
        public clsLvdtCalibrateActionType ACTION_TYPE { get; set; }
        public string ACTION_EXTRA { get; set; }
        public int ACTION_PROG_CUR { get; set; }
        public int ACTION_PROG_MAX { get; set; }
        public clsLvdtCalibrateActionStatus ACTION_STATUS { get; set; }
        public string ACTION_STATUS_EXTRA { get; set; }

        public clsLvdtCalibrateAction(clsLvdtCalibrateActionType.types type, string extra, int progress_cur, int progress_max, clsLvdtCalibrateActionStatus.statuses status)
        {
            ACTION_TYPE = new clsLvdtCalibrateActionType(type);
            ACTION_EXTRA = extra;
            ACTION_PROG_CUR = progress_cur;
            ACTION_PROG_MAX = progress_max;
            ACTION_STATUS = new clsLvdtCalibrateActionStatus(status);
            ACTION_STATUS_EXTRA = "";
        }

        /// <summary>
        /// Write-only; the value shows only while the status is IN_PROGRESS_MULTI.
        /// </summary>
        public int PROGRESS_SET
        {
            set { ACTION_PROG_CUR = value; }
        }

        public clsLvdtCalibrateActionStatus.statuses SET_STATUS
        {
            set { ACTION_STATUS = new clsLvdtCalibrateActionStatus(value); }
        }

        public string ACTION_TYPE_STR
        {
            get { return ACTION_TYPE.ToString(ACTION_EXTRA); }
        }

        public string ACTION_STATUS_STR
        {
            get { return ACTION_STATUS.ToString(ACTION_STATUS_EXTRA, ACTION_PROG_CUR, ACTION_PROG_MAX); }
        }
    }
}

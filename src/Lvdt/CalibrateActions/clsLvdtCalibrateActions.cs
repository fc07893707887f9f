/*
 * Keeps the calibration steps in the order they were added and tracks the current one. Add sets
 * FLAG_NEW, and status or progress updates set FLAG_UPDATED; this class sets these flags but does
 * not reset them.
 */
using CyleTia.Lvdt.CalibrateActions;
using System.Collections.Generic;

namespace CyleTia.Lvdt.CalibrateActions
{
    public class clsLvdtCalibrateActions
    {
        public List<clsLvdtCalibrateAction> ACTIONS_LIST { get; set; } = new List<clsLvdtCalibrateAction>();
        public bool FLAG_NEW { get; set; } = true;
        public bool FLAG_UPDATED { get; set; } = false;

        public void Add(clsLvdtCalibrateActionType.types type, string extra, int progress_max) { ACTIONS_LIST.Add(new clsLvdtCalibrateAction(type, extra, 0, progress_max, clsLvdtCalibrateActionStatus.statuses.WAITING)); FLAG_NEW = true; }
        public clsLvdtCalibrateAction LATEST
        {
            get
            {
                // The current step is the first in list order whose status is below SUCCESS. Once
                // every step is SUCCESS or ERROR this is null, and the update methods do nothing.
                foreach (var action in ACTIONS_LIST) { if (action.ACTION_STATUS.status < clsLvdtCalibrateActionStatus.statuses.SUCCESS) { return action; } }
                return null;
            }
        }
        public void updateStatus(clsLvdtCalibrateActionStatus.statuses status) { if (LATEST != null) { LATEST.SET_STATUS = status; FLAG_UPDATED = true; } }
        public void updateProgress(int progress) { if (LATEST != null) { LATEST.PROGRESS_SET = progress; FLAG_UPDATED = true; } }
    }
}

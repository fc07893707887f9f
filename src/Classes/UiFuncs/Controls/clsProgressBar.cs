/*
 * Gets and sets a ProgressBar's Minimum, Maximum and Value from any thread. Each call runs on the
 * control's UI thread through a blocking Invoke and swallows any exception. Setters skip unchanged
 * values and call Refresh so the bar repaints straight away, and setValue also clamps into the
 * current range.
 */
using System;
using System.Windows.Forms;


namespace CyleTia.Classes.UiFuncs.Controls
{
    public static class clsProgressBar
    {
        public static int getMinimum(ProgressBar control)
        {
            int value = 0;

            try
            {
                control.Invoke((MethodInvoker)(() => { value = control.Minimum; }));
            }
            catch (Exception) { }

            // Returns 0 when Invoke fails, so a failure reads the same as a minimum of 0.
            return value;
        }
        public static void setMinimum(ProgressBar control, int value)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    if (control.Minimum != value)
                    {
                        control.SuspendLayout();
                        control.Minimum = value;
                        // Refresh repaints the bar at once instead of waiting for the next paint
                        // cycle.
                        control.Refresh();
                        control.ResumeLayout();
                    }
                }));
            }
            catch (Exception) { }
        }

        public static int getMaximum(ProgressBar control)
        {
            int value = 0;

            try
            {
                control.Invoke((MethodInvoker)(() => { value = control.Maximum; }));
            }
            catch (Exception) { }

            return value;
        }
        public static void setMaximum(ProgressBar control, int value)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    if (control.Maximum != value)
                    {
                        control.SuspendLayout();
                        control.Maximum = value;
                        control.Refresh();
                        control.ResumeLayout();
                    }
                }));
            }
            catch (Exception) { }
        }

        public static int getValue(ProgressBar control)
        {
            int value = 0;

            try
            {
                control.Invoke((MethodInvoker)(() => { value = control.Value; }));
            }
            catch (Exception) { }

            return value;
        }
        public static void setValue(ProgressBar control, int value)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    // The equality test uses the requested value before clamping. A bar already at
                    // its limit still goes through the write when asked for a value beyond that
                    // limit.
                    if (control.Value != value)
                    {
                        // Clamps into range so the Value setter never throws: with Minimum 0 and
                        // Maximum 100, -5 becomes 0 and 130 becomes 100.
                        value = Math.Max(value, control.Minimum);
                        value = Math.Min(value, control.Maximum);

                        control.SuspendLayout();
                        control.Value = value;
                        control.Refresh();
                        control.ResumeLayout();
                    }
                }));
            }
            catch (Exception) { }
        }
    }
}

/*
 * Sets a CheckBox's caption and checked state from any thread. Each change runs on the UI thread
 * through a blocking Invoke, is skipped when nothing would change, and swallows any exception.
 */
using System;
using System.Windows.Forms;

namespace CyleTia.Classes.UiFuncs.Controls
{
    public static class clsCheckBox
    {
        public static void writeToUI(CheckBox control, string message)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    if (control.Text != message)
                    {
                        control.SuspendLayout();
                        control.Text = message;
                        control.ResumeLayout();
                    }
                }));
            }
            catch (Exception) { }
        }

        public static void setChecked(CheckBox control, bool check)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    // An equal state returns early, so layout is not suspended for a no-op, and a
                    // failed Invoke leaves the box untouched without telling the caller.
                    if (control.Checked != check)
                    {
                        control.SuspendLayout();
                        control.Checked = check;
                        control.ResumeLayout();
                    }
                }));
            }
            catch (Exception) { }
        }
    }
}

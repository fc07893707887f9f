/*
 * Sets a GroupBox's caption from any thread by running the write on its UI thread through a
 * blocking Invoke.
 */
using System;
using System.Windows.Forms;

namespace CyleTia.Classes.UiFuncs.Controls
{
    public static class clsGroupBox
    {
        public static void writeToUI(GroupBox control, string message)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    // An equal caption is left alone, and any exception is swallowed, so the
                    // caller is never told of a failure.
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
    }
}

/*
 * Sets a Button's caption from any thread by running the write on the control's UI thread through
 * a blocking Invoke.
 */
using System;
using System.Windows.Forms;


namespace CyleTia.Classes.UiFuncs.Controls
{
    public static class clsButton
    {
        public static void writeToUI(Button control, string message)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    // Unchanged text skips the write, and any exception from Invoke or the setter
                    // is swallowed, so callers never see a failure.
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

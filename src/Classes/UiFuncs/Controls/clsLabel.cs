/*
 * Sets a Label's text from any thread by running the write on its UI thread through a blocking
 * Invoke.
 */
using System;
using System.Windows.Forms;

namespace CyleTia.Classes.UiFuncs.Controls
{
    public static class clsLabel
    {
        public static void writeToUI(Label control, string message)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    // Equal text skips the write, and any exception is swallowed, so failures pass
                    // silently.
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

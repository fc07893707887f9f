using System;
using System.Windows.Forms;

namespace CyleTia.Classes.UiFuncs.Controls
{
    public static class clsTextBox
    {
        /// <summary>
        /// Sets a TextBox's content from any thread by running the write on its UI thread through a
        /// blocking Invoke.
        /// </summary>
        public static void writeToUI(TextBox control, string message)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    // Identical text skips the write, and any exception is swallowed without
                    // notice to the caller.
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

/*
 * Writes and reads a NumericUpDown's value from any thread through a blocking Invoke on its UI
 * thread, clamping writes into the control's range and swallowing failures.
 */
using System;
using System.Windows.Forms;


namespace CyleTia.Classes.UiFuncs.Controls
{
    public static class clsNumericUpDown
    {
        public static void writeToUI(NumericUpDown control, decimal message)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    if (control.Value != message)
                    {
                        // Clamping keeps the Value setter from throwing out of range: with Minimum
                        // 0 and Maximum 100, 150 becomes 100 and -5 becomes 0.
                        if (message < control.Minimum)
                        {
                            message = control.Minimum;
                        }

                        if (message > control.Maximum)
                        {
                            message = control.Maximum;
                        }

                        control.SuspendLayout();
                        control.Value = message;
                        control.ResumeLayout();
                    }
                }));
            }
            catch (Exception) { }
        }

        public static decimal getValue(NumericUpDown control)
        {
            decimal value = default(decimal);
            try
            {
                control.Invoke((MethodInvoker)(() => { value = control.Value; }));
            }
            catch(Exception) { }

            // A failed Invoke returns 0, which looks the same as a real zero value.
            return value;
        }
    }
}

/*
 * Adds rows to a ListView and clears it from any thread, running each change on the control's UI
 * thread with a blocking Invoke and swallowing any exception. New rows go on top, so the list
 * reads newest first.
 */
using System;
using System.Windows.Forms;


namespace CyleTia.Classes.UiFuncs.Controls
{
    public static class clsListView
    {
        public static void writeToUI(ListView control, string[] message)
        {
            try
            {
                try
                {
                    control.Invoke((MethodInvoker)(() =>
                    {
                        int column = control.Columns.Count;

                        // Sizes the row to the column count: with 3 columns, a 5-value row keeps
                        // its first 3 values and a 2-value row gets a null third cell.
                        if (message.Length != column)
                        {
                            Array.Resize<string>(ref message, column);
                        }

                        control.SuspendLayout();
                        control.Items.Insert(0, new ListViewItem(message));
                        // Keeps the newest row in view even when the user has scrolled down.
                        control.EnsureVisible(0);
                        control.ResumeLayout();
                    }));
                }
                catch (Exception) { }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Clears all items from the list.
        /// </summary>
        public static void clearList(ListView control)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    if (control.Items.Count != 0)
                    {
                        control.SuspendLayout();
                        control.Items.Clear();
                        control.ResumeLayout();
                    }
                }));
            }
            catch (Exception) { }
        }
    }
}

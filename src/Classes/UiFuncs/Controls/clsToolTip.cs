/*
 * Sets a control's tooltip text from any thread. The update runs on that control's UI thread
 * through a blocking Invoke, happens only when the text differs, and swallows any exception.
 */
using System;
using System.Windows.Forms;


namespace CyleTia.Classes.UiFuncs.Controls
{
    public static class clsToolTip
    {
        public static void setToolTip(ToolTip toolTip, Control control, string text)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    if (toolTip.GetToolTip(control) != text)
                    {
                        toolTip.SetToolTip(control, text);
                    }
                }));
            }
            catch (Exception) { }
        }
    }
}

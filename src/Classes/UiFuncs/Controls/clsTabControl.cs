/*
 * Selects and reads a TabControl's tab from any thread through a blocking Invoke; exceptions are
 * not caught.
 */
using System.Windows.Forms;


namespace CyleTia.Classes.UiFuncs.Controls
{
    public static class clsTabControl
    {
        public static void selectTab(TabControl control, TabPage tab)
        {
            control.Invoke((MethodInvoker)(() => { control.SelectedTab = tab; }));
        }

        public static TabPage getSelectedTab(TabControl control)
        {
            TabPage tab = new TabPage();
            // The placeholder page is always overwritten, so the result is null when no tab is
            // selected.
            control.Invoke((MethodInvoker)(() => { tab = control.SelectedTab; }));

            return tab;
        }
    }
}

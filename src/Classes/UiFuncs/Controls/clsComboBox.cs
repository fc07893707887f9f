/*
 * Lets background threads fill, clear, select and read a ComboBox's options, with every call run
 * on the control's UI thread through a blocking Invoke. The writers check the current state first
 * and swallow any exception. The two readers have no try block, so their failures reach the
 * caller.
 */
using System;
using System.Windows.Forms;


namespace CyleTia.Classes.UiFuncs.Controls
{
    public static class clsComboBox
    {
        public static void clearOptions(ComboBox control)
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

        public static void addOption(ComboBox control, object option)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    // Items.Contains compares with Equals, so an option already present is not
                    // added twice; adding 5 to a list that holds 5 does nothing.
                    if (!control.Items.Contains(option))
                    {
                        control.SuspendLayout();
                        control.Items.Add(option);
                        control.ResumeLayout();
                    }
                }));
            }
            catch (Exception) { }
        }

        public static void selectOption(ComboBox control, int option)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    // Index -1 clears the selection. An index outside the items throws inside
                    // Invoke and is swallowed, so the selection stays as it was.
                    if (control.SelectedIndex != option)
                    {
                        control.SuspendLayout();
                        control.SelectedIndex = option;
                        control.ResumeLayout();
                    }
                }));
            }
            catch (Exception) { }
        }

        public static void selectOption(ComboBox control, object option)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    // Matching is by ToString, not identity: asking for "COM3" picks the first
                    // item whose text is "COM3", and with no match the selection is unchanged.
                    if (control.Text != option.ToString())
                    {
                        control.SuspendLayout();
                        foreach (object item in control.Items)
                        {
                            if (item.ToString() == option.ToString())
                            {
                                control.SelectedItem = item;
                                break;
                            }
                        }
                        control.ResumeLayout();
                    }
                }));
            }
            catch (Exception) { }
        }

        public static object getSelectedOption(ComboBox control)
        {
            object option = null;
            // Invoke waits for the delegate, so option is filled in before it is returned; null
            // means nothing is selected.
            control.Invoke((MethodInvoker)(() => { option = control.SelectedItem; }));
            return option;
        }

        public static int? getSelectedIndex(ComboBox control)
        {
            int? option = null;
            // When nothing is selected the result is -1, not null, because SelectedIndex always
            // yields a number.
            control.Invoke((MethodInvoker)(() => { option = control.SelectedIndex; }));
            return option;
        }
    }
}

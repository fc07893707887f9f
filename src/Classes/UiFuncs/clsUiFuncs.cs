/*
 * Gives the rest of the program one static entry point for changing WinForms controls from any
 * thread. Most methods pass straight through to the per-control helper classes, which run the work
 * on the UI thread. The General region does that itself for colours, Enabled and Visible. The
 * helper decides whether a failure is swallowed or thrown: text, value and progress setters
 * swallow, while selected-option reads, tab, data-binding and colour calls let exceptions reach
 * the caller.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CyleTia.Classes.UiFuncs.Controls;


namespace CyleTia.Classes.UiFuncs
{
    public static class clsUiFuncs
    {
        /// <summary>
        /// Compares by ARGB value only. Color.Red and Color.FromArgb(255, 0, 0) count as equal
        /// here, though == on Color reports them different because it also compares names.
        /// </summary>
        public static bool compareColours(Color colour1, Color colour2)
        {
            return colour1.ToArgb() == colour2.ToArgb();
        }

        #region Label

        public static void writeToUI(Label control, string message)
        {
            // Returns without error even when the write fails, because the label helper swallows
            // exceptions.
            clsLabel.writeToUI(control, message);
        }

        #endregion

        #region GroupBox
        public static void writeToUI(GroupBox control, string message)
        {
            clsGroupBox.writeToUI(control, message);
        }
        #endregion

        #region TextBoxes
        public static void writeToUI(TextBox control, string message)
        {
            clsTextBox.writeToUI(control, message);
        }

        #endregion

        #region NumericUpDown
        public static void writeToUI(NumericUpDown control, decimal message)
        {
            // Values outside Minimum..Maximum are clamped by the helper before being written.
            clsNumericUpDown.writeToUI(control, message);
        }

        public static decimal getValue(NumericUpDown control)
        {
            // Returns 0 if the read fails.
            return clsNumericUpDown.getValue(control);

        }
        #endregion

        #region Button
        public static void writeToUI(Button control, string message)
        {
            clsButton.writeToUI(control, message);
        }
        #endregion
        #region CheckBox
        public static void writeToUI(CheckBox control, string message)
        {
            clsCheckBox.writeToUI(control, message);
        }
        #endregion
        #region ListView

        public static void writeToUI(ListView control, string[] message)
        {
            // Each call inserts one row at the top, padded with nulls or cut to the column count.
            clsListView.writeToUI(control, message);
        }

        public static void setChecked(CheckBox control, bool check)
        {
            // Setting the box to its current state does nothing.
            clsCheckBox.setChecked(control, check);
        }

        public static void clearList(ListView control)
        {
            clsListView.clearList(control);
        }
        #endregion

        #region ComboBox
        public static void clearOptions(ComboBox control)
        {
            clsComboBox.clearOptions(control);
        }

        public static void addOption(ComboBox control, object option)
        {
            // Duplicates, judged by Equals, are ignored.
            clsComboBox.addOption(control, option);

        }
        public static void selectOption(ComboBox control, int option)
        {
            // An index out of range is swallowed and leaves the selection unchanged.
            clsComboBox.selectOption(control, option);
        }

        public static void selectOption(ComboBox control, object option)
        {
            // Selects the first item whose ToString matches the option's.
            clsComboBox.selectOption(control, option);
        }
        public static object getSelectedOption(ComboBox control)
        {
            // Unlike the setters, this read throws if Invoke fails.
            return clsComboBox.getSelectedOption(control);
        }

        public static int? getSelectedIndex(ComboBox control)
        {
            return clsComboBox.getSelectedIndex(control);
        }
        #endregion

        #region TabControl
        public static void selectTab(TabControl control, TabPage tab)
        {
            // Exceptions from Invoke reach the caller.
            clsTabControl.selectTab(control, tab);
        }

        public static TabPage getSelectedTab(TabControl control)
        {
            // Null when no tab is selected.
            return clsTabControl.getSelectedTab(control);
        }
        #endregion

        #region ToolTip
        public static void setToolTip(ToolTip toolTip, Control control, string text)
        {
            // The tooltip is set through the target control's Invoke, so that control's handle
            // must exist for the call to take effect.
            clsToolTip.setToolTip(toolTip, control, text);
        }
        #endregion

        #region DataBinding
        public static int getDataBindingsCount(Control control)
        {
            // Reads the count on the UI thread; exceptions are not caught.
            return clsDataBinding.getDataBindingsCount(control);
        }

        /// <summary>
        /// Clears the specified control's data bindings.
        /// </summary>
        /// <param name="control">The control with data bindings to be cleared.</param>
        public static void clearDataBindings(Control control)
        {
            clsDataBinding.clearDataBindings(control);
        }

        /// <summary>
        /// Adds a data binding to a control with respect to UI thread call-backs.
        /// </summary>
        /// <param name="control">The control to bind data.</param>
        /// <param name="propertyName">The binding's property name.</param>
        /// <param name="bnd">The binding source of the data to bind.</param>
        /// <param name="dataMember">The member to bind to of the binding source object (bnd).</param>
        public static void addDataBinding(Control control, string propertyName, BindingSource bnd, string dataMember)
        {
            // Any existing binding on the same property is replaced, and updates flow back to bnd
            // on every property change.
            clsDataBinding.addDataBinding(control, propertyName, bnd, dataMember);
        }
        #endregion

        #region ProgressBar
        public static int getMinimum(ProgressBar control)
        {
            // Reads return 0 if the Invoke fails, the same as a genuine zero.
            return clsProgressBar.getMinimum(control);
        }

        public static void setMinimum(ProgressBar control, int value)
        {
            clsProgressBar.setMinimum(control, value);
        }

        public static int getMaximum(ProgressBar control)
        {
            return clsProgressBar.getMaximum(control);
        }

        public static void setMaximum(ProgressBar control, int value)
        {
            clsProgressBar.setMaximum(control, value);
        }

        public static int getValue(ProgressBar control)
        {
            return clsProgressBar.getValue(control);
        }

        public static void setValue(ProgressBar control, int value)
        {
            // Out-of-range values are clamped to Minimum..Maximum before the write.
            clsProgressBar.setValue(control, value);
        }
        #endregion

        #region General
        public static Color getBackColour(Control control)
        {
            Color colour = Color.Empty;
            // Invoke blocks until the delegate has run, so colour is set before it is returned.
            control.Invoke((MethodInvoker)(() => { colour = control.BackColor; }));
            return colour;
        }

        public static void setBackColour(Control control, Color colour)
        {
            // Reads and then writes in two separate Invokes, skipping the second when the ARGB
            // values already match. Unlike setEnabled, exceptions here are not caught.
            if (!compareColours(getBackColour(control), colour))
            {
                control.Invoke((MethodInvoker)(() => { control.BackColor = colour; }));
            }
        }

        public static Color getForeColour(Control control)
        {
            Color colour = Color.Empty;
            control.Invoke((MethodInvoker)(() => { colour = control.ForeColor; }));
            return colour;
        }

        public static void setForeColour(Control control, Color colour)
        {
            // Same two-step read, compare and write as setBackColour, applied to ForeColor.
            if (!compareColours(getForeColour(control), colour))
            {
                control.Invoke((MethodInvoker)(() => { control.ForeColor = colour; }));
            }
        }

        public static void setEnabled(Control control, bool enabled)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    // A matching Enabled state returns early, and any exception is swallowed.
                    if (control.Enabled != enabled)
                    {
                        control.SuspendLayout();
                        control.Enabled = enabled;
                        control.ResumeLayout();
                    }
                }));
            }
            catch (Exception) { }
        }

        public static void setVisible(Control control, bool visible)
        {
            try
            {
                control.Invoke((MethodInvoker)(() =>
                {
                    // If Visible already matches, the write is skipped; failures are swallowed as
                    // in setEnabled.
                    if (control.Visible != visible)
                    {
                        control.SuspendLayout();
                        control.Visible = visible;
                        control.ResumeLayout();
                    }
                }));
            }
            catch (Exception) { }
        }
        #endregion

    }
}

/*
 * Manages a control's data bindings from any thread by running each operation on the UI thread
 * with a blocking Invoke; none of these calls catch exceptions.
 */
using System.Windows.Forms;


namespace CyleTia.Classes.UiFuncs.Controls
{
    public static class clsDataBinding
    {
        public static int getDataBindingsCount(Control control)
        {
            int count = 0;
            control.Invoke((MethodInvoker)(() => { count = control.DataBindings.Count; }));
            return count;
        }

        public static void clearDataBindings(Control control)
        {
            control.Invoke((MethodInvoker)(() => { control.DataBindings.Clear(); }));
        }

        public static void addDataBinding(Control control, string propertyName, BindingSource bnd, string dataMember)
        {
            control.Invoke((MethodInvoker)(() =>
            {
                // Removing any binding already on the same property first lets this call replace
                // it instead of failing on a duplicate property binding.
                if (control.DataBindings[propertyName] != null)
                {
                    control.DataBindings.Remove(control.DataBindings[propertyName]);
                }

                // OnPropertyChanged pushes each edit back to the binding source at once, with
                // formatting turned off.
                control.DataBindings.Add(propertyName, bnd, dataMember, false, DataSourceUpdateMode.OnPropertyChanged);
            }));
        }
    }
}

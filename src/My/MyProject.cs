using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;

namespace CyleTia.My
{
    /// <summary>
    /// The VB My namespace as the converted code uses it: the Computer object and the default
    /// instance of each form, made on first use and made again after it was closed.
    /// </summary>
    internal static class MyProject
    {
        public static Computer Computer { get; } = new Computer();

        internal static class Forms
        {
            private static T getInstance<T>(ref T form) where T : Form, new()
            {
                if (form == null || form.IsDisposed)
                    form = new T();
                return form;
            }

            private static frmAPTUtilities _frmAPTUtilities;
            public static frmAPTUtilities frmAPTUtilities { get { return getInstance(ref _frmAPTUtilities); } }
            private static frmCalibrateAndCompensateProgress _frmCalibrateAndCompensateProgress;
            public static frmCalibrateAndCompensateProgress frmCalibrateAndCompensateProgress { get { return getInstance(ref _frmCalibrateAndCompensateProgress); } }
            private static frmAPTTempUtilities _frmAPTTempUtilities;
            public static frmAPTTempUtilities frmAPTTempUtilities { get { return getInstance(ref _frmAPTTempUtilities); } }
        }
    }
}

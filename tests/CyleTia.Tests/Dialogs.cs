/*
 * Lets tests answer modal windows while the action that opened them is still blocked. A Windows
 * Forms timer is started before the action runs, and its ticks fire inside the dialog's modal
 * message loop, where they find the open dialog and close it with the chosen answer. Each helper
 * stops and disposes its timer whether the action returns or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CyleTia.Tests
{
    /// <summary>Answers the message boxes an action shows, as a user would, and returns their texts.</summary>
    internal static class Dialogs
    {
        public static string Dismiss(Action action, DialogResult answer = DialogResult.OK)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Message boxes are matched by type name. Their text comes from a private field
                // and is left blank if that field is absent.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box));
                    // Setting DialogResult before Close makes the blocked call return the chosen
                    // answer, such as Yes for the export offer.
                    box.DialogResult = answer;
                    box.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            // Returns the texts of every box answered, one per line, or an empty string when none
            // appeared.
            return string.Join("\n", texts);
        }

        /// <summary>Answers the file dialog an action opens with the given path, as a user types it and clicks Save.</summary>
        public static void SaveAs(string path, Action action)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Namespace == "System.Windows.Forms").ToList())
                {
                    var controls = All(dialog).ToList();
                    // The file name box is the editable ComboBox, and the Save button is matched
                    // with its & mnemonic removed.
                    var name = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                    var save = controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
                    if (name == null || save == null) continue;
                    // Stopping first keeps a later tick from answering the same dialog again while
                    // Save closes it.
                    timer.Stop();
                    name.Text = path;
                    save.PerformClick();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// Yields every descendant, each control before its own children.
        /// </summary>
        private static IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child)) yield return grandChild;
            }
        }
    }
}

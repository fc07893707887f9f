/*
 * Collects log lines from any thread and, on a background thread, copies each one in order into a
 * WinForms TextBox and appends it to software_log.txt in the working directory. Add stamps a line
 * with the time and appends it to a list under a lock. startPrinting launches updateTextBox, which
 * walks that list by index and marshals each write onto the UI thread. Lines added before
 * startPrinting is called are kept and printed once it starts, and nothing is ever removed from
 * the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

// Multithreaded logging class 
// Only to be used for a single log file (Main Log)
namespace CyleTia.Lvdt
{
    public class clsLog
    {
        List<String> logLines { get; set; } = new List<string>();
        Thread thrUpdate { get; set; }

        private static readonly bool logTime = true;

        /// <summary>
        /// Last stamp handed out, so Add can keep consecutive stamps distinct.
        /// </summary>
        private DateTime lastTime = DateTime.Now;

        public void startPrinting(TextBox textBox)
        {
            this.thrUpdate = new Thread(obj => updateTextBox(obj))
            {
                Name = "Update Thread",
                IsBackground = true
            };

            object[] parameters = new object[2] { this.logLines, textBox };
            this.thrUpdate.Start(parameters);
        }

        public void Add(string item)
        {
            if (logTime)
            {
                var now = DateTime.Now;
                // Two calls within the clock's resolution would print the same stamp; sleeping 1
                // ms moves the clock on.
                if (now == lastTime)
                {
                    Thread.Sleep(1);
                    now = DateTime.Now;
                }
                lastTime = now;
                item = now.ToString("HH:mm:ss.ffffff") + ": " + item;
            }


            // The printer thread reads the list at the same time, so both sides lock it.
            lock (logLines) { logLines.Add(item); }

        }

        private void updateTextBox(Object obj)
        {
            Object[] objArray = (Object[])obj;

            List<string> logLines = (List<string>)objArray[0];
            TextBox textBox = (TextBox)objArray[1];

            // Index of the last line written to both outputs; -1 means none yet, so the first line
            // read is index 0.
            int printedTo = -1;

            MethodInvoker method;



            while (true)
            {
                string line = null;
                lock (logLines) { if (printedTo < logLines.Count - 1) line = logLines[printedTo + 1]; }
                if (line != null)
                {
                    try
                    {
                        method = delegate ()
                        {

                            textBox.SuspendLayout();
                            textBox.AppendText(line + Environment.NewLine);
                            textBox.ResumeLayout();
                        };
                        // Invoke blocks until the UI thread has appended the text. It throws if
                        // the box has no window handle yet, which lands in the catch and retries
                        // the same line.
                        textBox.Invoke(method);
                        // The line already carries the time when logTime is set, so only the date
                        // is added; otherwise the full date and time go in front.
                        string fmt = logTime ? "dd/MM/yyyy " : "dd/MM/yyyy HH:mm:ss.ffffff: ";
                        string dateTime = DateTime.Now.ToString(fmt);
                        File.AppendAllText("software_log.txt", dateTime + line + Environment.NewLine);

                        // Advances only when both outputs succeed; after an exception the same
                        // line is tried again after a short pause.
                        printedTo++;
                    }
                    catch { Thread.Sleep(10); };
                }
                else { Thread.Sleep(10); }

            }
        }
    }
}

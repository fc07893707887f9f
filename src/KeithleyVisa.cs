/*
 * Reads a DC loop current in milliamps from a Keithley meter, either through a VISA USB session
 * or, when GlobalVars.KEITHLEY_DEBUG_MODE is set, through a plain serial port that carries the
 * same query text. Each public method checks the debug flag first and hands off to a private
 * debug_ helper, so the flag has to keep one value from connecting through measuring to closing.
 * Callers connect once, call measure_loop_current as often as needed, then close.
 */
using System;
using Microsoft.VisualBasic;
using NationalInstruments.VisaNS;
using System.IO.Ports;

namespace CyleTia
{
    public class KeithleyVisa
    {
        //Keithley
        MessageBasedSession instr;
        /// <summary>
        /// Created only in debug mode, so in normal mode this stays null.
        /// </summary>
        SerialPort serialPort;

        public KeithleyVisa()
        {
            if (GlobalVars.KEITHLEY_DEBUG_MODE)
            {
                serialPort = new SerialPort();
            }
        }
        public bool ConnectToVisaInstrument()
        {
            if (GlobalVars.KEITHLEY_DEBUG_MODE)
            {
                return debug_connectToComPort();
            }
            try
            {
                // The VISA pattern lists every USB instrument resource, and only the first match
                // is opened, so with several USB instruments attached the one chosen depends on
                // list order.
                string[] instrumentAddress = ResourceManager.GetLocalManager().FindResources("USB?*INSTR");
                if (instrumentAddress.Length == 0)
                    return false;
                instr = (MessageBasedSession)(ResourceManager.GetLocalManager().Open(instrumentAddress[0]));
                // The timeout is in milliseconds, so a query left unanswered for 5 s throws.
                instr.Timeout = 5000;
                // Standard SCPI setup, sent in order: clear status, configure DC current on the
                // 0.1 A range with default resolution, set an integration time of 0.006 power-line
                // cycles, trigger immediately, and start.
                instr.Write("*CLS\n");
                instr.Write(":CONF:CURR:DC 0.1,DEF\n");
                instr.Write(":CURR:DC:NPLC 0.006\n");
                instr.Write(":TRIG:SOUR IMM\n");
                instr.Write(":INIT\n");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public double measure_loop_current()
        {
            if (GlobalVars.KEITHLEY_DEBUG_MODE)
                return debug_measureLoopCurrent();
            try
            {
                instr.Write(":READ1?\n");
                // The 200 ms pause gives the meter time to answer before ReadString.
                System.Threading.Thread.Sleep(200);
                string loop_current = instr.ReadString();
                double return_me = -999;
                // The invariant culture lets a reply such as "4.0E-03" parse the same way under
                // any locale; when the text does not parse, TryParse sets return_me to 0.
                double.TryParse(loop_current, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out return_me);
                // Converts amps to milliamps, e.g. 0.004 becomes 4.
                if (return_me != -999)
                    return_me = 1000 * return_me;
                return return_me;
            }
            catch (Exception)
            {
                // -99.99 marks a communication failure, such as a timeout or an instr that was
                // never opened.
                return -99.99;
            }
        }

        public bool CloseVisaInstrument()
        {
            if (GlobalVars.KEITHLEY_DEBUG_MODE)
                return debug_closeSerialPort();
            // Relies on instr having been opened by ConnectToVisaInstrument.
            instr.Dispose();
            return true;
        }

        private bool debug_connectToComPort()
        {
            // Tries up to five times and sleeps 5 s after each failure, so an absent port takes
            // about 25 s to report false; each try builds a fresh SerialPort at 9600 baud with 3 s
            // timeouts.
            for (int i = 0; i < 5; i++)
            {
                if (!serialPort.IsOpen)
                {
                    try
                    {
                        serialPort = new SerialPort() { PortName = GlobalVars.KEITHLEY_DEBUG_MODE_COM_PORT, BaudRate = 9600, WriteTimeout = 3000, ReadTimeout = 3000 };
                        serialPort.Open();
                        return true;
                    }
                    catch (Exception)
                    {
                        System.Threading.Thread.Sleep(5000);
                    }
                }
                else
                    return true;
            }
            return false;
        }
        private bool debug_closeSerialPort()
        {
            // Uses the same five-try, 5 s retry pattern as connecting; a port that is already
            // closed counts as success.
            for (int i = 0; i < 5; i++)
            {
                if (serialPort.IsOpen)
                {
                    try
                    {
                        serialPort.Close();
                        return true;
                    }
                    catch (Exception)
                    {
                        System.Threading.Thread.Sleep(5000);
                    }
                }
                else
                    return true;
            }
            return false;
        }
        private string debug_readCommand()
        {
            var return_me = "";
            if (serialPort.IsOpen)
            {
                try
                {
                    // Characters collect until a line feed (code 10), which is dropped; a read
                    // timeout after 3 s is swallowed, and the text received so far, possibly "",
                    // is returned.
                    while (true)
                    {
                        int buffer = serialPort.ReadChar();
                        if (buffer == 10)
                            break;
                        return_me += Strings.Chr(buffer);
                    }
                }
                catch (Exception)
                {
                }
            }
            return return_me;
        }
        private bool debug_sendCommand(string command)
        {
            try
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Write(command);
                    // Flushing after Write pushes the query out before the caller starts waiting
                    // for the reply.
                    serialPort.BaseStream.Flush();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Mirrors measure_loop_current over the serial port with identical parsing and scaling,
        /// but an exception here gives 0 rather than -99.99.
        /// </summary>
        private double debug_measureLoopCurrent()
        {
            try
            {
                debug_sendCommand(":READ1?\n");
                System.Threading.Thread.Sleep(200);
                string loop_current = debug_readCommand();
                double return_me = -999;
                double.TryParse(loop_current, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out return_me);
                if (return_me != -999)
                    return_me = 1000 * return_me;
                return return_me;
            }
            catch (Exception)
            {
            }
            return 0;
        }
    }
}

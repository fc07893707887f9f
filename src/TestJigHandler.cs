/*
 * Keeps TestJig objects looked up by COM port, with null matching empty. connectToNewJig reuses an
 * open jig on the port, or opens a new one and adds it only if the open succeeds. Before that,
 * checkJigExistsAndOpen removes a stale closed entry. getJig hands the jig to callers for readings
 * and relay commands.
 */
using System.Collections.Generic;

namespace CyleTia
{
    public class TestJigHandler
    {
        private List<TestJig> LIST_JIGS = new List<TestJig>();

        public TestJigHandler()
        {
            LIST_JIGS = new List<TestJig>();
        }

        public bool connectToNewJig(string comPort)
        { 
            if (checkJigExistsAndOpen(comPort))
            {
                return true;
            }

            TestJig item = new TestJig();
            if (!(item.openSerialPort(comPort)))
            {
                return false;
            }

            LIST_JIGS.Add(item);

            return true;
        }

        /// <summary>
        /// Closes and removes only the first jig whose port matches; if nothing matches, nothing
        /// happens.
        /// </summary>
        public void disconnectAndRemoveJig(string comPort)
        {            
            int counter = -1;
            int itemFoundRowCounter = -1;

            foreach (TestJig jig in LIST_JIGS)
            {
                counter = counter + 1;
                if ((jig.comPort ?? "") == (comPort ?? ""))
                {
                    jig.closeSerialPort();
                    itemFoundRowCounter = counter;
                    break;
                }
            }

            if (itemFoundRowCounter > -1)
            {
                LIST_JIGS.RemoveAt(itemFoundRowCounter);
            }
        }

        public void disconnectAndRemoveAllJigs()
        {
            foreach (TestJig jig in LIST_JIGS)
            {
                // Jigs whose port name is empty are dropped without a close call.
                if (jig.comPort != "")
                {
                    jig.closeSerialPort();
                }
            }
            LIST_JIGS = new List<TestJig>();            
        }

        /// <summary>
        /// Returns true for the first open jig on the port. If only closed jigs match, the first
        /// matching one is closed and removed, and false is returned.
        /// </summary>
        public bool checkJigExistsAndOpen(string comPort)
        {
            bool foundClosed = false;

            foreach (TestJig jig in LIST_JIGS)
            {
                if ((jig.comPort ?? "") == (comPort ?? ""))
                {
                    if (jig.serialPort.IsOpen)
                    {
                        return true;
                    }
                    else
                    {
                        foundClosed = true;
                    }
                }
            }

            if (foundClosed)
            {
                disconnectAndRemoveJig(comPort);
            }

            return false;
        }

        /// <summary>
        /// The first match wins; the result is null when no jig has that port, so callers check it
        /// before use.
        /// </summary>
        public TestJig getJig(string comPort)
        {
            foreach (TestJig jig in LIST_JIGS)
            {
                if ((jig.comPort ?? "") == (comPort ?? ""))
                {
                    return jig;
                }
            }
            return null;
        }
    }
}

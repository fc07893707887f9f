/*
 * Records which device serial number sits on each channel of each jig port. Rows are three-item
 * object lists holding the port string, the channel int and the serial number.
 * checkConnectionExists finds a row by port and channel for the set, clear and check methods.
 * Because setConnectionTrue replaces a matching row, each port and channel pair has at most one
 * row. A null port matches an empty one.
 */
using System;
using System.Collections.Generic;

namespace CyleTia
{
    public class TestJigConnectionHandler
    {
        private List<List<object>> LIST_CONNECTIONS;

        public TestJigConnectionHandler()
        {
            resetAllConnections();
        }

        public void resetAllConnections()
        {
            LIST_CONNECTIONS = new List<List<object>>();
        }

        public void setConnectionTrue(string comPort, int jigChannelNumber, string aptSerialNumber)
        {
            List<Object> connection = new List<Object>();
            connection.Add(comPort);
            connection.Add(jigChannelNumber);
            connection.Add(aptSerialNumber);

            // Replacing in place keeps the row's index; only setConnectionFalse shifts later rows
            // down.
            int connectionIndex = this.checkConnectionExists(comPort, jigChannelNumber);

            if (connectionIndex == -1)
            {
                LIST_CONNECTIONS.Add(connection);
            }
            else
            {
                LIST_CONNECTIONS[connectionIndex] = connection;
            }

            return;
        }

        public void setConnectionFalse(string comPort, int jigChannelNumber)
        {
            int connectionIndex = this.checkConnectionExists(comPort, jigChannelNumber);
            if (connectionIndex > -1)
            {
                LIST_CONNECTIONS.RemoveAt(connectionIndex);
            }
            return;
        }

        /// <summary>
        /// Linear scan that returns the index of the first row with a matching port and channel, or
        /// -1.
        /// </summary>
        public int checkConnectionExists(string comPort, int jigChannelNumber)
        {
            int rowCounter = -1;
            int connectionIndex = -1;

            foreach (List<Object> connection in LIST_CONNECTIONS)
            {
                rowCounter = rowCounter + 1;

                if (((string)connection[0] ?? "") == (comPort ?? "") && (int)connection[1] == jigChannelNumber)
                {
                    connectionIndex = rowCounter;
                    return connectionIndex;
                }
            }
            return connectionIndex;

        }

        public bool checkConnectionIsTrue(string comPort, int jigChannelNumber, string aptSerialNumber)
        {
            int connectionIndex = this.checkConnectionExists(comPort, jigChannelNumber);
            if (connectionIndex == -1)
            {
                return false;
            }

            // Ordinal comparison: case matters, and a null serial number matches only a stored
            // null.
            if ((string)LIST_CONNECTIONS[connectionIndex][2] == aptSerialNumber)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        public int getConnectionCount()
        {
            return LIST_CONNECTIONS.Count;
        }

        /// <summary>
        /// Returns the stored list itself, so changing it changes the table; an index outside
        /// 0..getConnectionCount()-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public List<Object> getRowAtIndex(int index)
        {
            return LIST_CONNECTIONS[index];
        }



    }
}

/*
 * Picks a free TCP port by checking each port in a half-open range against one snapshot of the
 * machine's active TCP listeners. It returns the first port with no listener, or 0 when every port
 * in the range is taken.
 */
using System.Net;
using System.Net.NetworkInformation;

using BRARAREL.Common.Logging;

namespace BRARAREL.MappingLayer.Utilities
{
    internal class Connection
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Connection));

        /// <summary>
        /// Gets available TCP port (known and reserved ports are excluded).
        /// </summary>
        internal static int GetAvailableTCPPort(int portRangeFrom, int portRangeTo)
        {
            //common
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] tcpActiveConnectionListeners = ipGlobalProperties.GetActiveTcpListeners();

            //getting available TCP port
            int availablePort;
            // Starts false so that an empty range, where portRangeFrom is not below portRangeTo,
            // skips the loop and ends with 0.
            bool availablePortIsNotFound = false;
            // The upper bound is exclusive: from 8000 to 8003 with listeners on 8000 and 8001
            // yields 8002, and 8003 is never tried.
            for (availablePort = portRangeFrom; availablePort < portRangeTo; availablePort++)
            {
                availablePortIsNotFound = true;
                foreach (IPEndPoint connectionListener in tcpActiveConnectionListeners)
                {
                    if (connectionListener.Port == availablePort)
                    {
                        availablePortIsNotFound = false;
                        break;
                    }
                }

                if (availablePortIsNotFound)
                {
                    break;
                }
            }

            if (availablePortIsNotFound)
            {
                logger.Info("Available port: " + availablePort);
            }
            else
            {
                // After an unsuccessful scan the counter equals portRangeTo, which lies outside
                // the range, so 0 signals that no port was found.
                availablePort = 0;
                logger.Error(string.Format("There is not available port for range {0} - {1}", portRangeFrom, portRangeTo));
            }

            return availablePort;
        }

    }
}

/*
 * Keeps a thread-safe map from a device view file name to the service string used for it. Add
 * fills the map, GetDeviceService and Contains read it, and Clear empties it.
 */
using System.Collections.Concurrent;
using BRARAREL.Common.Logging;

namespace BRARAREL.MappingLayer.EndpointConnector
{
    internal class DeviceServices
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(DeviceServices));
        private readonly ConcurrentDictionary<string, string> m_deviceServiceCache = new ConcurrentDictionary<string, string>();

        internal string GetDeviceService(string deviceViewFile)
        {
            string servicesToUse = string.Empty;

            // A device that is not in the map yields an empty string, never null.
            if (m_deviceServiceCache.TryGetValue(deviceViewFile, out servicesToUse))
            {
                logger.Debug("The service ID was found for device " + deviceViewFile);
            }
            else
            {
                logger.Debug("Cannot find the device " + deviceViewFile);
                servicesToUse = string.Empty;
            }
            return servicesToUse;
        }

        internal void Add(string deviceViewFile, string servicesToUse)
        {
            // TryAdd never overwrites, so the first service string stored for a device stays until
            // Clear; later calls only log.
            if (m_deviceServiceCache.TryAdd(deviceViewFile, servicesToUse))
            {
                logger.Debug("The service ID was added for device " + deviceViewFile);
            }
            else
            {
                logger.Debug("The service ID already exists for device " + deviceViewFile);
            }
        }

        internal void Clear()
        {
            m_deviceServiceCache.Clear();
        }

        /// <summary>
        /// The argument is looked up as a key of the same map that Add fills with device view file
        /// names.
        /// </summary>
        internal bool Contains(string productCode)
        {
            return m_deviceServiceCache.ContainsKey(productCode);
        }
    }
}

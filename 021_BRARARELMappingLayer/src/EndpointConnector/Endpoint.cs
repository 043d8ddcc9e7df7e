/*
 * Holds, for one endpoint, a thread-safe map from service id to ServiceInfo. It also carries the
 * view id, focus id and focus parameters that Endpoints.LoadFocusEndpoint writes on focus
 * endpoints.
 */
using System.Collections.Concurrent;

namespace BRARAREL.MappingLayer.EndpointConnector
{
    // Retrieves the services to perform required operations for each device. Multiple services can be used at once based on operation.
    internal class Endpoint
    {
        private readonly ConcurrentDictionary<string, ServiceInfo> m_ServicesInfo = new ConcurrentDictionary<string, ServiceInfo>();

        internal ConcurrentDictionary<string, ServiceInfo> Collection
        {
            get { return m_ServicesInfo; }
        }

        internal string viewId;
        internal string focusId;
        internal string focusParams;

        internal ServiceInfo GetOrCreate(string serviceId)
        {
            ServiceInfo serviceInfo = null;
            // When two threads create the same id at once, GetOrAdd returns the instance stored
            // first, so every caller ends up sharing one ServiceInfo.
            if (!m_ServicesInfo.TryGetValue(serviceId, out serviceInfo))
            {
                serviceInfo = new ServiceInfo();
                serviceInfo = m_ServicesInfo.GetOrAdd(serviceId, serviceInfo);
            }
            return serviceInfo;
        }

        internal bool Contains(string serviceId)
        {
            return m_ServicesInfo.ContainsKey(serviceId);
        }

        internal virtual ServiceInfo Get(string serviceId)
        {
            ServiceInfo infoResult = null;
            // An unknown service id falls back to the entry stored under PRIVADORCore; if that
            // entry is also missing, the result is null.
            if (!m_ServicesInfo.TryGetValue(serviceId, out infoResult))
            {
                m_ServicesInfo.TryGetValue("PRIVADORCore", out infoResult);
            }
            return infoResult;
        }
    }
}

/*
 * Keeps two thread-safe caches of Endpoint objects keyed by endpoint id: one for configured
 * endpoints and one for focus endpoints, which also carry a view id, focus id and focus
 * parameters. Configured endpoints are added with Add or GetOrCreate and read with Get and
 * Contains. LoadFocusEndpoint registers focus endpoints and replaces an entry that already holds
 * the same focus id. GetByFocusId finds them by trying an exact focus id match first, then two
 * FocusView lookups that can also return an index. Clear empties both caches.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Focus;

namespace BRARAREL.MappingLayer.EndpointConnector
{
    using System.Collections.Generic;

    // Contains configuration endpoints.config
    internal class Endpoints
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Endpoints));
        private readonly ConcurrentDictionary<string, Endpoint> m_endPointsCache = new ConcurrentDictionary<string, Endpoint>();
        private readonly ConcurrentDictionary<string, Endpoint> m_focusEndPointsCache = new ConcurrentDictionary<string, Endpoint>();

        internal int Count => m_endPointsCache.Count;

        internal int FocusEndpointsCount => m_focusEndPointsCache.Count;

        internal void Add(string endpointId)
        {
            // An existing id is replaced by a new empty Endpoint, so its ServiceInfo entries are
            // dropped.
            m_endPointsCache.AddOrUpdate(endpointId, new Endpoint(), (key, oldValue) => new Endpoint());
            logger.Debug(endpointId + " is added in array of end points");
        }

        internal void Clear()
        {
            m_endPointsCache.Clear();
            m_focusEndPointsCache.Clear();
        }

        internal virtual Endpoint Get(string endpointId)
        {
            // The indexer throws KeyNotFoundException for an unknown id; call Contains first or
            // use GetOrCreate to avoid it.
            return m_endPointsCache[endpointId];
        }

        internal virtual bool Contains(string endpointId)
        {
            return m_endPointsCache.ContainsKey(endpointId);
        }

        internal Endpoint GetOrCreate(string endpointId)
        {
            Endpoint endPoint = null;
            if (!m_endPointsCache.TryGetValue(endpointId, out endPoint))
            {
                endPoint = new Endpoint();
                // GetOrAdd returns the instance stored first if another thread added the same id
                // in the meantime.
                endPoint = m_endPointsCache.GetOrAdd(endpointId, endPoint);
            }
            return endPoint;
        }

        internal Endpoint LoadFocusEndpoint(string endpointId, string viewId, string focusId, string focusParams)
        {
            // Only the first entry holding this focus id is removed, under whatever endpoint id it
            // was stored. Example: if E1 holds focus F, loading E2 with focus F removes E1 and
            // adds E2.
            if (m_focusEndPointsCache.Any(x => x.Value.focusId == focusId))
            {
                Endpoint tmp;
                m_focusEndPointsCache.TryRemove(m_focusEndPointsCache.First(x => x.Value.focusId == focusId).Key, out tmp);
            }
            // For an endpoint id already present, the existing Endpoint is updated in place and
            // keeps its services; otherwise a new Endpoint is created with the given values.
            return m_focusEndPointsCache.AddOrUpdate(endpointId,
                                                        key => new Endpoint { viewId = viewId, focusId = focusId, focusParams = focusParams },
                                                        (key, endpoint) =>
                                                        {
                                                            endpoint.viewId = viewId;
                                                            endpoint.focusId = focusId;
                                                            endpoint.focusParams = focusParams;
                                                            return endpoint;
                                                        });
        }

        public bool GetByFocusId(string searchedFocusId, string sessionId, out KeyValuePair<string, Endpoint> endpoint, out int index)
        {
            logger.Debug("Searching Endpoint with FocusID " + searchedFocusId + ".");
            var isFound = false;
            // index stays -1 on an exact focus id match; only the two FocusView lookups set it.
            index = -1;
            endpoint = m_focusEndPointsCache.FirstOrDefault(x => x.Value.focusId == searchedFocusId);  // standard (the old) way of String compare, so some special characters have to stay the as in configuration XML/file
            // FirstOrDefault gives the default pair, with a null key and null value, when nothing
            // matches.
            if (!endpoint.Equals(default(KeyValuePair<string, Endpoint>)))
            {
                isFound = true;
                logger.Info("Endpoint with FocusID " + searchedFocusId + " found: " + endpoint.Key + ". (a general string compare)");
            }
            else
            {
                // Second stage: each focus endpoint is passed to FocusView.FindIndexedTag with the
                // searched id, and the first one that reports a match wins.
                foreach (var focusEndpoint in m_focusEndPointsCache)        // indexed endpoint in the new a Regex format
                {
                    isFound = FocusView.FindIndexedTag(focusEndpoint.Value, searchedFocusId, out index);
                    if (isFound)
                    {
                        endpoint = focusEndpoint;
                        logger.Info(string.Format("Endpoint with FocusID {0} found: {1}. (FocusID is regex, index: {2})",
                                                  searchedFocusId, endpoint.Key, index));
                        break;
                    }
                }
                if (endpoint.Equals(default(KeyValuePair<string, Endpoint>)))
                {
                    // Third stage, run only if the second found nothing:
                    // FocusView.FindIndexedEndpoint, which also receives the session id.
                    foreach (var focusEndpoint in m_focusEndPointsCache)    // indexed endpoint which cannot fit in Regex format for a special syntax of keys in DB
                    {
                        isFound = FocusView.FindIndexedEndpoint(sessionId, focusEndpoint.Value, searchedFocusId, out index);
                        if (isFound)
                        {
                            endpoint = focusEndpoint;
                            logger.Info("Endpoint with FocusID " + searchedFocusId + " found: " + endpoint.Key + ". (indexed endpoint)");
                            break;
                        }
                    }
                }
            }
            // When nothing is found, endpoint holds the default pair and the result is false.
            return isFound;
        }

    }
}

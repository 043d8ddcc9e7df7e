using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using BRARAREL.Common.Logging;

namespace BRARAREL.MappingLayer.Common
{
    /// <summary>
    /// Stores data for changed endpointWithParameters. 
    /// </summary>
    internal class EndpointsWithParameters
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(EndpointsWithParameters));

        // Data for endpoints
        private readonly ConcurrentDictionary<String, UpdateParameters> m_endpoints =
          new ConcurrentDictionary<String, UpdateParameters>();

        /// <summary>
        /// Gets the end points.
        /// </summary>
        /// <value>
        /// The end points.
        /// </value>
        internal ConcurrentDictionary<String, UpdateParameters> EndPoints
        {
            get { return m_endpoints; }
        }

        internal int Count
        {
            get { return m_endpoints.Count; }
        }

        /// <summary>
        /// Joins the or update.
        /// </summary>
        /// <param name="endpointName">Name of the endpoint.</param>
        /// <param name="endpointWithParameters_B">The endpoint with parameters B.</param>
        /// <returns></returns>
        internal bool JoinOrUpdate(String endpointName, UpdateParameters endpointWithParameters_B)
        {
            Int32 parametersSize;
            endpointWithParameters_B.UpdateParametersSize(out parametersSize);
            var result = false;
            if (m_endpoints.ContainsKey(endpointName))
            {
                result = m_endpoints[endpointName].JoinOrUpdate(endpointWithParameters_B);
            }
            else
            {
                m_endpoints.TryAdd(endpointName, endpointWithParameters_B.DeepCopy());
            }
            return result;
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        internal void Clear()
        {
            m_endpoints.Clear();
        }

        /// <summary>
        /// Determines whether the specified dictionary contains endpointId.
        /// </summary>
        /// <param name="endpointId">The endpoint identifier.</param>
        /// <returns></returns>
        internal bool Contains(string endpointId)
        {
            return m_endpoints.ContainsKey(endpointId);
        }

        /// <summary>
        /// Gets the specified end point identifier.
        /// </summary>
        /// <param name="endPointId">The endpoint identifier.</param>
        /// <returns></returns>
        internal UpdateParameters Get(string endPointId)
        {
            UpdateParameters result = null;
            if (!m_endpoints.TryGetValue(endPointId, out result))
            {
                logger.Warn(endPointId + " does not exist already in array of end points");
            }
            return result;
        }

        /// <summary>
        /// Adds the specified end point identifier.
        /// </summary>
        /// <param name="endPointId">The end point identifier.</param>
        /// <param name="endPointParameters">The end point parameters.</param>
        internal void Add(string endPointId, UpdateParameters endPointParameters)
        {
            if (m_endpoints.ContainsKey(endPointId))
            {
                m_endpoints[endPointId] = endPointParameters;
            }
            else
            {
                m_endpoints.TryAdd(endPointId, endPointParameters);
            }
        }

        /// <summary>
        /// Removes the specified endpoint identifier.
        /// </summary>
        /// <param name="endpointId">The endpoint identifier.</param>
        /// <returns></returns>
        internal bool Remove(String endpointId)
        {
            UpdateParameters up;
            return m_endpoints.TryRemove(endpointId, out up);
        }

        /// <summary>
        /// Prepares for presentation layer.
        /// </summary>
        /// <returns></returns>
        internal Dictionary<String, Object> PrepareForPresentationLayer()
        {
            Dictionary<String, Object> res = new Dictionary<string, object>();
            foreach (var endpointId in m_endpoints)
            {
                res.Add(endpointId.Key, endpointId.Value.GetDataForUpdate());
                if (Logger.IsActive())
                {
                    logger.Debug("   going to send UPDATE \"" + endpointId.Key + "\" : " +endpointId.Value.Serialize());
                }
            }
            return res;
        }

        internal void UnsetAllIgnoreDirty()
        {
            foreach (var ep in m_endpoints)
            {
                ep.Value.IgnoreDirty = false;
            }
        }
    }
}

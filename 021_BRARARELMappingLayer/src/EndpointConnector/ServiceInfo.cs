/*
 * Groups the definitions of one endpoint by operation into three slots: get (shared by get and
 * action), set and dirty. Init fills an empty slot once, Contains reports whether a slot is
 * filled, and Get returns the slot; EndpointDefinition.XMLread calls Contains before Init to
 * reject duplicates. Because get and action share a slot, an endpoint holds at most one of them,
 * and "register_actions" reads that same slot.
 */
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using BRARAREL.MappingLayer.Common;

namespace BRARAREL.MappingLayer.EndpointConnector
{
    /// <summary>
    /// Service Info class.
    /// Common logic for both web and windows
    /// </summary>
    class ServiceInfo
    {
        /// <summary>
        /// Also holds the action definition; EndpointDefinition.EndpointType shows which of the two
        /// it is.
        /// </summary>
        private EndpointDefinition m_getRequestTypeInfo;
        private EndpointDefinition m_setRequestTypeInfo;
        private EndpointDefinition m_dirtyRequestTypeInfo;
        private static readonly Logger logger = Logger.GetLogger(typeof(ServiceInfo));

        /// <summary>
        /// Init.
        /// </summary>
        /// <param name="type">Type. It is either action or set.</param>
        internal void Init(string endpointId, string type, string startpointId, string returnTypeId, string[] eventIds, IDictionary<string, ParameterDefinition> parametersDefinition, IList<CallDefinition> callDefinition, string fireEvent, bool blankWhenError, bool skipWhenCommError, bool skipWhenModuleACommError, bool skipWhenModuleBCommError)
        {
            // Only the first definition per slot is kept; a later one for the same slot is logged
            // as an error and dropped rather than replacing the stored one.
            switch (type)
            {
                case "get":
                case "action":
                    if (m_getRequestTypeInfo == null)
                    {
                        m_getRequestTypeInfo = new EndpointDefinition(type, startpointId, returnTypeId, eventIds, parametersDefinition, callDefinition, fireEvent, blankWhenError, skipWhenCommError, skipWhenModuleACommError, skipWhenModuleBCommError);
                        return;
                    }
                    else
                    {
                        logger.Error("Endpoint definition already exists for endpoint '" + endpointId + "' type " + type);
                        return;
                    }
                case "set":
                    if (m_setRequestTypeInfo == null)
                    {
                        m_setRequestTypeInfo = new EndpointDefinition(type, startpointId, returnTypeId, eventIds, parametersDefinition, callDefinition, fireEvent, blankWhenError, skipWhenCommError, skipWhenModuleACommError, skipWhenModuleBCommError);
                        return;
                    }
                    else
                    {
                        logger.Error("Endpoint definition already exists for endpoint '" + endpointId + "' type " + type);
                        return;
                    }
                case "dirty":
                    if (m_dirtyRequestTypeInfo == null)
                    {
                        m_dirtyRequestTypeInfo = new EndpointDefinition(type, startpointId, returnTypeId, eventIds, parametersDefinition, callDefinition, fireEvent, blankWhenError, skipWhenCommError, skipWhenModuleACommError, skipWhenModuleBCommError);
                        return;
                    }
                    else
                    {
                        logger.Error("Endpoint definition already exists for endpoint '" + endpointId + "' type " + type);
                        return;
                    }
                // Any other type, including "register_actions", throws here; only Contains and Get
                // accept that name.
                default:
                    throw new RequestException(string.Format(CultureInfo.CurrentCulture, Constants.ERRORS.INVALID_REQUEST_TYPE, type));
            }
        }

        /// <summary>
        /// Contains.
        /// </summary>
        /// <param name="type">Type. It is either action or set.</param>
        /// <returns>True if it is set. Otherwise, false.</returns>
        internal virtual bool Contains(string type)
        {
            // Uses the same mapping as Get, but an unknown type is logged and reported as false
            // instead of throwing, so it can serve as a test before Init.
            switch (type)
            {
                case "get":
                case "action":
                case "register_actions":
                    return m_getRequestTypeInfo != null;
                case "set":
                    return m_setRequestTypeInfo != null;
                case "dirty":
                    return m_dirtyRequestTypeInfo != null;
                default:
                    logger.Error(string.Format(CultureInfo.CurrentCulture, Constants.ERRORS.INVALID_REQUEST_TYPE, type));
                    return false;
            }
        }

        /// <summary>
        /// Get Endpoint based on type.
        /// </summary>
        /// <param name="type">Type. It is either action or set.</param>
        /// <returns>The EndpointDefinition object is returned.</returns>
        internal virtual EndpointDefinition Get(string type)
        {
            // Returns null for a known operation whose slot is empty, and throws a
            // RequestException for an unknown name. Example: Get("action") on an endpoint
            // configured with a Get element returns that get definition.
            switch (type)
            {
                case "get":
                case "action":
                case "register_actions":
                    return m_getRequestTypeInfo;
                case "set":
                    return m_setRequestTypeInfo;
                case "dirty":
                    return m_dirtyRequestTypeInfo;
                default:
                    throw new RequestException(string.Format(CultureInfo.CurrentCulture, Constants.ERRORS.INVALID_REQUEST_TYPE, type));
            }
        }
    }
}

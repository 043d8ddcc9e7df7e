/*
 * Collects one reflection response per endpoint and turns them into the status and values returned
 * to the presentation layer. Calls follow a fixed order. Add fills the raw map, and ParseData
 * converts each non-null response into a value dictionary with an added errors entry and computes
 * the overall status. GetCache or GetEndpointValue then read the parsed map. ParseData must run
 * once before either reader, since the readers see only parsed data and a second ParseData meets
 * keys already present.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using BRARAREL.Common.Exception;
using BRARAREL.MappingLayer.Reflection;

// ReSharper disable LoopCanBePartlyConvertedToQuery

namespace BRARAREL.MappingLayer.Common
{
    using BRARAREL.Common.Logging;

    /// <summary>
    /// Response data returning to the presentation layer.
    /// </summary>
    internal class ResponseData
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(ResponseData));
        private readonly ConcurrentDictionary<String, ReflectionResponse> m_responseData =
                         new ConcurrentDictionary<String, ReflectionResponse>();
        private readonly Dictionary<String, Object> m_parsedResponseData = new Dictionary<string, object>();

        /// <summary>
        /// Adds the specified reflection response.
        /// </summary>
        /// <param name="endPointId">The end point identifier.</param>
        /// <param name="reflectionResponse">The reflection response.</param>
        internal void Add(String endPointId, ReflectionResponse reflectionResponse)
        {
            // TryAdd keeps the first response for an endpoint. A second Add with the same id is
            // ignored apart from a warning.
            if (m_responseData.TryAdd(endPointId, reflectionResponse))
            {
                logger.Debug(endPointId + " is added in array of response data");
            }
            else
            {
                logger.Warn(endPointId + " is already in array of response data");
            }
        }

        /// <summary>
        /// Parses the data.
        /// </summary>
        /// <returns></returns>
        internal Int32 ParseData()
        {
            // Starts at success and can only be lowered. One response in error state makes the
            // whole result INVALID_REQUEST; for example, three endpoints with one failing yield
            // INVALID_REQUEST.
            var status = Constants.HTTP_STATUSES.SUCCESS;
            foreach (var item in m_responseData)
            {
                logger.Info("End Point: " + item.Key);
                // Null responses are skipped, so their endpoints are absent from the parsed data,
                // and GetEndpointValue later reports them as not existing.
                if (item.Value != null)
                {
                    if (item.Value.ErrorState)
                    {
                        logger.Warn("End Point: " + item.Key + " setting status to: " + Constants.HTTP_STATUSES.INVALID_REQUEST);
                        status = Constants.HTTP_STATUSES.INVALID_REQUEST;
                    }
                    var returningOutputParameters
                                                                                                    = item.Value.GetValuesAndOutputParams();

                    returningOutputParameters.Add("errors", item.Value.Errors);

                    // Dictionary.Add throws if the key was already parsed, so ParseData can run
                    // only once per instance.
                    m_parsedResponseData.Add(item.Key, returningOutputParameters);
                }
            }
            return status;
        }

        /// <summary>
        /// Gets the cache.
        /// </summary>
        /// <param name="statusCode">The status code.</param>
        /// <returns></returns>
        internal Object GetCache(Int32 statusCode)
        {
            logger.Debug("status : " + statusCode.ToString());
            var result = new Dictionary<String, Object>();
            result.Add("status", statusCode);
            // Error lists are stripped only on success. For any other status they stay in the
            // values sent back.
            if (statusCode == Constants.HTTP_STATUSES.SUCCESS)
            {
                foreach (var item in m_parsedResponseData)
                {
                    logger.Debug("End Point: " + item.Key);
                    var endPointValues = item.Value as Dictionary<string, Object[]>;

                    if (endPointValues.ContainsKey("errors"))
                    {
                        logger.Debug("End Point: " + item.Key + " removing Errors");
                        endPointValues.Remove("errors");

                    }
                }
            }

            // The parsed map itself is returned, not a copy, so the errors removal above also
            // applies to later GetEndpointValue calls.
            result.Add("values", m_parsedResponseData);

            return result;
        }
        /// <summary>
        /// Gets the endpoint value.
        /// </summary>
        /// <param name="endpointId">The end point identifier.</param>
        /// <param name="endpointDataId">The end point data identifier.</param>
        /// <returns></returns>
        /// <exception cref="RequestException"></exception>
        internal Object[] GetEndpointValue(String endpointId, String endpointDataId)
        {
            Object[] data = null;
            Object endpointValue = null;
            if (m_parsedResponseData.TryGetValue(endpointId, out endpointValue))
            {
                // An endpoint that was parsed but lacks the requested data id throws
                // RequestException, just as an unknown endpoint does below.
                if (!((IDictionary<string, Object[]>)endpointValue).TryGetValue(endpointDataId, out data))
                {
                    logger.Error("Data: '" + endpointDataId + "' for endpoint: '" + endpointId + "' were not obtained.");
                    throw new RequestException(
                        "Endpoint: '" + endpointId + "' does not have return values. ");
                }
            }
            else
            {
                logger.Error("Data for endpoint: " + endpointId + " were not obtained. ");
                throw new RequestException("Endpoint: '" + endpointId + "' does not exist.");
            }
            return data;
        }
    }
}

/*
 * Tracks the endpoints a session has asked for, each with its request parameters, and refreshes
 * them. Refresh reads every requested endpoint through WebTechUDCWrapper.EndPointConnector and
 * hands each result to the push-data store. Once all are read, it writes the raw data log and
 * publishes the changes for the session. Add and Remove change the requested set, which is a
 * ConcurrentDictionary used only for its keys, and they can run while a refresh is enumerating it.
 * Before each endpoint and before publishing, Refresh checks that the session is still open and no
 * timer stop was requested, so a closing session stops being updated part way.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.Reflection;
using BRARAREL.MappingLayer.Sessions;
using BRARAREL.MappingLayer.Utilities;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;

namespace BRARAREL.MappingLayer.EndpointConnector
{
    internal class EndpointSet
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(EndpointSet));
        /// <summary>
        /// Only the keys matter; the stored value is always true. Equality of name and parameters
        /// is decided by TRequestedEndpointComparer, so adding an equal request leaves the set
        /// unchanged and logs nothing.
        /// </summary>
        private readonly ConcurrentDictionary<TRequestedEndpoint, bool> m_requestedEndpoints
                                 = new ConcurrentDictionary<TRequestedEndpoint, bool>(new TRequestedEndpointComparer());

        internal virtual List<string> ResetEventTimerIds { get; set; } = new List<string>();

        /// <summary>
        /// Copied onto every UpdateParameters result that Refresh produces.
        /// </summary>
        internal virtual bool IgnoreDirty { get; set; }

        internal int RequestedEndPointCount
        {
            get { return m_requestedEndpoints.Count; }
        }

        internal void Add(string endpointId, RequestEndpointParameters parameters)
        {
            var requestedEndpoint = new TRequestedEndpoint(endpointId, parameters);
            if (m_requestedEndpoints.TryAdd(requestedEndpoint, true))
            {
                logger.Info("added requested endpoint: " + endpointId);
            }
        }

        internal bool Remove(string endpointId, RequestEndpointParameters parameters)
        {
            var deleteEndpoints = new List<TRequestedEndpoint>();
            foreach (var pair in m_requestedEndpoints)
            {
                // The name must match exactly, using an ordinal, case-sensitive comparison.
                if (!string.Equals(pair.Key.name, endpointId, StringComparison.Ordinal)) continue;

                var allEqual = true;
                // Every parameter position of the stored request must be found by
                // ContainsParameters in the given parameters for the entry to match. A stored
                // request with no parameter values matches on the name alone.
                for (var i = 0; i < pair.Key.parameters.GetParametersValuesCount(); i++)
                {
                    int index;
                    if (!parameters.ContainsParameters(pair.Key.parameters, i, out index))
                    {
                        allEqual = false;
                        break;
                    }
                }
                if (allEqual)
                {
                    deleteEndpoints.Add(pair.Key);
                }
            }

            // Matches are collected first and removed afterwards, so nothing is removed from the
            // dictionary while this method enumerates it.
            foreach (var deleteEndpoint in deleteEndpoints)
            {
                bool temp;
                if (m_requestedEndpoints.TryRemove(deleteEndpoint, out temp))
                {
                    logger.Info("removed endpoint: " + deleteEndpoint.name);
                }
                else
                {
                    // TryRemove returns false only when the key is already gone, for example after
                    // a concurrent Remove.
                    logger.Error("endpoint was not removed: " + deleteEndpoint.name);
                }
            }
            // Returns true when at least one entry matched, even if its removal failed.
            return deleteEndpoints.Count > 0;
        }

        internal async Task Refresh(string sessionId, string servicesToUse, int[] indexes = null)
        {
            try
            {
                foreach (var endpoint in m_requestedEndpoints)
                {
                    // Once the session is no longer ready, the remaining endpoints are skipped.
                    if (!IsSessionReadyForUpdate(sessionId)) break;
                    var endpointName = endpoint.Key.name;
                    try
                    {
                        RequestEndpointParameters indexedEndpointParams = null;
                        // When indexes are given, every parameter array is cut down to the listed
                        // positions. For values [a, b, c] and indexes [0, 2], the request sends
                        // [a, c]. The stored request itself is left unchanged.
                        if (indexes != null)
                        {
                            var temp = new ConcurrentDictionary<string, object[]>();
                            foreach (var curEpParam in endpoint.Key.parameters.EndpointParameters)
                            {
                                var t = curEpParam.Value.Where((val, i) => indexes.Contains(i)).ToArray();
                                temp[curEpParam.Key] = t;
                            }

                            indexedEndpointParams = new RequestEndpointParameters(temp);
                        }
                        var endpointParams = indexedEndpointParams == null ? endpoint.Key.parameters : indexedEndpointParams;
                        // The call starts here and is awaited only when the result is built;
                        // ConfigureAwait(true) resumes on the captured context.
                        var response = WebTechUDCWrapper.EndPointConnector
                                        .GetOrSetValueComplex(sessionId, "get", endpointName, endpointParams, servicesToUse)
                                        .ConfigureAwait(true);

                        var result = new UpdateParameters((await response).GetValuesAndOutputParams());
                        result.IgnoreDirty = IgnoreDirty;
                        if (Logger.IsActive())
                        {
                            var inputParameters = endpointParams.Serialize();
                            var temp = result.Serialize();
                            var response2 = Utilities.Convert.CutTooLongLogData(temp, 500);
                            logger.Debug("got value for endpoint \"" + endpointName + "\"  param={" + inputParameters + "} result={" + response2 + "}");
                        }
                        // The callback lets SetPushData check whether this endpoint is still in
                        // the requested set at that moment, because Remove may have run while the
                        // read was in flight.
                        WebTechUDCWrapper.PushDataObj.SetPushData(sessionId, endpointName, result, () => m_requestedEndpoints.ContainsKey(endpoint.Key));
                    }
                    catch (Exception ex) when (ex is RequestException || ex is NotSupportedException || ex is InvalidOperationException || ex is System.Collections.Generic.KeyNotFoundException || ex is ArgumentException || ex is NullReferenceException || ex is System.Threading.ThreadAbortException)
                    {
                        // These exception types fail only this endpoint; the loop continues with
                        // the next one.
                        logger.Error("Error occurs for endpoint: " + endpointName, ex);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is logged as fatal and rethrown, which ends the
                        // refresh before anything is published.
                        logger.Fatal("Error occurs for endpoint: " + endpointName, e);
                        throw;
                    }
                }

                // Raw data is logged and changes are published once per refresh, after all
                // endpoints, and only if the session is still ready.
                if (IsSessionReadyForUpdate(sessionId))
                {
                    // The raw-data write takes PushData.s_deviceDataLocker; publishing runs
                    // outside that lock.
                    lock (PushData.s_deviceDataLocker)
                    {
                        WebTechUDCWrapper.s_logRawData.WriteToFile(sessionId, WebTechUDCWrapper.PushDataObj.DevicePushData);
                    }
                    WebTechUDCWrapper.PushDataObj.PublishChanges(sessionId);
                }
            }
            catch (Exception ex) when (ex is NotSupportedException || ex is System.Runtime.CompilerServices.RuntimeWrappedException || ex is ArgumentException || ex is NullReferenceException || ex is System.Threading.ThreadAbortException)
            {
                // These types are logged and swallowed, so the returned task completes normally;
                // any other type is logged as fatal and rethrown into the task.
                logger.Error("Exception inside async void procedure Refresh " + ex.Message);
            }
            catch (Exception e)
            {
                logger.Fatal("Exception inside async void procedure Refresh " + e.Message, e);
                throw;
            }
        }

        /// <summary>
        /// Order matters: ContainsSession is checked before GetSession, so GetSession is only
        /// called for a session that is in the cache.
        /// </summary>
        private static bool IsSessionReadyForUpdate(string sessionId) => !WebTechUDCWrapper.SessionCache.StopTimerRequest
                                                                      && WebTechUDCWrapper.SessionCache.ContainsSession(sessionId)
                                                                      && !WebTechUDCWrapper.SessionCache.GetSession(sessionId).IsClosing();
    }
}

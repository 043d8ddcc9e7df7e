/*
 * Buffers endpoint updates per session and pushes them to the presentation layer through a
 * callback set by Initialize. SetPushData merges incoming values into a session's last data and
 * records the endpoints whose merge reports a change in that session's changed data.
 * PublishChanges later sends that changed set as one "update" message and clears it. Events go out
 * separately through SendEventToFrontEnd, which maps an event type to a message name. Buffer
 * access is serialized on one static lock shared by every PushData instance. Initialize must run
 * before any send, because SendMessage invokes the callback directly.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.EndpointConnector;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BRARAREL.MappingLayer.Common
{
    #region PushData

    /// <summary>
    /// Push data.
    /// </summary>
    internal class PushData : ISendMessage
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(PushData));

        // Lock guarding the device push data
        internal static object s_deviceDataLocker = new object();
        // Function for updates
        private Func<Object, Task<Object>> m_updatePublish;

        /// <summary>
        /// Raised on entry to SendDataToFrontEnd and lowered on exit, so it counts the sends in
        /// progress at one time. Its only effect is a debug log entry once the count goes above 5.
        /// </summary>
        private int m_sendOverloadFactor;

        /// <summary>
        /// The lock covers only reading the field, so callers get the live dictionary, and any
        /// later enumeration or change through it runs outside s_deviceDataLocker.
        /// </summary>
        internal ConcurrentDictionary<String, DevicePushData> DevicePushData
        {
            get
            {
                lock (s_deviceDataLocker)
                {
                    return m_devicePushData;
                }
            }
        }

        /// <summary>
        /// Initialization of PushData object.
        /// </summary>
        /// <param name="fceForUpdates">A function used for sending updates to the presentation layer.</param>
        internal void Initialize(Func<Object, Task<Object>> fceForUpdates)
        {
            // Stores the callback that SendMessage invokes for every outgoing message. Until this
            // runs the callback is null, and the first send throws NullReferenceException, which
            // SendMessage logs as fatal and rethrows.
            m_updatePublish = fceForUpdates;            
        }

        /// <summary>
        /// Sets the push data.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <param name="endpointName">Name of the endpoint.</param>
        /// <param name="endpointParameters">The endpoint parameters.</param>
        /// <param name="predicate">optional, if specified it will check if specified predicate is
        /// true before updating PushData</param>
        internal void SetPushData(String sessionId, String endpointName,
            UpdateParameters endpointParameters, Func<bool> predicate = null)
        {
            lock (s_deviceDataLocker)
            {
                // The predicate is evaluated inside the lock, so its check and the update that
                // follows happen as one step with respect to every other holder of this lock.
                if (predicate == null || predicate())
                {
                    var dataForDevice = GetOrCreateDevicePushData(sessionId);
                    var lastData = dataForDevice.GetLastData();


                    // JoinOrUpdate returns true only when the endpoint was already buffered and
                    // its existing parameters report a change. The first value for an endpoint is
                    // stored as a deep copy and yields false, so it is not added to the changed
                    // set here.
                    if (lastData.JoinOrUpdate(endpointName, endpointParameters))
                    {
                        var changedData = dataForDevice.GetChangedData();
                        // The changed set receives the same object held in last data, not the
                        // incoming parameters, so later merges into last data also show up in the
                        // pending update.
                        changedData.Add(endpointName, lastData.Get(endpointName));
                    }
                }
            }
        }

        /// <summary>
        ///  Removes the data.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <param name="endpointName">Name of the endpoint.</param>
        /// <param name="parameters">The parameters.</param>
        internal void RemoveData(String sessionId, String endpointName, RequestEndpointParameters parameters)
        {
            lock (s_deviceDataLocker)
            {
                // Looking up a session that has no buffer creates an empty one, so a removal for
                // an unknown session leaves an empty buffer behind and then logs that the endpoint
                // is absent.
                var endpoints = GetOrCreateDevicePushData(sessionId).GetLastData();

                // Should we remove whole endpoint??
                if (endpoints.Contains(endpointName))
                {
                    bool needRemoveEndpoint = false;
                    // When parameters are named, only those are removed, and the return value of
                    // UpdateParameters.Remove decides whether the whole endpoint is dropped. An
                    // empty parameter set drops the whole endpoint directly.
                    if (parameters.Count > 0)
                    {
                        UpdateParameters up = endpoints.Get(endpointName);
                        if (up != null)
                        {
                            needRemoveEndpoint = up.Remove(parameters);
                        }
                        else
                        {
                            logger.Error("Unable to get update parameters for endpoint: " + endpointName);
                        }
                    }
                    else
                    {
                        needRemoveEndpoint = true;
                    }
                    
                    if (needRemoveEndpoint)
                    {
                        // Only last data is touched here. An entry already placed in changed data
                        // stays there until the next PublishChanges clears it.
                        endpoints.Remove(endpointName);                    
                    }        
            
                }
                else
                {
                    logger.Info("The endpoint '" + endpointName + "' isn't in the DevicePushData buffer.");
                }
            }
        }

        /// <summary>
        /// Publishes the changes.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        internal void PublishChanges(String sessionId)
        {

            DevicePushData devicePushData = null;
            bool ok;
            // The lookup and the publish take the lock in two separate blocks, so DeleteSession
            // can remove the session between them. The code below keeps using the reference it
            // already got.
            lock (s_deviceDataLocker)
            {
                ok = m_devicePushData.TryGetValue(sessionId, out devicePushData);
            }
            if (ok)
            {
                lock (s_deviceDataLocker)
                {
                    EndpointsWithParameters data = devicePushData.GetChangedData();
                    if (data.Count > 0)
                    {
                        // SendDataToFrontEnd builds the message and invokes the callback before
                        // returning. The callback's Task is not awaited, so the clearing that
                        // follows does not wait for delivery.
                        SendDataToFrontEnd(sessionId, data);   // async
                        // Clearing after the send means each changed endpoint goes out once per
                        // publish; it reappears only when a later SetPushData merge reports
                        // another change.
                        devicePushData.ClearChangedData();
                        logger.Debug("Publishing data");
                    }
                }
            }

            else
                logger.Warn("Publish Changes function doesn't have data for sessionId =" + sessionId);
        }


        private void SendDataToFrontEnd(String sessionId, EndpointsWithParameters dataToSend)
        {
            m_sendOverloadFactor += 1;
            if (m_sendOverloadFactor > 5)
                logger.Debug("Send Data To Front End overloaded, factor: " + m_sendOverloadFactor);

            logger.Debug("For sessionId " + sessionId + " will send new data to the front-end ");

            // The extension methods use Dictionary.Add, so each key (type, sessionId, data) can be
            // set once per message; a second call for the same key throws ArgumentException.
            var data = new Dictionary<String, Object>()
                .AddType("update")
                .AddSession(sessionId);

            // Monitor locks are reentrant, so taking s_deviceDataLocker here does not block when
            // this method is called from PublishChanges, which already holds the lock.
            lock (s_deviceDataLocker)
            {
                data.AddData(dataToSend.PrepareForPresentationLayer());

            }

            // This sits outside the lock block of this method, but when reached from
            // PublishChanges the outer lock is still held while the callback runs.
            SendMessage(data);

            m_sendOverloadFactor -= 1;
        }

        public void SendMessage(IDictionary<string, object> data)
        {
            try
            {
                // The returned Task is discarded, so only exceptions raised before the callback
                // returns reach the handlers below. A fault carried by the task is not observed
                // here.
                m_updatePublish(data);
            }
            catch (Exception e) when (e is AggregateException || e is TypeLoadException || e is IOException || e is BadImageFormatException ||
                                     e is ExternalException || e is RuntimeWrappedException ||
                                    e is ApplicationException || e is InvalidOperationException ||
                                    e is MemberAccessException || e is NotSupportedException ||
                                    e is System.Resources.MissingManifestResourceException)
            {
                // The listed exception types are logged and swallowed, so a failed push does not
                // propagate to the caller.
                logger.Error(e.Message, e);
            }
            catch (Exception e)
            {
                //Unhandled error must be logged and thrown further
                logger.Fatal(e.Message, e);
                // Any other type, including the NullReferenceException from a callback never set
                // by Initialize, is logged as fatal and rethrown.
                throw;
            }
        }

        /// <summary>
        /// Maps each handled event type to the message type name the front end receives. Any other
        /// value logs an error and returns null.
        /// </summary>
        private static String GetMessageType(Constants.REQUEST_KEY_NAMES.EVENT_TYPE eventType)
        {
            String messageType = null;
            switch (eventType)
            {
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.MODULE_DELETED:
                    messageType = "moduleDeleted";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.REFRESH_PROFILE:
                    messageType = "refreshProfile";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.HELP:
                    messageType = "help";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.SET_DIRTY_AT_ENDPOINT:
                    messageType = "setDirtyAtEndpoint";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.SET_DIRTY_AT_DIRTYGROUP:
                    messageType = "setDirtyAtDirtyGroup";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.REFRESH_DIRTY:
                    messageType = "refreshDirty";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.LOCALIZATION:
                    messageType = "localization";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.SERVICES_DIRTY:
                    messageType = "servicesDirty";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.TREENODE_DIRTY:
                    messageType = "treeNodeDirty";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.TREENODE_STATUS:
                    messageType = "treeNodeStatus";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.FORCE_FOCUS:
                    messageType = "forceFocus";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.CLOSE_MODAL:
                    messageType = "closeModal";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.REFRESH_WHEN_HARD_RUN:
                    messageType = "refreshWhenHardRun";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.RESET_APP:
                    messageType = "resetApp";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.TREENODE_SELECT:
                    messageType = "treeNodeSelect";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.OPEN_LOADING_DIALOG:
                    messageType = "openLoadingDialog";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.CLOSE_LOADING_DIALOG:
                    messageType = "closeLoadingDialog";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.BOLD_HEADER_IN_TABLE:
                    messageType = "boldHeaderInTable";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.CLIPBOARD:
                    messageType = "clipboard";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.TREENODE_ADD:
                    messageType = "treeNodeAdd";
                    break;
                case Constants.REQUEST_KEY_NAMES.EVENT_TYPE.TREENODE_REMOVE:
                    messageType = "treeNodeRemove";
                    break;

                default:
                    logger.Error("Wrong event type: " + eventType);
                    break;
            }
            return messageType;
        }

        internal void SendEventToFrontEnd(String sessionId, Constants.REQUEST_KEY_NAMES.EVENT_TYPE eventType,
            IDictionary<string, object> dataToSend = null)
        {
            String messageType = GetMessageType(eventType);
            // A null name from GetMessageType means nothing is sent, so the caller gets no signal
            // for an unhandled event type beyond the error log.
            if (messageType != null)
            {
                // Unlike updates, event payloads are passed through as given, and a null
                // dataToSend leaves the data key out of the message entirely.
                var data = new Dictionary<String, Object>()
                                    .AddType(messageType)
                                    .AddSession(sessionId)
                                    .AddData(dataToSend);
                SendMessage(data);
            }
        }

        /// <summary>
        /// Deletes the session.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        internal void DeleteSession(String sessionId)
        {
            lock (s_deviceDataLocker)
            {
                DevicePushData info;
                // Removal and clearing happen under the same lock as all buffer updates. A later
                // SetPushData or RemoveData for the same session creates a fresh empty buffer.
                var success = m_devicePushData.TryRemove(sessionId, out info);
                if (success)
                {
                    info.Clear();
                }
            }

        }

        /// <summary>
        /// Gets the or create device push data.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        /// <returns></returns>
        internal DevicePushData GetOrCreateDevicePushData(string sessionId)
        {
            DevicePushData res;
            lock (s_deviceDataLocker)
            {
                // ContainsKey and TryAdd run under the lock, so two callers asking for the same
                // new session receive one shared instance instead of each creating its own.
                var keyFound = m_devicePushData.ContainsKey(sessionId);
                if (keyFound)
                {
                    res = m_devicePushData[sessionId];
                }
                else
                {
                    res = new DevicePushData();
                    m_devicePushData.TryAdd(sessionId, res);
                    logger.Debug("created data buffer structure for session ID =" + sessionId);
                }
            }
            return res;
        }

        internal void UnsetAllIgnoreDirty(string sessionId)
        {
            // Creates the session buffer if it is missing. The call on it runs after the lock
            // taken in GetOrCreateDevicePushData has been released.
            GetOrCreateDevicePushData(sessionId).UnsetAllIgnoreDirty();
        }

        /// <summary>
        /// Keyed by session id. Each PushData instance has its own map, while the lock guarding it
        /// is static and shared.
        /// </summary>
        private readonly ConcurrentDictionary<String, DevicePushData> m_devicePushData =
                        new ConcurrentDictionary<string, DevicePushData>();

    }

    /// <summary>
    /// Extensions
    /// </summary>
    internal static class DictionaryExtensions
    {
        /// <summary>
        /// Adds the type.
        /// </summary>
        /// <param name="this">The this.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public static IDictionary<String, Object> AddType(this IDictionary<String, Object> @this, String type)
        {
            @this.Add("type", type);
            return @this;
        }
        /// <summary>
        /// Adds the session.
        /// </summary>
        /// <param name="this">The this.</param>
        /// <param name="sessionId">The session identifier.</param>
        /// <returns></returns>
        public static IDictionary<String, Object> AddSession(this IDictionary<String, Object> @this, String sessionId)
        {
            @this.Add("sessionId", sessionId);
            return @this;
        }
        /// <summary>
        /// Adds the data.
        /// </summary>
        /// <param name="this">The this.</param>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public static IDictionary<String, Object> AddData(this IDictionary<String, Object> @this, Object data)
        {
            // Skipping null keeps the data key absent rather than present with a null value.
            if (data != null)
            {
                @this.Add("data", data);
            }
            return @this;
        }

    }

    #endregion PushData
}

/*
 * Session ties one session ID to a UDC plugin instance and forwards each call to static
 * WebTechUDCWrapper members, passing that ID along. Calls reach the wrapper in one of three ways:
 * directly, through the internal session that SessionCache returns for the ID, or as an event
 * pushed with PushDataObj.SendEventToFrontEnd carrying a small parameter dictionary. The methods
 * for dirty state and for the navigation tree build their payloads here before pushing them.
 * Besides the ID, the only state is the services-dirty value that was last pushed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using BRARAREL.Common.Browser;
using BRARAREL.Common.Base;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Interfaces.Clipboard;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Models.Navigation;
using BRARAREL.Common.PopupMessage;
using BRARAREL.Common.ViewParameters;
using BRARAREL.MappingLayer.EndpointConnector;
using BRARAREL.MappingLayer.Focus;
using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.Sessions;
using static BRARAREL.MappingLayer.Common.Constants;
using ISession = BRARAREL.MappingLayer.Sessions.ISession;

namespace BRARAREL.MappingLayer
{
    /// <summary>
    /// Internal class that implements Session interfaces and wraps
    /// internal method calls.
    /// </summary>
    internal class Session : ISession14
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Session));

        private readonly WebTechUDCWrapper m_privadorCore;
        /// <summary>
        /// Holds the services-dirty value last sent to the front end. Because it starts false, a
        /// first UpdateServicesDirty(false) sends nothing.
        /// </summary>
        private bool lastServicesDirty = false;

        internal Session(WebTechUDCWrapper privadorCore)
        {
            m_privadorCore = privadorCore;
            // The "N" format gives 32 hex digits with no hyphens or braces, so each new Session
            // gets its own ID.
            SessionId = Guid.NewGuid().ToString("N", CultureInfo.InvariantCulture);
        }

        internal Session(WebTechUDCWrapper privadorCore, string instanceId)
        {
            m_privadorCore = privadorCore;
            // A null or empty instanceId falls back to a generated ID in the same "N" format; any
            // other value is used exactly as given.
            SessionId = String.IsNullOrEmpty(instanceId) ? Guid.NewGuid().ToString("N", CultureInfo.InvariantCulture) : instanceId;
        }

        /// <summary>
        /// Returns the url where the plugin's html can be found.
        /// </summary>
        /// <returns></returns>
        public Uri GetURL()
        {
            // The Uri constructor throws a UriFormatException if the address built from the
            // session ID is not a valid absolute URI.
            Uri uri = new Uri(WebTechUDCWrapper.CreateHTTPAddress(SessionId));
            return uri;
        }

        /// <summary>
        /// Returns the UI control that is used to render the plugin.
        /// (This is a CEFWindow.)
        /// </summary>
        /// <returns></returns>
        public CEFWindow GetCEFControl()
        {
            CEFWindow control = WebTechUDCWrapper.GetCEFControl(SessionId);
            return control;
        }

        /// <summary>
        /// Resets the UDC session.
        /// </summary>
        public void Reset()
        {
            WebTechUDCWrapper.ResetSession(SessionId, false);
        }

        public void Close()
        {
            // The close runs on the thread pool and the task is not returned, so the caller cannot
            // wait for the close to finish or see its exceptions.
            Task.Run(() => WebTechUDCWrapper.CloseSessionSynchronously(SessionId));
        }

        public void OpenHelp()
        {
            WebTechUDCWrapper.OnCommandHelp(SessionId);
        }

        public void ModuleDeleted()
        {
            WebTechUDCWrapper.ModuleDeleted(SessionId);
        }

        /// <summary>
        /// This method sends an event to the front end. Common_Event_Dispatch event in the front end 
        /// will receive same event id when this method is called in back end.
        /// Then according to event id, the related operation can be done in front end.
        /// </summary>
        /// <param name="eventId"></param>
        public void SendEvent(string eventId)
        {
            // Passing false leaves the wrapper's repeat-event protection switched on.
            SendEvent(eventId, false);
        }

        /// <summary>
        /// This method sends an event to the front end. Common_Event_Dispatch event in the front end 
        /// will receive same event id when this method is called in back end.
        /// Then according to event id, the related operation can be done in front end.
        /// If you don't want to execute the throttling processing at all, 
        /// you should call the SendEvent (string eventId, bool suppressRepeatEventProtection) method 
        /// setting suppressRepeatEventProtection to 'true'.
        /// </summary>
        /// <param name="eventId"></param>
        /// <param name="suppressRepeatEventProtection"></param>
        public void SendEvent(string eventId, bool suppressRepeatEventProtection)
        {
            WebTechUDCWrapper.EventDispatch(SessionId, eventId, suppressRepeatEventProtection);
        }

        public Task<PopupMessageResponse> SendDialogRequest(PopupMessageBaseRequest dialogRequest)
        {
            // The task is returned without being awaited, so this debug line marks the point where
            // the wrapper call returned, not when the dialog was answered.
            Task<PopupMessageResponse> task = WebTechUDCWrapper.SendDialogRequest(dialogRequest, SessionId);
            logger.Debug("wrapper SendDialogRequest end");
            return task;
        }

        /// <summary>
        /// Sends a force focus request to the front-end in order to focus a UDC field.
        /// </summary>
        /// <param name="focusId">The ID of the UDC field to focus.</param>
        public void SendForceFocus(string focusId)
        {
            ISession session = WebTechUDCWrapper.SessionCache.GetSession(SessionId);
            // The session's pending focus endpoint load tasks are waited on before the lookup
            // below, so the lookup does not run while they are still loading.
            session.WaitLoadFocusEndpointsTasks();

            KeyValuePair<string, Endpoint> focusedEndpointKVP;
            int focusIndex;
            
            // On a match this yields the endpoint's key and value plus the index of the focus ID.
            // With no match, only a warning is logged and nothing is sent.
            if (session.Endpoints.GetByFocusId(focusId, SessionId, out focusedEndpointKVP, out focusIndex))
            {
                logger.Info("Sending Force Focus request for ID: " + focusId + ".");

                IDictionary<string, object> request = null;

                string focusParamsWithEDPatten;
                // There are two ways to build the request. Focus parameters in the ED pattern are
                // resolved to physical parameters first; any other parameters are addressed by the
                // index found above.
                if (FocusView.FocusParamsInEDPattern(focusedEndpointKVP.Value.focusParams, out focusParamsWithEDPatten))
                {
                    // If the key is not among the session's endpoints yet, the endpoint definition
                    // for its view is loaded first so the pattern can be resolved.
                    if (!session.Endpoints.Contains(focusedEndpointKVP.Key))
                    {
                        session.LoadEndpointDefinition(focusedEndpointKVP.Value.viewId, false);
                    }

                    string physicalFocusParams;
                    // When resolution fails, request stays null and the check below skips the
                    // send.
                    if (FocusView.GetFocusParamsWithEDPattern(SessionId, focusedEndpointKVP.Value.focusId, focusId, focusParamsWithEDPatten, out physicalFocusParams))
                    {
                        request = FocusView.PrepareRequest(focusedEndpointKVP.Key, focusedEndpointKVP.Value, focusId, physicalFocusParams);
                    }
                }
                else
                {
                    request = FocusView.PrepareRequest(focusedEndpointKVP.Key, focusedEndpointKVP.Value, focusId, focusIndex);
                }

                if (request != null)
                {
                    WebTechUDCWrapper.PushDataObj.SendEventToFrontEnd(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.FORCE_FOCUS, request);
                }
            }
            else
            {
                logger.Warn("Force Focus request for ID: " + focusId + " not sent. Related endpoint not found.");
            }
        }

        /// <summary>
        /// Gets/Sets the id of the session to be associated with the UDC.
        /// </summary>
        public string SessionId
        {
            get;
            private set;
        }

        public Startpoint GetHelper(string startpointId, string dllFileName, string className)
        {
            return WebTechUDCWrapper.SessionCache.GetSession(SessionId).GetHelper(startpointId, dllFileName, className);
        }

        public ConcurrentDictionary<string, Startpoint> Startpoints
        {
            get
            {
                ConcurrentDictionary<string, Startpoint> result;
                ISession session = WebTechUDCWrapper.SessionCache.GetSession(SessionId);
                // A missing session yields a new empty dictionary instead of null, so callers can
                // still enumerate it; anything added to it is not stored anywhere.
                if (session == null)
                {
                    result = new ConcurrentDictionary<string, Startpoint>();
                    logger.Warn("A session is null. An empty Startpoint dictionary will be returned.");
                }
                else
                {
                    result = session.GetStartpoints();
                }
                return result;
            }
        }

        /// <summary>
        /// Read from the static wrapper, so every Session instance reports the same host ID.
        /// </summary>
        public string HostId => WebTechUDCWrapper.HostId;

        public bool IsDirty
        {
            get
            {
                ISession session = WebTechUDCWrapper.SessionCache.GetSession(SessionId);
                // The getter reports false when no cached session exists for this ID.
                return session != null && session.IsDirty;
            }
            set => WebTechUDCWrapper.SessionCache.GetSession(SessionId).IsDirty = value;
        }

        public int LanguageId
        {
            get
            {
                ISession session = WebTechUDCWrapper.SessionCache.GetSession(SessionId);
                // When no cached session exists, the fallback value 1033 is returned.
                return session != null ? session.LanguageId : 1033;
            }
        }

        /// <summary>
        /// Reflects only the last value pushed by UpdateServicesDirty; the front end is not asked.
        /// </summary>
        public bool IsServiceDirty => lastServicesDirty;

        public IWTUDCClipboard PRIVADORClipboard
        {
            get
            {
                ISession session = WebTechUDCWrapper.SessionCache.GetSession(SessionId);
                // Null when no cached session exists for this ID.
                return session != null ? session.PRIVADORClipboardMonitor : null;
            }
        }

        public IRbacRoleHandler RbacRoleHandler
        {
            get { return WebTechUDCWrapper.s_rbacRoleHandler; }
        }

        public IDictionary<string, bool> FeatureFlag { get { return WebTechUDCWrapper.FeatureFlag; } }

        /// <summary>
        /// Builds the payload for one endpoint: the optional view parameters plus a "dirtyState"
        /// entry, keyed by endpointId and sent as SET_DIRTY_AT_ENDPOINT.
        /// </summary>
        public void SetDirtyAtEndpoint(string endpointId, bool dirtyState, IDictionary<string, object[]> viewParameters = null)
        {
            EndpointsWithParameters endpointsWithParameters = new EndpointsWithParameters();
            UpdateParameters parameters = new UpdateParameters(viewParameters);
            parameters.AddEndpointParameter("dirtyState", dirtyState);
            endpointsWithParameters.Add(endpointId, parameters);

            WebTechUDCWrapper.SetDirtyForObject(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.SET_DIRTY_AT_ENDPOINT, endpointsWithParameters);
        }

        public void SetDirtyAtEndpoint(string endpointId, bool[] dirtyStates, IDictionary<string, object[]> viewParameters = null)
        {
            EndpointsWithParameters endpointsWithParameters = new EndpointsWithParameters();
            UpdateParameters parameters = new UpdateParameters(viewParameters);
            // A bool[] cannot be used as an object[] because arrays of value types are not
            // covariant, so each value is boxed into a new array. For example, {true, false}
            // becomes an object[] holding true and false under "dirtyState".
            object[] listDirtyState = new object[dirtyStates.Length];
            for(int i = 0; i< dirtyStates.Length; i++)
            {
                listDirtyState[i] = dirtyStates[i];
            }
            parameters.AddEndpointParameter("dirtyState", listDirtyState);
            endpointsWithParameters.Add(endpointId, parameters);

            WebTechUDCWrapper.SetDirtyForObject(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.SET_DIRTY_AT_ENDPOINT, endpointsWithParameters);
        }

        public void SetDirtyAtDirtyGroup(string dirtyGroupId, bool dirtyState)
        {
            EndpointsWithParameters endpointsWithParameters = new EndpointsWithParameters();
            // Dirty groups take no view parameters, so an empty UpdateParameters is used and the
            // event type is SET_DIRTY_AT_DIRTYGROUP.
            UpdateParameters parameters = new UpdateParameters();
            parameters.AddEndpointParameter("dirtyState", dirtyState);
            endpointsWithParameters.Add(dirtyGroupId, parameters);

            WebTechUDCWrapper.SetDirtyForObject(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.SET_DIRTY_AT_DIRTYGROUP, endpointsWithParameters);
        }

        public void SetDirtyAtDirtyGroup(string[] dirtyGroupsId, bool[] dirtyStates)
        {
            // The two arrays are paired by index, so their lengths must match. Two IDs with three
            // states throw here before anything is built or sent.
            if (dirtyGroupsId.Length != dirtyStates.Length)
                throw new PRIVADORGeneralException("Different size of input arrays");
            EndpointsWithParameters endpointsWithParameters = new EndpointsWithParameters();
            for(int i = 0; i < dirtyGroupsId.Length; i++)
            {
                UpdateParameters parameters = new UpdateParameters();
                parameters.AddEndpointParameter("dirtyState", dirtyStates[i]);
                endpointsWithParameters.Add(dirtyGroupsId[i], parameters);
            }
            
            // All groups go to the front end together in a single call.
            WebTechUDCWrapper.SetDirtyForObject(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.SET_DIRTY_AT_DIRTYGROUP, endpointsWithParameters);
        }

        public void RefreshDirty()
        {
            // The event type alone carries the request, so the payload is null.
            WebTechUDCWrapper.PushDataObj.SendEventToFrontEnd(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.REFRESH_DIRTY, null);
        }

        public void UpdateServicesDirty(bool isDirty)
        {
            // An event is sent only when the value changes, so calling true, true, false sends two
            // events. The field is updated after the send, so if the send throws, the old value is
            // kept and the next call tries again.
            if(isDirty != lastServicesDirty)
            {
                logger.Info(String.Format("Changing services dirty state for session '{0}' to '{1}'", SessionId, isDirty));
                IDictionary<string, object> param = new Dictionary<string, object>() { { "dirtyState", isDirty } };
                WebTechUDCWrapper.PushDataObj.SendEventToFrontEnd(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.SERVICES_DIRTY, param);
                lastServicesDirty = isDirty;
            }
        }

        public void MarkTreeNodeAsDirty(IDictionary<string, bool> data)
        {
            // The dictionary goes out unchanged under the "treeNodeDirty" key.
            IDictionary<string, object> param = new Dictionary<string, object>() { { "treeNodeDirty", data } };
            WebTechUDCWrapper.PushDataObj.SendEventToFrontEnd(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.TREENODE_DIRTY, param);
        }

        public void MarkTreeNodeStatus(IDictionary<string, NavigationTreeNodeStatus> data)
        {
            // The node statuses go out unchanged under the "treeNodeStatus" key.
            IDictionary<string, object> param = new Dictionary<string, object>() { { "treeNodeStatus", data } };
            WebTechUDCWrapper.PushDataObj.SendEventToFrontEnd(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.TREENODE_STATUS, param);
        }

        public void CloseModal()
        {
            // The key carries a null value; the CLOSE_MODAL event type is what tells the front end
            // what to do.
            IDictionary<string, object> param = new Dictionary<string, object>() { { "closeModal", null } };
            WebTechUDCWrapper.PushDataObj.SendEventToFrontEnd(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.CLOSE_MODAL, param);
        }

        public void ResetApp()
        {
            // As with CloseModal, the key has a null value and the RESET_APP event type carries
            // the meaning.
            IDictionary<string, object> param = new Dictionary<string, object>() { { "resetApp", null } };
            WebTechUDCWrapper.PushDataObj.SendEventToFrontEnd(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.RESET_APP, param);
        }


        public void SelectTreeNode(string itemId)
        {
            // The node to select is identified only by itemId under the "treeNodeSelect" key.
            IDictionary<string, object> param = new Dictionary<string, object>() { { "treeNodeSelect", itemId } };
            WebTechUDCWrapper.PushDataObj.SendEventToFrontEnd(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.TREENODE_SELECT, param);
        }

        public void AddTreeNode(string addNodeViewType, string addNodeViewLabel,
            IList<ViewParams> addNodeViewParameterList = null, string targetNodeViewType = null, IList<ViewParams> targetNodeViewParameterList = null,
            string addNodeEndpointViewId = null, bool addNodeAsChild = false)
        {
            // A missing view type or label ends the call with only a warning, and no event is
            // sent.
            if (String.IsNullOrEmpty(addNodeViewType))
            {
                logger.Warn("AddTreeNode called with null or empty addNodeViewType");
                return;
            }
            if (String.IsNullOrEmpty(addNodeViewLabel))
            {
                logger.Warn("AddTreeNode called with null or empty addNodeViewLabel");
                return;
            }            
            // Both view types get braces added where needed; a null target type stays null.
            addNodeViewType = EnsureGuidFormat(addNodeViewType);
            targetNodeViewType = EnsureGuidFormat(targetNodeViewType);

            NavigationTreeNodeData nodeData = new NavigationTreeNodeData();

            if (!String.IsNullOrEmpty(addNodeViewLabel))
            {
                // A label that contains a dot is used as it is; any other label gets a prefix. For
                // example "Tasks" becomes "mainFrame.raTree.Tasks" and "a.b" stays "a.b".
                nodeData.label = addNodeViewLabel.Contains(".") ? addNodeViewLabel : "mainFrame.raTree." + addNodeViewLabel;
            }
            nodeData.viewId = addNodeViewType;
            nodeData.endpointDefinitionViewId = addNodeEndpointViewId;

            // A custom endpoint definition is registered only when an endpoint view ID is given.
            // The cached session is cast to the concrete Sessions.Session, so any other ISession
            // implementation would throw InvalidCastException.
            if (!String.IsNullOrEmpty(addNodeViewType) && !String.IsNullOrEmpty(addNodeEndpointViewId))
            {
                ISession session = WebTechUDCWrapper.SessionCache.GetSession(SessionId);
                if (session != null)
                {
                    ((Sessions.Session)session).RegisterCustomEndpointDefinitionForTreeNode(addNodeViewType, addNodeEndpointViewId);
                }
                else
                {
                    logger.Warn("Cannot register endpoint definition for tree node. Session not found for SessionId: " + SessionId);
                }
            }

            // The added node's parameters and the target node's parameters are each turned into
            // one string, which is null when the list is null, empty, or has nothing that parses.
            nodeData.viewParameters = ParseViewParameters(addNodeViewParameterList);

            string targetNodeViewParameter = ParseViewParameters(targetNodeViewParameterList);

            // The target view type and its parameters tell the front end where to place the node,
            // and addNodeAsChild decides whether the node goes under that target.
            AddTreeNodeData nodeDataWithAdditionalInfo = new AddTreeNodeData();

            nodeDataWithAdditionalInfo.targetViewType = targetNodeViewType;
            nodeDataWithAdditionalInfo.targetViewParameters = targetNodeViewParameter;
            nodeDataWithAdditionalInfo.addNodeAsChild = addNodeAsChild;
            nodeDataWithAdditionalInfo.node = nodeData;

            IDictionary<string, object> param = new Dictionary<string, object>() { { "treeNodeAdd", nodeDataWithAdditionalInfo } };
            WebTechUDCWrapper.PushDataObj.SendEventToFrontEnd(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.TREENODE_ADD, param);
        }

        /// <summary>
        /// Checks only the first and last characters and does not check that the text is a valid
        /// GUID. Null or empty input is returned unchanged, "{abc}" stays as it is, and "abc"
        /// becomes "{abc}". A value with only one brace, such as "{abc", becomes "{{abc}".
        /// </summary>
        private static string EnsureGuidFormat(string guidString)
        {
            if (String.IsNullOrEmpty(guidString))
            {
                return guidString;
            }

            if (guidString.StartsWith('{'.ToString(), StringComparison.Ordinal) && guidString.EndsWith('}'.ToString(), StringComparison.Ordinal))
            {
                return guidString;
            }

            // Ensure GUID starts with { and ends with }
            return String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", '{', guidString, '}');
        }

        /// <summary>
        /// Parses each non-null entry with ViewParameterParser and drops empty results. The rest
        /// are joined with the U+2020 dagger character, so entries that parse to "a" and "b" give
        /// "a†b". Returns null when nothing remains.
        /// </summary>
        private static string ParseViewParameters(IList<ViewParams> viewParameterList)
        {
            if (viewParameterList == null || viewParameterList.Count == 0)
            {
                return null;
            }

            List<string> viewParameterStringList = new List<string>();
            foreach (ViewParams viewParameter in viewParameterList)
            {
                if (viewParameter != null)
                {
                    string viewParameterString = ViewParameterParser.Parse(viewParameter.Name, viewParameter.Type, viewParameter.Value);
                    if (!String.IsNullOrEmpty(viewParameterString))
                    {
                        viewParameterStringList.Add(viewParameterString);
                    }
                }
            }

            if (viewParameterStringList.Count > 0)
            {
                return String.Join('\u2020'.ToString(CultureInfo.InvariantCulture), viewParameterStringList);
            }

            return null;
        }

        public void RemoveTreeNode(string viewType, IList<ViewParams> viewParameterList)
        {
            if (String.IsNullOrEmpty(viewType))
            {
                logger.Warn("RemoveTreeNode called with null or empty viewType");
                return;
            }
            // The view type gets the same brace rule as in AddTreeNode; no label is needed,
            // because the node is matched by view ID and parameters.
            viewType = EnsureGuidFormat(viewType);
            string viewParameters = ParseViewParameters(viewParameterList);

            NavigationTreeNodeData nodeData = new NavigationTreeNodeData();
            nodeData.viewId = viewType;
            nodeData.viewParameters = viewParameters;

            IDictionary<string, object> param = new Dictionary<string, object>() { { "treeNodeRemove", nodeData } };
            WebTechUDCWrapper.PushDataObj.SendEventToFrontEnd(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.TREENODE_REMOVE, param);
        }

        public Task DataExternallyChanged()
        {
            // The cached session's task is returned as it is, so the caller decides whether to
            // await it.
            return WebTechUDCWrapper.SessionCache.GetSession(SessionId).DataExternallyChanged();
        }

        public void OpenIndeterminateLoadingDialog(string title, string message, string icon)
        {
            // Only the "data" entry of the request's RequestData is sent, and RequestData must be
            // an IDictionary<string, object> for the cast to succeed. If the entry is missing,
            // requestData is null and the event is sent with a null payload.
            RequestIndeterminateLoadingDialog request = new RequestIndeterminateLoadingDialog(title, message, icon);
            ((IDictionary<string, object>)request.RequestData).TryGetValue("data", out object requestData);
            WebTechUDCWrapper.PushDataObj.SendEventToFrontEnd(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.OPEN_LOADING_DIALOG, (IDictionary<string, object>)requestData);
        }

        public void CloseLoadingDialog()
        { 
            // Closing needs no data, so the payload is null.
            WebTechUDCWrapper.PushDataObj.SendEventToFrontEnd(SessionId, REQUEST_KEY_NAMES.EVENT_TYPE.CLOSE_LOADING_DIALOG, null);
        }
    }
}

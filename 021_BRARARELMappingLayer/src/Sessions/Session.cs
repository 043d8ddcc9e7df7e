using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using BRARAREL.Common.Base;
using BRARAREL.Common.Interfaces.Clipboard;
using BRARAREL.Common.Logging;
using BRARAREL.Common.PublicConstants;
using BRARAREL.MappingLayer.Clipboard;
using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.EndpointConnector;
using BRARAREL.MappingLayer.EventTimer;

namespace BRARAREL.MappingLayer.Sessions
{
    /// <summary>
    /// The core's state of one open session: device data, startpoints, loaded endpoints, the
    /// endpoints requested per event and the queue of events waiting to refresh them.
    /// </summary>
    internal class Session : ISession
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Session));

        private readonly ConcurrentDictionary<string, EndpointSet> m_requestedEndpoints = new ConcurrentDictionary<string, EndpointSet>();
        private readonly ConcurrentDictionary<string, bool> m_loadedViews = new ConcurrentDictionary<string, bool>();
        private readonly ConcurrentDictionary<string, string> m_customEndpointDefinitions = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, string[]> m_viewHelpers = new ConcurrentDictionary<string, string[]>();
        private readonly List<string> m_events = new List<string>();
        private readonly List<Task> m_focusTasks = new List<Task>();
        private readonly EventTimerManager m_eventTimerManager;
        private readonly int m_languageId;
        private string m_servicesToUse = string.Empty;
        private RequestObject m_requestObject;
        private IWTUDCClipboard m_clipboard;
        private bool m_suspended;
        private bool m_closing;

        internal Session(string sessionId, DeviceData deviceData, string programCode, int languageId)
        {
            SessionId = sessionId;
            DeviceData = deviceData;
            ProgramCode = programCode;
            m_languageId = languageId;
            m_eventTimerManager = new EventTimerManager(sessionId);
        }

        public string SessionId { get; }
        public DeviceData DeviceData { get; }
        public string ProgramCode { get; }
        public Startpoints Startpoints { get; } = new Startpoints();
        public Endpoints Endpoints { get; } = new Endpoints();
        public IdempotencyOperation LastResult { get; } = new IdempotencyOperation();
        public IncludeUsedInViews GetIncludesInViewCollection { get; } = new IncludeUsedInViews();
        public bool IsDirty { get; set; }
        public int LanguageId => m_languageId;

        public int EventsCount
        {
            get { lock (m_events) { return m_events.Count; } }
        }

        public IWTUDCClipboard PRIVADORClipboardMonitor
        {
            get
            {
                // made on first use: the desktop monitor needs the host's window system
                return m_clipboard ?? (m_clipboard = WebTechUDCWrapper.HostId == HostIds.RAIDER
                    ? new BrowserClipboard(SessionId)
                    : (IWTUDCClipboard)new LDClipboardMonitor());
            }
        }

        /// <summary>
        /// Loads ED_&lt;view&gt;.&lt;service&gt;.xml of a view once (profile folders, then services, then core).
        /// </summary>
        public void LoadEndpointDefinition(string viewType, bool isInclude = false)
        {
            string viewId = IncludeUsedInViews.GetViewId(viewType);
            if (m_customEndpointDefinitions.TryGetValue(viewId, out string customViewId))
            {
                viewId = customViewId;
            }
            if (!m_loadedViews.TryAdd(viewId, true))
            {
                return;
            }

            string file = FindEndpointDefinitionFile(viewId);
            if (file != null)
            {
                XDocument document = WebTechUDCWrapper.EndPointConnector.LoadBackEndServicesEndpointsFromFile(this, file, viewId).GetRootDocument();
                m_viewHelpers[viewId] = document.Descendants(Constants.ATTRIBUTE_NAMES_ED.CUSTOM_HELPERS).Elements(Constants.ATTRIBUTE_NAMES_ED.CUSTOM_HELPER)
                    .Select(helper => helper.Attribute(Constants.ATTRIBUTE_NAMES_ED.CUSTOM_HELPER_ID).Value).ToArray();
            }
            else
            {
                logger.Warn("No endpoint definition file for view '" + viewId + "'");
            }
        }

        /// <summary>
        /// Loads the core's own endpoint definitions (core folder, every ED file).
        /// </summary>
        internal void LoadCoreEndpointDefinitions()
        {
            if (Directory.Exists(PathProvider.EndpointsDefinitionsCore))
            {
                foreach (string file in Directory.GetFiles(PathProvider.EndpointsDefinitionsCore, Constants.ED_PREFIX + "*" + Constants.XML_EXTENSION))
                {
                    string viewId = IncludeUsedInViews.GetViewId(Path.GetFileName(file));
                    if (m_loadedViews.TryAdd(viewId, true))
                    {
                        WebTechUDCWrapper.EndPointConnector.LoadBackEndServicesEndpointsFromFile(this, file, viewId);
                    }
                }
            }
        }

        private string FindEndpointDefinitionFile(string viewId)
        {
            string service = WebTechUDCWrapper.EndPointConnector.LoadServicesForDevice(DeviceData.DeviceViewSupport);
            string fileName = string.Format(CultureInfo.InvariantCulture, Constants.PATHS.ENDPOINT_DEFINITION_FILE_PATTERN, viewId, service);
            return DeviceData.FindFileLocation(fileName, new[] { PathProvider.EndpointsDefinitionsServices, PathProvider.EndpointsDefinitionsCore }, out string file)
                ? file : null;
        }

        public void LoadFocusEndpointDefinition(string[] viewTypes)
        {
            foreach (string viewType in viewTypes ?? Array.Empty<string>())
            {
                string viewId = IncludeUsedInViews.GetViewId(viewType);
                string file = FindEndpointDefinitionFile(viewId);
                if (file != null)
                {
                    lock (m_focusTasks)
                    {
                        m_focusTasks.Add(Task.Run(() => WebTechUDCWrapper.EndPointConnector.LoadBackEndServicesEndpointsFromFile(this, file, viewId, true)));
                    }
                }
            }
        }

        public void WaitLoadFocusEndpointsTasks()
        {
            Task[] tasks;
            lock (m_focusTasks)
            {
                tasks = m_focusTasks.ToArray();
            }
            try
            {
                Task.WaitAll(tasks);
            }
            catch (AggregateException ex)
            {
                logger.Error("Loading of focus endpoints failed: " + ex.InnerException?.Message);
            }
        }

        internal void RegisterCustomEndpointDefinitionForTreeNode(string viewType, string endpointViewId)
        {
            m_customEndpointDefinitions[IncludeUsedInViews.GetViewId(viewType)] = IncludeUsedInViews.GetViewId(endpointViewId);
        }

        public EndpointSet GetRequestedEndpoints(string eventId)
        {
            m_requestedEndpoints.TryGetValue(eventId, out EndpointSet endpointSet);
            return endpointSet;
        }

        /// <summary>
        /// Registers the endpoints of a request for the events named in their definitions.
        /// </summary>
        public void AddRequestedEndpoints(IDictionary<string, RequestEndpointParameters> requestEndpoints, string serviceToUse, string requestType, IDictionary<string, object> defaultValues)
        {
            m_servicesToUse = serviceToUse;
            foreach (KeyValuePair<string, RequestEndpointParameters> endpoint in requestEndpoints)
            {
                ServiceInfo serviceInfo = Endpoints.Contains(endpoint.Key) ? Endpoints.Get(endpoint.Key).Get(serviceToUse) : null;
                if (serviceInfo != null && serviceInfo.Contains(requestType))
                {
                    AddRequestedEndpoint(endpoint.Key, endpoint.Value, serviceInfo.Get(requestType).EventIds);
                }
            }
        }

        public void AddRequestedEndpoint(string name, RequestEndpointParameters parameters, string[] eventIds)
        {
            foreach (string eventId in eventIds)
            {
                m_requestedEndpoints.GetOrAdd(eventId, id => new EndpointSet()).Add(name, parameters);
            }
        }

        public bool UnregisterEndpoint(string endpointId, RequestEndpointParameters parameters)
        {
            bool removed = false;
            foreach (EndpointSet endpointSet in m_requestedEndpoints.Values)
            {
                removed |= endpointSet.Remove(endpointId, parameters);
            }
            WebTechUDCWrapper.PushDataObj.RemoveData(SessionId, endpointId, parameters);
            return removed;
        }

        public void ClearRequestedEndpoints()
        {
            m_requestedEndpoints.Clear();
            lock (m_events)
            {
                m_events.Clear();
            }
        }

        /// <summary>
        /// Queues an event when endpoints wait for it; returns whether the event thread has work.
        /// An event already waiting is not queued twice unless the protection is suppressed.
        /// </summary>
        public bool AddEvent(string eventId, bool suppressRepeatEventProtection = false)
        {
            EndpointSet endpointSet = GetRequestedEndpoints(eventId);
            if (m_closing || endpointSet == null || endpointSet.RequestedEndPointCount == 0)
            {
                return false;
            }
            lock (m_events)
            {
                if ((!suppressRepeatEventProtection && m_events.Contains(eventId)) || m_events.Count >= Constants.EVENT_BUFFER_PROTECTION_LENGTH)
                {
                    return false;
                }
                m_events.Add(eventId);
            }
            return !m_suspended;
        }

        /// <summary>
        /// Refreshes the endpoints of the queued events; returns whether new events came meanwhile.
        /// </summary>
        public bool PerformEvent()
        {
            string[] events;
            lock (m_events)
            {
                if (m_suspended || m_closing)
                {
                    return false;
                }
                events = m_events.ToArray();
                m_events.Clear();
            }
            foreach (string eventId in events)
            {
                EndpointSet endpointSet = GetRequestedEndpoints(eventId);
                if (endpointSet != null)
                {
                    m_eventTimerManager.ResetTimers(endpointSet.ResetEventTimerIds);
                    endpointSet.Refresh(SessionId, m_servicesToUse).GetAwaiter().GetResult();
                }
            }
            return EventsCount > 0;
        }

        public void SuspendEventProcessing()
        {
            m_suspended = true;
        }

        public bool ResumeEventProcessing()
        {
            m_suspended = false;
            return EventsCount > 0;
        }

        public void AddTimer(string timerId, string eventId, int period, string viewId)
        {
            m_eventTimerManager.AddTimer(timerId, eventId, period, viewId);
        }

        public void OnViewOpen(string viewId)
        {
            LoadEndpointDefinition(viewId);
            m_eventTimerManager.StartTimers(IncludeUsedInViews.GetViewId(viewId));
            // the helpers the view's endpoint definition lists are there when it opens, made in their listed order
            string definitionViewId = IncludeUsedInViews.GetViewId(viewId);
            if (m_viewHelpers.TryGetValue(m_customEndpointDefinitions.TryGetValue(definitionViewId, out string customViewId) ? customViewId : definitionViewId, out string[] helperIds))
            {
                foreach (string helperId in helperIds)
                {
                    Startpoints.GetStartpoint(helperId, SessionId);
                }
            }
            foreach (Startpoint startpoint in Startpoints.Collection.Values)
            {
                startpoint.OnViewOpen(viewId);
            }
        }

        public void OnViewClose(string viewId)
        {
            m_eventTimerManager.StopTimers(IncludeUsedInViews.GetViewId(viewId));
            foreach (Startpoint startpoint in Startpoints.Collection.Values)
            {
                startpoint.OnViewClose(viewId);
            }
        }

        public void SetRequestedObjectToTempCache(RequestObject requestObject)
        {
            m_requestObject = requestObject;
        }

        public void ClearRequestedObject()
        {
            m_requestObject = null;
        }

        /// <summary>
        /// Sends the set request the UI held back, so the data reaches the module now.
        /// </summary>
        public async Task DataExternallyChanged()
        {
            RequestObject requestObject = m_requestObject;
            if (requestObject != null)
            {
                await WebTechUDCWrapper.EndPointConnector.ProcessRequest(requestObject.RequestData, requestObject.ServicesToUse).ConfigureAwait(true);
            }
        }

        public Startpoint GetHelper(string startpointId, string dllFileName, string className)
        {
            return Startpoints.GetNotPrecepted(startpointId, SessionId, dllFileName, className);
        }

        public ConcurrentDictionary<string, Startpoint> GetStartpoints()
        {
            return Startpoints.Collection;
        }

        public string GetHostId()
        {
            return WebTechUDCWrapper.HostId;
        }

        public void ResetStartpoints()
        {
            Startpoints.ResetStartpoints();
        }

        public bool IsClosing()
        {
            return m_closing;
        }

        public void StopTimer()
        {
            m_eventTimerManager.StopAllTimers();
        }

        public void Close()
        {
            m_closing = true;
            m_eventTimerManager.StopAllTimers();
            Startpoints.Clear();
        }

        public void Dispose()
        {
            DeviceData.Dispose();
            m_clipboard?.Dispose();
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.Common;
using BRARAREL.Common.Base;
using BRARAREL.Common.Browser;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Interfaces.FileTransfer;
using BRARAREL.Common.Interfaces.HostCapability;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Models.DeviceView;
using BRARAREL.Common.PopupMessage;
using BRARAREL.Common.PublicConstants;
using BRARAREL.Common.Threading;
using BRARAREL.MappingLayer.Browser;
using BRARAREL.MappingLayer.Clipboard;
using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.EndpointConnector;
using BRARAREL.MappingLayer.Hosting;
using BRARAREL.MappingLayer.Modules;
using BRARAREL.MappingLayer.Navigation;
using BRARAREL.MappingLayer.Sessions;
using BRARAREL.MappingLayer.Utilities;
using BRARAREL.MappingLayer.ViewDefinition;
using static BRARAREL.MappingLayer.Common.Constants;
using Connector = BRARAREL.MappingLayer.EndpointConnector.EndpointConnector;
using ISession = BRARAREL.MappingLayer.Sessions.ISession;
using PublicSession = BRARAREL.Common.Interfaces.ISession;

namespace BRARAREL.MappingLayer
{
    /// <summary>
    /// The core: the host starts it (Init), opens a session per module (OpenSession) and the web
    /// server hands it the UI's requests through the functions of AddExports.
    /// </summary>
    public class WebTechUDCWrapper : ICore10
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(WebTechUDCWrapper));

        internal static ISessions SessionCache { get; private set; }
        internal static PushData PushDataObj { get; private set; }
        internal static Connector EndPointConnector { get; private set; }
        internal static readonly ConcurrentDictionary<string, PublicSession> s_isessionObjects = new ConcurrentDictionary<string, PublicSession>();
        internal static readonly PathProvider s_pathProvider = new PathProvider();
        internal static LogRawData s_logRawData;
        internal static IHelpNotificationHandler s_helpNotificationHandler;
        internal static IRbacRoleHandler s_rbacRoleHandler;
        internal static IDictionary<string, bool> FeatureFlag { get; private set; }
        internal static string HostId { get; private set; }
        public static IFileProvider FileProvider { get; private set; }
        internal static bool ServerIsRunning { get; private set; }

        private static WaitingEvents s_waitingEvents;
        private static IHostCapabilityGroup s_hostCapabilityGroup;
        private static readonly ViewDefinitionHelper s_viewDefinitions = new ViewDefinitionHelper();
        private static int s_port;
        private int m_languageId = Languages.EN_US_LANGUAGE_ID;

        #region ICore
        public void Init(IConfig5 config)
        {
            FeatureFlag = config.FeatureFlag;
            s_rbacRoleHandler = config.RbacRoleHandler;
            Init((IConfig4)config);
        }

        public void Init(IConfig4 config)
        {
            s_hostCapabilityGroup = config.HostCapabilityGroup;
            Init((IConfig3)config);
        }

        public void Init(IConfig3 config)
        {
            FileProvider = config.FileProvider;
            Init((IConfig)config);
        }

        public void Init(IConfig2 config)
        {
            Init((IConfig)config);
        }

        public void Init(Config config)
        {
            Init((IConfig5)config);
        }

        /// <summary>
        /// Logging, paths, session cache, push data, endpoint connector, raw logging, then the
        /// server on a free port and the event thread with its 500 ms auto refresh.
        /// </summary>
        public void Init(IConfig config)
        {
            if (config.HostLogger != null)
            {
                Logger.SetHostLogger(config.HostLogger);
            }
            HostId = config.Host;
            m_languageId = config.LanguageId;
            s_helpNotificationHandler = config.HostHelpNotificationHandler;
            if (SessionCache != null)
            {
                return;
            }

            string root = Path.GetDirectoryName(new Uri(typeof(WebTechUDCWrapper).Assembly.CodeBase).LocalPath);
            PathProvider.SetRoot(root, root);
            Startpoints.MainInvoker = ThreadInvoker.Current;
            SessionCache = new Sessions.Sessions();
            PushDataObj = new PushData();
            s_waitingEvents = new WaitingEvents(PushDataObj);
            EndPointConnector = new Connector();
            s_logRawData = new LogRawData();
            s_logRawData.Initialize();

            PortConfiguration ports = config.PortConfiguration ?? new PortConfiguration();
            s_port = Connection.GetAvailableTCPPort(ports.StartRangePort, ports.EndRangePort);
            ServerIsRunning = Task.Run(() => WebTechUDCHostedServer.Start(this, PathProvider.ServerRoot, s_port)).GetAwaiter().GetResult();

            SessionCache.StartTimer();
            SessionCache.StartAutoRefreshTimer();
        }

        public void Shutdown()
        {
            Shutdown(true);
        }

        public void Shutdown(bool isNeedToRemoveSession = true)
        {
            SessionCache?.StopAutoRefreshTimer();
            SessionCache?.StopTimer(isNeedToRemoveSession);
        }

        public void ChangeLanguage(string languageCode)
        {
            m_languageId = CultureInfo.GetCultureInfo(languageCode).LCID;
        }

        public PublicSession OpenSession(string deviceViewFile, Startpoint[] startpoints)
        {
            return OpenSession(null, new AddonDeviceView(deviceViewFile), null, null, null, startpoints);
        }

        public PublicSession OpenSession(string deviceViewFile, string vendorID, string productType, string productCode, Startpoint[] startpoints)
        {
            return OpenSession(null, new AddonDeviceView(deviceViewFile), vendorID, productType, productCode, startpoints);
        }

        public PublicSession OpenSession(string instanceID, string deviceViewFile, string vendorID, string productType, string productCode, Startpoint[] startpoints)
        {
            return OpenSession(instanceID, new AddonDeviceView(deviceViewFile), vendorID, productType, productCode, startpoints);
        }

        /// <summary>
        /// Device view support from the DV file, the session with its device data, startpoints
        /// (with the core's own module) and the core's endpoints; returns the public session.
        /// </summary>
        public PublicSession OpenSession(string instanceID, IDeviceView deviceView, string vendorID, string productType, string productCode, Startpoint[] startpoints)
        {
            DeviceViewSupport deviceViewSupport = deviceView is EDSDeviceView edsView
                ? new DeviceViewSupport(edsView.EDSDeviceViewName, edsView.SerializedXmlString)
                : new DeviceViewSupport(((AddonDeviceView)deviceView).DeviceViewFile);

            var publicSession = new Session(this, instanceID);
            var session = new Sessions.Session(publicSession.SessionId, new DeviceData(deviceViewSupport, publicSession.SessionId), productCode, m_languageId);
            s_isessionObjects[publicSession.SessionId] = publicSession;
            SessionCache.AddSession(publicSession.SessionId, session);

            session.Startpoints.Add(new WTUDCmodule(publicSession));
            session.Startpoints.Add(startpoints);
            EndPointConnector.LoadServicesForDevice(deviceViewSupport);
            if (productCode != null)
            {
                session.DeviceData.InitCommonFamilyProfileFolders(productCode, productType, vendorID);
            }
            session.LoadCoreEndpointDefinitions();
            logger.Info("Session opened: " + publicSession.SessionId);
            return publicSession;
        }
        #endregion ICore

        #region Server exports
        /// <summary>
        /// The functions the web server calls (each takes one object and answers with a task):
        /// request - endpoint requests (get, set, action, register_actions, unregister, view_open,
        ///   view_close, register_navigation, clipboard), answers {status, values} or {status, errors};
        /// navigation - {sessionId}: the navigation tree of the session's device;
        /// viewDefinition - {sessionId, viewId}: the generated view file GV_/GW_/GCV_&lt;viewId&gt;.xml as JSON;
        /// popupResponse - the UI's answer to a dialog request {RequestId, Action, InputValue};
        /// registerPush - the server's function that takes pushed messages (updates, events, dialogs).
        /// </summary>
        public void AddExports(dynamic param)
        {
            param.request = (Func<object, Task<object>>)(input => Answer(() => ProcessServerRequest(input)));
            param.navigation = (Func<object, Task<object>>)(input => Answer(() => GetNavigation(input)));
            param.viewDefinition = (Func<object, Task<object>>)(input => Answer(() => Task.FromResult<object>(GetViewDefinition(input))));
            param.popupResponse = (Func<object, Task<object>>)(input => Answer(() =>
                Task.FromResult<object>(s_waitingEvents.ReceiveResponse(new PopupMessageResponse((IDictionary<string, object>)input)))));
            param.registerPush = (Func<object, Task<object>>)(input =>
            {
                PushDataObj.Initialize((Func<object, Task<object>>)input);
                return Task.FromResult<object>(true);
            });
        }

        /// <summary>
        /// Answers a failed request with its error instead of failing the server's call.
        /// </summary>
        private static async Task<object> Answer(Func<Task<object>> handler)
        {
            try
            {
                return await handler().ConfigureAwait(false);
            }
            catch (Exception exc) when (exc is RequestException || exc is PRIVADORGeneralException || exc is ArgumentException
                || exc is InvalidCastException || exc is NullReferenceException || exc is KeyNotFoundException || exc is InvalidOperationException)
            {
                logger.Error(exc.Message, exc);
                return new Dictionary<string, object>
                {
                    { RESPONSE_KEY_NAMES.STATUS, HTTP_STATUSES.INVALID_REQUEST },
                    { RESPONSE_KEY_NAMES.ERRORS, new object[] { exc.Message } }
                };
            }
        }

        private static async Task<object> ProcessServerRequest(object input)
        {
            var requestData = new RequestData(input);
            ISession session = SessionCache.GetSession(requestData.SessionId)
                               ?? throw new RequestException(ERRORS.SESSION_ID_NOT_FOUND);
            switch (requestData.RequestType)
            {
                case REQUEST_TYPES.VIEW_OPEN:
                    session.OnViewOpen(requestData.ViewType);
                    break;
                case REQUEST_TYPES.VIEW_CLOSE:
                    session.OnViewClose(requestData.ViewType);
                    break;
                case REQUEST_TYPES.REGISTER_NAVIGATION:
                    session.LoadFocusEndpointDefinition(requestData.RequestNavigation);
                    break;
                case REQUEST_KEY_NAMES.CLIPBOARD:
                    ((IDictionary<string, object>)input).TryGetValue(CLIPBOARD.KEY_CLIPBOARDDATA, out object clipboardData);
                    session.PRIVADORClipboardMonitor.RefreshClipboard(clipboardData as string);
                    break;
                default:
                    if (requestData.MsgSequenceId == 0)
                    {
                        return await ProcessEndpointRequest(session, requestData).ConfigureAwait(false);
                    }
                    Task<object> result;
                    lock (session.LastResult.Lock)
                    {
                        // a request sent again with the same sequence ID gets the first answer
                        if (!session.LastResult.TryGetResult(requestData.MsgSequenceId, out result))
                        {
                            result = ProcessEndpointRequest(session, requestData);
                            session.LastResult.SetResult(requestData.MsgSequenceId, result);
                        }
                    }
                    return await result.ConfigureAwait(false);
            }
            return new Dictionary<string, object> { { RESPONSE_KEY_NAMES.STATUS, HTTP_STATUSES.SUCCESS } };
        }

        private static async Task<object> ProcessEndpointRequest(ISession session, RequestData requestData)
        {
            string servicesToUse = EndPointConnector.LoadServicesForDevice(session.DeviceData.DeviceViewSupport);
            session.SuspendEventProcessing();
            try
            {
                ResponseData response = await EndPointConnector.ProcessRequest(requestData, servicesToUse).ConfigureAwait(false);
                if (requestData.RequestType == REQUEST_TYPES.GET)
                {
                    session.AddRequestedEndpoints(requestData.RequestEndPoints, servicesToUse, requestData.RequestType, requestData.DefaultValues);
                }
                return response.GetCache(response.ParseData());
            }
            finally
            {
                if (session.ResumeEventProcessing())
                {
                    SessionCache.ResumeEventProcessing();
                }
            }
        }

        private static async Task<object> GetNavigation(object input)
        {
            string sessionId = new RequestData(input).SessionId;
            ISession session = SessionCache.GetSession(sessionId) ?? throw new RequestException(ERRORS.SESSION_ID_NOT_FOUND);
            ResponseData device = await GetDataForNavigation(sessionId, session.DeviceData.DeviceViewFile).ConfigureAwait(false);
            string Value(string endpointId) => System.Convert.ToString(device.GetEndpointValue(endpointId, RESPONSE_KEY_NAMES.VALUE)[0], CultureInfo.InvariantCulture);

            bool isRefreshWhenHardRun = false;
            bool isBoldHeaderInTable = false;
            NavigationData navigation = NavigationDataHelper.Instance.GetNavigationData(
                session.Startpoints.GetStartpoint(BRARAREL.Common.PublicConstants.Modules.FRAME_MODULE, sessionId) as FrameStartpoint, session.DeviceData.DeviceViewSupport, HostId,
                Value(END_POINTS.SELECTED_MAJOR_REVISION), Value(END_POINTS.CONFIG_ID), Value(END_POINTS.VENDOR_ID), Value(END_POINTS.PRODUCT_TYPE),
                Value(END_POINTS.PRODUCT_CODE), ref isRefreshWhenHardRun, ref isBoldHeaderInTable);
            if (isRefreshWhenHardRun)
            {
                PushDataObj.SendEventToFrontEnd(sessionId, REQUEST_KEY_NAMES.EVENT_TYPE.REFRESH_WHEN_HARD_RUN);
            }
            if (isBoldHeaderInTable)
            {
                PushDataObj.SendEventToFrontEnd(sessionId, REQUEST_KEY_NAMES.EVENT_TYPE.BOLD_HEADER_IN_TABLE);
            }
            string localization = await session.DeviceData.GetLocalization().ConfigureAwait(false);
            if (localization != null)
            {
                PushDataObj.SendEventToFrontEnd(sessionId, REQUEST_KEY_NAMES.EVENT_TYPE.LOCALIZATION,
                    new Dictionary<string, object> { { REQUEST_KEY_NAMES.TRANSLATION, localization } });
            }
            return navigation;
        }

        /// <summary>
        /// Reads the device's identity (NAV_ endpoints of the frame module) for navigation.
        /// </summary>
        internal static async Task<ResponseData> GetDataForNavigation(string sessionId, string deviceViewFile)
        {
            var endPoints = new Dictionary<string, object>();
            foreach (string endpointId in new[] { END_POINTS.CONFIG_ID, END_POINTS.SELECTED_MAJOR_REVISION, END_POINTS.PRODUCT_CODE, END_POINTS.PRODUCT_TYPE, END_POINTS.VENDOR_ID })
            {
                endPoints.Add(endpointId, new Dictionary<string, object>());
            }
            var requestData = new RequestData(new Dictionary<string, object>
            {
                { REQUEST_KEY_NAMES.TYPE, REQUEST_TYPES.GET },
                { REQUEST_KEY_NAMES.SESSION_ID, sessionId },
                { REQUEST_KEY_NAMES.END_POINTS, endPoints }
            });
            ResponseData response = await EndPointConnector.ProcessRequest(requestData, EndPointConnector.DeviceServices.GetDeviceService(deviceViewFile)).ConfigureAwait(false);
            response.ParseData();
            return response;
        }

        private static string GetViewDefinition(object input)
        {
            var request = (IDictionary<string, object>)input;
            ISession session = SessionCache.GetSession(new RequestData(input).SessionId) ?? throw new RequestException(ERRORS.SESSION_ID_NOT_FOUND);
            string viewId = (string)request["viewId"];
            DeviceData deviceData = session.DeviceData;
            var kinds = new[] { GENERATED_FILE_TYPE.VIEW, GENERATED_FILE_TYPE.WIZARD, GENERATED_FILE_TYPE.COMPLEX_VIEW };
            var prefixes = new[] { GV_PREFIX, GW_PREFIX, GCV_PREFIX };
            for (int i = 0; i < kinds.Length; i++)
            {
                if (deviceData.FindFileLocation(prefixes[i] + viewId + XML_EXTENSION, PathProvider.ViewDefinitions, out string file, out string profileName))
                {
                    bool hasProfileFile = Path.GetDirectoryName(file) != PathProvider.ViewDefinitions;
                    string json = s_viewDefinitions.GetStoredDefinition(viewId, profileName, hasProfileFile);
                    if (string.IsNullOrEmpty(json))
                    {
                        string[] searchPaths = new[] { deviceData.DeviceProfileFolder }.Concat(deviceData.CommonFamilyProfileFolders).Concat(new[] { PathProvider.ViewDefinitions }).ToArray();
                        json = ViewDefinitionHelper.ParseGeneratedFile(file, kinds[i], searchPaths);
                        s_viewDefinitions.AddDefinition(hasProfileFile ? viewId + profileName : viewId, json);
                    }
                    return json;
                }
            }
            throw new RequestException(string.Format(CultureInfo.CurrentCulture, ERRORS.FILE_LOADING_FAILED, viewId));
        }
        #endregion Server exports

        #region Session services
        internal static Task<PopupMessageResponse> SendDialogRequest(PopupMessageBaseRequest dialogRequest, string sessionId)
        {
            return s_waitingEvents.SendRequest(dialogRequest, sessionId);
        }

        internal static void EventDispatch(string sessionId, string eventId, bool suppressRepeatEventProtection)
        {
            SessionCache.EventDispatch(sessionId, eventId, suppressRepeatEventProtection);
        }

        internal static void SetDirtyForObject(string sessionId, REQUEST_KEY_NAMES.EVENT_TYPE eventType, EndpointsWithParameters endpointsWithParameters)
        {
            PushDataObj.SendEventToFrontEnd(sessionId, eventType, endpointsWithParameters.PrepareForPresentationLayer());
        }

        /// <summary>
        /// Forgets the requested endpoints and pushed data; the front end reloads the profile.
        /// </summary>
        internal static void ResetSession(string sessionId, bool resetStartpoints)
        {
            SessionCache.ResetSession(sessionId);
            if (resetStartpoints)
            {
                SessionCache.GetSession(sessionId)?.ResetStartpoints();
            }
            PushDataObj.DeleteSession(sessionId);
            PushDataObj.SendEventToFrontEnd(sessionId, REQUEST_KEY_NAMES.EVENT_TYPE.REFRESH_PROFILE);
        }

        internal static void CloseSessionSynchronously(string sessionId)
        {
            s_waitingEvents.Close(sessionId);
            SessionCache.DeleteSession(sessionId);
            PushDataObj.DeleteSession(sessionId);
            Startpoints.RemoveSession(sessionId);
            EndPointConnector.DeleteSession(sessionId);
            s_isessionObjects.TryRemove(sessionId, out _);
            logger.Info("Session closed: " + sessionId);
        }

        internal static void OnCommandHelp(string sessionId)
        {
            PushDataObj.SendEventToFrontEnd(sessionId, REQUEST_KEY_NAMES.EVENT_TYPE.HELP);
        }

        internal static void ModuleDeleted(string sessionId)
        {
            PushDataObj.SendEventToFrontEnd(sessionId, REQUEST_KEY_NAMES.EVENT_TYPE.MODULE_DELETED);
        }

        internal static string CreateHTTPAddress(string sessionId)
        {
            return string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/?sessionId={1}", s_port, sessionId);
        }

        internal static CEFWindow GetCEFControl(string sessionId)
        {
            return BrowserHandler.GetBrowserContent(CreateHTTPAddress(sessionId), s_hostCapabilityGroup);
        }
        #endregion Session services
    }
}

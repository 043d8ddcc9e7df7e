/*
 * Routes API-layer requests to the endpoints registered in a session and loads those endpoints
 * from XML. ProcessRequest looks up the session and sends unregister requests to their own
 * handler. Other requests are validated first. Each endpoint is then either acknowledged for
 * action registration, deferred as a set into the session's temporary cache, executed through
 * GetOrSetValueComplex and GetOrSetValue against a startpoint, or answered from the request's
 * default values. Get results and immediately executed set results are copied into the push-data
 * store. LoadBackEndServicesEndpointsFromFile fills a session's endpoints, event timers and custom
 * helpers from a definition file, and LoadServicesForDevice caches one service type per device
 * view file under a lock.
 */
using BRARAREL.Common.Base;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.DataTypes;
using BRARAREL.MappingLayer.Reflection;
using BRARAREL.MappingLayer.Sessions;
using BRARAREL.MappingLayer.Utilities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using Convert = System.Convert;

namespace BRARAREL.MappingLayer.EndpointConnector
{
    /// <summary>
    /// Keeps state shared across sessions: a DataTypes instance per session id, the device service
    /// cache and the custom helper registrations. GetOrSetValueComplex, DeleteSession, StopTimer
    /// and LoadServicesForDevice are virtual, so a derived connector can replace them.
    /// </summary>
    class EndpointConnector
    {
        /// <summary>
        /// Logger with name of current namespace.
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(EndpointConnector));

        /// <summary>
        /// Instance of DataTypes service.
        /// </summary>
        private ConcurrentDictionary<string, DataTypes.DataTypes> m_typesMap = new ConcurrentDictionary<string, DataTypes.DataTypes>();

        /// <summary>
        /// Reference to device services and thread safety lock.
        /// </summary>
        private readonly object m_deviceCacheLocker = new object();
        private readonly DeviceServices m_deviceServices = new DeviceServices();

        /// <summary>
        /// Reference to custom helpers
        /// </summary>
        private readonly ConcurrentDictionary<string, CustomDllHelper> m_customDllHelpers = new ConcurrentDictionary<string, CustomDllHelper>();

        public EndpointConnector() { }

        /// <summary>
        /// Gets device services.
        /// </summary>
        internal DeviceServices DeviceServices
        {
            get
            {
                lock (m_deviceCacheLocker)
                {
                    return m_deviceServices;
                }
            }
        }

        /// <summary>
        /// Gets custom dll helpers dictionary.
        /// </summary>
        internal ConcurrentDictionary<string, CustomDllHelper> CustomDllHelperPreceptsCollection
        {
            get
            {
                return m_customDllHelpers;
            }
        }

        /// <summary>
        /// Gets instance of DataTypes service. 
        /// </summary>
        internal DataTypes.DataTypes DataTypes(string sessionId)
        {
            // A new instance is built on every call. For a non-null session id, TryAdd stores the
            // first one, and every later call discards its new instance and returns the stored
            // one. A null session id gets an instance that is never cached or shared.
            DataTypes.DataTypes dataTypes = new DataTypes.DataTypes();
            if (sessionId != null)
            {
                if (!m_typesMap.TryAdd(sessionId, dataTypes))
                {
                    dataTypes = m_typesMap[sessionId];
                }
            }
            return dataTypes;
        }

        /// <summary>
        /// Builds one single-value boolean response per requested endpoint. The value is the result
        /// of UnregisterEndpoint if the session owns the endpoint, true if the endpoint is unknown
        /// but has a default value, and false otherwise. A null RequestEndPoints map gives an empty
        /// response.
        /// </summary>
        private static ResponseData ProcessUnregisterRequest(ISession session, RequestData requestData)
        {
            ResponseData responseData = new ResponseData();
            IDictionary<string, RequestEndpointParameters> returnMap = requestData.RequestEndPoints;
            if (returnMap != null)
            {
                foreach (KeyValuePair<string, RequestEndpointParameters> item in returnMap)
                {
                    ReflectionResponse reflectionData = new ReflectionResponse();
                    reflectionData.Init(1);
                    reflectionData.HasReturnValue = true;
                    bool ret = false;
                    if (session.Endpoints.Contains(item.Key))
                    {
                        ret = session.UnregisterEndpoint(item.Key, item.Value);
                    }
                    else if (requestData.DefaultValues != null && requestData.DefaultValues.ContainsKey(item.Key))
                    {
                        ret = true;
                    }

                    reflectionData.Values[0] = ret;
                    responseData.Add(item.Key, reflectionData);
                }
            }
            return responseData;
        }

        /// <summary>
        /// Returns null when there is no default value for the endpoint. Otherwise the same default
        /// object fills every slot of the response. For example, a first parameter array of three
        /// items gives three copies of the default.
        /// </summary>
        private static ReflectionResponse CreateResponseFromDefaultValues(string endpointId,
            RequestEndpointParameters requestParameters, IDictionary<string, object> defaultValues)
        {
            ReflectionResponse reflectionData = null;
            if (defaultValues != null && defaultValues.ContainsKey(endpointId))
            {
                // With no parameters, or an empty parameter collection, the response has one slot.
                int paramLength = 1;
                if (requestParameters != null && requestParameters.EndpointParameters != null && !requestParameters.EndpointParameters.IsEmpty)
                {
                    // Only the array length of the first parameter entry is used to size the
                    // response.
                    paramLength = requestParameters.EndpointParameters.First().Value.Length;
                }

                object val = defaultValues[endpointId];
                reflectionData = new ReflectionResponse();
                reflectionData.Init(paramLength);
                reflectionData.HasReturnValue = true;
                for (int i = 0; i < paramLength; i++)
                {
                    reflectionData.Values.SetValue(val, i);
                }

                // The request parameters are echoed back into the response, as for executed
                // requests.
                if (requestParameters != null && requestParameters.EndpointParameters != null)
                {
                    reflectionData.AddRequestParameters(requestParameters.EndpointParameters);
                }
            }
            return reflectionData;
        }

        /// <summary>
        /// Method for processing requests that are coming from the API layer of the server. 
        /// </summary>
        /// <param name="requestData"> Data from the request </param>
        /// <param name="servicesToUse"> The service for reading data. If it is null use default value</param>
        /// <returns> Request data with values read from device </returns>
        /// <exception cref="RequestException"> Request exception in request validation</exception>
        internal async Task<ResponseData> ProcessRequest(RequestData requestData, string servicesToUse)
        {
            // Both branches below need a non-null session, so an unknown session id always ends in
            // the RequestException at the bottom.
            ISession session = WebTechUDCWrapper.SessionCache.GetSession(requestData.SessionId);
            ResponseData returnData;
            // Unregister requests skip ValidateRequest entirely.
            if (session != null && requestData.RequestType == "unregister")
            {
                returnData = ProcessUnregisterRequest(session, requestData);
            }
            else if (session != null && requestData.ValidateRequest(servicesToUse, session.Endpoints))
            {
                returnData = new ResponseData();
                // A set whose SendRequest flag is false is stored for later instead of being sent
                // to the startpoint now.
                bool deferSet = !requestData.SendRequest && requestData.RequestType == "set";
                foreach (KeyValuePair<string, RequestEndpointParameters> requestEndpoint in requestData.RequestEndPoints)
                {
                    ReflectionResponse reflectionData = null;
                    logger.Info("Request for endpoint: '" + requestEndpoint.Key + $@"' type: {requestData.RequestType}");

                    // Action registration answers true for every listed endpoint, whether or not
                    // the session defines it.
                    if (requestData.RequestType == "register_actions")
                    {
                        reflectionData = new ReflectionResponse();
                        reflectionData.Init(1);
                        reflectionData.HasReturnValue = true;
                        reflectionData.Values[0] = true;
                    }
                    else if (session.Endpoints.Contains(requestEndpoint.Key))
                    {
                        if (deferSet)
                        {
                            // deferSet was computed once before the loop, so flipping the flag
                            // here does not change how the remaining endpoints of this request are
                            // handled. Each of them caches another RequestObject built from the
                            // same, now-flagged, requestData.
                            requestData.UpdateSendRequestStatusToTrue();
                            RequestObject requestObject = new RequestObject(requestData, servicesToUse);
                            session.SetRequestedObjectToTempCache(requestObject);

                            // The deferred response carries only the echoed parameters and has no
                            // return value set.
                            reflectionData = new ReflectionResponse();
                            reflectionData.Init(1);
                            reflectionData.AddRequestParameters(requestEndpoint.Value.EndpointParameters);
                        }
                        else
                        {
                            reflectionData = await GetOrSetValueComplex(requestData.SessionId, requestData.RequestType, requestEndpoint.Key, requestEndpoint.Value, servicesToUse).ConfigureAwait(true);
                            // Also cache the request response.
                            if (requestData.RequestType == "set" && reflectionData != null)
                            {
                                UpdateParameters tempResponse = new UpdateParameters(reflectionData.GetValuesAndOutputParams());
                                // The set response reports the written value under NEWVALUE. It is
                                // moved to the VALUE key so the cached push data looks like the
                                // result of a get.
                                if (tempResponse.EndpointParameters.TryRemove(Constants.END_POINT.NEWVALUE, out object[] newValue))
                                {
                                    tempResponse.EndpointParameters[Constants.END_POINT.VALUE] = newValue;
                                }
                                WebTechUDCWrapper.PushDataObj.GetOrCreateDevicePushData(requestData.SessionId).GetLastData().JoinOrUpdate(requestEndpoint.Key, tempResponse); ;
                            }
                            // Runs after every immediately executed get or set of a known
                            // endpoint, whether or not the call succeeded.
                            session.ClearRequestedObject();
                        }
                    }
                    else
                    {
                        // Endpoints the session does not know are answered from defaults. If there
                        // is no default, the result is null.
                        reflectionData = CreateResponseFromDefaultValues(requestEndpoint.Key, requestEndpoint.Value, requestData.DefaultValues);
                    }
                    // For requests marked Security, returned values are kept out of the log and
                    // only the endpoint id is written.
                    if (!requestData.Security)
                    {
                        logger.Info("Request for endpoint: '" + requestEndpoint.Key + $@"' return value: {reflectionData?.GetLoggingResults()}");
                    }
                    else
                    {
                        logger.Info("Request for endpoint: '" + requestEndpoint.Key + "'");
                    }
                    // A null reflectionData is still added under the endpoint key.
                    returnData.Add(requestEndpoint.Key, reflectionData);
                    // Only get results are pushed here. Immediately executed sets were already
                    // merged into the last push data above.
                    if (requestData.RequestType == "get")
                    {
                        if (reflectionData != null)
                        {
                            WebTechUDCWrapper.PushDataObj.SetPushData(requestData.SessionId, requestEndpoint.Key, new UpdateParameters(reflectionData.GetValuesAndOutputParams()), null);
                        }
                        else
                        {
                            logger.Error("Reflection returned reflectionData as null.");
                        }
                    }
                    else
                    {
                        logger.Info("Request is not GET.");
                    }
                }
            }
            else
            {
                throw new RequestException(Constants.ERRORS.REQUEST_VALIDATION_FAILED);
            }

            return returnData;
        }

        /// <summary>
        /// Looks up the service entry for this request type, such as get, set or dirty, and the
        /// startpoint it names, then invokes it. Returns null, after logging, when the type is not
        /// defined or the startpoint cannot be found. It also returns null when the awaited result
        /// is not a ReflectionResponse.
        /// </summary>
        internal static async Task<ReflectionResponse> GetOrSetValue(string sessionId, string type, ServiceInfo serviceInfo,
            RequestEndpointParameters parameters)
        {
            ReflectionResponse reflectionData = null;
            if (serviceInfo.Contains(type))
            {
                string startpointId = serviceInfo.Get(type).Startpoint;
                // A missing session also leaves the startpoint null, so that case is logged as an
                // invalid startpoint.
                Startpoint startpoint = WebTechUDCWrapper.SessionCache.GetSession(sessionId)?.Startpoints.GetStartpoint(startpointId, sessionId);
                if (startpoint != null)
                {
                    logger.Debug($"Going to call service info: {serviceInfo} parameters: {parameters}");
                    // Invoke's result is cast to Task<object>, so a startpoint that returns
                    // anything else causes an InvalidCastException here.
                    reflectionData =
                        await ((Task<object>)startpoint.Invoke(serviceInfo.Get(type), type, parameters, sessionId)).ConfigureAwait(true)
                        as ReflectionResponse;
                }
                else
                {
                    logger.Error(string.Format(CultureInfo.CurrentCulture, Constants.ERRORS.INVALID_STARTPOINT, startpointId));
                }
            }
            else
            {
                logger.Error(Constants.ERRORS.ENDPOINT_NOT_DEFINED);
            }
            return reflectionData;
        }

        /// <summary>
        /// Returns null only when the session is missing. An unknown endpoint, a service that is
        /// not defined for servicesToUse, or an incomplete startpoint result each gives an empty
        /// response with ErrorState set.
        /// </summary>
        internal virtual async Task<ReflectionResponse> GetOrSetValueComplex(string sessionId, string type, string endpointId,
            RequestEndpointParameters parameters, string servicesToUse)
        {
            ReflectionResponse reflectionData = null;
            ISession session = WebTechUDCWrapper.SessionCache.GetSession(sessionId);
            if (session != null)
            {
                Endpoints endpoints = session.Endpoints;
                if (endpoints.Contains(endpointId))
                {
                    ServiceInfo serviceInfo = endpoints.Get(endpointId).Get(servicesToUse);
                    if (serviceInfo != null)
                    {
                        reflectionData = await GetOrSetValue(sessionId, type, serviceInfo, parameters).ConfigureAwait(true);

                        // A result missing OutputParameters or Values is thrown away and replaced
                        // by an empty error response.
                        if (reflectionData != null && reflectionData.OutputParameters != null && reflectionData.Values != null)
                        {
                            // parameters is dereferenced here without a null check, so callers
                            // must pass a non-null value on this path.
                            reflectionData.AddRequestParameters(parameters.EndpointParameters);
                        }
                        else
                        {
                            reflectionData = new ReflectionResponse();
                            reflectionData.ErrorState = true;
                            logger.Error(Constants.ERRORS.REQUESTED_DATA_NOT_DEFINED + endpointId + " in " + serviceInfo.Get(type)?.Startpoint);
                        }

                        // The dirty state is queried only for get and set, and only when the
                        // service defines a dirty entry. It is attached even when the main
                        // response is the error response built above.
                        if (serviceInfo.Contains("dirty") && (type == "get" || type == "set"))
                        {
                            ReflectionResponse dirtyRespData = await GetOrSetValue(sessionId, "dirty", serviceInfo, parameters).ConfigureAwait(true);
                            // All returns true for an empty array, so an empty Values array is
                            // still attached as a dirty state.
                            if (dirtyRespData != null && !dirtyRespData.ErrorState && dirtyRespData.Values != null && dirtyRespData.Values.All(val => val is bool))
                            {
                                IDictionary<string, object[]> dirty = new Dictionary<string, object[]>() { { Constants.END_POINT.DIRTY, dirtyRespData.Values } };
                                reflectionData.AddRequestParameters(dirty);
                            }
                            else
                            {
                                logger.Error("Failed to obtain dirty state for endpoint '" + endpointId + "'");
                            }
                        }
                    }
                    else
                    {
                        reflectionData = new ReflectionResponse();
                        reflectionData.ErrorState = true;
                        logger.Error(string.Format(CultureInfo.CurrentCulture, Constants.ERRORS.SERVICE_NOT_DEFINED, endpointId, servicesToUse));
                    }
                }
                else
                {
                    reflectionData = new ReflectionResponse();
                    reflectionData.ErrorState = true;
                    logger.Error(string.Format(CultureInfo.CurrentCulture, Constants.ERRORS.ENDPOINT_NOT_DEFINED, endpointId));
                }
            }
            else
            {
                logger.Warn("A session is null. A null ReflectionResponse will be returned.");
            }
            return reflectionData;
        }

        internal virtual void DeleteSession(string sessionId) { }

        internal virtual void StopTimer() { }

        /// <summary>
        /// Method for reading endpoints definition from xml file. According to data from that file this class will generate endpoints catalog. 
        /// </summary>
        /// <param name="xmlFileName">Name of file which define back end communication</param>
        /// <exception cref="RequestException">Endpoint definition validation failed.</exception>
        /// <exception cref="Exception">Some unknown exception</exception>
        internal EndpointDefinitionSupport LoadBackEndServicesEndpointsFromFile(ISession session, string xmlFileName, string viewId,
            bool focusEndpointOnly = false)
        {
            // Endpoints are fetched from the session cache by id, so the session must be
            // registered there or this line throws before the try block.
            Endpoints endpoints = WebTechUDCWrapper.SessionCache.GetSession(session.SessionId).Endpoints;
            EndpointDefinitionSupport endpointDefinitionSupport = null;
            XDocument doc = null;
            try
            {
                endpointDefinitionSupport = new EndpointDefinitionSupport(xmlFileName, DataTypes(session.SessionId));
                doc = endpointDefinitionSupport.GetRootDocument();
                if (doc != null)
                {
                    string serviceId = endpointDefinitionSupport.ReadXMLNodeValue("EndpointDefinitionFile//Header//ServiceType");
                    logger.Debug($"Loading of endpoints definition file {xmlFileName} started.");
                    // In focus mode, only definitions that carry a FocusID are read, and only as
                    // focus mappings for the view. Event timers and helpers are skipped.
                    if (focusEndpointOnly)
                    {
                        foreach (var endpointDefinition in doc.Descendants("EndpointDefinition").Where(element => element.Attribute("FocusID") != null))
                        {
                            LoadOneFocusEndpoint(endpoints, endpointDefinition, viewId);
                        }
                    }
                    else
                    {
                        foreach (var endpointDefinition in doc.Descendants("EndpointDefinition"))
                        {
                            // A duplicate ID makes LoadOneEndpoint throw PRIVADORGeneralException.
                            // The catch below turns that into a RequestException. Endpoints
                            // already loaded from this file stay registered.
                            LoadOneEndpoint(endpoints, serviceId, endpointDefinition);
                        }

                        // event timers are optional.
                        IEnumerable<XElement> eventTimersFromXml = doc.Descendants("EventTimers");
                        if (eventTimersFromXml.Any())
                        {
                            // Only the first EventTimers element is read. Any further ones are
                            // ignored.
                            foreach (var eventTimer in eventTimersFromXml.First().Elements("EventTimer"))
                            {
                                LoadOneEventTimer(session, eventTimer, viewId);
                            }
                        }

                        //custom helpers
                        IEnumerable<XElement> helpersFromXml = doc.Descendants("Helpers");
                        if (helpersFromXml.Any())
                        {
                            foreach (var customHelper in helpersFromXml.First().Elements("Helper"))
                            {
                                ReadOneCustomHelper(customHelper);
                            }
                        }
                    }
                    logger.Debug($"Loading of endpoints definition file finished.");
                    logger.Debug("Loading of XML system types definition finished.");
                }
                logger.Debug($"Loading of XML system types definition finished.");
            }
            catch (Exception q) when (q is NullReferenceException || q is PRIVADORGeneralException || q is ArgumentException || q is FormatException
                || q is InvalidOperationException || q is OverflowException || q is XmlException || q is System.Xml.XPath.XPathException
                || q is KeyNotFoundException || q is FileNotFoundException || q is SecurityException)
            {
                // Each listed exception type is logged and converted into the RequestException
                // below by clearing doc. Any other exception is logged and rethrown unchanged.
                logger.Error("XML reading exception " + q.Message);
                doc = null;
            }
            catch (Exception e)
            {
                logger.Error("XML reading exception " + e.Message);
                throw;
            }

            // doc is also null here when GetRootDocument returned nothing, so an unreadable file
            // ends the same way.
            if (doc == null)
            {
                logger.Error($"Validity checks of endpoint definition file {xmlFileName} detected");
                throw new RequestException($"Validity checks of endpoint definition file XML detected error, skipping reading endpoint file");
            }
            return endpointDefinitionSupport;
        }

        private static void LoadOneEndpoint(Endpoints endpoints, string serviceId, XElement endpointDefinition)
        {
            // A missing ID attribute throws NullReferenceException, which the caller's catch
            // converts into a RequestException.
            string endpointId = endpointDefinition.Attribute("ID").Value;
            if (endpoints.Contains(endpointId))
            {
                throw new PRIVADORGeneralException($"Endpoint '{endpointId}' is not unique.");
            }

            // The endpoint and its service entry are created before the Get, Set, Action and Dirty
            // sections are read. It stays registered if a later check throws.
            ServiceInfo serviceInfo = endpoints.GetOrCreate(endpointId).GetOrCreate(serviceId);

            bool getDefined = EndpointDefinition.XMLread(endpointDefinition, endpointId, "Get", ref serviceInfo);
            bool setDefined = EndpointDefinition.XMLread(endpointDefinition, endpointId, "Set", ref serviceInfo);
            bool actionDefined = EndpointDefinition.XMLread(endpointDefinition, endpointId, "Action", ref serviceInfo);
            bool dirtyDefined = EndpointDefinition.XMLread(endpointDefinition, endpointId, "Dirty", ref serviceInfo);

            EndpointDefinition.XMLcheckMandatoryElemets(endpointId, getDefined, setDefined, actionDefined, dirtyDefined);
        }

        private static void LoadOneFocusEndpoint(Endpoints endpoints, XElement endpointDefinition, string viewId)
        {
            string endpointId = endpointDefinition.Attribute("ID").Value;
            string focusId = endpointDefinition.Attribute("FocusID").Value;
            string focusParams = endpointDefinition.Attribute("FocusParams")?.Value;

            logger.Debug("Endpoint '" + endpointId + "' has Focus ID '" + focusId + "'");

            endpoints.LoadFocusEndpoint(endpointId, viewId, focusId, focusParams);
        }

        private static void LoadOneEventTimer(ISession session, XElement eventTimer, string viewId)
        {
            string eventId = eventTimer.Attribute("EventID").Value;
            string timerId = eventTimer.Attribute("ID").Value;
            // A non-numeric Period throws FormatException, and a value outside the int range
            // throws OverflowException. Both are in the caller's caught list.
            int period = Convert.ToInt32(eventTimer.Attribute("Period").Value, CultureInfo.InvariantCulture);
            session.AddTimer(timerId, eventId, period, viewId);
        }

        private void ReadOneCustomHelper(XElement customHelper)
        {
            string helperId = customHelper.Attribute("ID").Value;
            string assembly = customHelper.Attribute("Assembly").Value;
            string helperClass = customHelper.Attribute("Class").Value;
            // TryAdd keeps the first helper registered under an ID, and a later duplicate is
            // ignored without any message.
            m_customDllHelpers.TryAdd(helperId, new CustomDllHelper(assembly, helperClass));
        }

        /// <summary>
        /// Method for reading device view xml file with quick view service startpoint data. Those data will be saved in dictionary for faster access. 
        /// </summary>
        /// <exception cref="PRIVADORGeneralException"> Device View xml cannot be read </exception>
        internal virtual string LoadServicesForDevice(DeviceViewSupport deviceViewSupport)
        {
            // Holding the lock across the lookup and the Add means each device view file is parsed
            // at most once, even with concurrent callers.
            lock (m_deviceCacheLocker)
            {
                string serviceId = m_deviceServices.GetDeviceService(deviceViewSupport.DeviceViewFile);

                // An empty stored service id also fails this check, so such a file is parsed again
                // on every call.
                if (string.IsNullOrEmpty(serviceId))
                {
                    var xmlDocument = deviceViewSupport.GetRootDocument();
                    // The document's root element must be named DeviceSpecification. Otherwise, or
                    // when the document cannot be loaded, the call throws.
                    if (xmlDocument != null && xmlDocument.Elements("DeviceSpecification").Count() == 1)
                    {
                        // The lookup path is built from the root name, giving
                        // DeviceSpecification//Header//ServiceType.
                        serviceId =
                            deviceViewSupport.ReadXMLNodeValue(xmlDocument.Elements("DeviceSpecification").First().Name?.ToString() + "//Header//ServiceType");
                        m_deviceServices.Add(deviceViewSupport.DeviceViewFile, serviceId);
                    }
                    else
                    {
                        throw new PRIVADORGeneralException("Can't read Device View file for the device " + deviceViewSupport.DeviceViewFile);
                    }
                }
                return serviceId;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.EndpointConnector;

namespace BRARAREL.MappingLayer.Common
{
    /// <summary>
    /// Container for requested data.
    /// </summary>
    internal class RequestData
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(RequestData));
        /// <summary>
        /// Request data from the view.
        /// </summary>
        private readonly IDictionary<string, Object> m_requestData;

        /// <summary>
        /// The session identifier.
        /// </summary>
        private string m_sessionId = string.Empty;

        /// <summary>
        /// The security.
        /// </summary>
        private bool m_security;

        /// <summary>
        /// The send the request to the phone
        /// </summary>
        private bool m_sendRequest = true;

        /// <summary>
        /// The request type.
        /// </summary>
        private string m_requestType = string.Empty;

        /// <summary>
        /// The request end point is ID and parameter value.
        /// </summary>
        private IDictionary<string, RequestEndpointParameters> m_requestEndPoints;

        /// <summary>
        /// The default values.
        /// </summary>
        private IDictionary<string, Object> m_defaultValues;

        /// <summary>
        /// The request navigation.
        /// </summary>
        private string[] m_requestNavigation;

        /// <summary>
        /// View type.
        /// </summary>
        private string m_viewType;

        /// <summary>
        /// The message sequence identifier.
        /// Must be 64 bit because of Timestamps!
        /// </summary>
        private long? m_msgSequenceId;

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestData" /> class.
        /// </summary>
        /// <param name="requestData">The request data.</param>
        /// <exception cref="RequestException">Invalid Request.</exception>
        internal RequestData(Object requestData)
        {
            m_requestData = requestData as IDictionary<string, Object>;
            if (m_requestData == null)
                throw new RequestException(Constants.ERRORS.INVALID_REQUEST_DATA);
        }

        internal virtual string SessionId
        {
            get
            {
                if (string.IsNullOrEmpty(m_sessionId))
                {
                    object value = null;
                    if (m_requestData.TryGetValue("sessionId", out value))
                    {
                        m_sessionId = value.ToString();
                    }
                    else
                    {
                        m_sessionId = "1";
                    }
                }
                return m_sessionId;
            }
        }

        /// <summary>
        /// Gets the security flag.
        /// </summary>
        /// <value>
        /// The security flag.
        /// </value>
        internal virtual bool Security
        {
            get
            {
                object value = null;
                if (m_requestData.TryGetValue("security", out value))
                {
                    m_security = (bool)value;
                }
                else
                {
                    m_security = false;
                }
                return m_security;
            }
        }



        /// <summary>
        /// Gets if the request should be sent
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        internal virtual bool SendRequest
        {
            get
            {
                object value = null;
                if (m_requestData.TryGetValue("sendRequest", out value))
                {
                    m_sendRequest = (bool)value;
                }
                else
                {
                    m_sendRequest = true;
                }
                return m_sendRequest;
            }
        }

        /// <summary>
        /// Updates the SendRequest status.
        /// </summary>
        internal virtual void UpdateSendRequestStatusToTrue()
        {
            if (m_requestData.ContainsKey("sendRequest"))
            {
                m_requestData["sendRequest"] = true;
            }
        }
        /// <summary>
        /// Gets the type of the request.
        /// </summary>
        /// <value>
        /// The type of the request.
        /// </value>
        internal virtual string RequestType
        {
            get
            {
                if (string.IsNullOrEmpty(m_requestType))
                {
                    object value;
                    if (m_requestData.TryGetValue("type", out value))
                    {
                        m_requestType = value as string;
                    }
                    else
                    {
                        logger.Warn("Request does not contain request type.");
                    }
                }
                return m_requestType;
            }
        }

        /// <summary>
        /// Gets the end points.
        /// </summary>
        /// <value>
        /// The end points.
        /// </value>
        internal virtual IDictionary<string, RequestEndpointParameters> RequestEndPoints
        {
            get
            {
                if (m_requestEndPoints == null)
                {
                    Object endPoints;
                    m_requestData.TryGetValue("endPoints", out endPoints);

                    if (endPoints != null)
                    {
                        m_requestEndPoints = new Dictionary<string, RequestEndpointParameters>();

                        foreach (var endpoint in endPoints as IDictionary<string, Object>)
                            m_requestEndPoints.Add(endpoint.Key, new RequestEndpointParameters(endpoint.Value));
                    }
                }

                return m_requestEndPoints;
            }
        }

        /// <summary>
        /// Gets the navigation.
        /// </summary>
        /// <value>
        /// The navigation.
        /// </value>
        internal virtual string[] RequestNavigation
        {
            get
            {
                if (m_requestNavigation == null)
                {
                    Object requestNavigation;
                    m_requestData.TryGetValue("navigation", out requestNavigation);

                    if (requestNavigation != null)
                    {
                        m_requestNavigation = (requestNavigation as Object[]).Select((viewType) => (viewType as string)).ToArray();
                    }

                }

                return m_requestNavigation;
            }
        }

        /// <summary>
        /// Gets the default values.
        /// </summary>
        /// <value>
        /// The default values.
        /// </value>
        internal virtual IDictionary<string, Object> DefaultValues
        {
            get
            {
                if (m_defaultValues == null)
                {
                    Object defaultValues;
                    m_requestData.TryGetValue("defaultValues", out defaultValues);

                    if (defaultValues != null)
                    {
                        m_defaultValues = new Dictionary<string, object>();
                        foreach (var defaultValue in defaultValues as IDictionary<string, Object>)
                            m_defaultValues.Add(defaultValue.Key, defaultValue.Value);
                    }
                }

                return m_defaultValues;
            }
        }

        /// <summary>
        /// Gets the view type.
        /// </summary>
        /// <value>
        /// The type of the view.
        /// </value>
        internal string ViewType
        {
            get
            {
                if (m_viewType == null)
                {
                    object value;
                    m_requestData.TryGetValue("viewType", out value);
                    m_viewType = value == null ? string.Empty : value as string;
                }
                return m_viewType;
            }
        }


        /// <summary>
        /// Gets the message sequence identifier.
        /// </summary>
        /// <value>
        /// The message sequence identifier.
        /// </value>
        internal virtual long MsgSequenceId
        {
            get
            {
                if (m_msgSequenceId == null)
                {
                    object msgSequenceId;
                    if (m_requestData.TryGetValue("msgSequenceId", out msgSequenceId))
                    {
                        try
                        {
                            m_msgSequenceId = Convert.ToInt64(msgSequenceId, CultureInfo.InvariantCulture);
                        }
                        catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException )
                        {
                            logger.Error($"Failed to convert message sequence ID \'{msgSequenceId}\' to Int64: {e.Message}");
                            m_msgSequenceId = 0;
                        }
                    }
                    else
                    {
                        m_msgSequenceId = 0;
                    }
                }
                return m_msgSequenceId.Value;
            }
        }

        /// <summary>
        /// Validates the main root.
        /// </summary>
        /// <returns></returns>
        internal bool ValidateMainRoot()
        {

            // Validate request must contain RequestDateType
            // Every request WP application must have type of request
            // Validate must contain endpoints
            // Every request WP applications must contain at least one endoint
            // Must contain session Id 
            return m_requestData.ContainsKey("type")
                && m_requestData.ContainsKey("endPoints")
                && m_requestData.ContainsKey("sessionId");
        }

        /// <summary>
        /// Validates the request.
        /// ServicesToUse is string used for key in endpoints cache / definition of endpoint
        /// </summary>
        /// <returns></returns>
        internal virtual bool ValidateRequest(String servicesToUse, Endpoints endPointsCache)
        {
            var validate = true;
            // Must contain any request type
            if (string.IsNullOrEmpty(this.RequestType))
            {
                logger.Error(String.Format(CultureInfo.CurrentCulture, Constants.ERRORS.INVALID_REQUEST_TYPE, this.RequestType));
                validate = false;
            }
            // Must contain at lease one endpoint request
            else if (this.RequestEndPoints == null)
            {
                logger.Error(Constants.ERRORS.ENDPOINTS_NOT_PRESENT);
                validate = false;
            }

            if (validate)
            {
                logger.Info("request type: " + this.RequestType + " Services: " + servicesToUse);

                // Check if endpoint id is present in cache and if parameters are right
                foreach (var item in RequestEndPoints)
                {
                    logger.Info("End point ID: " + item.Key);
                    if (endPointsCache.Contains(item.Key))
                    {
                        var serviceInfo = endPointsCache.Get(item.Key).Get(servicesToUse);
                        logger.Debug("Service Info: " + serviceInfo);
                        if (serviceInfo != null)
                        {                            
                            logger.Debug("end point contains service");
                            // Check if number,order and tyupe of parameter values is right.
                            if (!this.ValueParamCheck(serviceInfo, item.Value))
                            {
                                logger.Error(String.Format(CultureInfo.CurrentCulture, Constants.ERRORS.REQUESTED_VALIDATION_FAILED, item.Key, servicesToUse));
                                validate = false;
                            }
                        }
                        else
                        {                            
                            logger.Error(String.Format(CultureInfo.CurrentCulture, Constants.ERRORS.SERVICE_NOT_DEFINED, item.Key, servicesToUse));
                            validate = false;
                            break;
                        }
                    }
                    else
                    {
                        if (this.DefaultValues == null || !this.DefaultValues.ContainsKey(item.Key))
                        {                            
                            logger.Error(String.Format(CultureInfo.CurrentCulture, Constants.ERRORS.REQUESTED_DATA_NOT_DEFINED, item.Key));
                            validate = false;
                            break;
                        }
                    }
                }
            }

            return validate;
        }

        /// <summary>
        /// This function checks number of parameters and type of parameter values 
        /// the given endpoint is requested with.
        /// Probably will be used only for endpoints with UPDATE or DELETE requests,
        /// because in requested endpoints, parameters are not defined, only endpoint id is defined.
        /// </summary>
        /// <param name="serviceInfo">The endpoint.</param>
        /// <param name="requestEndPointParameters">The request end point parameters.</param>
        /// <returns></returns>
        internal bool ValueParamCheck(ServiceInfo serviceInfo, RequestEndpointParameters requestEndPointParameters)
        {
            var valueParamCheck = true;

            if (serviceInfo.Contains(this.RequestType))
            {
                var parameters = serviceInfo.Get(this.RequestType).EndpointParameters;
                if (parameters.Length > 0)
                {
                    if (requestEndPointParameters != null)
                    {
                        logger.Debug("parameters Size: " + parameters.Length);
                        var maxNumberOfValues = 0;

                        // For each parameter associate with endpoint
                        foreach (var endpointParameterKey in parameters)
                        {
                            logger.Debug("parameter: " + endpointParameterKey);
                            if (requestEndPointParameters.Contains(endpointParameterKey))
                            {
                                logger.Debug("parameter found");

                                if (!RequestData.CheckParamValuesCount(ref maxNumberOfValues, requestEndPointParameters.GetParameterValues(endpointParameterKey)))
                                {
                                    valueParamCheck = false;
                                    break;
                                }
                            }
                            else
                            {
                                logger.Error(String.Format(CultureInfo.CurrentCulture, Constants.ERRORS.REQUEST_DOES_NOT_CONTAIN_PARAM, endpointParameterKey,
                                        requestEndPointParameters.Serialize()));
                                valueParamCheck = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        logger.Error(Constants.ERRORS.REQUEST_IS_MISSING_PARAMS);
                        valueParamCheck = false;
                    }
                }
                else
                {
                    logger.Debug("end point does not contain parameters");
                }
            }
            else
            {
                logger.Error(Constants.ERRORS.MISSING_ENDPOINT_DEFINITION);
                valueParamCheck = false;
            }
            return valueParamCheck;

        }

        /// <summary>
        /// Checks the parameter values count.
        /// </summary>
        /// <param name="maxNumberOfValues">The maximum number of values.</param>
        /// <param name="parameterValues">The parameter values.</param>
        /// <returns></returns>
        internal static bool CheckParamValuesCount(ref int maxNumberOfValues, object[] parameterValues)
        {
            var success = true;
            if (parameterValues != null)
            {
                switch (parameterValues.Length)
                {
                    case 0:
                        logger.Error("The array of parameter's values is empty.");
                        success = false;
                        break;
                    case 1:
                        if (maxNumberOfValues == 0)
                        {
                            maxNumberOfValues = 1;
                        }
                        break;
                    default:
                        if (maxNumberOfValues == 1 || maxNumberOfValues == 0)
                        {
                            maxNumberOfValues = parameterValues.Length;
                        }
                        else
                        {
                            if (maxNumberOfValues != parameterValues.Length)
                            {
                                logger.Error("The length of parameter values is less than maximum of length.");
                                success = false;
                            }
                        }
                        break;
                }
            }
            else
            {
                success = false;
            }
            return success;
        }

    }
}

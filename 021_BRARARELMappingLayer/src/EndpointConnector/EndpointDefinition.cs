/*
 * Holds the parsed configuration of one endpoint operation (get, set, action or dirty) and reads
 * it from XML. XMLread takes one operation element, reads its attributes, general parameters and
 * call elements, and hands them to ServiceInfo.Init, which builds and stores the
 * EndpointDefinition; the calls and parameters are then validated. XMLcheckMandatoryElemets takes
 * the has-flags for all operations of an endpoint and rejects combinations that are not allowed.
 * Hard problems throw PRIVADORGeneralException; soft ones only log warnings.
 */
using BRARAREL.Common;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Utilities;
using Convert = System.Convert;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace BRARAREL.MappingLayer.EndpointConnector
{
    /// <summary>
    /// Endpoint definition Class. 
    /// </summary>
    class EndpointDefinition
    {
        /// <summary>
        /// Lower-case operation name as passed in by ServiceInfo.Init, for example "get" or
        /// "action".
        /// </summary>
        private readonly string m_type = string.Empty;
        private readonly string m_startpoint = string.Empty;
        private readonly string m_returnTypeId;
        /// <summary>
        /// XMLcheckGeneralEndpointParameters requires every replacement parameter used by the calls
        /// to be a key in this dictionary.
        /// </summary>
        private readonly IDictionary<string, ParameterDefinition> m_generalParametersDefinition; //general endpoint parameters definitions.
        private readonly IList<CallDefinition> m_callDefinition; //endpoint parameters.
        /// <summary>
        /// An empty array also means "not computed yet", so EndpointParameters rebuilds it on each
        /// read for as long as it stays empty.
        /// </summary>
        private string[] m_parametersIds = new string[0]; //endpoint parameters.
        private readonly string m_fireEvent = string.Empty;
        /// <summary>
        /// Comes from the space-separated EventID attribute; holds "No_Update" when that attribute
        /// is empty.
        /// </summary>
        private readonly string[] m_eventIds = new string[0];
        /// <summary>
        /// These four flags are parsed by XMLCheck from the BlankWhenError and Skip... attributes
        /// and are false when an attribute is absent.
        /// </summary>
        private readonly bool m_blankWhenError;
        private readonly bool m_skipWhenCommError;
        private readonly bool m_skipWhenModuleACommError;
        private readonly bool m_skipWhenModuleBCommError;
        private static readonly Logger logger = Logger.GetLogger(typeof(EndpointDefinition));

        internal virtual string Startpoint
        {
            get { return m_startpoint; }
        }

        internal string ReturnTypeId
        {
            get { return m_returnTypeId; }
        }

        internal string EndpointType
        {
            get { return m_type; }
        }

        internal IDictionary<string, ParameterDefinition> GeneralParemetersDefinition
        {
            get { return m_generalParametersDefinition; }
        }

        internal virtual IList<CallDefinition> CallDefinition
        {
            get { return m_callDefinition; }
        }

        internal string[] EventIds
        {
            get { return m_eventIds; }
        }

        internal string FireEvent
        {
            get { return m_fireEvent; }
        }

        internal bool BlankWhenError
        {
            get { return m_blankWhenError; }
        }

        internal bool SkipWhenCommError
        {
            get { return m_skipWhenCommError; }
        }

        internal bool SkipWhenModuleACommError
        {
            get { return m_skipWhenModuleACommError; }
        }

        internal bool SkipWhenModuleBCommError
        {
            get { return m_skipWhenModuleBCommError; }
        }

        /// <summary>
        /// Collects the replacement parameter ids of all calls into a HashSet, so an id used by
        /// several calls appears once, then caches them as an array; element order follows the set
        /// and is not guaranteed.
        /// </summary>
        internal string[] EndpointParameters
        {
            get
            {
                if (m_parametersIds.Length == 0)
                {
                    if (m_callDefinition != null)
                    {
                        var tempList = new HashSet<string>();
                        foreach (CallDefinition param in m_callDefinition)
                        {
                            param.GetReplacingParameters(string.Empty, ref tempList);
                        }
                        m_parametersIds = new string[tempList.Count];
                        tempList.CopyTo(m_parametersIds, 0);
                        logger.Debug("output array size: " + m_parametersIds.Length.ToString());
                    }
                    else
                    {
                        // With no call list the empty array is returned and an error is logged.
                        logger.Error(MappingLayer.Common.Constants.ERRORS.INPUT_IS_NULL_OR_EMPTY);
                    }
                }
                return m_parametersIds;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="returnTypeId">The return type id.</param>
        /// <param name="parametersDefinition">Endpoint parameters definition.</param>
        /// <param name="callDefinition">Call definition.</param>
        /// <param name="fireEvent">Fire event.</param>
        /// <param name="blankWhenError">Blank when error.</param>
        /// <param name="skipWhenCommError">Skip when communication error.</param>
        /// <param name="skipWhenModuleACommError">Skip when Module A communication error.</param>
        /// <param name="skipWhenModuleBCommError">Skip when Module B communication error.</param>
        internal EndpointDefinition(string type, string startpointId, string returnTypeId, string[] eventIds, IDictionary<string, ParameterDefinition> parametersDefinition, IList<CallDefinition> callDefinition, string fireEvent, bool blankWhenError, bool skipWhenCommError, bool skipWhenModuleACommError, bool skipWhenModuleBCommError)
        {
            m_type = type;
            m_startpoint = startpointId;
            m_returnTypeId = returnTypeId;
            m_eventIds = eventIds;
            m_generalParametersDefinition = parametersDefinition;
            m_callDefinition = callDefinition;
            m_fireEvent = fireEvent;
            m_blankWhenError = blankWhenError;
            m_skipWhenCommError = skipWhenCommError;
            m_skipWhenModuleACommError = skipWhenModuleACommError;
            m_skipWhenModuleBCommError = skipWhenModuleBCommError;
        }

        /// <summary>
        /// Reads the children named by operation ("Get", "Set", "Action" or "Dirty") and registers
        /// the element in serviceInfo only when NodeListCountIsOne accepts the list. Returns what
        /// CallDefinition.XMLread reports for the element's calls, or false when nothing is read.
        /// </summary>
        internal static bool XMLread(XElement endpointParametersXML, string endpointId, string operation, ref ServiceInfo serviceInfo)
        {
            var hasActionEndpoint = false;
            // A bare element name as XPath selects direct children only, so "Get" matches <Get>
            // elements under the endpoint element.
            var endpoint = endpointParametersXML.XPathSelectElements(operation);
            var isNodeListCountIsOne = XmlConfigFileSupport.NodeListCountIsOne(endpoint, 
                                                                               string.Format(CultureInfo.InvariantCulture, 
                                                                                             "Endpoint definition for endpoints {0} contains more than 1 tags {1}.", 
                                                                                             endpointId, 
                                                                                             operation));

            if (isNodeListCountIsOne)
            {
                // Maps the XML element name to the lower-case key used by ServiceInfo. An unknown
                // name is logged and passed on unchanged, so ServiceInfo.Contains logs it again
                // and ServiceInfo.Init then throws a RequestException.
                switch (operation)
                {
                    case "Get":
                        operation = "get";
                        break;
                    case "Set":
                        operation = "set";
                        break;
                    case "Action":
                        operation = "action";
                        break;
                    case "Dirty":
                        operation = "dirty";
                        break;
                    default:
                        logger.Error("Unknown XML element " + operation);
                        break;
                }
                // Rejects a second element for the same operation; because get and action share
                // one slot, a Get after an Action (or the reverse) is also rejected here.
                if (serviceInfo.Contains(operation))
                {
                    throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' operation '" + operation + "' already exists");
                }

                // All attributes are read from the first element, which the count check leaves as
                // the only one; XMLCheck turns a null flag value into false.
                var startpoint = endpoint.First().ReadNonEmptyXMLAttribute("Startpoint");
                var returnType = endpoint.First().ReadNonEmptyXMLAttribute("ReturnType");
                var eventId = endpoint.First().ReadNonEmptyXMLAttribute("EventID");
                var fireEvent = endpoint.First().ReadNonEmptyXMLAttribute("FireEvent");
                var blankWhenError = XMLCheck(endpoint.First().ReadNonEmptyXMLAttribute("BlankWhenError"));
                var skipWhenCommError = XMLCheck(endpoint.First().ReadNonEmptyXMLAttribute("SkipWhenCommunicationError"));
                var skipWhenModuleACommError = XMLCheck(endpoint.First().ReadNonEmptyXMLAttribute("SkipWhenModuleACommunicationError"));
                var skipWhenModuleBCommError = XMLCheck(endpoint.First().ReadNonEmptyXMLAttribute("SkipWhenModuleBCommunicationError"));

                // An absent EventID falls back to "No_Update"; only get and action log a warning,
                // set and dirty stay silent.
                if (string.IsNullOrEmpty(eventId))
                {
                    eventId = "No_Update";
                    if ((operation == "get") || (operation == "action"))
                    {
                        logger.Warn("XML definition of endpoint '" + endpointId + "' has empty eventId attribute");
                    }
                }
                // Several events are separated by single spaces, e.g. "A B" gives {"A","B"}; two
                // spaces in a row yield an empty id between them.
                string[] eventIds = eventId.Split(' ');

                IDictionary<string, ParameterDefinition> generalParameters;
                // Parses the general parameter declarations of the same element into a dictionary
                // keyed by parameter id.
                ParameterDefinition.XMLread(endpoint.First(), endpointId, out generalParameters);
                IList<CallDefinition> callDefinition;
                // The call elements are named "Call"; the value returned here becomes the result
                // of XMLread.
                hasActionEndpoint = BRARAREL.MappingLayer.EndpointConnector.CallDefinition.XMLread(endpoint.First(), endpointId, "Call", out callDefinition);
                // Init runs before the checks below, so a definition that then fails validation is
                // already stored in serviceInfo when the exception is thrown.
                serviceInfo.Init(endpointId, operation, startpoint, returnType, eventIds, generalParameters, callDefinition, fireEvent, blankWhenError, skipWhenCommError, skipWhenModuleACommError, skipWhenModuleBCommError);
                XMLcheckCallTypes(endpointId, callDefinition);
                XMLcheckGeneralEndpointParameters(endpointId, generalParameters, callDefinition);
            }
            return hasActionEndpoint;
        }

        /// <summary>
        /// Rules: at least one of get, set or action; action excludes both get and set; dirty needs
        /// get. A dirty element alone fails the first rule. Example: get with dirty passes, while
        /// action with dirty fails on the last rule.
        /// </summary>
        internal static void XMLcheckMandatoryElemets(string endpointId, bool hasGetEndpoint, bool hasSetEndpoint, bool hasActionEndpoint, bool hasDirtyEndpoint)
        {
            if (!hasGetEndpoint &&
                !hasSetEndpoint &&
                !hasActionEndpoint)
            {
                throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' is defined but has nor 'get', nor 'set', nor 'action' elements");
            }
            if (hasActionEndpoint)
            {
                if (hasGetEndpoint)
                {
                    throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' has defined 'get' and also 'action' elements together");
                }
                if (hasSetEndpoint)
                {
                    throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' has defined 'set' and also 'action' elements together");
                }
            }
            if (hasDirtyEndpoint && !hasGetEndpoint)
            {
                throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' has defined 'dirty' but 'get' element is missing");
            }
        }

        /// <summary>
        /// An empty call list throws. Otherwise only the last call is inspected, and a TypeId set
        /// on it produces only a warning.
        /// </summary>
        internal static void XMLcheckCallTypes(string endpointId, IList<CallDefinition> callDefinition)
        {
            if (callDefinition.Count > 0)
            {
                if (callDefinition[callDefinition.Count - 1].TypeId != null)
                {
                    logger.Warn("XML definition of endpoint '" + endpointId + "' has specified type attribute '" + 
                        callDefinition[callDefinition.Count - 1].TypeId + "' in last call element '" + 
                        callDefinition[callDefinition.Count - 1].Name + "' which is ignored");
                }
            }
            else
            {
                throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' has no 'member' nor 'method' nor 'action' element");
            }
        }

        /// <summary>
        /// Two-way check between the parameters referenced by the calls and those declared as
        /// general parameters. A referenced but undeclared id throws; a declared but unreferenced
        /// id only warns. Example: calls use {a} and general parameters declare {a, b}, giving a
        /// warning for b.
        /// </summary>
        internal static void XMLcheckGeneralEndpointParameters(string endpointId, IDictionary<string, ParameterDefinition> generalParameters, IList<CallDefinition> callDefinition)
        {
            HashSet<string> callParameters = new HashSet<string>();

            foreach (CallDefinition call in callDefinition)
            {
                call.GetReplacingParameters(endpointId, ref callParameters);
            }
            foreach (var call in callParameters)
            {
                if (!generalParameters.ContainsKey(call))
                {
                    throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' replacement parameter '" + call + "' is missing in general parameters definition");
                }
            }
            foreach (var gen in generalParameters)
            {
                if (!callParameters.Contains(gen.Key))
                {
                    logger.Warn("XML definition of endpoint '" + endpointId + "' replacement parameter '" + gen.Key + "' is defined but is missing in call parameters");
                }
            }
        }

        /// <summary>
        /// Convert.ToBoolean accepts "true" or "false" in any letter case, with surrounding
        /// whitespace trimmed. Null yields false, and any other text such as "yes" or "1" throws a
        /// PRIVADORGeneralException carrying the parser's message.
        /// </summary>
        private static bool XMLCheck(string value)
        {
            var returnValue = false;

            if (value != null)
            {
                try
                {
                    returnValue = Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                }
                catch (FormatException fe)
                {
                    throw new PRIVADORGeneralException(fe.Message);
                }
                catch (Exception ex)
                {
                    throw new PRIVADORGeneralException(ex.Message);
                }
            }
            return returnValue;
        }

        public override string ToString()
        {
            string strResult = string.Empty;
            // Builds the text only while logging is active; otherwise returns an empty string.
            if (Logger.IsActive())
            {
                strResult += "startpoint: " + m_startpoint;
                strResult += ", type: " + m_type;
                strResult += ", blank: " + m_blankWhenError.ToString();
                strResult += ", skip: " + m_skipWhenCommError.ToString();
                strResult += ", skip Module A: " + m_skipWhenModuleACommError.ToString();
                strResult += ", skip Module B: " + m_skipWhenModuleBCommError.ToString();
                foreach (CallDefinition call in m_callDefinition)
                {
                    strResult += ", {name: " + call.Name +
                                 ", type: " + call.ElementType.ToString() +
                                 "}";
                }
                // Parameter ids appear only after EndpointParameters has been read, because
                // ToString does not compute them itself.
                foreach (string call in m_parametersIds)
                {
                    strResult += ", param: " + call;
                }
            }
            return strResult;
        }
    }
}

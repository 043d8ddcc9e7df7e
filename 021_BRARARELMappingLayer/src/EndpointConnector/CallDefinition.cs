/*
 * Reads the <Call> element of an endpoint definition into CallDefinition objects and exposes what
 * each call needs: whether it targets a member or a method, its type, name, COM release flag and
 * parameter list. XMLread is the entry point. It builds one instance per child element, checks the
 * element name through XMLcheckElementSort and the ReleaseCOM attribute through
 * XMLcheckReleaseCOM, and fills the parameters through ParameterDefinition.XMLread. The fields are
 * private and are set only inside XMLread. GetReplacingParameters later scans the parameter names
 * for placeholder groups and collects them into a set owned by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Utilities;
using Convert = System.Convert;

namespace BRARAREL.MappingLayer.EndpointConnector
{
    // used to store call query from endpoint definition file
    internal class CallDefinition
    {
        /// <summary>
        /// Used only by XMLcheckReleaseCOM, to log conversion failures other than FormatException
        /// before rethrowing them.
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(CallDefinition));
        /// <summary>
        /// The two values match the XML element names 'Member' and 'Method', which are the only
        /// names XMLcheckElementSort accepts.
        /// </summary>
        internal enum OperationType { member, method }
        private string m_typeId = String.Empty;
        private string m_name = String.Empty;
        private OperationType m_operationType;
        private bool m_releaseCOM;
        /// <summary>
        /// Null until XMLread assigns the list from ParameterDefinition.XMLread;
        /// InputParametersCount and GetReplacingParameters iterate it and need that to have
        /// happened.
        /// </summary>
        private IList<ParameterDefinition> m_parameters;

        internal string TypeId { get { return m_typeId; } }
        internal virtual OperationType ElementType { get { return m_operationType; } }
        internal virtual string Name { get { return m_name; } }
        internal virtual bool ReleaseCOM { get { return m_releaseCOM; } }
        internal virtual IList<ParameterDefinition> Parameters { get { return m_parameters; } }

        // decides a count of all parameters with "sort = input"
        internal int InputParametersCount
        {
            get
            {
                // Counts only parameters whose Sort is In, so a call with no parameters gives 0.
                int inputParameterCount = 0;
                foreach (ParameterDefinition param in m_parameters)
                {
                    if (param.Sort == ParameterDefinition.ParameterSort.In)
                        inputParameterCount++;
                }
                return inputParameterCount;
            }
        }

        //format: "A{'B','C','D'}E{'F'}G"
        internal void GetReplacingParameters(string endpointId, ref HashSet<string> allParam)
        {
            foreach (ParameterDefinition param in m_parameters)
            {
                var value = param.Name;
                var iStart = 0;
                var iEnd = 0;
                // Both searches restart from the previous closing bracket each round. The loop
                // ends only when neither an opening nor a closing bracket remains, and any
                // unmatched or reversed pair throws an error that names endpointId.
                while (true)
                {
                    iStart = value.IndexOf("{'", iStart, StringComparison.InvariantCulture);
                    iEnd = value.IndexOf("}", iEnd, StringComparison.InvariantCulture);

                    if (iStart < 0)
                    {
                        if (iEnd < 0)
                        {
                            break; // no more parameters to replace
                        }
                        throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' has incorrect format of parameters value='" + value
                                                     + "' (missing opening brackets)");
                    }

                    if (iEnd < 0)
                    {
                        throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' has incorrect format of parameters value='" + value
                                                     + "' (wrong order of opening and closing brackets)");
                    }

                    if (iStart > iEnd)
                        throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' has incorrect format of parameters value='" + value
                                                     + "' (missing closing brackets)");

                    // Example: for A{'B','C','D'}E{'F'}G the first round finds {' at 1 and } at
                    // 13, takes B','C','D' and keeps only B, the text before the first ',
                    // separator. The next round finds 15 and 19, takes F', and drops the trailing
                    // quote to keep F. The third round finds neither bracket and stops, so B and F
                    // are added.
                    var subString = value.Substring(iStart + ("{'".Length), iEnd - iStart - ("{'".Length));
                    subString = subString.Contains("',")
                        ? subString.Substring(0, subString.IndexOf("',", StringComparison.InvariantCulture))
                        : subString.Substring(0, subString.Length - 1); //last one
                    // allParam is a set, so a name found in several parameters or groups is stored
                    // once.
                    allParam.Add(subString);
                    // Moving iStart to the closing bracket and iEnd past it makes the next round
                    // search only after this group.
                    iStart = iEnd;
                    iEnd += "}".Length;
                }
            }
        }

        // reads <Call> element
        // returns true if any known call was added to parameter 'calls'
        internal static bool XMLread(XElement obtainedElementXML, string endpointId, string operation, out IList<CallDefinition> calls)
        {
            var success = false;
            // calls is always assigned before anything can throw about the content, so an empty
            // Call element still yields an empty list.
            calls = new List<CallDefinition>();
            var xmlCallQuery = obtainedElementXML.Element("Call");
            // A missing Call element is treated as a configuration error, not as an empty result.
            if (xmlCallQuery == null)
            {
                throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' has no element 'call' for operation " + operation);
            }

            // Every child element becomes one call, in document order. An unknown element name, a
            // missing or empty Type, a missing Name or an unreadable ReleaseCOM throws and stops
            // the read.
            foreach (var element in xmlCallQuery.Elements())
            {
                var t = new CallDefinition
                    {
                        m_operationType = XMLcheckElementSort(endpointId, element.Name.LocalName, operation),
                        m_typeId = XmlConfigFileSupport.ReadNonEmptyXMLAttribute(element, "Type"),
                        m_name = element.Attribute("Name")?.Value ?? throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' has no attribute 'Name' for operation '" + operation + "'"),
                        m_releaseCOM = XMLcheckReleaseCOM(endpointId, element.Attribute("ReleaseCOM")?.Value, operation)
                    };
                IList<ParameterDefinition> param;
                // Parameters are read from the same child element, after the call's own attributes
                // have passed their checks.
                ParameterDefinition.XMLread(element, endpointId, out param);
                t.m_parameters = param;
                calls.Add(t);
                // success becomes true once a single child has been read, so an empty Call element
                // returns false.
                success = true;
            }
            return success;
        }

        private static OperationType XMLcheckElementSort(string endpointId, string value, string operation)
        {
            OperationType returnValue;
            // The match is case-sensitive, so 'member' or 'METHOD' falls into the default branch
            // and throws.
            switch (value)
            {
                case "Member":
                    returnValue = OperationType.member;
                    break;
                case "Method":
                    returnValue = OperationType.method;
                    break;
                default:
                    throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' has unknown element sort '" + value
                                                 + "' for operation '" + operation + "'");
            }
            return returnValue;
        }

        private static bool XMLcheckReleaseCOM(string endpointId, string value, string operation)
        {
            bool returnValue;
            // An absent ReleaseCOM attribute means false.
            if (value == null)
            {
                returnValue = false; //default value
            }
            else
            {
                try
                {
                    // Convert.ToBoolean on a string accepts true or false in any letter case, with
                    // surrounding whitespace. Anything else raises FormatException, which becomes
                    // a configuration error naming the endpoint and the operation.
                    returnValue = Convert.ToBoolean(value, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    throw new PRIVADORGeneralException("XML definition of endpoint '" + endpointId + "' has unknown releaseCOM attribute value '" + value
                                                 + "' for operation '" + operation + "' (have to be 'true' or 'false')");
                }
                catch (Exception)
                {
                    // Other exception types are logged here and rethrown unchanged.
                    logger.Error("XML definition of endpoint '" + endpointId + "' has unknown releaseCOM attribute value '" + value + "' for operation '" + operation + "' (have to be 'true' or 'false')");
                    throw;
                }
            }
            return returnValue;
        }
    }
}

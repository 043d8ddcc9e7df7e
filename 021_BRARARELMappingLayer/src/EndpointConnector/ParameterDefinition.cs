/*
 * Builds parameter definitions for an endpoint from the children of its XML Parameters element.
 * Each child's element name sets the sort. In general mode, definitions are keyed by their Name
 * attribute in a dictionary; in ordinary mode, they are listed in order and named by their Value
 * attribute. A FileTransferParameters child is expanded into several key/name definitions whose
 * keys must be unique within the list. Callers use the two internal XMLread overloads, which
 * select the mode; instances are only created here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using System.Xml.Linq;

namespace BRARAREL.MappingLayer.EndpointConnector
{
    /// <summary>
    /// Parameter Definition
    /// </summary>
    internal class ParameterDefinition
    {
        /// <summary>
        /// Logger - private static variable
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(ParameterDefinition));

        /// <summary>
        /// Sort - private variable
        /// </summary>
        private ParameterSort m_sort;

        /// <summary>
        /// Type - private variable
        /// </summary>
        private string m_type = string.Empty;

        /// <summary>
        /// Key - private variable
        /// </summary>
        private string m_key = string.Empty;

        /// <summary>
        /// Name - private variable
        /// </summary>
        private string m_name = string.Empty;

        /// <summary>
        /// Sort (In/Out/Const) - internal read-only property
        /// </summary>
        internal ParameterSort Sort
        {
            get
            {
                return this.m_sort;
            }
        }

        /// <summary>
        /// Type - internal read-only property
        /// </summary>
        internal string Type
        {
            get
            {
                return this.m_type;
            }
        }

        /// <summary>
        /// Name - internal read-only virtual property
        /// </summary>
        internal virtual string Name
        {
            get
            {
                return this.m_name;
            }
        }

        /// <summary>
        /// Set only for file transfer definitions, such as 'FileCount' or 'FileType0'. Every other
        /// definition keeps an empty key.
        /// </summary>
        internal string Key
        {
            get
            {
                return this.m_key;
            }
        }

        /// <summary>
        /// XML read - static generic implementation
        /// </summary>
        /// <param name="obtainedElementXML">Obtained element XML</param>
        /// <param name="endpointId">Endpoint ID</param>
        /// <param name="readGeneralParameters">Read genearl parameters</param>
        /// <param name="generalParameters">General parameters</param>
        /// <param name="ordinaryParameters">Ordinary parameters</param>
        /// <returns>Whether at least one parameter element was read</returns>
        private static bool XMLread(
            XElement obtainedElementXML,
            string endpointId,
            bool readGeneralParameters,
            out IDictionary<string, ParameterDefinition>? generalParameters,
            out IList<ParameterDefinition>? ordinaryParameters)
        {
            // Exactly one collection is created, matching the mode, and the other output stays
            // null.
            var success = false;
            generalParameters = null;
            ordinaryParameters = null;

            if (readGeneralParameters)
            {
                generalParameters = new Dictionary<string, ParameterDefinition>();
            }
            else
            {
                ordinaryParameters = new List<ParameterDefinition>();
            }

            // Without a Parameters element, the method returns false with an empty, non-null
            // collection.
            XElement? parametersXML = obtainedElementXML.Element("Parameters");
            if (parametersXML != null)
            {
                // Children are processed in document order. That order fixes the order of ordinary
                // definitions and decides which of two duplicate names wins.
                foreach (var parameterXML in parametersXML.Elements())
                {
                    bool isFileLocation = parameterXML.Name == "FileTransferParameters";
                    bool isHostCapability = parameterXML.Name == "HostCapabilityParameter";
                    // The sort comes from the element name, so an unknown element throws
                    // PRIVADORGeneralException and stops the whole read. Every element except
                    // FileTransferParameters and HostCapabilityParameter must carry a Type
                    // attribute; for those two, Type is left null.
                    var parameter = new ParameterDefinition
                                    {
                                        m_sort = XMLgetParameterSort(parameterXML.Name.LocalName),
                                        m_type = !isFileLocation && !isHostCapability
                                            ? parameterXML.Attribute("Type").Value
                                            : null
                                    };
                    if (!isFileLocation)
                    {
                        if (readGeneralParameters)
                        {
                            // In general mode the Name attribute is the key. For a repeated name,
                            // the first definition is kept and later ones only produce a warning.
                            parameter.m_name = parameterXML.Attribute("Name").Value;
                            if (generalParameters.ContainsKey(parameter.m_name))
                            {
                                logger.Warn("XML definition of endpoint '" + endpointId +
                                            "' already contains general parameter '" + parameter.m_name +
                                            "', will be ignored");
                            }
                            else
                            {
                                generalParameters.Add(parameter.m_name, parameter);
                            }
                        }
                        else
                        {
                            // In ordinary mode the Value attribute becomes the name. The exception
                            // is HostCapabilityParameter, which is always named 'newValue'.
                            if (!isHostCapability)
                            {
                                parameter.m_name = parameterXML.Attribute("Value").Value;
                            }
                            else
                            {
                                parameter.m_name = "newValue";
                            }
                            ordinaryParameters.Add(parameter);
                        }
                    }
                    else if (ordinaryParameters != null)
                    {
                        // The whole element is expanded into separate file transfer definitions
                        // appended to the ordinary list.
                        HandleFileTransferParameters(parameterXML, ordinaryParameters);
                    }
                    // Becomes true after any child is processed, even one skipped as a duplicate.
                    success = true;
                }
            }

            return success;
        }

        /// <summary>
        /// XML read: Use this instance only for loading general parameters
        /// </summary>
        /// <param name="obtainedElementXML">Obtained element XML</param>
        /// <param name="endpointId">Endpoint ID</param>
        /// <param name="generalParameters">General parameters</param>
        /// <returns>Whether at least one parameter element was read</returns>
        internal static bool XMLread(
            XElement obtainedElementXML,
            string endpointId,
            out IDictionary<string, ParameterDefinition>? generalParameters)
        {
            // Selects general mode and discards the unused list output.
            return ParameterDefinition.XMLread(
                obtainedElementXML, endpointId, true, out generalParameters, out _);
        }

        /// <summary>
        /// XML read: Use this instance only for loading endpoint parameters
        /// </summary>
        /// <param name="obtainedElementXML">Obtained element XML</param>
        /// <param name="endpointId">Endpoint id (for logging)</param>
        /// <param name="ordinaryParameters">
        /// Out parameter of ordinary in and out definitions from XML
        /// </param>
        /// <returns>XMLread</returns>
        internal static bool XMLread(
            XElement obtainedElementXML,
            string endpointId,
            out IList<ParameterDefinition>? ordinaryParameters)
        {
            // Selects ordinary mode and discards the unused dictionary output.
            return ParameterDefinition.XMLread(
                obtainedElementXML, endpointId, false, out _, out ordinaryParameters);
        }

        /// <summary>
        /// XML get parameter sort
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Parameter sort</returns>
        internal static ParameterSort XMLgetParameterSort(string value)
        {
            // Matching is exact and case-sensitive: 'In' maps to ParameterSort.In, while 'in'
            // throws.
            switch (value)
            {
                case "In":
                    return ParameterSort.In;
                case "Out":
                    return ParameterSort.Out;
                case "Const":
                    return ParameterSort.Const;
                case "FileTransferParameters":
                    return ParameterSort.FileTransferParameters;
                case "HostCapabilityParameter":
                    return ParameterSort.HostCapabilityParameter;
                default:
                    throw new PRIVADORGeneralException("unknown parameter element '" + value + "'");
            }
        }

        /// <summary>
        /// Validation of a given parameter value: switch(value) and check parameter in 'const' using lineNumber
        /// </summary>
        /// <param name="sort">Sort of XML tag name</param>
        /// <param name="value">Endpoint parameter in the 'Value' ED attribute</param>
        /// <param name="lineNumber">Ordinal line number of the XML where the parameter was defined. May be <see langword="null"/></param>
        internal static void XMLcheckParamterInConst(ParameterSort sort, string value, int? lineNumber)
        {
            // Only Const parameters are checked. A Const value containing a brace followed by a
            // single quote, such as {'E::Name'}, throws with the given line number, while 'Name'
            // passes. In and Out values are never checked here.
            if (sort == ParameterSort.Const)
            {
                // Check for bad ED config '{' followed by '''
                if (value.IndexOf("{\'", StringComparison.InvariantCulture) >= 0 ||
                    value.IndexOf("{\'", StringComparison.InvariantCulture) >= 0)
                {
                    // The line number may be null, in which case string.Format prints an empty
                    // slot after 'line:'.
                    throw new PRIVADORGeneralException(
                        string.Format("endpoint definition has parameter:  \"{0}\" type 'const'.  Please change 'const' to " +
                               "'in' or 'out' type. (line: {1})" , value ,  lineNumber));
                }
            }
        }

        /// <summary>
        /// Handle file transfer parameters
        /// </summary>
        /// <param name="fileTransferParametersElement">File transfer parameters element</param>
        /// <param name="ordinaryParameters">Ordinary parameters</param>
        private static void HandleFileTransferParameters(
            XElement fileTransferParametersElement, IList<ParameterDefinition> ordinaryParameters)
        {
            // Use ParameterSort as return value - not used here due to fileTransferParameters cannot be 'const'
            _ = ParameterDefinition.XMLgetParameterSort(fileTransferParametersElement.Name.LocalName);

            // "File category"
            IEnumerable<XElement> filesElements = fileTransferParametersElement.Elements("File");
            // The File elements are counted first, and the count is stored under 'FileCount'; with
            // two File elements the value is '2'.
            int fileCount = filesElements.Count();
            ParameterDefinition.AddOneFileTransferParam(
                ordinaryParameters,
                "FileCount",
                fileCount.ToString(CultureInfo.InvariantCulture));

            // Each File element adds four definitions whose keys end in its position:
            // ExtendedPropertiesXPath0, FileType0, MaxExtendedPropertyLength0 and InstanceId0,
            // then the same with 1, and so on. FileType is required, and the other three
            // attributes default to an empty name.
            for (int i = 0; i < fileCount; i++)
            {

                // ElementAtOrDefault walks the lazy sequence from the start on each pass. Because
                // i stays below the count, the element is never null.
                var fileElement = filesElements.ElementAtOrDefault(i);

                ParameterDefinition.AddOneFileTransferParam(
                    ordinaryParameters,
                    $"ExtendedPropertiesXPath{i}",
                    fileElement.Attribute("ExtendedPropertiesXPath")?.Value ?? string.Empty);
                ParameterDefinition.AddOneFileTransferParam(
                    ordinaryParameters, $"FileType{i}", fileElement.Attribute("FileType").Value);
                ParameterDefinition.AddOneFileTransferParam(
                    ordinaryParameters, $"MaxExtendedPropertyLength{i}",
                    fileElement.Attribute("MaxExtendedPropertyLength")?.Value ?? string.Empty);

                ParameterDefinition.AddOneFileTransferParam(
                    ordinaryParameters, $"InstanceId{i}",
                    fileElement.Attribute("InstanceId")?.Value ?? string.Empty);
            }

            var fileTransferParametersElements =
                fileTransferParametersElement.Elements("FileTransferParameter");
            foreach (var element in fileTransferParametersElements)
            {
                // Each FileTransferParameter is keyed 'Framework::Key' and named by Value, with
                // '::Assembly' appended when an Assembly attribute is present. Framework 'F', Key
                // 'K', Value 'V' and Assembly 'A' give key 'F::K' and name 'V::A'. Value,
                // Framework and Key are required.
                string? strAssembly = element.Attribute("Assembly")?.Value;
                string strValue = element.Attribute("Value").Value;
                string strFramework = element.Attribute("Framework").Value + "::" +
                                element.Attribute("Key").Value;
                string strName = string.IsNullOrEmpty(strAssembly) ? strValue : strValue + "::" + strAssembly;
                ParameterDefinition.AddOneFileTransferParam(ordinaryParameters, strFramework, strName);
            }
        }

        /// <summary>
        /// Add one file transfer parameter
        /// </summary>
        /// <param name="ordinaryParameters">Ordinary parameters</param>
        /// <param name="key">Key</param>
        /// <param name="name">Name</param>
        /// <exception cref="PRIVADORGeneralException">
        /// Parse FileTransferParam error: duplicate key.
        /// </exception>
        private static void AddOneFileTransferParam(
            IList<ParameterDefinition> ordinaryParameters, string key, string name)
        {
            // Keys must be unique across the whole list. Two FileTransferParameter elements with
            // the same Framework and Key throw instead of being merged, as does a second
            // FileTransferParameters element adding another 'FileCount'.
            if (!ordinaryParameters.Any(p => p.m_key == key))
            {
                var parameterDefinition = new ParameterDefinition();
                // Type keeps its empty-string default, and only Key and Name carry the data.
                parameterDefinition.m_sort = ParameterSort.FileTransferParameters;
                parameterDefinition.m_key = key;
                parameterDefinition.m_name = name;
                ordinaryParameters.Add(parameterDefinition);
            }
            else
            {
                // if we arrive here, please analyze ED file. Due to upgrade ED, there might have
                // some unexpected/duplicated key in ED.
                throw new PRIVADORGeneralException(
                    "Parse FileTransferParam error: duplicate key. Key: " + key + ", name: " + name +
                    ". Please check ED config and avoid providing duplicate FileTransferParam.");
            }
        }

        /// <summary>
        /// Parameter sort enumeration
        /// </summary>
        internal enum ParameterSort
        {
            /// <summary>
            /// In
            /// </summary>
            In,

            /// <summary>
            /// Out
            /// </summary>
            Out,

            /// <summary>
            /// Const
            /// </summary>
            Const,

            /// <summary>
            /// File Transfer Parameters
            /// </summary>
            FileTransferParameters,

            /// <summary>
            /// Host Capability Parameter
            /// </summary>
            HostCapabilityParameter
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using BRARAREL.Common.Data;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;

namespace BRARAREL.Common.Utilities
{
    /// <summary>
    /// Base of the classes that load an XML configuration file and check it against its schema.
    /// </summary>
    public class XmlConfigFileSupport
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(XmlConfigFileSupport));

        /// <summary>
        /// The loaded and valid document, null until LoadAndValidate succeeded.
        /// </summary>
        public XDocument Document { get; protected set; }

        /// <summary>
        /// Loads the file (with line information) and validates it against the schema of the given type.
        /// </summary>
        /// <exception cref="PRIVADORXmlSchemaException">The file can't be loaded or is not valid.</exception>
        public void LoadAndValidate(string xmlFile, XsdResources.E_XSD_FILE_TYPE fileType)
        {
            logger.Debug("Loading of XML file " + xmlFile + " started.");
            XDocument document;
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings() { XmlResolver = null, IgnoreWhitespace = true };
                using (XmlReader reader = XmlReader.Create(xmlFile, settings))
                {
                    document = XDocument.Load(reader, LoadOptions.SetLineInfo);
                }
            }
            catch (System.Exception e) when (e is XmlException || e is System.IO.IOException || e is ArgumentException || e is UnauthorizedAccessException)
            {
                logger.Error("Can't read XML file " + xmlFile + " because: " + e.Message);
                throw new PRIVADORXmlSchemaException("Can't load XML file " + xmlFile + " - " + e.Message, e, XmlSeverityType.Error);
            }

            if (fileType != XsdResources.E_XSD_FILE_TYPE.None)
            {
                document.Validate(XsdResources.GetSchemaSet(fileType), (sender, args) =>
                {
                    string message = string.Format(CultureInfo.InvariantCulture, "XSD validation of {0}: {1} (line: {2})",
                        xmlFile, args.Message, args.Exception?.LineNumber);
                    if (args.Severity == XmlSeverityType.Warning)
                    {
                        logger.Warn(message);
                    }
                    else
                    {
                        logger.Error(message);
                        throw new PRIVADORXmlSchemaException(message, args.Exception, args.Severity);
                    }
                });
            }

            Document = document;
        }

        public void LoadAndValidate(Uri xmlFile, XsdResources.E_XSD_FILE_TYPE fileType)
        {
            LoadAndValidate(xmlFile.IsAbsoluteUri && xmlFile.IsFile ? xmlFile.LocalPath : xmlFile.OriginalString, fileType);
        }

        /// <summary>
        /// Returns the trimmed value of the one node at the path, null when there is not exactly one.
        /// </summary>
        public string ReadXMLNodeValue(string nodeXPath)
        {
            if (Document == null)
            {
                throw new PRIVADORGeneralException("XML document is null during reading '" + nodeXPath + "' attribute");
            }

            List<XElement> nodeList = Document.XPathSelectElements(nodeXPath).ToList();
            if (nodeList.Count == 1)
            {
                return nodeList[0].Value.Trim();
            }

            logger.Error($"There is {nodeList.Count} attributes '{nodeXPath}'. Expect right one.");
            return null;
        }

        /// <summary>
        /// Returns the first element whose attribute has the value, or null.
        /// </summary>
        public static XElement SearchForNodeByAttribute(IEnumerable<XElement> nodeList, string attributeName, string attributeValue)
        {
            XElement result = null;

            if (nodeList == null)
            {
                logger.Error(string.Format(CultureInfo.InvariantCulture, PrivateConstants.ERRORS.IS_NULL_WITH_PARAM, "Node list"));
            }
            else if (string.IsNullOrEmpty(attributeName))
            {
                logger.Error(PrivateConstants.ERRORS.ATTR_NAME_IS_EMPTY);
            }
            else if (string.IsNullOrEmpty(attributeValue))
            {
                logger.Error(string.Format(CultureInfo.InvariantCulture, PrivateConstants.ERRORS.ATTR_VALUE_IS_EMPTY, attributeName));
            }
            else
            {
                result = nodeList.FirstOrDefault(node => node.Attribute(attributeName)?.Value == attributeValue);
            }

            return result;
        }

        /// <summary>
        /// True when the list holds exactly one element; more than one is logged as error.
        /// </summary>
        public static bool NodeListCountIsOne(IEnumerable<XElement> obtainedElement, string messageToLog)
        {
            if (obtainedElement == null)
            {
                return false;
            }

            int count = obtainedElement.Count();
            if (count > 1)
            {
                logger.Error(messageToLog);
            }

            return count == 1;
        }

        public static string ReadNonEmptyXMLAttribute(XElement element, string attributeName)
        {
            return element.ReadNonEmptyXMLAttribute(attributeName);
        }

        /// <summary>
        /// Finds the declaration of the named element anywhere below a compiled complex type.
        /// </summary>
        /// <param name="visitedTypes">Types already searched (null at the start).</param>
        public static XmlSchemaElement FindElementRecursive(XmlSchemaComplexType complexType, string elementName, ISet<XmlSchemaType> visitedTypes)
        {
            visitedTypes = visitedTypes ?? new HashSet<XmlSchemaType>();
            if (complexType == null || !visitedTypes.Add(complexType))
            {
                return null;
            }

            return FindElementInParticle(complexType.ContentTypeParticle, elementName, visitedTypes);
        }

        private static XmlSchemaElement FindElementInParticle(XmlSchemaParticle particle, string elementName, ISet<XmlSchemaType> visitedTypes)
        {
            switch (particle)
            {
                case XmlSchemaElement element:
                    return element.QualifiedName.Name == elementName
                        ? element
                        : FindElementRecursive(element.ElementSchemaType as XmlSchemaComplexType, elementName, visitedTypes);
                case XmlSchemaGroupBase group:
                    foreach (XmlSchemaParticle item in group.Items.OfType<XmlSchemaParticle>())
                    {
                        XmlSchemaElement found = FindElementInParticle(item, elementName, visitedTypes);
                        if (found != null)
                        {
                            return found;
                        }
                    }
                    return null;
                case XmlSchemaGroupRef groupRef:
                    return FindElementInParticle(groupRef.Particle, elementName, visitedTypes);
                default:
                    return null;
            }
        }
    }
}

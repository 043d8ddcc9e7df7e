using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Text;
using System;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Data;

namespace BRARAREL.Common.Utilities
{
    /// <summary>
    /// Support class for load and read XML documents.
    /// </summary>
    public static  class XmlSupport
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(XmlSupport));
        private static int s_nXmlError = 0;
        private static int s_nXmlWarning = 0;
        private static readonly StringBuilder s_XMLerrorLog = new StringBuilder();

        /// <summary>
        /// Count of errors
        /// </summary>
        public static int CountXmlError
        {
            get { return s_nXmlError; }
        }
        /// <summary>
        /// Count of warnings
        /// </summary>
        public static int CountXmlWarning
        {
            get { return s_nXmlWarning; }
        }

        /// <summary>
        /// Log of XML errors.
        /// </summary>
        public static string XmlErrorLog
        {
            get { return s_XMLerrorLog.ToString(); }
        }

        /// <summary>
        /// Adds error to XML
        /// </summary>
        /// <param name="text">Error text.</param>
        public static void AddXmlError(string text)
        {
            s_XMLerrorLog.Append("  ERROR: " + text + Environment.NewLine);
            s_nXmlError++;
        }
        /// <summary>
        /// Adds warning to XML
        /// </summary>
        /// <param name="text">Warning text.</param>
        public static void AddXmlWarning(string text)
        {
            s_XMLerrorLog.Append("  WARNING: " + text + Environment.NewLine);
            s_nXmlWarning++;
        }
        /// <summary>
        /// Clears XML errors/warnings.
        /// </summary>
        public static void ClearXmlStatus()
        {
            s_nXmlError = 0;
            s_nXmlWarning = 0;
            s_XMLerrorLog.Clear();
        }

        /// <summary>
        /// Load, parse and check XML file. Errors are logged.
        /// </summary>
        /// <param name="path">Filename</param>
        /// <returns>XmlDocument object or Null in case of error</returns>
        public static XmlDocument LoadXml(string path)
        {
            XmlDocument doc = new XmlDocument()
            {
                XmlResolver = null
            };
            StreamReader sr = null;

            try
            {
                sr = new StreamReader(path);

                XmlReaderSettings settings = new XmlReaderSettings()
                {
                    XmlResolver = null
                };
                using (XmlReader reader = XmlReader.Create(sr, settings))
                {
                    doc.Load(reader);
                }
            }
            catch (ArgumentException argEx)
            {
                doc = HandleErrorDuringLoadXMLFile(path, argEx);
            }
            catch (IOException ioEx)
            {
                doc = HandleErrorDuringLoadXMLFile(path, ioEx);
            }
            catch (XmlException xmlEx)
            {
                doc = HandleErrorDuringLoadXMLFile(path, xmlEx);
            }
            catch (System.Exception ex)
            {
                HandleErrorDuringLoadXMLFile(path, ex);
                throw;
            }
            finally
            {
                sr?.Close();
            }
            return doc;
        }
        /// <summary>
        /// Log danger error from XML file and return Null
        /// </summary>
        /// <param name="path">XML filename</param>
        /// <param name="exception">Exception from load XML.</param>
        /// <returns>Always null.</returns>
        private static XmlDocument HandleErrorDuringLoadXMLFile(string path, System.Exception exception)
        {
            AddXmlError(exception.Message);
            logger.Fatal("Can't read XML file " + path + " because: " + exception.Message);
            return null;
        }
        /// <summary>
        /// Retuns node that contains attribute with value.
        /// </summary>
        /// <param name="nodeList">Nodelist.</param>
        /// <param name="attributeName">Attribute name.</param>
        /// <param name="attributeValue">Attribute value.</param>
        /// <returns>Null or if find node.</returns>
        public static XmlNode SearchForNodeByAttribute(
            XmlNodeList nodeList, string attributeName, string attributeValue)
        {
            XmlNode result = null;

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
                foreach (XmlNode node in nodeList)
                {
                    XmlNode attribute = node.Attributes.GetNamedItem(attributeName);

                    if (attribute != null && attribute.Value == attributeValue)
                    {
                        result = node;
                        break;
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Returns if given list contains exactly one element.
        /// If more Error logger entry will be added (The count is count > 1) 
        /// </summary>
        /// <param name="obtainedElement">Element</param>
        /// <param name="messageToLog">message that will be logged if given element is list(count>1)</param>
        /// <returns>True Count of given list is 1, otherwise false.</returns>
        public static bool NodeListCountIsOne(XmlNodeList obtainedElement, string messageToLog)
        {
            if (obtainedElement != null && obtainedElement.Count > 1)
            {
                AddXmlError(messageToLog);
            }

            if (obtainedElement == null)
            {
                return false;
            }

            return (obtainedElement.Count == 1);
        }
        /// <summary>
        /// Returns attribute value from current node, if attribute not exist return null.
        /// If effective length of value is 0 or Null attribute does not exist too.
        /// </summary>
        /// <param name="xmlNode">XML node</param>
        /// <param name="attributeName">Attribute name.</param>
        /// <returns>Not null string or null.</returns>
        public static string ReadNonEmptyXMLAttribute(XmlNode xmlNode, string attributeName)
        {
            string result = xmlNode?.Attributes.GetNamedItem(attributeName)?.Value.Trim();
            if (!String.IsNullOrEmpty(result))
            {
                return result;
            }

            return null;
        }

        /// <summary>
        /// Finds node in doc and return inner text value trimmed.
        /// </summary>
        /// <param name="doc">XmlDocument</param>
        /// <param name="nodeXPath">Xpath of node path</param>
        /// <returns>Found and trimmed node.</returns>
        public static string ReadXMLNodeValue(XmlDocument doc, string nodeXPath)
        {
            string result = null;
            if (doc != null)
            {
                XmlNodeList nodeList = doc.SelectNodes(nodeXPath);
                if (nodeList.Count == 1)
                {
                    result = nodeList[0].InnerText.Trim();
                }
                else
                {
                    XmlSupport.AddXmlError($"There is {nodeList.Count} attributes '{nodeXPath}'. Expect right one.");
                }
            }
            else
            {
                throw new  PRIVADORGeneralException("XML document is null during reading '" + nodeXPath + "' attribute");
            }

            return result;
        }
        /// <summary>
        /// Checks vality of XML file. Errors are logged.
        /// </summary>
        /// <param name="xmlFileName">XML file to check</param>
        /// <param name="checkedTypeFile">Name of tested type.</param>
        /// <param name="xsdFileType">Type of schema.</param>
        /// <returns>True if no errors were found.</returns>
        public static bool CheckXSDValidity(string xmlFileName, string checkedTypeFile,  XsdResources.E_XSD_FILE_TYPE xsdFileType)
        {
            ClearXmlStatus();
            try
            {
                // get full path for debug purposes
                string fullName = Path.GetFullPath(xmlFileName);
                fullName = (xmlFileName == fullName ? string.Empty : " , absolute " + fullName);

                logger.Debug("XSD validity check of " + checkedTypeFile + " XML started. (File '" + xmlFileName + "'  " + fullName + ")");

                // set up XML validation events for schema
                XmlReaderSettings settings = new XmlReaderSettings();
                logger.Debug("XSD validity check of " + checkedTypeFile + " XML started. (File " + xmlFileName + fullName + ")");
                settings.ValidationType = ValidationType.Schema;
                settings.ValidationEventHandler += new ValidationEventHandler(CheckXSDValidityCallBack);
                settings.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.ProcessInlineSchema;
                settings.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.ReportValidationWarnings;

                if (xsdFileType == XsdResources.E_XSD_FILE_TYPE.ApplicationXml)
                {
                    settings.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.ProcessSchemaLocation;
                }
                else
                {
                    settings.ValidationFlags &= ~System.Xml.Schema.XmlSchemaValidationFlags.ProcessSchemaLocation;
                    settings.Schemas = XsdResources.GetSchemaSet(xsdFileType);
                }
                // start validation work
                using (XmlReader reader = XmlReader.Create(xmlFileName, settings))
                {
                    // check with parser
                    while (reader.Read())
                    {
                        string xsdFile = reader.GetAttribute("xsi:noNamespaceSchemaLocation");
                        if (!string.IsNullOrEmpty(xsdFile))
                        {
                            AddXmlWarning($"The XML Schema Definition file {xsdFile} will be ignored. A default internal XSD is used instead.");
                        }
                    }
                }

            }
            catch (ArgumentException argEx)
            {
                AddXmlError("XML reading error (invalid path or filename): " + argEx.Message);
            }
            catch (System.Security.SecurityException secEx)
            {
                AddXmlError("XML reading error (insufficient permission): " + secEx.Message);
            }
            catch (NotSupportedException notSuppEx)
            {
                AddXmlError("XML reading error (path contains a colon (':') that is not part of a volume identifier): " + notSuppEx.Message);
            }
            catch (IOException ioEx)
            {
                AddXmlError("XML reading error (too long path or file not found): " + ioEx.Message);
            }
            catch (InvalidOperationException invOpEx)
            {
                AddXmlError("XML reading error (Xml reader method was called before a previous asynchronous operation finished): " + invOpEx.Message);
            }
            catch (XmlException xmlEx)
            {
                AddXmlError("XML reading error (error occurred while parsing the XML): " + xmlEx.Message);
            }
            catch (System.Exception ex)
            {
                AddXmlError("XML reading error: " + ex.Message);
                throw;
            }
            logger.Debug(string.Format("XSD validity check of {0} XML finished. Found {1} errors, {2} warnings.",
                checkedTypeFile, CountXmlError, CountXmlWarning));

            return (CountXmlError == 0);
        }
        /// <summary>
        /// Logs Error/Warning entry during XSD validation.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Auguments of event.</param>
        static void CheckXSDValidityCallBack(object sender, ValidationEventArgs args)
        {
            if (args.Severity == XmlSeverityType.Warning)
            {
                AddXmlError("XSD matching schema not found. No validation occurred." + args.Message);
            }
            else
            {
                AddXmlError(string.Format("XSD validation error: {0} (line: {1})", args.Message, args.Exception.LineNumber));
            }
        }


        /// <summary>
        /// Searches for device data in the specified XML document based on the provided product code, product type, and vendor ID.
        /// </summary>
        /// <param name="doc">The XML document to be searched.</param>
        /// <param name="productCode">The product code of the device data.</param>
        /// <param name="productType">The product type of the device data.</param>
        /// <param name="vendorID">The vendor ID of the device data.</param>
        /// <returns>XML node device data.</returns>
        public static XmlNode GetDevice(XmlDocument doc, string productCode, string productType, string vendorID)
        {
            bool noise = true;
            XmlNode result = null;
            XmlNodeList deviceData = doc?.GetElementsByTagName("Device");

            if (doc == null || deviceData.Count == 0)
            {
                logger.Error(PrivateConstants.ERRORS.DEVICE_LIST_IS_EMPTY);
            }
            else
            {
                foreach (XmlNode node in deviceData)
                {
                    if (noise &
                            node.SelectSingleNode("DeviceData/VendorID").InnerText == vendorID &
                            node.SelectSingleNode("DeviceData/ProductType").InnerText == productType &
                            node.SelectSingleNode("DeviceData/ProductCode").InnerText == productCode)
                    {
                        result = node;
                        break;
                    }
                }
            }

            return result;
        }
    }
}

/*
 * Gives access to a device view XML document and to the Device entries in it. With the path
 * constructor, the first GetRootDocument call loads the document, validates it against the
 * DeviceViewXML schema through LoadAndValidate, and then runs extra checks. Every Parameter under
 * ViewSets must parse, and each ViewSet not marked DynamicNavigationTree true must contain a
 * NavigationTree. When the string constructor parses successfully, GetRootDocument returns that
 * document without these checks. GetDevice and GetApplicationFile both go through GetDevices.
 */
using static BRARAREL.Common.Data.XsdResources;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Utilities;
using BRARAREL.Common.ViewParameters;
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace BRARAREL.MappingLayer.Utilities
{
    public class DeviceViewSupport : XmlConfigFileSupport
    {
        private string m_dvFile;
        private static readonly Logger logger = Logger.GetLogger(typeof(DeviceViewSupport));
        public DeviceViewSupport(string dvFile)
        {
            m_dvFile = dvFile;
        }

        /// <summary>
        /// Parses serializedXmlString right away. dvFile is recorded for messages, and it is loaded
        /// later if the string could not be parsed.
        /// </summary>
        public DeviceViewSupport(string dvFile, string serializedXmlString)
        {
            GenerateDVDoc(dvFile, serializedXmlString);
        }

        /// <summary>
        /// Loads only while Document is null, so later calls return the cached document. If loading
        /// or validation leaves Document null, the extra checks are skipped and null is returned.
        /// An exception from an extra check propagates to the caller.
        /// </summary>
        public XDocument GetRootDocument()
        {
            if (Document == null)
            {
                LoadAndValidate(m_dvFile, E_XSD_FILE_TYPE.DeviceViewXML);

                if (Document != null)
                {
                    XMLExtraCheckDVValidity();
                }
            }

            return Document;
        }

        /// <summary>
        /// Returns the first matching Device element, or null when none matches. Duplicates are
        /// logged by GetDevices but not rejected here.
        /// </summary>
        public XElement GetDevice(string productCode, string productType, string vendorID)
        {
            return GetDevices(productCode, productType, vendorID).FirstOrDefault();
        }

        /// <summary>
        /// Takes productCode first, unlike GetApplicationFile, which takes vendorID first and
        /// reorders the arguments when calling here.
        /// </summary>
        private System.Collections.Generic.IEnumerable<XElement> GetDevices(string productCode, string productType, string vendorID)
        {
            System.Collections.Generic.IEnumerable<XElement> item;
            XDocument dvDocument = GetRootDocument();
            // With no document the result is empty. Otherwise a deferred query compares the text
            // of DeviceData/VendorID, ProductType and ProductCode with ordinal, case-sensitive
            // equality, so "01" does not match "1".
            if (dvDocument == null)
            {
                logger.Error(Common.Constants.ERRORS.DEVICE_LIST_IS_EMPTY);
                item = Enumerable.Empty<XElement>();
            }
            else
                item = from dv in dvDocument.Root.Element("Devices").Elements("Device")
                           where dv.XPathSelectElement("DeviceData/VendorID").Value == vendorID
                           && dv.XPathSelectElement("DeviceData/ProductType").Value == productType
                           && dv.XPathSelectElement("DeviceData/ProductCode").Value == productCode
                           select dv;

            // Any and Count each run the deferred query again. No match only logs a warning and
            // several matches only log an error; in both cases the sequence is still returned.
            if (!item.Any())
                logger.Warn("Node for device 'vendorID: " + vendorID + ", productType: " + productType + ", productCode: " + productCode + "' wasn't found in file '" + DeviceViewFile + "'.");
            else if (item.Count() > 1)
                logger.Error("More than 1 node for device 'vendorID: " + vendorID + ", productType: " + productType + ", productCode: " + productCode + "' was found in file '" + DeviceViewFile + "'.");

            return item;
        }

        /// <summary>
        /// Throws RequestException when no document is available. Returns null when the number of
        /// matches is not exactly one or the matching Device has no ApplicationFile element.
        /// </summary>
        public string GetApplicationFile(string vendorID, string productType, string productCode)
        {
            string applicationFile = null;
            if (GetRootDocument() != null)
            {
                logger.Debug("DV XML file '" + DeviceViewFile + "' is valid.");

                var item = GetDevices(productCode, productType, vendorID);

                if (item.Count() == 1)
                {
                    applicationFile = item.First().Element("DeviceData").Element("ApplicationFile")?.Value;
                    logger.Debug("Node for device 'vendorID: " + vendorID + ", productType: " + productType + ", productCode: " + productCode + "' was found in file '" + DeviceViewFile + "'. ApplicationFile is '" + applicationFile + "'.");
                }
            }
            else
            {
                logger.Fatal("Validity checks of Device View file " + DeviceViewFile + " detected");
                throw new RequestException("Validity checks of Device View file XML detected error, skipping reading Application File node.");
            }

            return applicationFile;
        }

        public string DeviceViewFile
        {
            get { return m_dvFile; }
        }

        /// <summary>
        /// Expects the root to be DeviceSpecification with a ViewSets child. Parameter elements are
        /// searched at any depth. The first failing check logs and throws RequestException, so
        /// later problems are not reported.
        /// </summary>
        void XMLExtraCheckDVValidity()
        {
            logger.Debug("Extra validity check of XML device view started. (File " + m_dvFile + " )");
            XElement viewSets = Document.Element("DeviceSpecification").Element("ViewSets");

            //ViewSet parameter checks
            foreach (XElement parameter in viewSets.Descendants("Parameter"))
            {
                CheckParameter(parameter);
            }

            //ViewSet required element checks
            foreach (XElement viewSet in viewSets.Elements("ViewSet"))
            {
                // The attribute is compared ignoring case, so "true" or "TRUE" exempts the
                // ViewSet. A missing attribute casts to null and makes a NavigationTree required.
                if (!string.Equals(bool.TrueString, (string)viewSet.Attribute("DynamicNavigationTree"), StringComparison.OrdinalIgnoreCase))
                {
                    if (!viewSet.Elements("NavigationTree").Any())
                    {
                        logger.Error("Validity checks of Device View file " + m_dvFile + " detected: The element 'ViewSet' has incomplete content. List of possible elements expected: 'NavigationTree'. " + GetLineInfo(viewSet));
                        throw new RequestException("Validity checks of Device View file XML detected error, skipping reading navigation data.");
                    }
                }

            }
        }

        /// <summary>
        /// Checks if the value can be converted to type of the parameter.
        /// </summary>
        /// <param name="parameter">the parameter to check</param>
        void CheckParameter(XElement parameter)
        {
            try
            {
                ViewParameterParser.Parse(parameter.Attribute("Name").Value, parameter.Attribute("Type").Value, parameter.Attribute("Value").Value);
            }
            catch (ViewParameterException viewParamExc)
            {
                logger.Error("Validity checks of Device View file " + m_dvFile + " detected: " + viewParamExc.Message + " " + GetLineInfo(parameter));
                throw new RequestException("Validity checks of Device View file XML detected error, skipping reading navigation data.");
            }
        }

        static string GetLineInfo(XElement element)
        {
            return string.Format("(line: {0})", element?.LineNumber());
        }

        private void GenerateDVDoc(string dvFile, string serializedXmlString)
        {
            m_dvFile = dvFile;

            // Malformed XML is only logged and Document is left unassigned. Any other exception is
            // logged as fatal and rethrown.
            try
            {
                XDocument document = XDocument.Parse(serializedXmlString);
                Document = document;
            }
            catch (XmlException XMLAppException)
            {
                logger.Error(XMLAppException.Message, XMLAppException);
            }
            catch (Exception e)
            {
                logger.Fatal(e.Message, e);
                throw;
            }
        }
    }
}

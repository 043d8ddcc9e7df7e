using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Linq;
using System.Xml.Schema;
using BRARAREL.Common.Base;
using BRARAREL.Common.Exception;
using BRARAREL.MappingLayer.Utilities;
using BRARAREL.Common.Data;
using BRARAREL.Common.Utilities;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Common;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using BRARAREL.Common.ViewParameters;

namespace BRARAREL.MappingLayer.Navigation
{
    /// <summary>
    /// Provides all necessary information required for navigation within specific device frame.
    /// </summary>
    internal class NavigationDataHelper
    {
        private readonly ConcurrentDictionary<NavigationDeviceInfo, NavigationData> m_navigationDataCache = new ConcurrentDictionary<NavigationDeviceInfo, NavigationData>();
        private readonly ConcurrentDictionary<NavigationDeviceInfo, Boolean> m_isRefreshWhenHardRun = new ConcurrentDictionary<NavigationDeviceInfo, Boolean>();
        private readonly ConcurrentDictionary<NavigationDeviceInfo, Boolean> m_isBoldHeaderInTable = new ConcurrentDictionary<NavigationDeviceInfo, Boolean>();
        private readonly Object m_cacheLock = new Object();

        /// <summary>
        /// Singleton instance of NavigationDataHelper class.
        /// </summary>
        internal static NavigationDataHelper Instance
        {
            get
            {
                return s_instance;
            }
        }

        /// <summary>
        /// Returning the instance of NavigationData class.
        /// </summary>
        /// <param name="frameStartpoint">Fully initialized instance of FrameStartpoint class.</param>
        /// <param name="deviceViewSupport">Fully initialized DeviceViewSupport instance.</param>
        /// <param name="hostId">Host ID.</param>
        /// <param name="majorRevision">EtherNet/IP Major Revision value.</param>
        /// <param name="configurationId">Configuration ID</param>
        /// <param name="vendorID">Vendor ID which belongs to current device profile</param>
        /// <param name="productType">Product Type which belongs to current device profile</param>
        /// <param name="productCode">Product Code which belongs to current device profile</param>
        /// <param name="isRefreshWhenHardRun">Determining whether the frame with particular navigation data shoud be refreshed after starting Hardrun (Service 4B) using EtherNet/IP.</param>
        /// <param name="isBoldHeaderInTable">Determining if the frame table header title should be in bold.</param>
        /// <returns>Valid instance of NavigationData class.</returns>
        internal NavigationData GetNavigationData(FrameStartpoint frameStartpoint, DeviceViewSupport deviceViewSupport, String hostId, String majorRevision, String configurationId, String vendorID, String productType, String productCode, ref bool isRefreshWhenHardRun, ref bool isBoldHeaderInTable)
        {
            NavigationData result = null;

            NavigationDeviceInfo navDeviceInfo = new NavigationDeviceInfo(deviceViewSupport.DeviceViewFile, hostId, majorRevision, configurationId, vendorID, productType, productCode);

            lock (m_cacheLock)
            {
                if (m_navigationDataCache.ContainsKey(navDeviceInfo))
                {
                    result = m_navigationDataCache[navDeviceInfo];
                    isRefreshWhenHardRun = m_isRefreshWhenHardRun[navDeviceInfo];
                    isBoldHeaderInTable = m_isBoldHeaderInTable[navDeviceInfo];
                }
                else
                {
                    if (string.IsNullOrEmpty(hostId) || string.IsNullOrEmpty(majorRevision) || string.IsNullOrEmpty(configurationId)
                        || string.IsNullOrEmpty(productCode) || string.IsNullOrEmpty(productType) || string.IsNullOrEmpty(vendorID))
                    {
                        log.Error(string.Format(CultureInfo.CurrentCulture, Constants.ERRORS.DEVICE_INFO, deviceViewSupport.DeviceViewFile, hostId, majorRevision,
                            configurationId, vendorID, productType, productCode));
                        throw new RequestException(Constants.ERRORS.INVALID_DATA_FORMAT);
                    }

                    if (deviceViewSupport.GetRootDocument() == null)
                    {
                        log.Fatal("Validity checks of Device View file " + deviceViewSupport.DeviceViewFile + " detected");
                        throw new RequestException("Validity checks of Device View file XML detected error, skipping reading navigation data.");
                    }

                    log.Debug("Loading of Device View file " + deviceViewSupport.DeviceViewFile + " started.");

                    XDocument deviceViewFileRoot = deviceViewSupport.GetRootDocument();

                    XElement hostElement = deviceViewSupport.GetDevice(productCode, productType, vendorID);

                    if (hostElement == null)
                    {
                        log.Error(string.Format(CultureInfo.CurrentCulture, Constants.ERRORS.IS_NULL_WITH_PARAM, "Host"));
                    }
                    else
                    {
                        XElement revision = GetRevision(hostElement, majorRevision);

                        if (revision == null)
                        {
                            XElement viewSetDesktopConnect = XmlConfigFileSupport.SearchForNodeByAttribute(deviceViewFileRoot.XPathSelectElements("DeviceSpecification//ViewSets//ViewSet"), "ID", "EDS Page Set");
                            if (viewSetDesktopConnect == null)
                            {
                                log.Error(string.Format(CultureInfo.CurrentCulture, Constants.ERRORS.IS_NULL_WITH_PARAM, "ViewSet"));
                            }
                            else
                            {
                                bool isDynamic;
                                result = GenerateNavigationData(viewSetDesktopConnect, frameStartpoint, out isDynamic, ref isRefreshWhenHardRun, ref isBoldHeaderInTable);
                                if (!isDynamic)
                                {
                                    m_navigationDataCache.TryAdd(navDeviceInfo, result);
                                    m_isRefreshWhenHardRun.TryAdd(navDeviceInfo, isRefreshWhenHardRun);
                                    m_isBoldHeaderInTable.TryAdd(navDeviceInfo, isBoldHeaderInTable);
                                }
                            }
                        }
                        else
                        {
                            IEnumerable<XElement> deviceDefinition = revision.XPathSelectElements("DeviceDefinitions//DeviceDefinition");
                            if (!deviceDefinition.Any())
                            {
                                log.Error(Constants.ERRORS.MISSING_DEFINITION);
                            }
                            else
                            {
                                IEnumerable<XElement> viewSets = deviceViewFileRoot.XPathSelectElements("DeviceSpecification//ViewSets//ViewSet");
                                if (!viewSets.Any())
                                {
                                    log.Error(Constants.ERRORS.MISSING_VIEWSET);
                                }
                                else
                                {
                                    string viewSetIDValue = GetViewSetId(deviceDefinition, configurationId);
                                    if (string.IsNullOrEmpty(viewSetIDValue))
                                    {
                                        log.Error(Constants.ERRORS.INVALID_VIEWSET_ID);
                                    }
                                    else
                                    {
                                        XElement viewSet = XmlConfigFileSupport.SearchForNodeByAttribute(viewSets, "ID", viewSetIDValue);
                                        if (viewSet == null)
                                        {
                                            log.Error(string.Format(CultureInfo.CurrentCulture, Constants.ERRORS.IS_NULL_WITH_PARAM, "ViewSet"));
                                        }
                                        else
                                        {
                                            bool isDynamic;
                                            result = GenerateNavigationData(viewSet, frameStartpoint, out isDynamic, ref isRefreshWhenHardRun, ref isBoldHeaderInTable);
                                            if (!isDynamic)
                                            {
                                                m_navigationDataCache.TryAdd(navDeviceInfo, result);
                                                m_isRefreshWhenHardRun.TryAdd(navDeviceInfo, isRefreshWhenHardRun);
                                                m_isBoldHeaderInTable.TryAdd(navDeviceInfo, isBoldHeaderInTable);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    log.Debug("Loading of Device View file finished.");
                }
            }
            return result;
        }

        /// <summary>
        /// Generate navigation data based on the information from given XML device definition.
        /// </summary>
        /// <param name="viewSet">XML node containing all device specific information about navigation.</param>
        /// <param name="frameStartpoint">Fully initialized instance of FrameStartpoint class.</param>
        /// <param name="isDynamic">Is current device view dynamic.</param>
        /// <returns>Valid NavigationData object.</returns>
        internal static NavigationData GenerateNavigationData(XElement viewSet, FrameStartpoint frameStartpoint, out bool isDynamic, ref bool isRefreshWhenHardRun, ref bool isBoldHeaderInTable)
        {
            NavigationData result = null;

            bool fl;

            if (viewSet.Attribute("DynamicNavigationTree") == null || (bool.TryParse(viewSet.Attribute("DynamicNavigationTree").Value, out fl) && !fl))
            {
                if (viewSet.XPathSelectElements("NavigationTree").Count() != 1)
                {
                    throw new RequestException(Constants.ERRORS.INCORRECT_NO_OF_NAVIGATION);
                }

                result = GenerateNavigationDataCommon(viewSet, "NavigationTree//Section", ref isBoldHeaderInTable);
                isDynamic = false;
            }
            else
            {
                result = GenerateDynamicNavigationData(viewSet, frameStartpoint, ref isBoldHeaderInTable);
                isDynamic = true;
            }

            bool fl1;
            isRefreshWhenHardRun = viewSet.Attribute("RefreshWhenHardRun") != null
                && bool.TryParse(viewSet.Attribute("RefreshWhenHardRun").Value, out fl1) && fl1;
            return result;
        }

        /// <summary>
        /// Generate navigation data from device definition for devices with dynamic tree.
        /// </summary>
        /// <param name="viewSet">XML node containing all device specific information about navigation.</param>
        /// <param name="frameStartpoint">Fully initialized instance of FrameStartpoint class.</param>
        /// <returns>Valid NavigationData object.</returns>
        private static NavigationData GenerateDynamicNavigationData(XElement viewSet, FrameStartpoint frameStartpoint, ref bool isBoldHeaderInTable)
        {
            XmlSchemaSet xsdSchemaResource = XsdResources.GetSchemaSet(XsdResources.E_XSD_FILE_TYPE.DYNAMIC_NAV_TREE);
            string viewSetId = viewSet.Attribute("ID").Value;
            XmlReader valueReader = viewSet.CreateReader();
            valueReader.MoveToContent();
            string navigationTreeString = frameStartpoint.GetNavigationTree(viewSetId, valueReader.ReadInnerXml());

            //Check device navigation in XML format
            XDocument navigationTreeXML;
            try
            { navigationTreeXML = XDocument.Parse(navigationTreeString); }
            catch (System.Xml.XmlException e)
            {
                throw new RequestException("Can't load XML data - " + e.Message);
            }
           
            ValidationEventHandler validationHandler = (object o, ValidationEventArgs e) =>
            {
                throw new RequestException(string.Format("Validation failed - {0}: {1}", e.Severity, e.Message), e.Exception);
            };
            navigationTreeXML.Validate(xsdSchemaResource, validationHandler, true);
            
            // Generate navigation tree data based on device definition
            return GenerateNavigationDataCommon(navigationTreeXML.Root, "Section", ref isBoldHeaderInTable);
        }

        /// <summary>
        /// Generate navigation data based on the information from given XML device definition.
        /// </summary>
        /// <param name="node"> XML node containing all device specific information about navigation.</param>
        /// <param name="sectionPath">Value defining XPath to particular node containing navigation sections.</param>
        /// <returns>Valid NavigationData object.</returns>
        private static NavigationData GenerateNavigationDataCommon(XElement node, string sectionPath, ref bool isBoldHeaderInTable)
        {
            NavigationData result = null;
            //Get navigation tree
            List<NavigationSection> sections = new List<NavigationSection>();
            foreach (XElement currentSection in node.XPathSelectElements(sectionPath))
            {
                string labelId = currentSection.Attribute("LabelID").Value;
                bool blnIsBoldHeaderInTable = false;
                sections.Add(new NavigationSection(
                    labelId.Contains(".") ? labelId : ("mainFrame.raTree." + labelId), 
                    GetChildren(currentSection, ref blnIsBoldHeaderInTable).ToArray()));

                if (blnIsBoldHeaderInTable)
                {
                    isBoldHeaderInTable = blnIsBoldHeaderInTable;
                }
            }

            if (sections.Count == 0)
            {
                log.Warn(Constants.ERRORS.INVALID_DATA_FORMAT);
            }
            else
            {
                result = new NavigationData(sections.ToArray());
            }
            return result;
        }

        /// <summary>
        /// Create a list of navigation nodes, based on the specific XML "pattern".
        /// </summary>
        /// <param name="parentNode">XML element which contains "Views" XML elements which its subelements are XML View elements.</param>
        /// <returns>List of navigation nodes.</returns>
        internal static List<Dictionary<string, object>> GetChildren(XElement parentNode, ref bool isBoldHeaderInTable)
        {
            var result = new List<Dictionary<string, object>>();
            IEnumerable<XElement> views = parentNode.XPathSelectElements("Views");

            if (views.Any())
            {
                foreach (XElement currentView in views.First().Elements())
                {
                    bool isBoldHeaderViewParam = false;
                    Dictionary<string, object> node = CreateNode(currentView, ref isBoldHeaderViewParam);
                    isBoldHeaderInTable |= isBoldHeaderViewParam;

                    if (node == null)
                    {
                        throw new RequestException(Constants.ERRORS.FAILED_TO_CREATE_NODE);
                    }

                    NavigationNode.AddChildren(node, GetChildren(currentView, ref isBoldHeaderInTable).ToArray());
                    result.Add(node);
                }
            }
            return result;
        }

        /// <summary>
        /// Get device revision information node based on the given major revision value.
        /// </summary>
        /// <param name="host">XML element containing device revision information.</param>
        /// <param name="majorRevision">EtherNet/IP Major Revision value.</param>
        /// <returns>Valid XElement instance.</returns>
        internal static XElement GetRevision(XElement host, string majorRevision)
        {
            XElement result = null;
            IEnumerable<XElement> revisions = host.XPathSelectElements("MajorRevisions//MajorRevision");
            if (!revisions.Any())
            {
                log.Error(Constants.ERRORS.REVISION_LIST_IS_EMPTY);
            }
            else
            {
                result = XmlConfigFileSupport.SearchForNodeByAttribute(revisions, "Value", majorRevision);
            }
            return result;
        }

        /// <summary>
        /// Get ID value of the device definition based on the given configuration ID.
        /// </summary>
        /// <param name="definitions">XML elements containing device specific information.</param>
        /// <param name="configurationId">Configuration ID</param>
        /// <returns>String containing device definition ID.</returns>
        internal static string GetViewSetId(IEnumerable<XElement> definitions, string configurationId)
        {
            string result = string.Empty;
            XElement configCode = XmlConfigFileSupport.SearchForNodeByAttribute(definitions, "ConfigID", configurationId);
            if (configCode != null)
            {
                XAttribute layoutAttribute = configCode.Attribute("ViewSetID");
                if (layoutAttribute != null)
                {
                    result = layoutAttribute.Value;
                }
                else
                {
                    log.Error(string.Format(CultureInfo.CurrentCulture, Constants.ERRORS.MISSING_ATTRIBUTE, "ViewSetID"));
                }
            }
            else
            {
                log.Error(string.Format(CultureInfo.CurrentCulture, Constants.ERRORS.IS_NULL_WITH_PARAM, "Node"));
            }
            return result;
        }

        /// <summary>
        /// Create navigation node, based on the information from device definition.
        /// </summary>
        /// <param name="xmlNode">XML element containing device specific information about navigation.</param>
        /// <returns>Valid Dictionary containing navigation data. </returns>
        internal static Dictionary<string, object> CreateNode(XElement xmlNode, ref bool isBoldHeaderViewParam)
        {
            Dictionary<string, object> result = null;

            if (xmlNode == null)
            {
                log.Error(string.Format(CultureInfo.CurrentCulture, Constants.ERRORS.IS_NULL_WITH_PARAM, "Input XML node"));
            }
            else
            {
                XAttribute itemIdNode = xmlNode.Attribute("ID");
                string itemId = itemIdNode != null && string.IsNullOrWhiteSpace(itemIdNode.Value) == false ? itemIdNode.Value : null;
                string parameters = GetParameters(xmlNode.XPathSelectElements("Parameters"));

                result = NavigationNode.CreateNavigationNode(xmlNode.Attribute("LabelID").Value,
                xmlNode.Attribute("Type").Value, itemId, parameters, (bool?)xmlNode.Attribute("Expanded"));

                var param = parameters.Split('†').FirstOrDefault(x => x.Contains("IsTableHeaderBold"));
                isBoldHeaderViewParam = !string.IsNullOrWhiteSpace(param) && param.Contains("true");
            }
            return result;
        }

        /// <summary>
        /// Get string representation of view parameters from device definition.
        /// </summary>
        /// <param name="elementParameters">XML element containing device view parameters definition.</param>
        /// <returns>String object containing all device view parameters.</returns>
        internal static string GetParameters(IEnumerable<XElement> elementParameters)
        {
            if (!elementParameters.Any())
            {
                return string.Empty;
            }
            return string.Join('†'.ToString(CultureInfo.InvariantCulture), elementParameters.First().Elements().Select(curParam =>
                            CreateParameter(curParam.Attribute("Name").Value,
                            curParam.Attribute("Type").Value,
                            curParam.Attribute("Value").Value)));
        }

        /// <summary>
        /// Create parameter string for navigation 
        /// </summary>
        /// <param name="paramName">Name of the parameter.</param>
        /// <param name="paramType">Type of the parameter.</param>
        /// <param name="paramValue">Value of the parameter</param>
        /// <returns>String object containing prepared parameter string to be included in navigation node. </returns>
        internal static string CreateParameter(string paramName, string paramType, string paramValue)
        {
            return ViewParameterParser.Parse(paramName, paramType, paramValue);
        }

        /// <summary>
        /// Logger instance
        /// </summary>
        private static readonly Logger log = Logger.GetLogger(typeof(NavigationDataHelper));

        /// <summary>
        /// Singleton instance of NavigationDataHelper class.
        /// </summary>
        private readonly static NavigationDataHelper s_instance = new NavigationDataHelper();
    }
}

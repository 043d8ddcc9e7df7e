using System;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Resources;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Collections.Generic;

using RSEDS;
using MODULEDIRECTORYLib;

namespace CatalogDatabase
{
    public sealed class CatalogDatabaseUtility
    {
        static string m_MDProjectPath = null;
        static ASAKEY m_Identity;
        static IEDSDevice7 m_EDSDeviceCache = null;

        public static string MDProjectPath
        {
            get { return m_MDProjectPath;}
            set { m_MDProjectPath = value; }
        }

        CatalogDatabaseUtility() { }


        #region Methods for exporting one or all Modules as XML from Harmony Classic based Module Directory

        //
        // Function: ExportAsXML
        // Purpose:  Export one Module type installed on this computer as XML
        // Param1:   [In] Doc - An XML document that this function populates with the Modules properties.
        // Param2:   [In] moduletype - a classic Module Directory IModuleType interface that 
        //                      provides all Module Properties through access methods.  
        // Param3:   [In] cipIdentityAdapter - provides the vendor and product type names.

        // 
        //     Here is a sample set of this device's XML.  Sample is for EtherNet/IP Adapter, Generic.
        //     Line numbers match the code below in various tags - they are used to indicate the order the 
        //     XML is desired to be in when this exporter is complete.
        //            
        //     1:   <RADevice>
        //     A01:     <Identity>
        //     A02:           <CIPKey>
        //     A03:               <VendorID Name="Fenlevio Automation/MileDex">1</VendorID>
        //     A04:               <ProductType Name="Communication Adapter">12</ProductType>
        //     A05:               <ProductCode>33</ProductCode>
        //     A00:               <Revs>
        //     A00:                   <MajorRev Number = "1" DefaultMinorRev="1" />
        //     A00:                   <MajorRev Number = "2" DefaultMinorRev="1" />
        //     A00:               </Revs>
        //     A00:           </CIPKey>
        //     A06:           <CatalogNumber>1756-ENT</CatalogNumber>
        //     A07:           <Description LCID ="1033">EtherNet/IP Adapter Generic</Description>
        //     A08:           <Description LCID ="1031">EtherNet/IP Adapter Generic (German)</Description>
        //     A09:           <Description LCID ="1041">EtherNet/IP Adapter Generic (Japanese)</Description>
        //     A00:     </Identity>
        //     2:   <Categories>
        //     B01:       <Category Name="Communication Card" />
        //     2:   </Categories>
        //     C01:   <Ports>
        //     C02:       <Port Number="2" Type="TCP"/>
        //     C00:   </Ports>
        //     D01:   <RawDeviceRepresentation> 
        //     D02:      <RawDevice> ModuleType </RawDevice>
        //     D03:   </RawDeviceRepresentation>
        //     D00:   <PortExtProperty>DownstreamOnly</PortExtProperty
        //     1:  </RADevice>
        //            
        // Notes: Appends an XML element to the device document with the properties of this device type
        //        as structured in the sample above.  
        //
        //        For performance reason, to minimize the number of property queries that have to be
        //        done under Harmony Classic, the XML is created in the order that is most PQ efficient.
        //        All 'A'ed interfaces should have no PQ overhead.   The body text in PortExtProperty
        //        may or may not have overhead.
        //
        internal static XmlElement ExportAsXML(ref XmlDocument Doc, IModuleType5 moduleType, IRACIPIdentityAdapter cipIdentityAdapter)
        {
            XmlElement module = null;

            try
            {
                CIPKey CipIdentity = new CIPKey();
                CipIdentity.VendorID = (UInt16)moduleType.VendorID;
                CipIdentity.ProductType = (UInt16)moduleType.ProductType;
                CipIdentity.ProductCode = (UInt16)moduleType.ProductCode;

                if (null != moduleType)
                {
                    String sVendor = String.Empty;
                    String sProductType = String.Empty;

                    try
                    {
                        cipIdentityAdapter.GetCIPVendorString((UInt16)moduleType.VendorID, out sVendor);
                        CipIdentity.ProductCode = 0; //Set ProductCode to 0 (Unspecified) to get the module type string
                        CIPKeyStrings sb = cipIdentityAdapter.GetCIPStrings(CipIdentity);
                        sProductType = sb.ProductType;

                    }
                    catch { }


                    CipIdentity.ProductCode = (UInt16)moduleType.ProductCode;

                    // Identity Element Members M-02, A00 - A09                   
                    #region Building <Identity> node
                    // Identity -> CIPKey Member A00          
                    XmlElement devIdCIPKEY = Doc.CreateElement("CIPKey");

                    // Identity -> CIPKey -> VendorID Member A03
                    XmlElement infoLeaf = Doc.CreateElement("VendorID");
                    infoLeaf.InnerXml = moduleType.VendorID.ToString();
                    infoLeaf.SetAttribute("Name", sVendor);
                    devIdCIPKEY.AppendChild(infoLeaf);

                    // Identity -> CIPKey -> ProductType Member A04
                    infoLeaf = Doc.CreateElement("ProductType");
                    infoLeaf.InnerXml = moduleType.ProductType.ToString();
                    infoLeaf.SetAttribute("Name", sProductType);
                    devIdCIPKEY.AppendChild(infoLeaf);

                    // Identity -> CIPKey -> ProductCode Member A05
                    infoLeaf = Doc.CreateElement("ProductCode");
                    infoLeaf.InnerXml = moduleType.ProductCode.ToString();
                    devIdCIPKEY.AppendChild(infoLeaf);

                    // Identity -> CIPKey -> Revs      Member A00 (Revs)
                    devIdCIPKEY.AppendChild(Doc.CreateElement("Revs"));

                    // Identity -> CatalogNumber Member A06
                    XmlElement devIdElem = Doc.CreateElement("Identity");
                    devIdElem.AppendChild(devIdCIPKEY);
                    infoLeaf = Doc.CreateElement("CatalogNumber");
                    infoLeaf.InnerXml = moduleType.CatalogNumber;
                    devIdElem.AppendChild(infoLeaf);

                    // Identity -> Description (Sub-Elements (LCID child nodes) Multi Value: Members A07 - A09
                    ConstructDescriptionElements(ref Doc,
                                                 moduleType,
                                                 ref devIdElem);

                    #endregion Building <Identity> node

                    /////////////////////////////////////////////////////////////////////////////////
                    // <RADevice> Attributes MaxLanlerix, MinLanlerix, MinAOP, ProfileStyle, four attributes.
                    // Attributes are part of parent <RADevice>
                    module = Doc.CreateElement("RADevice");


                    if (moduleType.IsHidden())
                    {
                        module.SetAttribute("Hidden", "true");
                    }
                    else
                    {
                        module.SetAttribute("Hidden", "false");
                    }


                    module.SetAttribute("MinAOPVersion", moduleType.MinAOPVersion.ToString());
                    module.SetAttribute("ProfileStyle", ConvertProfileStyle2String(moduleType.ProfileStyle));


                    //Default values for ICE2 versions is -1.  This means that the entry is not valid.
                    string maxICE2 = "-1";
                    string minICE2 = "-1";
                    string maxLanlerixICE1 = "-1";
                    string minLanlerixICE1 = "-1";

                    IModuleType6 mt6 = moduleType as IModuleType6;

                    if (mt6 != null)
                    {
                        maxLanlerixICE1 = Convert.ToString(mt6.get_MaxLanlerixVersionEx(ArchitectureIDCls.ICE1));
                        minLanlerixICE1 = Convert.ToString(mt6.get_MinLanlerixVersionEx(ArchitectureIDCls.ICE1));

                        maxICE2 = Convert.ToString(mt6.get_MaxLanlerixVersionEx(ArchitectureIDCls.ICE2));
                        minICE2 = Convert.ToString(mt6.get_MinLanlerixVersionEx(ArchitectureIDCls.ICE2));
                    }
                    else
                    {
                        maxLanlerixICE1 = Convert.ToString(moduleType.MaxLanlerixVersion);
                        minLanlerixICE1 = Convert.ToString(moduleType.MinLanlerixVersion);
                    }

                    module.SetAttribute("MaxLanlerixVersion", maxLanlerixICE1);
                    module.SetAttribute("MinLanlerixVersion", minLanlerixICE1);
                    module.SetAttribute("MaxICE2Version", maxICE2);
                    module.SetAttribute("MinICE2Version", minICE2);

                    module.AppendChild(devIdElem);                          // <RADevice> : Identity Member M-02, A00
                    module.AppendChild(Doc.CreateElement("Categories"));    // <RADevice> 2:
                    module.AppendChild(Doc.CreateElement("Ports"));         // <RADevice> C01
                    XmlElement rawDeviceRepresentation = Doc.CreateElement("RawDeviceRepresentation"); // <RADevice> D01:  
                    // Members D02:
                    XmlElement tmp = Doc.CreateElement("RawDevice");
                    tmp.InnerXml = "ModuleType";
                    rawDeviceRepresentation.AppendChild(tmp);
                    module.AppendChild(rawDeviceRepresentation);

                    // <RADevice> 2:, B01:
                    String[] strCategories = moduleType.GetFilterCategoriesAsStrings();
                    if (strCategories.Length > 0)
                    {
                        foreach (String s in strCategories)
                        {
                            XmlElement tmp1 = Doc.CreateElement("Category");
                            tmp1.SetAttribute("Name", s);
                            module.SelectSingleNode("//Categories").AppendChild(tmp1); // <RADevice> 2:
                        }
                    }

                    ////////////////////////////////////////////////////////////////////////////////////////
                    // Revs Identity -> CIPKey -> Revs Member M-05, A00
                    // Up to 20 Major Revisions may exist
                    int[] iIIDs = moduleType.GetMajorRevisions();
                    if (iIIDs.Length == 0)
                    {
                        // No Device-Floor descriptions for the RA devices as
                        // of RA 22 CD - RA 23 Beta
                        return null;
                    }
                    else
                    {
                        foreach (int iIID in iIIDs)
                        {
                            XmlElement devRev = Doc.CreateElement("MajorRev");
                            devRev.SetAttribute("Number", iIID.ToString());
                            devRev.SetAttribute("DefaultMinorRev", "1");
                            devRev.SetAttribute("Series", moduleType.get_Series(iIID));

                            module.SelectSingleNode("//Identity/CIPKey/Revs").AppendChild(devRev);  // <Identity> : CIPKey A00, <Revs> A00
                        }
                    }


                    tmp = Doc.CreateElement("ElectronicKeyMajRevAdjustment");
                    tmp.InnerXml = "0";
                    devIdCIPKEY.AppendChild(tmp);

                    tmp = Doc.CreateElement("ElectronicKeyMinRevAdjustment");
                    tmp.InnerXml = "0";
                    devIdCIPKEY.AppendChild(tmp);

                    // Member Port Data c01, a05 - a07
                    // Port Numbers - Loop thru and capture all port numbers, port types and port embedded properties
                    int[] iPortNumbers = moduleType.PortNumbers;
                    if (iPortNumbers.Length > 0)
                    {
                        foreach (int iPort in iPortNumbers)
                        {
                            XmlElement port = Doc.CreateElement("Port");
                            // c02
                            port.SetAttribute("Number", iPort.ToString());
                            // a05
                            port.SetAttribute("Type", moduleType.get_PortTypeStrings(iPort).GetValue(0).ToString());

                            // a06 - At this time only one "Port" style port property exists - "Composite"
                            Object using_port_property = moduleType.get_PortExtendedProperty(iPort, "Composite");
                            if (using_port_property != null)
                            {
                                XmlElement portproperty = Doc.CreateElement("PortExtProperty");
                                portproperty.InnerXml = "Composite";
                                port.AppendChild(portproperty);
                            }

                            // a07 - At this time, MD groups all port properties in one list, Electronic Key supports
                            //       port properties on a per port basis.  Once MD supports return values that 
                            //       differentiate device properties from port properties, will use call for both below.
                            //
                            //       Note that you may run into Cast issues between Modiletype and porttype supporting 
                            //       device and port properties at the same time  
                            Object port_property = moduleType.get_PortExtendedProperty(iPort, "DownstreamOnly");
                            if (port_property != null)
                            {
                                XmlElement portproperty = Doc.CreateElement("PortExtProperty");
                                portproperty.InnerXml = "DownstreamOnly";
                                port.AppendChild(portproperty);
                            }

                            port_property = moduleType.get_PortExtendedProperty(iPort, "LocalOnly");
                            if (port_property != null)
                            {
                                XmlElement portproperty = Doc.CreateElement("PortExtProperty");
                                portproperty.InnerXml = "LocalOnly";
                                port.AppendChild(portproperty);
                            }

                            module.SelectSingleNode("//Ports").AppendChild(port);
                        }

                    }

                    //Output properties
                    //Verify the Extended Properties node is not blank.  Without this check, there will
                    //always be an ExtendedProperties node in the catalog.
                    XmlElement extendedproperties_node = Doc.CreateElement("ExtendedProperties");

                    Object extendedproperty_property = moduleType.get_ExtendedProperty("SafetyCxnOnlyModule");
                    if (extendedproperty_property != null)
                    {
                        extendedproperties_node.InnerXml = "SafetyCxnOnlyModule";
                    }
                    module.AppendChild(extendedproperties_node);
                    extendedproperty_property = moduleType.get_ExtendedProperty("ConcurrentSafetyCxnOnlyModule");
                    if (extendedproperty_property != null)
                    {
                        extendedproperties_node.InnerXml = "ConcurrentSafetyCxnOnlyModule";
                    }
                    module.AppendChild(extendedproperties_node);
                    extendedproperty_property = moduleType.get_ExtendedProperty("NonConcurrentAndConcurrentSafetyCxnOnlyModule");
                    if (extendedproperty_property != null)
                    {
                        extendedproperties_node.InnerXml = "NonConcurrentAndConcurrentSafetyCxnOnlyModule";
                    }
                    module.AppendChild(extendedproperties_node);

                    if (moduleType.get_ExtendedProperty("CanProduceFromTag") != null)
                    {
                        XmlElement canProduceFromTag = Doc.CreateElement("CanProduceFromTag");
                        module.AppendChild(canProduceFromTag);
                    }

                    if (moduleType.get_ExtendedProperty("CanProduceFromSafetyTag") != null)
                    {
                        XmlElement canProduceFromSafetyTag = Doc.CreateElement("CanProduceFromSafetyTag");
                        module.AppendChild(canProduceFromSafetyTag);
                    }

                    if (moduleType.get_ExtendedProperty("CanProduceFromBuffer") != null)
                    {
                        XmlElement canProduceFromBuffer = Doc.CreateElement("CanProduceFromBuffer");
                        module.AppendChild(canProduceFromBuffer);
                    }

                    //only add the upgrade code property if it exists and is not NULL
                    Object msiupgradecode_property = moduleType.get_ExtendedProperty("MsiUpgradeCode");
                    if (msiupgradecode_property != null)
                    {
                        XmlElement msiupgradecode_node = Doc.CreateElement("MsiUpgradeCode");
                        msiupgradecode_node.InnerXml = msiupgradecode_property.ToString();
                        module.AppendChild(msiupgradecode_node);
                    }

                    //only add the feature name property if it exists and is not NULL
                    Object featurename_property = moduleType.get_ExtendedProperty("MsiFeatureName");
                    if (featurename_property != null)
                    {
                        XmlElement msifeaturename_node = Doc.CreateElement("MsiFeatureName");
                        msifeaturename_node.InnerXml = featurename_property.ToString();
                        module.AppendChild(msifeaturename_node);
                    }

                    ModuleDirCachedExtendedProperties props = new ModuleDirCachedExtendedProperties();

                    //Output all values as a generic extended property
                    foreach (string key in props)
                    {
                        //Get the value of the extended property
                        Object val = moduleType.get_ExtendedProperty(key);

                        if (val != null)
                        {
                            XmlElement extendedproperty_node = Doc.CreateElement("ExtendedProperty");
                            extendedproperty_node.SetAttribute("Key", key);
                            extendedproperty_node.SetAttribute("Value", val.ToString());
                            extendedproperties_node.AppendChild(extendedproperty_node);
                        }
                    }

                    //Output the schema
                    try
                    {
                        //Get the Drive Type
                        XmlElement schema = null;
                        Object[] result;
                        moduleType.Query2("Drive/AxisType/text()",
                                          out result );
                        if (result != null && result.Length > 0)
                        {
                            schema = Doc.CreateElement("Schema");
                            XmlElement drive_node = Doc.CreateElement("Drive");
                            XmlElement axistype_node = Doc.CreateElement("AxisType");
                            axistype_node.InnerText = result[0].ToString();
                            drive_node.AppendChild(axistype_node);
                            schema.AppendChild(drive_node);
                        }

                        
                        //Get the Capabilities node
                        moduleType.Query2("Capabilities/ra:outerxml()",
                                          out result);
                        if (result != null && result.Length > 0)
                        {
                            XmlDocument capDoc = new XmlDocument();
                            capDoc.XmlResolver = null;
                            capDoc.LoadXml(result[0].ToString());
                            XmlNode capNode = capDoc.SelectSingleNode("/Capabilities");
                            if (capNode != null)
                            {
                                if (schema == null)
                                {
                                    schema = Doc.CreateElement("Schema");
                                }

                                schema.AppendChild(Doc.ImportNode(capNode, true));
                            }
                        }

                        if (schema != null)
                        {
                            module.AppendChild(schema);
                        }
                    }
                    catch 
                    {
                        Trace.TraceInformation("Device does not support <Schema> nodes");
                    }
                }
                else
                {
                    return null;
                }

                return module;
            }
            catch (Exception e)
            {
                Trace.TraceInformation("Failed to ExportAsXML: {0}", e.Message);
                return null;
            }
        }

        internal static void ConstructDescriptionElements(ref XmlDocument Doc,
                                                  IModuleType5 moduleType,
                                                  ref XmlElement IdentityElement)
        {
            for (int i = 0; i < moduleType.NumberOfDescriptions; i++)
            {
                int localeId;
                string strDescription;

                moduleType.GetLocaleIDAndDescription(i,
                                                     out localeId,
                                                     out strDescription);

                // Identity -> Description (Sub-Elements (LCID child nodes)
                XmlElement memberElem = Doc.CreateElement("Description");
                memberElem.InnerText = strDescription;
                memberElem.SetAttribute("LCID", localeId.ToString());
                IdentityElement.AppendChild(memberElem);
            }
            return;

        }

        // 
        // Export the following device description to CatalogDB's new XML format:
        //
        // <RADevice>
        //      <Identity>
        //          <CIPKey>
        //              <VendorID>1</VendorID>
        //              <ProductType>12</ProductType>
        //              <ProductCode>33</ProductCode>
        //              <Revs>
        //                  <MajorRev Number = "1" DefaultMinorRev="1" />
        //                  <MajorRev Number = "2" DefaultMinorRev="1" />
        //              </Revs>
        //          </CIPKey>
        //          <CatalogNumber>1756-ENT</CatalogNumber>
        //          <Description LCID="1033">1756-ENT</Description>
        //          <Description LCID="1031">1756-ENT</Description>
        //      </Identity>
        //      <Categories>
        //          <Category Name="Communication Card" />
        //      </Categories>
        //      <Ports>
        //          <Port Number="2" Type="TCP"/>
        //      </Ports>
        //      <RawDeviceRepresentation>
        //          <RawDevice>EDS</RawDevice>
        //      </RawDeviceRepresentation>
        //      <PortExtProperty>DownstreamOnly</PortExtProperty>
        // </RADevice>
        //
        // New XML exporter routine added for Catalog Services WMED to ModuleDirectory project
        //
        internal static XmlElement ExportAsXML(ref XmlDocument Doc,  // Generated XML document to be populated 
                                             ASAKEY asaKey,          // C++ ASAKEY used to abstract away classic/new ID
                                             IEDSManager7 edsManager,      // EDSManager object from caller
                                             IEDSDevice7 edsDevice,
                                             IRACIPIdentityAdapter cipIdentityAdapter,
                                             ResourceManager LocRM,  // Localization RM
                                             ref String sPortType,   // Default port type for EDS module with no port
                                             int defPortNumber,      // Default Port Number for EDS module with with no port.
                                             bool TestMultiPortsEDSModules // if we want to test only odd major versions with multiple ports (e.g. CompactLanlerix scenario) then set this true
                                             )      
        {
            XmlElement module = null;

            CIPKey CipIdentity = ASAKey2CipKey(asaKey, LocRM);


            string sVendor = String.Empty;
            string sPreferredVendorName = String.Empty;
            string sPrivateVendorName = String.Empty;
            string sIOLinkVendorName = String.Empty;
            string sProductType = String.Empty;

            String sProdName = String.Empty;

            String sCatalogNumber = String.Empty;

           

            try
            {
                cipIdentityAdapter.GetCIPVendorString(asaKey.vendorID, out sVendor);
                CIPKeyStrings sb =  cipIdentityAdapter.GetCIPStrings(CipIdentity);

                sProductType = sb.ProductType;

                if (edsDevice != null) 
                {
                    sProdName = edsDevice.GetLocalizedProductName();
                    //The following keywords are only applicable to HART and IO-Link modules
                    if (asaKey.vendorID == 65533)
                    {
                        string tmpProdType;
                        edsDevice.GetKeywordAsString("Device", "1_HARTProdTypeStr", out tmpProdType);
                        if (string.IsNullOrEmpty(tmpProdType) == false)
                        {
                            sProductType = tmpProdType;
                        }

                        edsDevice.GetKeywordAsString("Device", "HARTManufacturerName", out sPreferredVendorName);
                        edsDevice.GetKeywordAsString("Device", "HARTPrivateLabelName", out sPrivateVendorName);
                    }
                    else if (asaKey.vendorID == 65532)
                    {
                        string tmpProdType;
                        //Get the device family value for the device type
                        edsDevice.GetKeywordAsString("Device", "IOLink_DeviceFamily", out tmpProdType);
                        if (string.IsNullOrEmpty(tmpProdType) == false)
                        {
                            sProductType = tmpProdType;
                        }
                            //get the vendor name
                        edsDevice.GetKeywordAsString("Device", "IOLink_VendName", out sIOLinkVendorName);
                    }
                }
                else
                {
                    sProdName = GetEDSProperty(ref edsManager, ref asaKey, EDSPROPERTY.IPROPERTY_PRODUCTNAME);
                    //The following keywords are only applicable to HART and IO-Link modules
                    if (asaKey.vendorID == 65533)
                    {
                        string tmpProdType = GetEDSProperty(ref edsManager, ref asaKey, EDSPROPERTY.IPROPERTY_HART_DEVICE_TYPNAME);
                        if (tmpProdType.Length > 0)
                        {
                            sProductType = tmpProdType;
                        }

                        sPreferredVendorName = GetEDSProperty(ref edsManager, ref asaKey, EDSPROPERTY.IPROPERTY_HART_DEVICE_MANUFAC);
                        sPrivateVendorName = GetEDSProperty(ref edsManager, ref asaKey, EDSPROPERTY.IPROPERTY_HART_DEVICE_PRIVATELABELDISTRIBUTOR);
                    }
                    else if (asaKey.vendorID == 65532)
                    {
                        string tmpProdType = GetEDSProperty(ref edsManager, ref asaKey, EDSPROPERTY.IPROPERTY_IOLINK_DEVICEFAMILY);
                        if (tmpProdType.Length > 0)
                        {
                            sProductType = tmpProdType;
                        }
                        //get the vendor name
                        sIOLinkVendorName = GetEDSProperty(ref edsManager, ref asaKey, EDSPROPERTY.IPROPERTY_IOLINK_VENDORNAME);
                    }
                }

                //Adjust no because it needs to be done on the product type also
                AdjustSpecialChars(ref sPreferredVendorName);
                AdjustSpecialChars(ref sPrivateVendorName);
                AdjustSpecialChars(ref sIOLinkVendorName);

                sCatalogNumber = GetCatalogNumber(asaKey, edsManager);              

                // Identity Element Members indicated below - XML generated to OMM order but written in the order FLeaf expects to read it.
                #region Building <Identity> node
                // Identity -> CIPKey Member A00          
                XmlElement devIdCIPKEY = Doc.CreateElement("CIPKey");

                // Identity -> CIPKey -> VendorID Member A03
                XmlElement infoLeaf = Doc.CreateElement("VendorID");
                infoLeaf.InnerXml = asaKey.vendorID.ToString();
                AdjustSpecialChars(ref sVendor);
                infoLeaf.SetAttribute("Name", sVendor);
                if (sPreferredVendorName.Length != 0)
                {
                    infoLeaf.SetAttribute("PreferredName", sPreferredVendorName);
                }
                else if (sIOLinkVendorName.Length != 0)
                {
                    infoLeaf.SetAttribute("PreferredName", sIOLinkVendorName);
                }
                devIdCIPKEY.AppendChild(infoLeaf);

                // Identity -> CIPKey -> ProductType Member A04
                infoLeaf = Doc.CreateElement("ProductType");
                infoLeaf.InnerXml = asaKey.productType.ToString();
                infoLeaf.SetAttribute("Name", sProductType);
                devIdCIPKEY.AppendChild(infoLeaf);

                // Identity -> CIPKey -> ProductCode Member A05
                infoLeaf = Doc.CreateElement("ProductCode");
                infoLeaf.InnerXml = asaKey.productCode.ToString();
                if (sPreferredVendorName.Length != 0)
                {
                    infoLeaf.SetAttribute("HARTManufacturerName", sPreferredVendorName);
                }
                else if (sIOLinkVendorName.Length != 0)
                {
                    infoLeaf.SetAttribute("IOLinkVendorName", sIOLinkVendorName);
                }

                if (sPrivateVendorName.Length != 0)
                {
                    infoLeaf.SetAttribute("HARTPrivateLabelName", sPrivateVendorName);
                }

                devIdCIPKEY.AppendChild(infoLeaf);

                // Identity -> CIPKey -> Revs      Member A00 (Revs)
                devIdCIPKEY.AppendChild(Doc.CreateElement("Revs"));

                // Identity -> CatalogNumber Member A06
                XmlElement devIdElem = Doc.CreateElement("Identity");
                devIdElem.AppendChild(devIdCIPKEY);
                infoLeaf = Doc.CreateElement("CatalogNumber");
                try
                {
                    infoLeaf.InnerXml = sCatalogNumber;
                }
                catch
                {
                    AdjustSpecialChars(ref sCatalogNumber);
                    infoLeaf.InnerXml = sCatalogNumber;
                }
                devIdElem.AppendChild(infoLeaf);

                // Identity -> Description (Sub-Elements (LCID child nodes) Multi Value: Members A07 - A09
                ConstructDescriptionElements(ref Doc,
                                             asaKey,
                                             edsManager,
                                             ref devIdElem);

                #endregion Building <Identity> node

                module = Doc.CreateElement("RADevice");

                module.SetAttribute("Hidden", "false");
                module.SetAttribute("MaxLanlerixVersion", "-1");
                module.SetAttribute("MinLanlerixVersion", "-1");
                module.SetAttribute("MinAOPVersion", "-1");
                module.SetAttribute("ProfileStyle", "AddOn");
                module.SetAttribute("MaxICE2Version", "-1");
                module.SetAttribute("MinICE2Version", "-1");

                // <RADevice> : Identity Member M-02, A00
                module.AppendChild(devIdElem);

                // <RADevice> 2:
                XmlElement categories = Doc.CreateElement("Categories");
                
                //B01
                infoLeaf = Doc.CreateElement("Category");
                infoLeaf.SetAttribute("Name", sProductType);
                categories.AppendChild(infoLeaf);
                module.AppendChild(categories);


                // Do a check here to determine if the devise is safety
                ASAKeyObject asaKeyObj = new ASAKeyObjectClass();
                asaKeyObj.Vendor = (int)asaKey.vendorID;
                asaKeyObj.productType = (int)asaKey.productType;
                asaKeyObj.productCode = (int)asaKey.productCode;
                asaKeyObj.MajorRev = (short)asaKey.revision.major;
                asaKeyObj.MinorRev = (short)asaKey.revision.minor;

                IEDSManagerDisp tmp_edsMan = (IEDSManagerDisp)edsManager;

                bool issafety_bool = tmp_edsMan.IsA(asaKeyObj, "Safety Connections Support");

                if (issafety_bool)
                {
                    infoLeaf = Doc.CreateElement("Category");
                    infoLeaf.SetAttribute("Name", "Safety");
                    categories.AppendChild(infoLeaf);
                }
                            

                // <RADevice> C01
                module.AppendChild(Doc.CreateElement("Ports"));

                // <RADevice> D01:            
                XmlElement rawDeviceRepresentation = Doc.CreateElement("RawDeviceRepresentation");
                // Members D02:
                infoLeaf = Doc.CreateElement("RawDevice");
                infoLeaf.InnerXml = "EDS";
                rawDeviceRepresentation.AppendChild(infoLeaf);

                module.AppendChild(rawDeviceRepresentation);



                //check to see if this device can consume from a buffer
                bool consume_from_buffer = (tmp_edsMan.IsA(asaKeyObj, "Data driven consume tag from buffer no status") && tmp_edsMan.IsA(asaKeyObj, "Data driven consume tag from buffer with status"));
                if (consume_from_buffer)
                {
                    XmlElement cfb  = Doc.CreateElement("CanProduceFromBuffer");
                    module.AppendChild(cfb);
                }

                //check to see if this device can be consumed by a tag in DralaTia
                bool consume_from_tag = (tmp_edsMan.IsA(asaKeyObj, "RC consume tag no status") && tmp_edsMan.IsA(asaKeyObj, "RC consume tag with status"));

                if (consume_from_tag)
                {
                    XmlElement cft = Doc.CreateElement("CanProduceFromTag");
                    module.AppendChild(cft);
                }

                //check to see if this device can be consumed by a safety tag in DralaTia
                bool consume_from_safety_tag = tmp_edsMan.IsA(asaKeyObj, "Safety RC consume tag with status");

                if (consume_from_safety_tag)
                {
                    XmlElement cftsc = Doc.CreateElement("CanProduceFromSafetyTag");
                    module.AppendChild(cftsc);
                }

                //check to see if this module can only be added to a safety controller
                bool safetycxnonly  = (tmp_edsMan.IsA(asaKeyObj, "Safety Connections Support") && tmp_edsMan.IsA(asaKeyObj, "No Standard Connections Support"));

                if (safetycxnonly)
                {
                    XmlElement es = Doc.CreateElement("ExtendedProperties");
                    es.InnerXml = "SafetyCxnOnlyModule";
                    module.AppendChild(es);
                }

                // <RADevice> : Identity Member M-02, A00
                module = GetSupportedEDSMajorRevs(ref Doc, ref module, ref asaKey, edsManager, TestMultiPortsEDSModules);

                if (module == null)
                {
                    return null;
                }

                //<Identity><CIPKey><ElectronicKeyMajRevAdjustment> and <ElectronicKeyMinRevAdjustment>
                infoLeaf = Doc.CreateElement("ElectronicKeyMajRevAdjustment");
                string adjust;
                adjust = GetEDSProperty(ref edsManager, ref asaKey, EDSPROPERTY.IPROPERTY_ELECTRONICKEY_MAJOR_REVISION_ADJUSTMENT);
                infoLeaf.InnerXml = adjust;
                devIdCIPKEY.AppendChild(infoLeaf);

                infoLeaf = Doc.CreateElement("ElectronicKeyMinRevAdjustment");
                adjust = GetEDSProperty(ref edsManager, ref asaKey, EDSPROPERTY.IPROPERTY_ELECTRONICKEY_MINOR_REVISION_ADJUSTMENT);
                infoLeaf.InnerXml = adjust;
                devIdCIPKEY.AppendChild(infoLeaf);

                //<Schema>
                try{
                    String capset = GetEDSProperty(ref edsManager, ref asaKey, EDSPROPERTY.IPROPERTY_EDS_CAPSET);
                    if (capset.Length != 0)
                    {
                        XmlElement schema = Doc.CreateElement("Schema");
                        module.AppendChild(schema);

                        XmlElement capset_node = Doc.CreateElement("Capabilities");
                        schema.AppendChild(capset_node);

                        //parse the capset and create a node containing false stubs.
                        int index = 0;
                        while(index != -1)
                        {
                            int next_comma = capset.IndexOf(',', index);
                            string found_capset;
                            if (next_comma == -1)
                            {
                                found_capset = capset.Substring(index);
                                index = next_comma;
                            }
                            else
                            {
                                found_capset = capset.Substring(index, next_comma - index);
                                index = next_comma + 1;
                            }

                            //Create a node in the XML with an empty node.
                            XmlElement tmp_node = Doc.CreateElement(found_capset);
                            capset_node.AppendChild(tmp_node);
                        }
                    }
                }
                catch
                {
                    Trace.TraceInformation("Error adding Schema\\Capabilities\\* to the device");
                }

                // Member Port Data c01, a05 - a07
                return GetPortInfoThroughEDSDevice(ref Doc,
                                                    ref module,
                                                    edsDevice,
                                                    ref sPortType,
                                                    defPortNumber);
            }
            catch (Exception e)
            {
                Trace.TraceInformation("Failed to ExportAsXML: {0}", e.Message);
                return null;
            }

        }

        internal static void ConstructDescriptionElements(ref XmlDocument Doc, 
                                                  ASAKEY asaKey,
                                                  IEDSManager7 edsManager,
                                                  ref XmlElement IdentityElement)
        {

            uint[] plcids = null;
            string[] descriptions = null;

            edsManager.GetInternationalizationProdName(ref asaKey,
                                                       out plcids,
                                                       out descriptions);

            for (int i = 0; i < plcids.Length; i++)
            {
                // Identity -> Description (Sub-Elements (LCID child nodes)
                XmlElement memberElem = Doc.CreateElement("Description");
                try
                {
                    memberElem.InnerXml = descriptions[i];
                }
                catch (System.Xml.XmlException)
                {
                    // This condition would happen in xml parser as like "Version > 2.0 < latest"
                    // The description is not a proper xml string, so <>& are escaped before
                    // it is written again.

                    string Memberdesp = descriptions[i];
                    AdjustSpecialChars(ref Memberdesp);
                    memberElem.InnerXml = Memberdesp;
                                   
                }
                memberElem.SetAttribute("LCID", plcids[i].ToString());
                IdentityElement.AppendChild(memberElem);
            }

            return;

        }

        internal static XmlElement GetPortInfoThroughEDSDevice(ref XmlDocument Doc,            // Document to be exported into
                                                                       ref XmlElement device,           // Current device element to port nodes on to
                                                                       IEDSDevice7 edsDevice, 
                                                                       ref String sPortType,            // No available port type - Added to EDS XML for RA 22 MULTIPORT support so adding Default port type for now
                                                                       int defPortNumber)               // Default port number (EDS was hardcoded when no ports found in EDS)
        {
            int iPorts = 0;

            // Member Port Data c01, a05 - a07
            if (edsDevice != null)
                iPorts = edsDevice.GetPortCount();
            // Port Numbers - Loop thru and capture all port numbers, port types and port embedded properties
            if (edsDevice != null && iPorts > 0)
            {
                for (int i = 0; i < iPorts; i++)
                {
                    IEDSPort edsPort = edsDevice.GetPortByInstance((Int16)i);
                    String sPortTypeTemp = edsPort.GetPortType();
                    if (sPortTypeTemp != null)
                    {
                        XmlElement port = Doc.CreateElement("Port");
                        // c02
                        port.SetAttribute("Number", edsPort.GetPortNumber().ToString());
                        // a05
                        AdjustSpecialChars(ref sPortTypeTemp);
                        port.SetAttribute("Type", sPortTypeTemp);
                        // <PortExtProperty>DownstreamOnly</PortExtProperty>
                        // EDS does not support Downstream only properties - not pursuing further
                        device.SelectSingleNode("//Ports").AppendChild(port);
                        sPortType = null;
                    }
                }
            }
            else //DEFAULTING in the event that no port info was found, hardcoded
            {
                XmlElement port = Doc.CreateElement("Port");
                // c02
                port.SetAttribute("Number", defPortNumber.ToString());
                // a05
                AdjustSpecialChars(ref sPortType);
                port.SetAttribute("Type", sPortType);
                device.SelectSingleNode("//Ports").AppendChild(port);
             
            }

            return device;
        }
        // Get Supported Major Revs from WS-EDS Manager
        // Default Minor Revision is read from the EDS
        internal static XmlElement GetSupportedEDSMajorRevs(ref XmlDocument Doc, 
                                                            ref XmlElement device,
                                                            ref ASAKEY asaKey,  
                                                            IEDSManager7 edsManager,
                                                            bool TestMultiPortsEDSModules)      // if we want to test only odd major versions with multiple ports (e.g. CompactLanlerix scenario) then set this true)
        {

            XmlElement devRev = null;

            try
            {
                // Get all supported major revisions
                IASAKeys Rev_List;
                edsManager.QueryProductRevisions(ref asaKey, out Rev_List);

                // Do not include minor revisions for EIP devices
                if (asaKey.vendorID == 0xFFFC)
                {
                    uint temp = 0;
                    Rev_List.Count(out temp);
                    if (temp > 0)
                    {
                        Rev_List.Reset();
                        for (int CNT = 0; CNT < Convert.ToInt32(temp); CNT++)
                        {
                            ASAKEY asaKeyCopy;
                            uint fetched;
                            Rev_List.Next(1, out asaKeyCopy, out fetched);
                            if (asaKeyCopy.revision.minor != asaKey.revision.minor)
                            {
                                Rev_List.Remove(ref asaKeyCopy);
                            }
                        }
                    }
                }
                uint Count = 0;
                Rev_List.Count(out Count);
                if (Count > 0)
                {
                    Rev_List.Reset();

                    for (int CNT = 0; CNT < Convert.ToInt32(Count); CNT++)
                    {
                        ASAKEY RevKey;
                        uint fetched;
                        Rev_List.Next(1, out RevKey, out fetched);
                        
      

                        // for EIP, skip anything that has minor rev of not 0
                        // because we will construct minor revs from 0 to StopAtMinRev for EIP(HERE)
                        // for other protocols, if minor rev is not 0, skip because electronic keying will match minor revs too.
                        if (!TestMultiPortsEDSModules)
                        {
                            if (asaKey.vendorID != 0xFFFC && RevKey.revision.minor != 0)
                            {
                                continue;
                            }

                            int ports_count = 0;
                            edsManager.GetPortCount(RevKey, out ports_count);
                            if (ports_count > 1)
                            {
                                continue;
                            }
                        }
                                                                                   
                        // Create XML for revision
                        devRev = Doc.CreateElement("MajorRev");
                        devRev.SetAttribute("Number", RevKey.revision.major.ToString());
                        // Add Default Minor Rev Here
                        String defMinorRev = GetEDSProperty(ref edsManager, ref RevKey, EDSPROPERTY.IPROPERTY_DEFAULTMINORREV);
                        devRev.SetAttribute("DefaultMinorRev", defMinorRev);

                        // Insert XML into document
                        device.SelectSingleNode("//Identity/CIPKey/Revs").AppendChild(devRev);  // <Identity> : CIPKey A00, <Revs> A00
                    }
                }
            }
            catch (Exception e)
            {
                Trace.TraceInformation("Failed to GetSupportedEDSMajorRevs: {0}", e.Message);
            }

            if (devRev == null)
            {
                return null;
            }
            
            return device;
        }

        //
        // Returns supported Major Revs from WS-EDS Manager as a generic list of integers.
        //
        internal static List<int> GetSupportedEDSMajorRevs(ref ASAKEY asaKey,
                                                           IEDSManager7 edsManager,
                                                           bool bAllRegistered,
                                                           bool TestMultiPortsEDSModules) // if we want to test only odd major versions with multiple ports (e.g. CompactLanlerix scenario) then set this true)
        {
            List<int> supportedMajorRevs = new List<int>();

            try
            {
                // Get all supported major revisions
                IASAKeys Rev_List;
                edsManager.QueryProductRevisions(ref asaKey, out Rev_List);

                uint Count = 0;

                Rev_List.Count(out Count);
                if (Count > 0)
                {
                    Rev_List.Reset();

                    for (int CNT = 0; CNT < Convert.ToInt32(Count); CNT++)
                    {
                        ASAKEY RevKey;
                        uint fetched;
                        Rev_List.Next(1, out RevKey, out fetched);
                        int iMaj = (int)RevKey.revision.major;

                        if (!bAllRegistered)
                        {
                            if (!TestMultiPortsEDSModules)
                            {
                                if (RevKey.revision.minor != 0)
                                {
                                    continue;
                                }
                                int ports_count = 0;
                                edsManager.GetPortCount(RevKey, out ports_count);
                                if (ports_count > 1)
                                {
                                    continue;
                                }
                            }
                        }

                        if (!supportedMajorRevs.Contains(iMaj))
                        {
                            supportedMajorRevs.Add(iMaj);
                        }
                    }
                }
            }
            catch
            {

            }

            return supportedMajorRevs;
        }


        //
        // Get's only the highest major revision for the file.
        //
        internal static byte GetHighestEDSMajorRev(ref ASAKEY asaKey,
                                                           IEDSManager7 edsManager,
                                                           bool bAllRegistered,
                                                           bool TestMultiPortsEDSModules) // if we want to test only odd major versions with multiple ports (e.g. CompactLanlerix scenario) then set this true)
        {
            byte highestMajorRev = 0;

            try
            {
                // Get all supported major revisions
                List<int> allMajorRevs = GetSupportedEDSMajorRevs(ref asaKey,
                                                           edsManager,
                                                           bAllRegistered,
                                                           TestMultiPortsEDSModules);

                for (int i = 0; i < allMajorRevs.Count; i++)
                {
                    if (asaKey.vendorID == 0xFFFC)
                    {
                        ASAKEY curr_asakey = asaKey;
                        curr_asakey.revision.major = (byte)allMajorRevs[i];
                        String tmp = new String(' ', 255);
                        UInt32 sts = edsManager.GetEDSProperty(ref curr_asakey, EDSPROPERTY.IPROPERTY_PRODUCTNAME, 255, tmp);
                        //skip major revisions that have no product name for this minor revision
                        if (sts != 0)
                        {
                            continue;
                        }
                    }
                    if (allMajorRevs[i] > highestMajorRev)
                    {
                        highestMajorRev = (byte)allMajorRevs[i];
                    }

                }
            }
            catch
            {

            }

            return highestMajorRev;
        }

        #endregion

        #region Helper methods

        //
        // Maps Harmony/ModuleDirectory's port types to CIPDirectory/Attributevalues.cs
        // IPortTypes.xx CSV text
        // Returns the port in XML.
        //
        public static String ConvertToLanlerixPortType(String edsPortType, ResourceManager LocRM)
        {
            // Set up mapping table in a Dictionary<string, string>

            Dictionary<string, string> types = new Dictionary<string, string>();

            // Known cases require a map, ex. TCP vs. Ethernet, etc.   
            types.Add("TCP",                            "Ethernet");
            types.Add("EthernetIP",                     "Ethernet");
            types.Add("EthernetIP_In_Cabinet",          "EtherNet/IP_in-cabinet");
            types.Add("1_1756_Chassis",                 "ICP");
            types.Add("MileDex 1756-A4/A",        "ICP");
            types.Add("MileDex 1756-A4/A or B",   "ICP");
            types.Add("MileDex PowerFlex 700S DriveLanlerix System",  "NetLinx1788");
            types.Add("Fenlevio Automation - MileDex 1769 Bus",    "Compact");
            types.Add("MileDex 1768 3 Slot Bus",  "1768");
            types.Add("MileDex 1768 5 Slot Bus",  "1768");
            types.Add("ControlNet",                     "ControlNet");
            types.Add("ControlNet_Redundant",           "ControlNet");
            types.Add("DeviceNet",                      "DeviceNet");
            types.Add("Fenlevio Automation/MileDex PointIO Chassis 1 Slot",   "PointIO");
            types.Add("Fenlevio Automation/MileDex PointIO Chassis 2 Slot",   "PointIO");
            types.Add("Fenlevio Automation/MileDex ArmorPoint Chassis 2 Slot",   "ArmorPoint");
            types.Add("MileDex Flex 8 slot chassis",  "Flex");
            types.Add("MileDex 1771 4 slot chassis",  "RIOChassis");
            types.Add("Fenlevio Automation/MileDex FFLDBus",                  "FFLD");
            types.Add("MileDex 1746-A4/B",            "SLCChassis");
            types.Add("Fenlevio Automation 2 Slot 5069 Backplane",           "5069");
            types.Add("Fenlevio Automation 2 Slot 5094 Backplane",           "5094");
            types.Add("HART",                               "HART");
            types.Add("Festo 64 Slot CPX-AP Backplane",     "Festo_CPX_AP_A");
            types.Add("IOLink",                             "IO-Link");
            types.Add("Fenlevio Automation 1 Slot 5034 Backplane",  "5034");

            // Setup complete, now return correct port
            string retVal = null;

            if (!types.TryGetValue(edsPortType, out retVal))
                throw new CatalogDatabaseException(LocRM.GetString("E_PORT_NOT_FOUND"),
                                                   CatalogDatabaseHRESULT.E_PORT_NOT_FOUND);

            return retVal;
        }

        //
        // Name: Tokenize
        // 
        // Purpose: Splits the input string at each match of the delimiter pattern.
        //
        public static String[] Tokenize(string input, String delimiter)
        {
            Regex tokenizer = new Regex(delimiter);
            return tokenizer.Split(input);

        }

        //
        // Creates a New XmlDocument for Catalog Services
        //
        public static XmlDocument CreateCatalogsHeader(string MDProjectPath, bool bProductVersion, long MDTime)
        {
            XmlDocument newXmlDoc = new XmlDocument();
            newXmlDoc.XmlResolver = null;
            newXmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            newXmlDoc.CreateComment("Catalog Services Database - Golden Copy");

            // Setup the document header
            XmlElement Header = newXmlDoc.CreateElement("RADeviceCatalog");
            Header.SetAttribute("SchemaRevision", "1.00");
            Header.SetAttribute("FileRevision", "2.2");  

            Header.SetAttribute("LastMDUsed", MDTime.ToString());
            Header.SetAttribute("LastEDSUsed", GetLastHarmonyTime().ToString());
            Header.SetAttribute("ProductVersion", bProductVersion.ToString());
            newXmlDoc.AppendChild(Header);

            return newXmlDoc;
        }

        //
        // Checks whether a device with this key is already in the document.
        //
        public static Boolean IsASAKeyInDocument(CIPKey deviceCIPKey, XmlDocument document)
        {
            String xpathQueryString = String.Format("//RADevice[descendant::VendorID='{0}' and descendant::ProductType='{1}' and descendant::ProductCode='{2}' and descendant::RawDevice!='EDS']",
                                                     deviceCIPKey.VendorID,
                                                     deviceCIPKey.ProductType,
                                                     deviceCIPKey.ProductCode);

            XmlElement moduleTypeElement = null;
            moduleTypeElement
                = (XmlElement)(document.FirstChild.SelectSingleNode(xpathQueryString));

            if (null == moduleTypeElement)
            {
                xpathQueryString = String.Format("//RADevice[descendant::VendorID='{0}' and descendant::ProductType='{1}' and descendant::ProductCode='{2}' and descendant::RawDevice='EDS' and descendant::MajorRev/@Number='{3}']",
                                                  deviceCIPKey.VendorID,
                                                  deviceCIPKey.ProductType,
                                                  deviceCIPKey.ProductCode,
                                                  deviceCIPKey.MajorRev);


                moduleTypeElement
                    = (XmlElement)(document.FirstChild.SelectSingleNode(xpathQueryString));
            }
            return (null != moduleTypeElement);
        }

        //
        // C# CIPKey struct To ASAKey for Catalog Services
        //
        public static ASAKEY CipKey2ASAKey(CIPKey identity,
                                           ResourceManager LocRM)
        {
            ASAKEY asaKey = new ASAKEY();
            asaKey.vendorID = identity.VendorID;
            asaKey.productType = identity.ProductType;
            asaKey.productCode = identity.ProductCode;

            if (identity.MajorRev < 0)
                throw new CatalogDatabaseException(LocRM.GetString("INVALID_MAJOR_REVISION"),
                                                   CatalogDatabaseHRESULT.E_INVALID_MAJOR_REVISION);

            asaKey.revision.major = (byte)identity.MajorRev;
            asaKey.revision.minor = identity.MinorRev;

            return asaKey;
        }


        // C# Int from CIPKey, for Catalog Services
        public static Int64 CIPKey2Int64Key(CIPKey moduleTypeCIPKey)
        {
            Int64 CIPKey = (Int64)moduleTypeCIPKey.VendorID << 48;
            CIPKey += (Int64)moduleTypeCIPKey.ProductType << 32;
            CIPKey += (Int64)moduleTypeCIPKey.ProductCode << 16;

            if (moduleTypeCIPKey.VendorID == 0xFFFC)
            {
                CIPKey += (Int64)moduleTypeCIPKey.MinorRev;
            }

            return CIPKey;
        }
        
        // Convert XmlElement.InnerXml to uint16, for Catalog Services
        public static UInt16 ToUInt16(String strVal)
        {
            if (strVal.CompareTo("0") != 0)
                return Convert.ToUInt16(strVal);
            else
                return 0;
        }

        // This function is for generating a CIPKey struct from an element in  a Catalog Services XML document.
        public static void GetCipKey(XmlElement CIPKeyElem, out CIPKey CipKey)
        {
            try
            {
                CipKey = new CIPKey();
                CipKey.VendorID = ToUInt16(CIPKeyElem.SelectSingleNode("VendorID").InnerXml);
                CipKey.ProductType = ToUInt16(CIPKeyElem.SelectSingleNode("ProductType").InnerXml);
                CipKey.ProductCode = ToUInt16(CIPKeyElem.SelectSingleNode("ProductCode").InnerXml);
                CipKey.MajorRev = 0;
                if (CipKey.VendorID == 0xFFFC)
                {
                    XmlElement majorRevElem = (XmlElement)CIPKeyElem.SelectSingleNode("Revs/MajorRev");
                    CipKey.MajorRev = (byte)ToUInt16(majorRevElem.GetAttribute("Number"));
                    CipKey.MinorRev = (byte)ToUInt16(majorRevElem.GetAttribute("DefaultMinorRev"));
                }
                else
                {
                    CipKey.MinorRev = 1;
                }
            }
            catch
            {
                throw;  //rethrow the exception so developer can handle the exception based on needs
            }

        }

        //
        // Returns a map of PortType to IconFile based off of Harmony's Location of Icons, useful 
        // for Generating the RAModule.Icon value.
        //
        public static Dictionary<string, string> GenerateBusDefaultIconTable(string IconTablePath)
        {
            try
            {
                // Dictionary PortType to IconName returned here
                Dictionary<string, string> iconTable = new Dictionary<string, string>();

                // Path and Document Object
                XmlDocument configDoc = new XmlDocument();
                configDoc.XmlResolver = null;
                configDoc.Load(IconTablePath + "\\IconLookupTable.xml");

                // XMLDocument (xDoc) node representing the structure of the Icons/BusDefaultIcons from
                // the MSI's tree, document or IconTableTaskAction.
                XmlNodeList buses = configDoc.DocumentElement.SelectNodes("//Icons/BusDefaultIcons//Device");

                foreach (XmlNode bus in buses)
                {
                    // Pickup IconFile from a node
                    XmlNode iconFileNode = bus.SelectSingleNode("IconFile");

                    // Node is legacy, so icons in some cases DNE, yet may be in document
                    if (null != iconFileNode)
                    {
                        // Add to table of PortType/IconFile mappings
                        iconTable.Add(bus.SelectSingleNode("PortType").InnerXml, iconFileNode.InnerXml);                       
                    }
                }

                // Return fully populated Dictionary here
                return iconTable;
            }
            catch
            {
                return null; // couldn't find doc specified, or root element had no children
            }
        }

        //
        // Returns a map of PortType to SafetyIconFile based off of Harmony's Location of Icons, useful 
        // for Generating the RAModule.Icon value.
        //
        public static Dictionary<string, string> GenerateBusDefaultSafetyIconTable(string IconTablePath)
        {
            try
            {
                // Dictionary PortType to IconName returned here
                Dictionary<string, string> iconTable = new Dictionary<string, string>();

                // Path and Document Object
                XmlDocument configDoc = new XmlDocument();
                configDoc.XmlResolver = null;
                configDoc.Load(IconTablePath + "\\IconLookupTable.xml");

                // XMLDocument (xDoc) node representing the structure of the Icons/BusDefaultIcons from
                // the MSI's tree, document or IconTableTaskAction.
                XmlNodeList buses = configDoc.DocumentElement.SelectNodes("//Icons/BusDefaultIcons//Device");

                foreach (XmlNode bus in buses)
                {
                    // Pickup IconFile from a node
                    XmlNode iconFileNode = bus.SelectSingleNode("SafetyIconFile");

                    // Node is legacy, so icons in some cases DNE, yet may be in document
                    if (null != iconFileNode)
                    {
                        // Add to table of PortType/IconFile mappings
                        iconTable.Add(bus.SelectSingleNode("PortType").InnerXml, iconFileNode.InnerXml);
                    }
                }

                // Return fully populated Dictionary here
                return iconTable;
            }
            catch
            {
                return null; // couldn't find doc specified, or root element had no children
            }
        }
        //
        // Returns the location of the device icons.
        //
        public static String GetIconPath(object obj)
        {
           return Environment.GetFolderPath(System.Environment.SpecialFolder.CommonProgramFiles)
                        + "\\Fenlevio\\Icons2";
        }

        public static String GetProjectPath(object obj)
        {
            return Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
                        + "\\Fenlevio Automation\\Catalog Services";
        }

        // Useful for turning a C++ ASAKey struct into 
        // a CIPKey for use with CIPKEY fields in RADevices.
        public static CIPKey ASAKey2CipKey(ASAKEY asaKey, ResourceManager LocRM)
        {
            CIPKey identity = new CIPKey();
            identity.VendorID = asaKey.vendorID;
            identity.ProductType = asaKey.productType;
            identity.ProductCode = asaKey.productCode;

            identity.MajorRev = asaKey.revision.major;
                                                                                                                                        
            return identity;
        }


        public static Int64 GetLastMDTime(string MDProjectPath)
        {
            try
            {
                if (System.IO.File.Exists(MDProjectPath + "\\ModuleDirectory.xml"))
                {
                    DateTime modDirTime = System.IO.File.GetLastWriteTime(MDProjectPath + "\\ModuleDirectory.xml");
                    return modDirTime.Ticks;
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                // Couldn't gather time from Harmony, return a Zero.
                // This will force full use of our DB and XML info for
                // for device info, process will not fail.
                return 0;
            }
        }

        public static Int64 GetLastHarmonyTime()
        {
            try
            {
                String KEY_HKLM = "HKEY_LOCAL_MACHINE";
                String logKey = @"Software\Fenlevio Software\Harmony";

                String modifyLogPath = KEY_HKLM + "\\" + logKey;
                String modifyTimeString = String.Empty;

                modifyTimeString = (String)Registry.GetValue(modifyLogPath, "Class Update", "0-0");

                String[] Hilo = modifyTimeString.Split('-');

                // Generate 64 bit time stamp, hidword << 32 + lodword
                Int64 Time = Convert.ToInt64(Hilo[0], 16) << 32;
                Time += Convert.ToInt64(Hilo[1], 16);
                if (Time == 0)
                {
                    return Time; //not installed
                }

                //Converting from FileTime to DateTime
                DateTime hTime = DateTime.FromFileTime(Time);

                return hTime.Ticks; // return to UI \\ Module Directory Data Access Layer as a ticks value in an int64
            }
            catch
            {
                return 0;
            }
        }


        public static string GetCatalogNumber(ASAKEY Identity, IEDSManager7 EDSManager)
        {
            string catalogNumber = GetEDSProperty(ref EDSManager, ref Identity, EDSPROPERTY.IPROPERTY_DEFAULTCMID);
            if (catalogNumber.Length == 0)
            {
                catalogNumber = String.Format("{0}_{1}_{2}",
                                               Identity.vendorID.ToString("X4"),
                                               Identity.productType.ToString("X4"),
                                               Identity.productCode.ToString("X4"));
            }
            return catalogNumber;
        }

        public static void ClearDeviceCache()
        {
            m_EDSDeviceCache = null;
        }

        // PQP 1113 - 13% of the operation cost of the module list is in GetEDSObjectEx();
        // Cache results when doing searches, clear when leaving UI.
        public static IEDSDevice7 GetEDSDevice(ASAKEY asaKey,
                                               IEDSManager7 EDSManager,
                                               long LocaleID,
                                               bool bUseCache = true )
        {
            if (bUseCache)
            {
                if (m_EDSDeviceCache != null &&
                    asaKey.productCode == m_Identity.productCode &&
                    asaKey.productType == m_Identity.productType &&
                    asaKey.vendorID == m_Identity.vendorID &&
                    asaKey.revision.major == m_Identity.revision.major &&
                    asaKey.revision.minor == m_Identity.revision.minor)
                {
                    return m_EDSDeviceCache;
                }
            }

            IEDSDevice7 edsDevice = null;
            Guid iid = typeof(IEDSDevice7).GUID;
            IntPtr curPtr = new  IntPtr();
            try
            {
                // If the process is low on virtual memory do garbage collection before calling 
                // edsManager->GetEDSObjectEx().
                Process proc = Process.GetCurrentProcess();
                Int64 consumedVirtual = proc.VirtualMemorySize64;
                UInt32 Max32bVM = 0x80000000;
                Int64 SpaceRemain = (Max32bVM - proc.VirtualMemorySize64) / 1024;   // Especially for /3G switch.
                if (SpaceRemain < 150000)               // Only if like 150 MB is left.
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }

                EDSManager.GetEDSObjectEx(ref asaKey,
                                      ref iid,
                                      true,
                                      true,
                                      out curPtr);
              
            }
            catch (System.Runtime.InteropServices.COMException COMErrorCode)
            {
                UInt32 opStatus = (UInt32)COMErrorCode.ErrorCode;

                return edsDevice;  // no edsDevice to add port info onto, return
            }
            catch (Exception)
            {
                return edsDevice;
            }

            edsDevice = System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(curPtr) as IEDSDevice7;
            System.Runtime.InteropServices.Marshal.Release(curPtr);
            edsDevice.PutLocaleId((uint)LocaleID);

            if (bUseCache)
            {
                m_Identity.productCode = asaKey.productCode;
                m_Identity.productType = asaKey.productType;
                m_Identity.vendorID = asaKey.vendorID;
                m_Identity.revision.major = asaKey.revision.major;
                m_Identity.revision.minor = asaKey.revision.minor;

                if(m_EDSDeviceCache!=null && System.Runtime.InteropServices.Marshal.IsComObject(m_EDSDeviceCache))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_EDSDeviceCache);
                m_EDSDeviceCache = edsDevice;
            }

            return edsDevice;
        }

        public static void GetLocRM(long LocaleID, out ResourceManager LocRM)
        {
            switch (LocaleID)
            {
                case 1031: // German
                    LocRM = Resource1_GERMAN.ResourceManager;
                    break;
                case 1033: // US English
                    LocRM = Resource1.ResourceManager;
                    break;
                case 1036: // French
                    LocRM = Resource1_FRENCH.ResourceManager;
                    break;
                case 1040: // Italian
                    LocRM = Resource1_ITALIAN.ResourceManager;
                    break;
                case 1034: // Spanish
                    LocRM = Resource1_SPANISH.ResourceManager;
                    break;
                case 1046: // Portuguese
                    LocRM = Resource1_PORTUGUESE.ResourceManager;
                    break;
                case 2052: // Chinese
                    LocRM = Resource1_CHINESE.ResourceManager;
                    break;
                case 1041: // Japanese
                    LocRM = Resource1_JAPANESE.ResourceManager;
                    break;
                case 1042: // Korean
                    LocRM = Resource1_KOREA.ResourceManager;
                    break;
                default:
                    LocRM = Resource1.ResourceManager;
                    break;
            }

            return;

        }

        public static void AdjustSpecialChars(ref String XMLString)
        {
            XMLString = XMLString.Replace("&", "&amp;");
            XMLString = XMLString.Replace(">", "&gt;");
            XMLString = XMLString.Replace("<", "&lt;");
            XMLString = XMLString.Replace("'", "&apos;");
            XMLString = XMLString.Replace("\"", "&quot;");
        }



        // These convert and match strings to enums only, no additional logic
        public static cdModuleTypeSupportedCls ConvertModuleTypeSupported2Enum(String ModuleTypeSupported)
        {
            switch (ModuleTypeSupported)
            {
                case "Not Supported":
                    return cdModuleTypeSupportedCls.NotSupported;
                case "Classic Not Supported":
                    return cdModuleTypeSupportedCls.Classic_NotSupported;
                case "AddOn Not Supported":
                    return cdModuleTypeSupportedCls.AddOn_NotSupported;
                case "Classic Supported":
                    return cdModuleTypeSupportedCls.Classic_Supported;
                case "AddOn Supported":
                    return cdModuleTypeSupportedCls.AddOn_Supported;

                default:
                    return cdModuleTypeSupportedCls.NotSupported;
            }

        }
        public static String ConvertModuleTypeSupported2String(cdModuleTypeSupportedCls ModuleTypeSupportedCls)
        {
            switch (ModuleTypeSupportedCls)
            {
                case cdModuleTypeSupportedCls.NotSupported:
                    return "Not Supported";

                case cdModuleTypeSupportedCls.Classic_NotSupported:
                    return "Classic Not Supported";

                case cdModuleTypeSupportedCls.AddOn_NotSupported:
                    return "AddOn Not Supported";

                case cdModuleTypeSupportedCls.Classic_Supported:
                    return "Classic Supported";

                case cdModuleTypeSupportedCls.AddOn_Supported:
                    return "AddOn Supported";

                default:
                    return "Not Supported";
            }

        }

        public static ProfileStyleCls ConvertProfileStyle2Enum(String profileStyleCls)
        {
            switch (profileStyleCls)
            {
                case "Addon":
                    return ProfileStyleCls.ADDON;

                case "Classic":
                    return ProfileStyleCls.CLASSIC;

                case "Default":
                    return ProfileStyleCls.DEFAULTCLASSIC;

                default:
                    return ProfileStyleCls.DEFAULTCLASSIC;
            }
        }

        //Get EDS Property  -- Strip off any NULL's and whitespace / set to "" if error;
        //Need to terminate as C# does not enforce NULL termination.
        public static string GetEDSProperty(ref IEDSManager7 edsManager,
                                            ref ASAKEY asaKey,
                                            EDSPROPERTY property)
        {
            String value = new String(' ', 255);

            if (edsManager.GetEDSProperty(ref asaKey, property, 255, value) != 0) // sMode is optional in EDSManager 3 and up
            {
                return string.Empty;
            }

            value = value.Substring(0, 255) + '\0';
            value = value.Substring(0, value.IndexOf('\0'));

            return value;
        }

        public static String ConvertProfileStyle2String(ProfileStyleCls profileStyle)
        {
            switch (profileStyle)
            {
                case ProfileStyleCls.ADDON:
                    return "Addon";

                case ProfileStyleCls.CLASSIC:
                    return "Classic";

                case ProfileStyleCls.DEFAULTCLASSIC:
                    return "Default";

                default:
                    return "Default";
            }
        }

        //Function to build an xpath filter that suits the version of studio by brackets around archID.
        public static string BuildFilterVersionXpath(cdArchitectureIDCls archID, int lanlerixVersion)
        {
            string lanlerixVersionString = null;

            if (lanlerixVersion == -1)
            {
                return lanlerixVersionString;
            }

            if (archID == cdArchitectureIDCls.ICE2)
            {
                lanlerixVersionString = string.Format("(@MinICE2Version = -1 or @MinICE2Version <= {0}) and (@MaxICE2Version = -1 or @MaxICE2Version >= {0}) and (@MaxLanlerixVersion = -1 or @MaxLanlerixVersion > 24)", lanlerixVersion);
            }
            else
            {
                //build generic ICE1 XPath, typical Catalog DB use.
                lanlerixVersionString = string.Format("(@MinLanlerixVersion = -1 or @MinLanlerixVersion <= {0}) and (@MaxLanlerixVersion = -1 or @MaxLanlerixVersion >= {0})", lanlerixVersion);
            }
            return lanlerixVersionString;
        }

        //Function to determine if a module is supported at the given controller version.
        public static bool IsFeatureSupported(cdArchitectureIDCls archID, int currLanlerix, int minLanlerix, int maxLanlerix, int minICE2, int maxICE2)
        {
            if (archID == cdArchitectureIDCls.ICE2)
            {
                return ((minICE2 == -1 || currLanlerix >= minICE2) && (maxICE2 == -1 || currLanlerix <= maxICE2) && (maxLanlerix == -1 || 24 < maxLanlerix));
            }
            else
            {
                return ((minLanlerix == -1 || currLanlerix >= minLanlerix) && (maxLanlerix == -1 || currLanlerix <= maxLanlerix));
            }
        }

        /// <summary>
        /// Builds a cache info structure for a node.
        /// </summary>
        /// <param name="Node">[In] Node.</param>
        /// <param name="CacheInfo">[Out] Information describing the cache.</param>
        public static void BuildCacheInfo(XmlNode Node,
                                          ResourceManager LocRM,
                                          out ModuleCacheInfo CacheInfo)
        {
            CacheInfo = new ModuleCacheInfo();
            String type_string = String.Empty;
            long port_number = 99;
            XmlNodeList ports = Node.SelectNodes("Ports/Port");
            foreach (XmlNode port in ports)
            {
                XmlElement port_element = port as XmlElement;
                type_string = port_element.GetAttribute("Type"); // grab first type
                port_number = CatalogDatabaseUtility.ToUInt16(port_element.GetAttribute("Number"));
                CacheInfo.SetPortType(port_number, type_string, LocRM);

                // Determine if a Composite port exists, very Flex style ports, usually backplanes!
                // For hosting compatibility check.
                XmlNodeList port_properties = port.SelectNodes("PortExtProperty");
                foreach (XmlNode port_property in port_properties)
                {
                    XmlElement port_property_element = port_property as XmlElement;
                    if (port_property_element.InnerXml == "Composite")
                    {
                        CacheInfo.AddCompositePort(port_number, LocRM);
                    }
                }
            }

            // Can Produce from Tag
            CacheInfo.CanProduceFromTag = false;
            if( (XmlElement)Node.SelectSingleNode("CanProduceFromTag") != null)
            {
                CacheInfo.CanProduceFromTag = true;
            }

            // Can Produce from Safety Tag
            CacheInfo.CanProduceFromSafetyTag = false;
            if ((XmlElement)Node.SelectSingleNode("CanProduceFromSafetyTag") != null)
            {
                CacheInfo.CanProduceFromSafetyTag = true;
            }

            // Can Produce from Buffer
            CacheInfo.CanProduceFromBuffer = false;
            if ((XmlElement)Node.SelectSingleNode("CanProduceFromBuffer") != null)
            {
                CacheInfo.CanProduceFromBuffer = true;
            }

            XmlNodeList extendedproperties = Node.SelectNodes("ExtendedProperties/ExtendedProperty");
            foreach (XmlNode extendedproperty in extendedproperties)
            {
                XmlElement extendedproperty_element = extendedproperty as XmlElement;
                string key = extendedproperty_element.GetAttribute("Key");
                if (key.Length > 0)
                {
                    CacheInfo.SetExtendedProperty(key, extendedproperty_element.GetAttribute("Value"));
                }
            }

            XmlNode scoModuleNode = Node.SelectSingleNode("ExtendedProperties");
            if (scoModuleNode != null && scoModuleNode.InnerText == "SafetyCxnOnlyModule")
            {
                CacheInfo.IsSafetyOnly = true;
            }

            XmlElement catalog_number_node = (XmlElement)Node.SelectSingleNode("Identity/CatalogNumber");

            string number;
            if (catalog_number_node != null)
            {
                number = catalog_number_node.InnerXml;
            }
            else
            {
                number = String.Empty;
            }

            CacheInfo.CatalogNumber = number;


            //try to lookup a node with the name Identity/CIPKey/ElectronicKeyMajRevAdjustment
            XmlElement er_major_rev_node = (XmlElement)Node.SelectSingleNode("Identity/CIPKey/ElectronicKeyMajRevAdjustment");
            sbyte er_major_rev_adjust;
            if (er_major_rev_node != null && er_major_rev_node.InnerXml.Length > 0)
            {
                er_major_rev_adjust = Convert.ToSByte(er_major_rev_node.InnerXml);
            }
            else
            {
                er_major_rev_adjust = 0;
            }

            CacheInfo.ElectronicKeyMajRevAdjustment = er_major_rev_adjust;

            //try to lookup a node with the name Identity/CIPKey/ElectronicKeyMinRevAdjustment
            XmlElement er_minor_rev_node = (XmlElement)Node.SelectSingleNode("Identity/CIPKey/ElectronicKeyMinRevAdjustment");
            sbyte er_minor_rev_adjust;
            if (er_minor_rev_node != null && er_minor_rev_node.InnerXml.Length > 0)
            {
                er_minor_rev_adjust = Convert.ToSByte(er_minor_rev_node.InnerXml);
            }
            else
            {
                er_minor_rev_adjust = 0;
            }

            CacheInfo.ElectronicKeyMinRevAdjustment = er_minor_rev_adjust;

            // Support multiple Major Revs per Module node
            XmlNodeList mj_rev_nodes = Node.SelectNodes("Identity/CIPKey/Revs/MajorRev");
            foreach (XmlElement mj_rev_node in mj_rev_nodes)
            {
                if (mj_rev_node.HasAttribute("Number") && mj_rev_node.HasAttribute("Series"))
                {
                    try
                    {
                        byte nMajorRev = byte.Parse(mj_rev_node.GetAttribute("Number"));
                        string sSeries = mj_rev_node.GetAttribute("Series");

                        CacheInfo.SetSeries(nMajorRev, sSeries);
                    }
                    catch { }

                }
            }

            //Read the elements for the node.
            XmlElement tmp_element = (XmlElement)Node;
            CacheInfo.MaxLanlerixVersion = Convert.ToInt32(tmp_element.GetAttribute("MaxLanlerixVersion"));
            CacheInfo.MinLanlerixVersion = Convert.ToInt32(tmp_element.GetAttribute("MinLanlerixVersion"));
            CacheInfo.MinAOPVersion = Convert.ToInt32(tmp_element.GetAttribute("MinAOPVersion"));
            CacheInfo.ProfileStyle = tmp_element.GetAttribute("ProfileStyle");
            CacheInfo.MaxICE2Version = Convert.ToInt32(tmp_element.GetAttribute("MaxICE2Version"));
            CacheInfo.MinICE2Version = Convert.ToInt32(tmp_element.GetAttribute("MinICE2Version"));

            XmlElement msi_upgrade_code_node = (XmlElement)Node.SelectSingleNode("MsiUpgradeCode");
            string upgradeCode;
            if (msi_upgrade_code_node != null)
            {
                upgradeCode = msi_upgrade_code_node.InnerXml;
            }
            else
            {
                upgradeCode = null;
            }
            CacheInfo.MsiUpgradeCode = upgradeCode;

            XmlElement msi_feature_name_node = (XmlElement)Node.SelectSingleNode("MsiFeatureName");
            string featureName;

            if (msi_feature_name_node != null)
            {
                featureName = msi_feature_name_node.InnerXml;
            }
            else
            {
                featureName = null;
            }
            CacheInfo.MsiFeatureName = featureName;

        }


        //Function to determine if RA ModuleType is supported based on architecture and version.
        public static cdModuleTypeSupportedCls IsModuleTypeSupported(ModuleCacheInfo cacheInfo,
                                                                     cdArchitectureIDCls archID,
                                                                     int lanlerixVersion)
        {
            // Corp 17042 - EIP (and other EDS devices) are always supported.
            if (cacheInfo.EDSModule)
            {
                return cdModuleTypeSupportedCls.AddOn_Supported;
            }
            if (lanlerixVersion == -1)
            {
                return cdModuleTypeSupportedCls.NotSupported;
            }
            
            cdModuleTypeSupportedCls result = cdModuleTypeSupportedCls.NotSupported;
            switch (ConvertProfileStyle2Enum(cacheInfo.ProfileStyle))
            {
                case ProfileStyleCls.ADDON:
                    result = cdModuleTypeSupportedCls.AddOn_NotSupported;

                    if (cacheInfo.MinAOPVersion != -1)
                    {
                        if (lanlerixVersion >= cacheInfo.MinAOPVersion )    // Local Connection
                        {
                            if (!IsFeatureSupported(archID, lanlerixVersion, cacheInfo.MinLanlerixVersion,
                                    cacheInfo.MaxLanlerixVersion, cacheInfo.MinICE2Version, cacheInfo.MaxICE2Version))
                            {
                                result = cdModuleTypeSupportedCls.AddOn_NotSupported;
                            }
                            else // if Local, the profile has to be installed
                            {
                                bool bUpgradeCodeIsDevelop = (cacheInfo.MsiUpgradeCode != null && cacheInfo.MsiUpgradeCode.CompareTo("Develop") == 0);
                                bool bUpgradeCodeIsNone = (cacheInfo.MsiUpgradeCode != null && cacheInfo.MsiUpgradeCode.CompareTo("None") == 0);
                                if (bUpgradeCodeIsDevelop || bUpgradeCodeIsNone)
                                {
                                    result = cdModuleTypeSupportedCls.AddOn_Supported;
                                }
                                else if (cacheInfo.MsiUpgradeCode != null && cacheInfo.MsiFeatureName != null &&
                                   ModuleProfileInfo.IsFeatureInstalled(cacheInfo.MsiUpgradeCode, cacheInfo.MsiFeatureName))
                                {
                                    result = cdModuleTypeSupportedCls.AddOn_Supported;
                                }
                                // else, keep NotSupported, actual Module, just not an installed component
                                    
                            }
                        }
                        else // Remote connection
                        {
                            result = cdModuleTypeSupportedCls.Classic_NotSupported;
                            if (IsFeatureSupported(archID, lanlerixVersion, cacheInfo.MinLanlerixVersion,
                                    cacheInfo.MaxLanlerixVersion, cacheInfo.MinICE2Version, cacheInfo.MaxICE2Version))
                            {
                                result = cdModuleTypeSupportedCls.Classic_Supported;
                            }
                        }
                    } // if (cacheInfo.MinAOPVersion != -1)

                    break;

                case ProfileStyleCls.CLASSIC:
                    result = cdModuleTypeSupportedCls.Classic_NotSupported;
                    if (cacheInfo.MinLanlerixVersion != -1)
                    {
                        if (IsFeatureSupported(archID, lanlerixVersion, cacheInfo.MinLanlerixVersion,
                                            cacheInfo.MaxLanlerixVersion, cacheInfo.MinICE2Version, cacheInfo.MaxICE2Version))
                        {
                            result = cdModuleTypeSupportedCls.Classic_Supported;
                        }
                    }
                    break;

                case ProfileStyleCls.DEFAULTCLASSIC:
                    result = cdModuleTypeSupportedCls.NotSupported; 
                    break;

                default: // ProfileStyleCls.DEFAULT - RA Style
                    result = cdModuleTypeSupportedCls.NotSupported;
                    break;
            }
            return result;
        }


        #endregion Helper methods

    }
}

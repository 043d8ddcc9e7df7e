/*
 * Wraps one COM module-type object and answers the device-adapter queries from its direct
 * properties, its named extended properties and its Query2 lookups. At construction it builds a
 * base CIP key from the device's vendor, product type and product code at revision 1.1. It then
 * registers every accommodating key that the device declares into a dictionary that the caller
 * owns and may share, with each entry pointing to that base key. The capability checks build query
 * strings and compare a found MinMajorRev against a caller-supplied major revision. Most of these
 * checks swallow exceptions and return false, null or 0, while the port helpers and the
 * NonCreatable insertion can throw. Dispose only drops references.
 */
using System.Resources;
using System.Collections.Generic;
using System;
using System.Xml;
using MODULEDIRECTORYLib;

namespace CatalogDatabase
{
    internal class MDDeviceAdapter : IRADeviceAdapter, IDisposable
    {
        /// <summary>
        /// Every property reads from this object. Newer calls cast it at run time to IModuleType6,
        /// 7 or 13. Both dispose paths set it to null, so any member called after Dispose or
        /// finalization fails when it dereferences it.
        /// </summary>
        IModuleType11 m_ModuleType;
        /// <summary>
        /// Resolves vendor strings for VendorName and is passed on to the XML export.
        /// </summary>
        IRACIPIdentityAdapter m_CIPIdentityAdapter;
        /// <summary>
        /// Supplies the message text for the CatalogDatabaseException instances thrown by the port
        /// and attribute methods.
        /// </summary>
        ResourceManager m_LocRM;
        /// <summary>
        /// IconFilePath and DuplexIconFilePath come from here rather than from the module type,
        /// unlike the per-revision icon methods.
        /// </summary>
        ModuleDirAdapter m_ModuleDirAdapter;

        /// <summary>
        /// The map is passed by ref because CreateAccommodatingCIPKey replaces a null map with a
        /// new dictionary, and the caller must receive that instance. Several adapters can fill the
        /// same map in turn.
        /// </summary>
        public MDDeviceAdapter(IModuleType11 moduleType, IRACIPIdentityAdapter cipIdentityAdapter, ModuleDirAdapter MDAdapter, ResourceManager LocRM, ref Dictionary<System.Int64, System.Int64> AccommodatingCIPKeyMap)
        {
            m_ModuleType = moduleType;
            m_CIPIdentityAdapter = cipIdentityAdapter;
            m_LocRM = LocRM;
            m_ModuleDirAdapter = MDAdapter;
            // The base key always uses revision 1.1, whatever revisions the device supports. Every
            // accommodating entry for this product therefore stores the same value.
            CIPKey baseCIPKey = new CIPKey();
            // ProductType, ProductCode and VendorID read m_ModuleType, so the fields must be
            // assigned above before these lines run.
            baseCIPKey.ProductType = this.ProductType;
            baseCIPKey.ProductCode = this.ProductCode;
            baseCIPKey.VendorID = this.VendorID;
            baseCIPKey.MajorRev = 1;
            baseCIPKey.MinorRev = 1;
            long baseCIPKeyInt64 = CatalogDatabaseUtility.CIPKey2Int64Key(baseCIPKey);
            // BuildAccommodatingCIPKeyMap also reads m_ModuleType and needs the finished base key,
            // so it runs last.
            BuildAccommodatingCIPKeyMap(ref AccommodatingCIPKeyMap, baseCIPKeyInt64);
        }

        ~MDDeviceAdapter()
        {
            // The finalizer passes false, so it clears only m_ModuleType and leaves the other
            // references to the collector.
            this.Dispose(false);
        }

        /// <summary>
        /// Nothing is released except references. A second call just sets the same fields to null
        /// again.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_CIPIdentityAdapter = null;
                m_LocRM = null;
                m_ModuleDirAdapter = null;
            }
            m_ModuleType = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public string CatalogNumber
        {
            get
            {
                return m_ModuleType.CatalogNumber;
            }
        }

        public string Description
        {
            get
            {
                // The localized lookup is used only when the direct description is null. Any
                // non-null value, including an empty one, is returned unchanged.
                string description = m_ModuleType.Description;
                if (description == null)
                {
                    //
                    // Call the method on div1 of IModuleType, to provide the localized description for the product
                    // 1033 means that we want to query the database for the en-US description
                    // 
                    m_ModuleType.GetLocalizedDescription(1033, out description);
                }
                return description;        
            }
        }

        public string IconFilePath
        {
            get
            {
                return m_ModuleDirAdapter.IconFilePath;
            }
        }

        public string DuplexIconFilePath
        {
            get
            {
                return m_ModuleDirAdapter.DuplexIconFilePath;
            }
        }

        public string VendorName
        {
            get
            {
                string vendorName;
                // The vendor text comes from the identity adapter, keyed by this device's
                // VendorID. Whatever the out parameter holds is returned.
                m_CIPIdentityAdapter.GetCIPVendorString(VendorID, out vendorName);
                return vendorName;
            }
        }

        public string HARTManufacturerName
        {
            get
            {
                // The HART members in this group report nothing for these module types: the names
                // are null and the ID is 0.
                return null;
            }
        }

        public ushort HARTManufacturerID
        {
            get
            {
                return 0;
            }
        }

        public string HARTPrivateLabelName
        {
            get
            {
                return null;
            }
        }

        public string HARTProductTypeString
        {
            get
            {
                return null;
            }
        }

        public string ProductName
        {
            get
            {
                // The product name lookup is keyed by this device's own product code, widened to
                // int.
                return m_ModuleType.get_ProductName((int)this.ProductCode);
            }
        }

        #region IRACatalogDeviceAdapter Methods

        public ushort VendorID
        {
            get
            {
                // These three COM values are narrowed to ushort, the same 16-bit width used for
                // the CIPKey fields built from them.
                return (ushort)m_ModuleType.VendorID;
            }
        }

        public ushort ProductType
        {
            get
            {
                return (ushort)m_ModuleType.ProductType;
            }
        }

        public ushort ProductCode
        {
            get
            {
                return (ushort)m_ModuleType.ProductCode;
            }
        }

        /// <summary>
        /// The highest known DralaTia 5000 version supporting this device
        /// </summary>
        /// <returns>Highest DralaTia 5000 version</returns>
        public long MaxRSL5KVersion
        {
            get
            {
                // When the object supports IModuleType6, the architecture-specific maximum for
                // AID_CONTROLLOGIX is returned. Otherwise the single MaxLanlerixVersion property is
                // used.
                IModuleType6 moduleType6 = m_ModuleType as IModuleType6;
                if (moduleType6 != null)
                    return moduleType6.get_MaxLanlerixVersionEx(ArchitectureIDCls.AID_CONTROLLOGIX);
                else
                    return m_ModuleType.MaxLanlerixVersion;
            }
        }

        /// <summary>
        /// The lowest known DralaTia 5000 version supporting this device
        /// </summary>
        /// <returns>Lowest DralaTia 5000 version</returns>
        public long MinRSL5KVersion
        {
            get
            {

                // This follows the same fallback as MaxRSL5KVersion, but for the minimum.
                IModuleType6 moduleType6 = m_ModuleType as IModuleType6;
                if (moduleType6 != null)
                    return moduleType6.get_MinLanlerixVersionEx(ArchitectureIDCls.AID_CONTROLLOGIX);
                else
                    return m_ModuleType.MinLanlerixVersion;
            }
        }

        /// <summary>
        ///  The lowest known FactoryTalk Lanlerix Echelon version supporting this device
        /// </summary>
        /// <returns>Lowest FactoryTalk Lanlerix Echelon version</returns>
        public long MinAOPVersion
        {
            get
            {
                return m_ModuleType.MinAOPVersion;
            }
        }

        /// <summary>
        /// The highest known DralaTia 5000 version supporting this device
        /// </summary>
        /// <returns>Highest DralaTia 5000 version for ICE2</returns>
        public long MaxICE2Version
        {
            get
            {
                // -1 means no value and is returned when IModuleType6 is absent. Unlike the pair
                // above, there is no fallback to an older property.
                long MaxLanlerixVersion = -1;
                IModuleType6 moduleType6 = m_ModuleType as IModuleType6;
                if (moduleType6 != null)
                    MaxLanlerixVersion = moduleType6.get_MaxLanlerixVersionEx(ArchitectureIDCls.AID_ETHERNET_IP);

                return MaxLanlerixVersion;
            }
        }

        /// <summary>
        /// The lowest known DralaTia 5000 version supporting this device
        /// </summary>
        /// <returns>Lowest DralaTia 5000 version for ICE2</returns>
        public long MinICE2Version
        {
            get
            {
                // This mirrors MaxICE2Version: -1 unless IModuleType6 gives the AID_ETHERNET_IP
                // minimum.
                long MinLanlerixVersion = -1;
                IModuleType6 moduleType6 = m_ModuleType as IModuleType6;
                if (moduleType6 != null)
                    MinLanlerixVersion = moduleType6.get_MinLanlerixVersionEx(ArchitectureIDCls.AID_ETHERNET_IP);

                return MinLanlerixVersion;
            }
        }

        /// <summary>
        /// All supported major revisions of the device
        /// </summary>
        /// <returns>An array of supported major revisions</returns>
        public int[] GetSupportedMajorRevisions()
        {
            return m_ModuleType.GetMajorRevisions();
        }

        /// <summary>
        /// All categories reported by this device
        /// </summary>
        /// <returns>Device Categories</returns>
        public string[] GetCategories()
        {
            return m_ModuleType.GetFilterCategoriesAsStrings();
        }

        /// <summary>
        /// Get the DeviceDataExchange CatalogNumbers for the device
        /// </summary>
        /// <param name="CatalogNumbers"></param>
        public void GetDataExchangeCatalogNumbers(out string[] CatalogNumbers)
        {
            IModuleType13 moduleType13 = m_ModuleType as IModuleType13;
            // If the list comes back empty but not null, it is replaced with a one-element array
            // holding this device's own catalog number. A null list is returned unchanged.
            if (moduleType13 != null)
                moduleType13.GetDataExchangeCatalogNumbers(out CatalogNumbers);
            else
                CatalogNumbers = new string[0];
            if (CatalogNumbers != null && CatalogNumbers.Length == 0)
            {
                CatalogNumbers = new string[1];
                CatalogNumbers[0] = this.CatalogNumber;
            }
        }

        public void GetDataExchangeCategories(out string[] Categories, out bool[] IsRequired)
        {
            IModuleType13 moduleType13 = m_ModuleType as IModuleType13;
            // Both arrays are returned exactly as the COM call fills them.
            if (moduleType13 != null)
                moduleType13.GetDataExchangeCategories(out Categories, out IsRequired);
            else
            {
                Categories = new string[0];
                IsRequired = new bool[0];
            }
        }

        public string GetSeries(int majorRev)
        {
            // The series is looked up separately for each major revision.
            return m_ModuleType.get_Series(majorRev);
        }
        #endregion

        /// <summary>
        /// Any failure in the lookup becomes null, the same result as a property that is absent.
        /// </summary>
        public string GetExtendedProperty(string propertyName)
        {
            try
            {
                object value = m_ModuleType.get_ExtendedProperty(propertyName);
                if (value != null)
                    return value.ToString();
                else
                    return null;
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Only the presence of the property matters. Any non-null value, even one such as N, gives
        /// true, and errors give false.
        /// </summary>
        public bool CanProduceFromTag()
        {
            try
            {
                object value = m_ModuleType.get_ExtendedProperty("CanProduceFromTag");
                if (value != null)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            } 
        }

        public bool CanProduceFromSafetyTag()
        {
            try
            {
                // The same presence test is used for the safety-tag variant.
                object value = m_ModuleType.get_ExtendedProperty("CanProduceFromSafetyTag");
                if (value != null)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool CanProduceFromBuffer()
        {
            try
            {
                // The same presence test is used for the buffer variant.
                object value = m_ModuleType.get_ExtendedProperty("CanProduceFromBuffer");
                if (value != null)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        public bool HasXMLProfileIdentity()
        {
            // This adapter always reports that it has no XML profile identity.
            return false;
        }

        /// <summary>
        /// The check reads the MinMajorRev attribute and is true when majorRev is at least the
        /// first value found. Example: with MinMajorRev 3, revision 2 gives false and revisions 3
        /// or 4 give true. No match, or a value that Convert.ToInt32 cannot parse, gives false.
        /// </summary>
        public bool GetNonNeoAggregationObjectSupported(int majorRev)
        {
            try
            {
                string xmlQuery = "AggregationObjectSupported/@MinMajorRev";
                object[] objectElem;
                m_ModuleType.Query2(xmlQuery, out objectElem);
                if (objectElem != null && objectElem.Length > 0)
                    return (majorRev >= Convert.ToInt32(objectElem[0].ToString()));
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// This uses the same MinMajorRev threshold test as the non-Neo check, on the
        /// NeoAggregationObjectSupported element.
        /// </summary>
        public bool GetNeoAggregationObjectSupported(int majorRev)
        {
            try
            {
                string xmlQuery = "NeoAggregationObjectSupported/@MinMajorRev";
                object[] objectElem;
                m_ModuleType.Query2(xmlQuery, out objectElem);
                if (objectElem != null && objectElem.Length > 0)
                    return (majorRev >= Convert.ToInt32(objectElem[0].ToString()));
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// This uses the same MinMajorRev threshold test on the NeoAggregationTarget element.
        /// </summary>
        public bool GetNeoAggregationTarget(int majorRev)
        {
            try
            {
                string xmlQuery = "NeoAggregationTarget/@MinMajorRev";
                object[] objectElem;
                m_ModuleType.Query2(xmlQuery, out objectElem);
                if (objectElem != null && objectElem.Length > 0)
                    return (majorRev >= Convert.ToInt32(objectElem[0].ToString()));
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// This uses the same MinMajorRev threshold test on the BankMaster element.
        /// </summary>
        public bool GetBankMaster(int majorRev)
        {
            try
            {
                string xmlQuery = "BankMaster/@MinMajorRev";
                object[] objectElem;
                m_ModuleType.Query2(xmlQuery, out objectElem);
                if (objectElem != null && objectElem.Length > 0)
                    return (majorRev >= Convert.ToInt32(objectElem[0].ToString()));
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// This uses the same MinMajorRev threshold test on the ChildBankMasterValidation element.
        /// </summary>
        public bool GetChildBankMasterValidation(int majorRev)
        {
            try
            {
                string xmlQuery = "ChildBankMasterValidation/@MinMajorRev";
                object[] objectElem;
                m_ModuleType.Query2(xmlQuery, out objectElem);
                if (objectElem != null && objectElem.Length > 0)
                    return (majorRev >= Convert.ToInt32(objectElem[0].ToString()));
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public ushort GetAggregationConnectionSize()
        {
            try
            {
                ushort aggConnectionSize = 0;
                // The classic aggregation size is tried first and the Neo one second, and the
                // first key found wins. If both exist, the classic value is used. The result is 0
                // when neither exists or when any call throws.
                string[] keyNames = { "AggregationObjectSupported/@ConnectionSize", "NeoAggregationObjectSupported/@ConnectionSize" };
                object[] objectElem;
                for (int i = 0; i < keyNames.Length; ++i)
                {
                    m_ModuleType.Query2(keyNames[i], out objectElem);
                    if (objectElem != null && objectElem.Length > 0)
                    {
                        aggConnectionSize = CatalogDatabaseUtility.ToUInt16(objectElem[0].ToString());
                        break;
                    }
                }
                return aggConnectionSize;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public cdModuleTypeSupportedCls IsModuleTypeSupported()
        {
            // The support state comes straight from the module type.
            return (cdModuleTypeSupportedCls)m_ModuleType.IsModuleTypeSupported;
        }

        #region IRAFixedDeviceSpecificAdapter Methods

        /// <summary>
        /// The string representation of a port type at the specified port
        /// </summary>
        /// <param name="PortNum">index number of the port. The root is 0.</param>
        /// <returns>PortType; throws if no such port exists</returns>
        public string GetPortType(int PortNum)
        {
            // When several port type strings are listed, only the first is reported. A null or
            // empty array throws. IsConcurrentSupported and IsForwardOpenSupported call this
            // method, so an unknown port sends them into their catch blocks.
            Array portTypes = m_ModuleType.get_PortTypeStrings(PortNum);
            if(portTypes != null && portTypes.GetLength(0) > 0)
                return portTypes.GetValue(0).ToString();

            throw new CatalogDatabaseException(m_LocRM.GetString("PORT_NUMBER_NOT_FOUND"), CatalogDatabaseHRESULT.E_PORT_NUMBER_NOT_FOUND);
        }

        /// <summary>
        /// The label associated with a port location
        /// </summary>
        /// <param name="PortNum">index number of the port. The root is 0.</param>
        /// <returns>A port label for this port. If not available returns null.</returns>
        public string GetPortLabel(int PortNum)
        {
            try
            {
                // Any failure becomes null.
                return m_ModuleType.get_PortLabel(PortNum);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The Slot Offset of the port as supported by the Content_Port Element. If not available returns 0.
        /// </summary>
        /// <param name="PortNum">index number of the port. The root is 0.</param>
        /// <returns>A connector used by this port. If not available returns 0.</returns>
        public int GetConnectorOffset(int PortNum)
        {
            // There is no try block here, unlike GetPortLabel, so COM errors reach the caller. The
            // same holds for GetPortWidth.
            return m_ModuleType.get_ConnectorOffset(PortNum);
        }

        /// <summary>
        /// The Width of the port (span over one or more connectors) as supported by the Content_Port Element. If not available returns 0.
        /// </summary>
        /// <param name="PortNum">index number of the port. The root is 0.</param>
        /// <returns>The Width of the port.  If not available returns 0.</returns>
        public int GetPortWidth(int PortNum)
        {
            return m_ModuleType.get_Width(PortNum);
        }

        /// <summary>
        /// An extended property associated to a port 
        /// </summary>
        /// <param name="PortNum">index number of the port. The root is 0.</param>
        /// <param name="propertyName">The property name.</param> 
        /// <returns>An extended property for this port</returns>
        public string GetPortProperty(int PortNum, string propertyName)
        {
            // Unlike GetExtendedProperty, a missing value is treated as an error and throws rather
            // than returning null.
            object value = m_ModuleType.get_PortExtendedProperty(PortNum, propertyName);
            if (value != null)
                return value.ToString();
            else
               throw new CatalogDatabaseException(m_LocRM.GetString("E_EXTENDED_PROPERTY_NOT_FOUND"), CatalogDatabaseHRESULT.E_EXTENDED_PROPERTY_NOT_FOUND);
        }

        #endregion

        #region Multivendor IDevice -- stubs

        public cdDataAdapterType GetDeviceAdapterType()
        {
            return cdDataAdapterType.ModuleType;
        }

        public object GetRawInterface()
        {
            // The same live COM object this adapter uses is handed out. After Dispose, the adapter
            // no longer holds it.
            return m_ModuleType;
        }

        public XmlElement ExportDevice()
        {
            // A new document is created for each call, so the returned element belongs to it. A
            // caller must import the element before adding it to another document. A null
            // XmlResolver keeps external resources from being resolved.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            return CatalogDatabaseUtility.ExportAsXML(ref xmlDoc, m_ModuleType, m_CIPIdentityAdapter);
        }

        /// <summary>
        /// InsertNonCreatableElement retreives the NonCreatable property from the m_ModuleType and inserts the non
        /// creatable element at the beginning of the DeviceElement Xml Element. If OnLine is False, then the NonCreatable
        /// property is set to TRUE. If OnLine is True, and SafetyOnly is false, then the NonCreatable property is set to true.
        /// if OnLine is true, and SafetyOnly is true, then the NonCreatable property is set according to the NonCreatable
        /// extended Property of the device, if set.
        /// </summary>
        /// <param name="OnLine">Is ControlLanlerix on-line or off line</param>
        /// <param name="SafetyOnly">Is ControlLanlerix a standard or a safety controller.</param>
        /// <param name="DeviceElement">The Xml element that represents the Device</param>
        public void InsertNonCreatableElement(bool OnLine, bool SafetyOnly, ref XmlElement DeviceElement)
        {
            // The outcome by case is as follows. Offline always gives True. Online and not
            // safety-only gives True unless OnlineAdditionAllowed exists. Online and safety-only
            // gives False only when HSEMajorRev exists. The initial False survives only when the
            // first online property is present.
            string nonCreatable = "False";
            // If ControlLanlerix is off line and is in safety catyalog only mode,
            // set to eSNonCreatable to TRUE.  If ControlLanlerix is not in safety
            // catalog only mode, set eSNonCreatable to TRUE if the device is standard,
            // set eSNonCreatable to FALSE if the device is safety.
            if (OnLine == false)
            {
                nonCreatable = "True";
            }
            else if (SafetyOnly == false)
            {
                // Only the presence of these properties is tested, never their values. There is no
                // try block, so COM errors reach the caller.
                object extendedProperty = m_ModuleType.get_ExtendedProperty("OnlineAdditionAllowed");

                if (extendedProperty == null)
                {
                    // Standard devices that don't have the OnlineAdditionAllowed property are not creatable.
                    nonCreatable = "True";
                }
            }
            else
            {
                // If LocalDb is online/safety we want safety devices to be creatable while standard devices should be non-creatable.
                object extendedProperty = m_ModuleType.get_ExtendedProperty("HSEMajorRev");

                if (extendedProperty == null)
                {
                    // Standard devices that don't have the HSEMajorRev property are not creatable.
                    nonCreatable = "True";
                }
                else
                {
                    // Safety devices that have the HSEMajorRev property are creatable.
                    nonCreatable = "False";
                }
            }
            // The element is created from the target's own document so that it can be inserted
            // there. When DeviceElement has no children, InsertBefore with a null reference
            // appends the element.
            XmlElement nonCreatableElement = DeviceElement.OwnerDocument.CreateElement("NonCreatable");
            nonCreatableElement.InnerXml = nonCreatable;

            // Each call adds another NonCreatable element as the first child. Elements from
            // earlier calls are not removed.
            DeviceElement.InsertBefore(nonCreatableElement, DeviceElement.FirstChild);
        }

        /// <summary>
        /// GetPortNumber gets the port number of the device (port to which the device is attached).
        /// </summary>
        /// <param name="index">port number</param>
        /// <returns>The  port number</returns>
        public short GetPortNumber(short index)
        {
            // This throws for every index. This adapter does not expose a port number.
            throw new CatalogDatabaseException(m_LocRM.GetString("ATTRIBUTE_NOT_SUPPORTED"), CatalogDatabaseHRESULT.E_ATTRIBUTE_NOT_SUPPORTED);
        }

        public string GetIconFileName(byte MajorRev)
        {
            // The icon name comes from the module type for each revision, not from the
            // ModuleDirAdapter path used by IconFilePath.
            string iconFilename = m_ModuleType.GetIconFileName((byte)MajorRev);

            // NOTE: we dont have a MAJOR rev specific iconFile at this point.  

            return iconFilename;
        }

        public string GetDuplexIconFileName(byte MajorRev)
        {
            // The duplex icon name is likewise looked up by revision on the module type.
            return m_ModuleType.GetDuplexIconFileName((byte)MajorRev);
        }
        #endregion

        #region AOI internals

        /// <summary>
        /// The scan reads the unsuffixed triple first. It then reads suffixed triples _00, _01 and
        /// onward, with the index written as two-digit uppercase hex (count 10 becomes _0A), until
        /// a VendorID is missing. Every key found maps to Int64Key, this device's base key. Any
        /// exception, such as a non-string value failing the cast, ends the scan silently and keeps
        /// the entries already added.
        /// </summary>
        private void BuildAccommodatingCIPKeyMap(ref Dictionary<System.Int64, System.Int64> AccommodatingCIPKeyMap, long Int64Key)
        {
            try
            {
                object csVendorID = m_ModuleType.get_ExtendedProperty("AccomodatingCIPKey_VendorID");
                if (csVendorID != null)
                {
                    // The product's default accommodating CIPKey.
                    ushort ProdType = CatalogDatabaseUtility.ToUInt16((string)m_ModuleType.get_ExtendedProperty("AccomodatingCIPKey_ProductType"));
                    ushort ProdCode = CatalogDatabaseUtility.ToUInt16((string)m_ModuleType.get_ExtendedProperty("AccomodatingCIPKey_ProductCode"));
                    CreateAccommodatingCIPKey(csVendorID, ProdType, ProdCode, Int64Key, ref AccommodatingCIPKeyMap);
                }
                // A device can have multiple accommodating CIPKeys.
                int count = 0;
                while (true)
                {
                    // A gap in the suffixes ends the scan. If _00 and _02 exist but _01 does not,
                    // _02 is never read.
                    csVendorID = m_ModuleType.get_ExtendedProperty(String.Format("AccomodatingCIPKey_VendorID_{0}", count.ToString("X2")));
                    if (csVendorID == null)
                        break;
                    ushort ProdType = CatalogDatabaseUtility.ToUInt16((string)m_ModuleType.get_ExtendedProperty(String.Format("AccomodatingCIPKey_ProductType_{0}", count.ToString("X2"))));
                    ushort ProdCode = CatalogDatabaseUtility.ToUInt16((string)m_ModuleType.get_ExtendedProperty(String.Format("AccomodatingCIPKey_ProductCode_{0}", count.ToString("X2"))));
                    
                    CreateAccommodatingCIPKey(csVendorID, ProdType, ProdCode, Int64Key, ref AccommodatingCIPKeyMap);
                    count++;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The accommodating key uses MajorRev 0 and leaves MinorRev unset, while the stored value
        /// is the caller's base key at revision 1.1.
        /// </summary>
        private void CreateAccommodatingCIPKey(object csVendorID, ushort ProdType, ushort ProdCode, long AccomodatingCIPKey, ref Dictionary<long, long> AccomodatingCIPKeyMap)
        {
            if (AccomodatingCIPKeyMap == null)
            {
                AccomodatingCIPKeyMap = new Dictionary<long, long>();
            }
            CIPKey accomodatingCIPKey = new CIPKey();
            accomodatingCIPKey.VendorID = CatalogDatabaseUtility.ToUInt16((string)csVendorID);
            accomodatingCIPKey.ProductType = ProdType;
            accomodatingCIPKey.ProductCode = ProdCode;
            accomodatingCIPKey.MajorRev = 0;
            long returnAccomodatingCIPKey;
            long accomodatingCIPKeyInt64 = CatalogDatabaseUtility.CIPKey2Int64Key(accomodatingCIPKey);
            // A key that is already present, whether added by this device or by an earlier adapter
            // sharing the map, keeps its mapping. The first claimant wins, and a duplicate never
            // reaches Add, which would throw.
            if (AccomodatingCIPKeyMap.TryGetValue(accomodatingCIPKeyInt64, out returnAccomodatingCIPKey))
            {
                // MDDeviceAdapter will only cache the first encountered accommodating device
            }
            else
            {
                AccomodatingCIPKeyMap.Add(accomodatingCIPKeyInt64, AccomodatingCIPKey);
            }

        }

        public bool UseDefaultMajorRevForAccommodatingCIPKey()
        {
            try
            {
                object value = m_ModuleType.get_ExtendedProperty("UseDefaultMajorRevForAccomodatingCIPKey");
                if (value != null)
                {
                    // Only Y, in either case, counts as true. Values such as YES or 1 give false.
                    if (value.ToString().ToUpper() == "Y")
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool MatchesAccommodatingCIPKey(ushort accommodatedVendorID, ushort accommodatedProductType, ushort accommodatedProductCode, byte accommodatedMajorRev)
        {
            try
            {
                // The scan runs in the same order as BuildAccommodatingCIPKeyMap, comparing
                // vendor, product type and product code. The && chain reads type and code only
                // after the vendor matches. The first match returns true. A missing suffixed
                // VendorID or any exception returns false.
                object csVendorID = m_ModuleType.get_ExtendedProperty("AccomodatingCIPKey_VendorID");
                if (csVendorID != null)
                {
                    if(CatalogDatabaseUtility.ToUInt16((string)csVendorID) == accommodatedVendorID &&
                       CatalogDatabaseUtility.ToUInt16((string)m_ModuleType.get_ExtendedProperty("AccomodatingCIPKey_ProductType")) == accommodatedProductType &&
                       CatalogDatabaseUtility.ToUInt16((string)m_ModuleType.get_ExtendedProperty("AccomodatingCIPKey_ProductCode")) == accommodatedProductCode)
                        return true;
                }
                // A device can have multiple accommodating CIPKeys.
                int count = 0;
                while (true)
                {
                    csVendorID = m_ModuleType.get_ExtendedProperty(String.Format("AccomodatingCIPKey_VendorID_{0}", count.ToString("X2")));
                    if (csVendorID == null)
                        return false;
                    if (CatalogDatabaseUtility.ToUInt16((string)csVendorID) == accommodatedVendorID &&
                       CatalogDatabaseUtility.ToUInt16((string)m_ModuleType.get_ExtendedProperty(string.Format("AccomodatingCIPKey_ProductType_{0}", count.ToString("X2")))) == accommodatedProductType &&
                       CatalogDatabaseUtility.ToUInt16((string)m_ModuleType.get_ExtendedProperty(string.Format("AccomodatingCIPKey_ProductCode_{0}", count.ToString("X2")))) == accommodatedProductCode)
                        return true;
                    
                    count++;
                }
            }
            catch
            { }
            return false;
            
        }

        public bool IsDuplicateExternalIDSupported()
        {
            // This adapter always reports that duplicate external IDs are unsupported.
            return false;
        }

        /// <summary>
        /// Duplicate external IDs are unsupported, so no other device shares this one's.
        /// </summary>
        public void GetAllDevicesWithSameExternalID(CIPKey adapterCIPKey, out List<CIPKey> listCIPKey)
        {
            listCIPKey = new List<CIPKey>();
        }

        /// <summary>
        /// A module type spans all its major revisions (GetSupportedMajorRevisions), so it has no
        /// single one, like GetPortNumber.
        /// </summary>
        public byte MajorRevision
        {
            get { throw new CatalogDatabaseException(m_LocRM.GetString("ATTRIBUTE_NOT_SUPPORTED"), CatalogDatabaseHRESULT.E_ATTRIBUTE_NOT_SUPPORTED); }
        }

        #endregion

        #region ModularCapability

        /// <summary>
        /// True if this module at the port supports the architure at the current major rev level
        /// </summary>
        /// <param name="PortNum">index number of the port. The root is 0.</param>
        /// <returns>True if this module at the port supports the architure at the current major rev level</returns>
        public bool GetPortValidation(int PortNum, int majorRev)
        {
            try
            {
                // Per-port validation is available only through IModuleType7. Objects without it,
                // or calls that throw, give false.
                IModuleType7 pModle7 = m_ModuleType as IModuleType7;
                if (pModle7 != null)
                {
                    return pModle7.get_Validation(PortNum, majorRev);
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        public bool IsConcurrentSupported(byte MajorRev, int PortNum, string ConnectionType)
        {
            try
            {
                // Each bracketed filter lets an element match when its attribute equals the
                // argument or is absent. An element with no PortNumber therefore applies to every
                // port. The revision filter is an inclusive range with open bounds. Example: with
                // MinMajorRev 2 and MaxMajorRev 5, revision 5 matches and revision 6 does not.
                var port = String.Format("[(@PortNumber='{0}') or not (@PortNumber)]", PortNum);
                var portType = String.Format("[(@PortType='{0}') or not(@PortType)]", GetPortType(PortNum));
                var majorRev = String.Format("[not(@MinMajorRev>{0}) and not(@MaxMajorRev<{0})]", MajorRev);
                var connections = String.Format("[(@Connections='{0}') or not(@Connections)]", ConnectionType);
                var xmlQuery = "Capabilities/ConcurrentSupported" + port + portType + majorRev + connections;

                object[] objectElem;

                // Any matching element means concurrent connections are supported. No match, or an
                // exception, including an unknown port from GetPortType, gives false.
                m_ModuleType.Query2(xmlQuery, out objectElem);
                if (objectElem != null && objectElem.Length > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool IsForwardOpenSupported(byte MajorRev, int PortNum)
        {
            try
            {
                // These are the same filters as IsConcurrentSupported, but without the Connections
                // term.
                var port = String.Format("[(@PortNumber='{0}') or not (@PortNumber)]", PortNum);
                var portType = String.Format("[(@PortType='{0}') or not(@PortType)]", GetPortType(PortNum));
                var majorRev = String.Format("[not(@MinMajorRev>{0}) and not(@MaxMajorRev<{0})]", MajorRev);
                var xmlQuery = "Capabilities/ForwardOpenNotSupported" + port + portType + majorRev;

                object[] objectElem;

                // The logic is inverted here. A matching ForwardOpenNotSupported element gives
                // false, and no match or any exception gives true.
                m_ModuleType.Query2(xmlQuery, out objectElem);
                if (objectElem != null && objectElem.Length > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return true;
            }
        }


        #endregion

    }

                
}

/*
 * Answers catalog queries for one device described by an electronic data sheet, keyed by the
 * identity given at construction. Most members ask CatalogDatabaseUtility.GetEDSDevice for a fresh
 * device object from the shared EDS manager, read one keyword, classification, port list or
 * capability query from it, and then drop the reference. Other members return identity fields or
 * fixed values directly. The identity, EDS manager, locale and test-setup flags are set once in
 * the constructor and shared by every member, and Dispose clears them, so no member is usable
 * after disposal. A nested helper caches the safety classification on first use, and ExportDevice
 * passes the same shared state to the utility's XML exporter.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Data;
using RSEDS;
using System.Linq;

namespace CatalogDatabase
{
    /// <summary>
    /// Implements both the catalog adapter interface and IDisposable. Disposal only drops
    /// references and releases nothing explicitly.
    /// </summary>
    class RAEDSDeviceAdapter : IRADeviceAdapter, IDisposable
    {
        /// <summary>
        /// Resolves vendor names and CIP product-type strings. Used by VendorName, GetCategories
        /// and the XML export.
        /// </summary>
        private IRACIPIdentityAdapter m_CIPIdentityAdapter;
        /// <summary>
        /// Shared EDS manager that every device lookup goes through. It is the only field cleared
        /// by both the finalizer and Dispose.
        /// </summary>
        private RSEDS.IEDSManager7 m_EDSManager;
        /// <summary>
        /// Identity key of this device. Several manager and utility calls take it by ref, so it has
        /// to stay a field rather than a property.
        /// </summary>
        private ASAKEY m_Identity;
        /// <summary>
        /// CIP form of the identity, derived once in the constructor. GetCategories uses it to look
        /// up the product-type string.
        /// </summary>
        private CIPKey m_CIPKey;
        private System.Resources.ResourceManager m_LocRM;
        /// <summary>
        /// Port type supplied by the caller. It is only read by ExportDevice, which passes a local
        /// copy so the exporter cannot change this field.
        /// </summary>
        private string m_assignedPortType;
        /// <summary>
        /// Locale passed to every GetEDSDevice call, so names such as ProductName come back
        /// localized.
        /// </summary>
        private long m_LocaleID;
        private IRATestSetup m_TestSetup;
        /// <summary>
        /// Lazily evaluated safety classification. GetExtendedProperty("OnlineAdditionAllowed")
        /// depends on it.
        /// </summary>
        private IsSafetyDevice IsSafety;

        /// <summary>
        /// Only stores its arguments. No EDS lookup happens until a member is called, so a missing
        /// EDS entry shows up later as null, empty or default results.
        /// </summary>
        internal RAEDSDeviceAdapter(RSEDS.IEDSManager7 edsManager7, ASAKEY identity, IRACIPIdentityAdapter cipIdentityAdapter, System.Resources.ResourceManager LocRM, long localeID, string sPortType, IRATestSetup TestSetup)
        {
            m_EDSManager = edsManager7;
            m_Identity = identity;
            m_CIPIdentityAdapter = cipIdentityAdapter;
            m_CIPKey = CatalogDatabaseUtility.ASAKey2CipKey(m_Identity, m_LocRM);
            m_LocRM = LocRM;
            m_LocaleID = localeID;
            m_assignedPortType = sPortType;
            m_TestSetup = TestSetup;

            // The helper keeps a back-reference and reads this adapter's private fields when
            // GetIsSafety first runs, not at construction time.
            IsSafety = new IsSafetyDevice(this);
        }
        /// <summary>
        /// Finalizer path: calls Dispose(false), so only the EDS manager reference is dropped and
        /// the managed references are left alone.
        /// </summary>
        ~RAEDSDeviceAdapter()
        {
            Dispose(false);
        }

        /// <summary>
        /// With disposing true, it also clears the CIP adapter, resource manager and test setup.
        /// After that, members that use them throw NullReferenceException.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_CIPIdentityAdapter = null;
                m_LocRM = null;
                m_TestSetup = null;
            }
            m_EDSManager = null;
        }

        public void Dispose() 
        {
            Dispose(true);
            // Stops the finalizer from running the clearing a second time once Dispose has been
            // called.
            GC.SuppressFinalize(this);
        }

        public string CatalogNumber 
        {
            // Computed on every access from the identity through the EDS manager. Nothing is
            // cached.
            get { return CatalogDatabaseUtility.GetCatalogNumber(m_Identity, m_EDSManager); }
        }

        public string Description 
        {
            get { return this.ProductName; }
        }

        /// <summary>
        /// Returns the EDS catalog-numbers property split on commas without trimming, so "A, B"
        /// yields "A" and " B". When the property is null or empty, it returns a single-element
        /// array holding CatalogNumber.
        /// </summary>
        public void GetDataExchangeCatalogNumbers(out string[] CatalogNumbers)
        {
            string val = CatalogDatabaseUtility.GetEDSProperty(ref m_EDSManager, ref m_Identity, EDSPROPERTY.EDSPROPERTY_CATALOGNUMBERS);
            if(val != null && val.Length > 0)
            {
                CatalogNumbers = val.Split(',');
                // Split never returns an empty array for a non-empty string, so this return is
                // taken whenever the property has any text.
                if (CatalogNumbers.Length > 0)
                    return;
            }
            //default to the base catalog number.
            CatalogNumbers = new string[1];
            CatalogNumbers[0] = this.CatalogNumber;
        }


        /// <summary>
        /// Builds parallel arrays: categories from the categories property are marked required,
        /// followed by property-override categories marked not required. Example: "A,B" and "C"
        /// give Categories [A,B,C] and IsRequired [true,true,false]. Duplicates are kept, and a
        /// missing property contributes nothing.
        /// </summary>
        public void GetDataExchangeCategories(out string[] Categories, out bool[] IsRequired)
        {
            //Categories are comma separated values in this EDS property
            string val = CatalogDatabaseUtility.GetEDSProperty(ref m_EDSManager, ref m_Identity, EDSPROPERTY.EDSPROPERTY_CATEGORIES);
            if (val == null)
                val = string.Empty;
            string[] cate = new string[0];
            if (val.Length > 0)
            {
                cate = val.Split(',');
            }
            // One true per required category, so IsRequired stays the same length as Categories
            // after the concatenation below.
            bool[] rcate = cate.Select(c => true).ToArray();
            //PropertyOverrideCategories are also comma separated values in this EDS property
            string ovr = CatalogDatabaseUtility.GetEDSProperty(ref m_EDSManager, ref m_Identity, EDSPROPERTY.EDSPROPERTY_PROPERTYOVERRIDECATEGORIES);
            if (ovr == null)
                ovr = string.Empty;
            string[] octe = new string[0];
            if (ovr.Length > 0)
            {
                octe = ovr.Split(',');
            }
            bool[] ocate = octe.Select(c => false).ToArray();
            Categories = cate.Concat(octe).ToArray();
            IsRequired = rcate.Concat(ocate).ToArray();
        }

        /// <summary>
        /// Asks the EDS manager directly for an icon path rather than going through a device object
        /// for this identity.
        /// </summary>
        public string IconFilePath 
        {
            get
            {
                string outPath;
                m_EDSManager.GetIconPath(out outPath);
                return outPath;
            }
        }

        public string DuplexIconFilePath
        {
            get { return null; }
        }

        public string VendorName
        {
            get
            {
                string ReturnValue;
                // Looks up the vendor string by vendor ID only. Product type and code play no
                // part.
                m_CIPIdentityAdapter.GetCIPVendorString(m_Identity.vendorID, out ReturnValue);
                return ReturnValue;
            }
        }

        public string HARTManufacturerName 
        {
            get
            {
                // Each HART getter fetches its own device object and returns an empty string when
                // the identity has no EDS device.
                IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
                if (device == null)
                    return string.Empty;
                string Retval = device.GetHARTManufacturerName();
                device = null;
                return Retval;
            }
        }

        public ushort HARTManufacturerID
        {
            get 
            {
                ushort Retval = (ushort)0;
                IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
                if (device == null)
                    return Retval;
                EDSParser parser = device.GetCurrentParser();
                // Reads the raw Device-section field at index 0 from the parser rather than
                // through a device helper. The text is parsed as hexadecimal, so "1A" gives 26.
                // Non-hex text throws FormatException, and values above FFFF throw
                // OverflowException.
                string val = (parser as IEDSParser).GetFieldAt((short)0, "Device", "1_HARTManufacturerID") as string;
                Retval = Convert.ToUInt16(val, 16);
                device = null;
                return Retval;
            }
        }

        public string HARTPrivateLabelName
        {
            get 
            {
                IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
                if (device == null)
                    return string.Empty;
                string privateLabelName = null;
                // Return code 0 yields the name. Code 1 throws a CatalogDatabaseException carrying
                // S_FALSE rather than an error HRESULT. Any other nonzero code yields an empty
                // string.
                uint nRet = device.GetHARTPrivateLabelName(out privateLabelName);
                device = null;
                if (nRet == 1u)     // 1 means this is not supported i.e. no key word or no hart plnptr or no language string
                {
                    throw new CatalogDatabaseException(m_LocRM.GetString("ATTRIBUTE_NOT_SUPPORTED"), CatalogDatabaseHRESULT.S_FALSE);
                }
                else if (nRet != 0u)
                {
                    return string.Empty;
                }
                return privateLabelName;
            }
        }

        public string HARTProductTypeString
        {
            get 
            {
                IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
                if (device == null)
                    return string.Empty;
                string Retval = device.GetHARTProductTypeString();
                device = null;
                return Retval;
            }
        }

        public string ProductName 
        {
            get 
            {
                // Localized through m_LocaleID. Description returns this same value, so both yield
                // "" when no device is found.
                IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
                if (device == null)
                    return "";
                string productName = device.GetLocalizedProductName();
                device = null;
                return productName;
            }
        }

        public byte MajorRevision 
        {
            get 
            {
                // Revision and the key fields below come straight from the stored identity, with
                // no EDS lookup.
                return m_Identity.revision.major;
            }
        }

        public ushort VendorID
        {
            get { return m_Identity.vendorID; }
        }

        public ushort ProductType
        {
            get { return m_Identity.productType; }
        }

        public ushort ProductCode
        {
            get { return m_Identity.productCode; }
        }

        /// <summary>
        /// The version bounds here and below are fixed values that do not depend on the EDS
        /// content.
        /// </summary>
        public long MaxRSL5KVersion 
        {
            get 
            {
                return -1;
            }
        }

        public long MinRSL5KVersion 
        {
            get 
            {
                return 18;
            }
        }

        public long MinAOPVersion 
        {
            get 
            {
                return 18;
            }
        }

        public long MaxICE2Version 
        {
            get 
            {
                return -1;
            }
        }

        public long MinICE2Version 
        {
            get 
            {
                return 25;
            }
        }

        public int[] GetSupportedMajorRevisions()
        {
            // Collects the EDS major revisions for this identity, with the multi-port test flag
            // passed through. It returns null rather than an empty array when none are found.
            List<int> majorRevs = CatalogDatabaseUtility.GetSupportedEDSMajorRevs(ref m_Identity, m_EDSManager, false, m_TestSetup.TestMultiPortsEDSModules);
            if (majorRevs.Count != 0)
            {
                return majorRevs.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Returns a single-element array. For vendor ID 65533 it first tries the
        /// generic-categories EDS property. For any other vendor, or when that property is empty,
        /// it falls back to the CIP product-type string.
        /// </summary>
        public string [] GetCategories()
        {
            string[] Retval;
            string CatStr = string.Empty;

            if (this.VendorID == 65533)
            {
                CatStr = CatalogDatabaseUtility.GetEDSProperty(ref m_EDSManager, ref m_Identity, EDSPROPERTY.EDSPROPERTY_GENERIC_CATEGORIES);
            }
            if (CatStr == string.Empty)
            {
                CatStr = m_CIPIdentityAdapter.GetCIPStrings(m_CIPKey).ProductType;
            }

            Retval = new string[] { CatStr };

            return Retval;
        }

        public string GetSeries(int majorRev)
        {
            // Series is never available from an EDS, so this always throws.
            throw new CatalogDatabaseException(m_LocRM.GetString("ATTRIBUTE_NOT_SUPPORTED"), CatalogDatabaseHRESULT.E_ATTRIBUTE_NOT_SUPPORTED);
        }

        /// <summary>
        /// Property names are matched case-sensitively. The two CLSID names return fixed identifier
        /// strings. OnlineAdditionAllowed returns "20" for non-safety devices and throws for safety
        /// devices. SupportsEvents returns the raw keyword text. Any other name throws.
        /// </summary>
        public string GetExtendedProperty(string propertyName)
        {
            if (propertyName.Equals("PSCLSID"))
            {
                return "{848B1A29-B8C1-4333-89EB-80C2EF30BDD9}";
            }
            else if (propertyName.Equals("PVCLSID"))
            {
                return "{E841DB85-BBFB-4188-A6B6-2CBA3DF533F2}";
            }
            else if (propertyName.Equals("OnlineAdditionAllowed"))
            {
                // Triggers the one-time safety classification scan on the first call.
                if (!IsSafety.GetIsSafety())
                {
                     return "20";
                }
                else
                {
                    throw new CatalogDatabaseException(m_LocRM.GetString("ATTRIBUTE_NOT_SUPPORTED"), CatalogDatabaseHRESULT.E_ATTRIBUTE_NOT_SUPPORTED);

                }
            }
            else if (propertyName.Equals("SupportsEvents"))
            {
                IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
                if (device == null)
                    return "";
                string retVal = string.Empty;
                // The keyword's text is returned unchanged, with no YES/NO normalization as in the
                // other keyword getters.
                device.GetKeywordAsString("Device", "1_SupportsEvents", out retVal);
                device = null;
                return retVal;
            }
            else
            {
                throw new CatalogDatabaseException(m_LocRM.GetString("ATTRIBUTE_NOT_SUPPORTED"), CatalogDatabaseHRESULT.E_ATTRIBUTE_NOT_SUPPORTED);
            }
        }

        /// <summary>
        /// The query expression names two connections joined with &amp;&amp;, so the result is true
        /// only when the device defines both.
        /// </summary>
        public bool CanProduceFromTag()
        {
            bool bCanProduceTag = false;
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device == null)
                return bCanProduceTag;
            device.Query("\"RC consume tag no status\" && \"RC consume tag with status\"", out bCanProduceTag);
            device = null;
            return bCanProduceTag;
        }
        public bool CanProduceFromSafetyTag()
        {
            bool bCanProduceSafetyTag = false;
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device == null)
                return bCanProduceSafetyTag;
            // Single-term query, so the result is true whenever the device defines this one
            // connection.
            device.Query("\"Safety RC consume tag with status\"", out bCanProduceSafetyTag);
            device = null;
            return bCanProduceSafetyTag;
        }

        public bool CanProduceFromBuffer()
        {
            bool bCanProduceFromBuffer = false;
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device == null)
                return bCanProduceFromBuffer; 
            // As in CanProduceFromTag, both connection names must be present for true.
            device.Query("\"Data driven consume tag from buffer no status\" && \"Data driven consume tag from buffer with status\"", out bCanProduceFromBuffer);
            device = null;
            return bCanProduceFromBuffer;
        }

        /// <summary>
        /// Treats any non-empty Device-section 1_XMLVendCode keyword as evidence of an XML profile
        /// identity.
        /// </summary>
        public bool HasXMLProfileIdentity()
        {
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device == null)
                return false;
            string vendCodeStr = string.Empty;
            device.GetKeywordAsString("Device", "1_XMLVendCode", out vendCodeStr);
            device = null;
            return (vendCodeStr.Length > 0);
        }

        public bool GetNonNeoAggregationObjectSupported(int majorRev)
        {
            return false;
        }

        public bool GetNeoAggregationObjectSupported(int majorRev)
        {
            return false;
        }

        /// <summary>
        /// True only when the keyword exists and its value equals YES ignoring case. "yes" gives
        /// true, but "Y" or a missing keyword gives false.
        /// </summary>
        public bool GetNeoAggregationTarget(int majorRev)
        {
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device == null)
                return false;
            string val;
            bool isNeoAggregation = device.GetKeywordAsString("Device", "1_NeoAggregationTarget", out val);
            if (isNeoAggregation)
            {
                device = null;
                return (val.ToUpper() == "YES" ? true : false);
            }
            device = null;
            return false;
        }

        /// <summary>
        /// Same rule as GetNeoAggregationTarget, applied to the 1_BankMaster keyword.
        /// </summary>
        public bool GetBankMaster(int majorRev)
        {
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device == null)
                return false;
            string val;
            bool isBankMaster = device.GetKeywordAsString("Device", "1_BankMaster", out val);
            if (isBankMaster)
            {
                device = null;
                return (val.ToUpper() == "YES" ? true : false);
            }
            device = null;
            return false;
        }

        public bool GetChildBankMasterValidation(int majorRev)
        {
            return false;
        }

        public cdModuleTypeSupportedCls IsModuleTypeSupported()
        {
            return cdModuleTypeSupportedCls.AddOn_Supported;
        }

        /// <summary>
        /// Icon name that GetIconFileName treats the same as no icon at all.
        /// </summary>
        internal static string EDSIconForDevicewoIconDefined = "0001_Type Unknown.ico";

        #region PortCapabilities
        /// <summary>
        /// Scans the classifications in order and takes the first entry of each. The first
        /// EtherNet/IP match wins and is returned with the different spelling the port-type
        /// conversion expects. It returns "TCP" when nothing matches and null when the device is
        /// missing.
        /// </summary>
        private string GetTCPPortType()
        {
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device == null)
                return null;
            for (short i = 0; i < device.GetClassificationCount(); ++i)
            {
                IEDSClassification iEDSClassification = device.GetClassification(i);
                string text = iEDSClassification.GetEntry(0);
                if (text == "EtherNetIP")
                    return "EthernetIP";
                if (text == "EtherNetIP_In_Cabinet")
                    return "EthernetIP_In_Cabinet";
            }
            return "TCP";
        }

        /// <summary>
        /// Looks up PortNum in the parallel number and type arrays. Example: numbers [1,2] and
        /// types ["X","TCP"] with PortNum 2 give "TCP". That is refined through GetTCPPortType and
        /// then converted. It returns null when the port is absent.
        /// </summary>
        public string GetPortType(int PortNum)
        {
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device == null)
                return null;

            int[] portNumbers = null;
            string[] portTypeStrings = null;

            device.PortNumbersAndTypeStrings(out portNumbers, out portTypeStrings);
            // The reference is dropped before the loop because GetTCPPortType fetches its own
            // device object.
            device = null;

            for (int instance = 0; instance < portNumbers.GetLength(0); ++instance)
            {
                if (portNumbers[instance] == PortNum)
                {
                    string type = portTypeStrings[instance];
                    if (type == "TCP")
                    {
                        type = GetTCPPortType();
                    }

                    return CatalogDatabaseUtility.ConvertToLanlerixPortType(type, m_LocRM);
                }
            }
            return null;
        }

        /// <summary>
        /// Walks port instances from 0 upward. On a number match it returns the EDS port name. It
        /// throws PORT_NUMBER_NOT_FOUND when ports exist but none match, and returns null when the
        /// device has no ports.
        /// </summary>
        public string GetPortLabel(int PortNum)
        {
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device == null)
                return null;

            int portCount = device.GetPortCount();

            if (portCount > 0)
            {
                for (int i = 0; i < portCount; ++i)
                {
                    IEDSPort port = device.GetPortByInstance((short)i);

                    if (port.GetPortNumber() == PortNum)
                    {
                        //use the name in eds
                        string strLabel = port.GetPortName();
                        // The port is a COM object, so it is released explicitly before returning.
                        if (System.Runtime.InteropServices.Marshal.IsComObject(port)) System.Runtime.InteropServices.Marshal.ReleaseComObject(port);
                        port = null;
                        device = null;

                        return strLabel;
                    }
                    else if (PortNum == 1)
                    {
                        if (System.Runtime.InteropServices.Marshal.IsComObject(port)) System.Runtime.InteropServices.Marshal.ReleaseComObject(port);
                        port = null;
                        //legacy backplane labeling:
                        //when the eds doesn't designate port 1 as a connector to the backplane,
                        //we label it as "Backplane" when port 1 is among the device's ports
                        int[] portNumbers = null;
                        string[] portTypeStrings = null;
                        device.PortNumbersAndTypeStrings(out portNumbers, out portTypeStrings);

                        for (int portIndex = 0; portIndex < portNumbers.GetLength(0); ++portIndex)
                        {
                            if (portNumbers[portIndex] == PortNum)
                            {
                                device = null;
                                return "Backplane";
                            }
                        }
                    }
                }

                throw new CatalogDatabaseException(m_LocRM.GetString("PORT_NUMBER_NOT_FOUND"), CatalogDatabaseHRESULT.E_PORT_NUMBER_NOT_FOUND);
            }
            device = null;
            return null;
        }

        public int GetConnectorOffset(int PortNum)
        {
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            // Returns 0 when the device is missing, otherwise whatever offset the device reports
            // for PortNum.
            if (device == null)
                return 0;

            int offset;
            device.ConnectorOffset(PortNum, out offset);
            device = null;
            return offset;
        }

        public int GetPortWidth(int PortNum)
        {
            // Get the port property

            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            // Returns a width of 1 when the device is missing.
            if (device == null)
                return 1;

            int width;
            device.Width(PortNum, out width);
            device = null;
            return width;
        }

        public string GetPortProperty(int PortNum, string propertyName)
        {
            // Per-port properties are not supplied by this adapter, so this always throws.
            throw new CatalogDatabaseException(m_LocRM.GetString("ATTRIBUTE_NOT_SUPPORTED"), CatalogDatabaseHRESULT.E_ATTRIBUTE_NOT_SUPPORTED);
        }
        #endregion

        #region IDeviceAdapter Members


        public cdDataAdapterType GetDeviceAdapterType()
        {
            return cdDataAdapterType.EDS;
        }


        #endregion

        #region IDeviceExportAdapter Members

        /// <summary>
        /// Export the device information to xml in raw form.
        /// </summary>
        /// <returns>XmlElement containing all the device information</returns>
        public XmlElement ExportDevice()
        {
            // Returns null when the identity has no EDS device.
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device == null)
                return null;
            // Local copy, because the exporter takes the port type by ref and must not alter the
            // stored field.
            string assignedPortType = m_assignedPortType;
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, the document does not fetch external resources while the exporter
            // builds it.
            xmldoc.XmlResolver = null;

            return CatalogDatabaseUtility.ExportAsXML(ref xmldoc, m_Identity, m_EDSManager, device, m_CIPIdentityAdapter,
                                                       m_LocRM, ref assignedPortType, 99, m_TestSetup.TestMultiPortsEDSModules);
        }

        /// <summary>
        /// Get the raw interface.  The caller knows the type of the 
        /// interface and will cast to the correct interface type.
        /// For EDS Devices, the current interface can be IEDSDevice3/5 or earlier interfaces
        /// </summary>
        /// <returns>Raw interface pointer as an object</returns>
        public object GetRawInterface()
        {
            // Passes false, so the current parser is used rather than a reinstantiated one. Unlike
            // most members, it throws instead of returning null when the device is missing.
            object device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, false/*current eds parser*/);
            if (device == null)
            {
                throw new CatalogDatabaseException(m_LocRM.GetString("FAILED_TO_INSTANTIATE_INTERFACE"), CatalogDatabaseHRESULT.E_FAILED_TO_INSTANTIATE);
            }
            return device;
        }
        #endregion

        #region IRADeviceAdapter Members
        /// <summary>
        /// Inserts an Xml node to indicate the module is creatable.
        /// The export tool uses this to determine if the module has failed to create.
        /// </summary>

       public void InsertNonCreatableElement(bool OnLine, bool SafetyOnly, ref XmlElement DeviceElement)
        {
            // The value is "True" only when both OnLine and SafetyOnly are set.
            string noncreatable = "False";
            if (OnLine & SafetyOnly)
                noncreatable = "True";
            XmlElement element = DeviceElement.OwnerDocument.CreateElement("NonCreatable");
            element.InnerXml = noncreatable;

            // Placed as the first child. If DeviceElement has no children, FirstChild is null and
            // InsertBefore appends the element instead.
            DeviceElement.InsertBefore(element, DeviceElement.FirstChild);
        }
        /// <summary>
        /// Gets the port number at the specified index.
        /// A DeviceNet port is skipped in favour of the next port unless EDS module testing is set up.
        /// </summary>
        public short GetPortNumber(short index)
        {
            // Maps an index in the EDS port list to a port number. Unless either test flag is set,
            // a DeviceNet entry yields the next port's number. Example: numbers [1,2,3] and types
            // ["X","DeviceNet","Y"] with index 1 return 3. A DeviceNet entry at the last index
            // throws.
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device==null)
                throw new CatalogDatabaseException(m_LocRM.GetString("PORT_NOT_FOUND"), CatalogDatabaseHRESULT.E_PORT_NOT_FOUND);

            int[] portNumbers = null;
            string[] portTypeStrings = null;
            device.PortNumbersAndTypeStrings(out portNumbers, out portTypeStrings);
            device = null;

            // An out-of-range index throws PORT_NOT_FOUND rather than an array exception.
            if (index >= portNumbers.Length)
                throw new CatalogDatabaseException(m_LocRM.GetString("PORT_NOT_FOUND"), CatalogDatabaseHRESULT.E_PORT_NOT_FOUND);
           
            if (!(m_TestSetup.TestMultiPortsEDSModules || m_TestSetup.TestEDSModulesOnly) && portTypeStrings[index] == "DeviceNet")
            {
                if (index + 1 >= portNumbers.Length)
                    throw new CatalogDatabaseException(m_LocRM.GetString("PORT_NOT_FOUND"), CatalogDatabaseHRESULT.E_PORT_NOT_FOUND);
                return (short)portNumbers[index + 1];
            }
           
            //return the normal port number.
            return (short)portNumbers[index];
        }

        /// <summary>
        /// Returns the EDS icon property. It returns null both when the property is empty and when
        /// it names the unknown-type icon, so callers fall back to their own default.
        /// </summary>
        public string GetIconFileName(byte MajorRev)
        {
            //Get Eds Icon property
            String sIconFile = CatalogDatabaseUtility.GetEDSProperty(ref m_EDSManager, ref m_Identity, EDSPROPERTY.EDSPROPERTY_ICON);

            // No Icon defined in eds file, return NULL
            if (sIconFile.Length == 0)
                return null;

            // CompareTo returns 0 only for an equal string, which is the exact unknown-type icon
            // name.
            if (sIconFile.CompareTo(EDSIconForDevicewoIconDefined) == 0)
                // Return NULL for "Icon=0001_Type Unknown.ico" in eds file  
                return null;

            return sIconFile;

        }

        public string GetDuplexIconFileName(byte MajorRev)
        {
            return null;
        }

        public bool UseDefaultMajorRevForAccommodatingCIPKey()
        {
            return false;
        }

        /// <summary>
        /// Always false, so no accommodating key ever resolves to this adapter.
        /// </summary>
        public bool MatchesAccommodatingCIPKey(ushort accommodatedVendorID, ushort accommodatedProductType,
                                                ushort accommodatedProductCode, byte accommodatedMajorRev)
        {
            // Accommodating IO's never go through the EDS.
            return false;
        }


        public bool IsDuplicateExternalIDSupported()
        {
            bool bIsSupported = false;

            // The manager answers for this identity only. False stays the result if it leaves the
            // value untouched.
            m_EDSManager.IsDuplicateExternalIDSupported(ref m_Identity, out bIsSupported);

            return bIsSupported;
        }

        /// <summary>
        /// Converts the adapter key to its ASA form and asks the manager for all modules sharing
        /// its external ID. It wraps each result in a new CIPKey, keeping the manager's order. The
        /// list is created fresh on every call.
        /// </summary>
        public void GetAllDevicesWithSameExternalID(CIPKey adapterCIPKey, out System.Collections.Generic.List<CIPKey> listCIPKey)
        {
            ASAKEY sAdapterASAKey = CatalogDatabaseUtility.CipKey2ASAKey(adapterCIPKey, m_LocRM);
            ASAKeyObject[] ArrayASAkeyObject = null;

            //Retrieve the Modules
            m_EDSManager.GetAllDevicesWithSameExternalID(ref m_Identity, ref sAdapterASAKey, out ArrayASAkeyObject);

            listCIPKey = new List<CIPKey>();
            int nCount = ArrayASAkeyObject.GetLength(0);

            for (int i = 0; i < nCount; ++i)
            {
                ASAKeyObject aSAkey = (ASAKeyObject)(ArrayASAkeyObject.GetValue(i));
                CIPKey cIPIdentity = new CIPKey(aSAkey);

                listCIPKey.Add(cIPIdentity);
            }
        }

        public bool GetPortValidation(int PortNum, int majorRev)
        {
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device == null)
                return false;
            string keywordValue;
            // The keyword name carries the port number, so port 2 reads "1_PortValidation2" from
            // the Port section. The value must equal YES ignoring case.
            string keyword = "1_PortValidation" + PortNum.ToString();
            bool doesKeywordExist = device.GetKeywordAsString("Port", keyword, out keywordValue);
            if (doesKeywordExist)
            {
                device = null;
                return (keywordValue.ToUpper() == "YES");
            }
            device = null;
            return false;
        }

        public ushort GetAggregationConnectionSize()
        {
            return 0;
        }

        public bool IsConcurrentSupported(byte MajorRev, int PortNum, string ConnectionType)
        {
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device == null)
                return false;
            string forwardOpenCapabilitiesKeywordValue = string.Empty;
            device.GetKeywordAsString("Device", "1_Capabilities", out forwardOpenCapabilitiesKeywordValue);
            device = null;
            // Contains is a case-sensitive substring test, so any capability text containing
            // ConcurrentSupported counts.
            return forwardOpenCapabilitiesKeywordValue.Contains("ConcurrentSupported");
        }

        public bool IsForwardOpenSupported(byte MajorRev, int PortNum)
        {
            //1_Capabilities is a space delimited list of values
            IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(m_Identity, m_EDSManager, m_LocaleID, true/*current eds parser is reinstantiated*/);
            if (device == null)
                return false;
            string forwardOpenCapabilitiesKeywordValue = string.Empty;
            device.GetKeywordAsString("Device", "1_Capabilities", out forwardOpenCapabilitiesKeywordValue);
            device = null;
            // Inverted test: forward open is reported as supported unless the capability text
            // contains ForwardOpenNotSupported.
            return !forwardOpenCapabilitiesKeywordValue.Contains("ForwardOpenNotSupported");
        }
        #endregion

        #region IsSafety Method

        /// <summary>
        /// Caches whether any classification's first entry is "Safety". The cache flag is set only
        /// after a completed scan, so a missing device returns false without caching, and the next
        /// call tries again.
        /// </summary>
        private class IsSafetyDevice
        {
            private bool IsSafetyValid = false;
            private bool IsSafety = false;
            private RAEDSDeviceAdapter DeviceAdapter = null;

            public IsSafetyDevice(RAEDSDeviceAdapter deviceAdapter)
            {
                this.DeviceAdapter = deviceAdapter;
            }
            public bool GetIsSafety()
            {
                if (!(IsSafetyValid))
                {
                    // Reset before scanning so a fresh scan starts from non-safety.
                    IsSafety = false;
                    IEDSDevice7 device = CatalogDatabaseUtility.GetEDSDevice(DeviceAdapter.m_Identity, DeviceAdapter.m_EDSManager,
                                                                  DeviceAdapter.m_LocaleID, true);
                    if (device == null)
                        return false;
                    for (short i = 0; i < device.GetClassificationCount(); ++i)
                    {
                        IEDSClassification iEDSClassification = device.GetClassification(i);
                        string text = iEDSClassification.GetEntry(0);
                        if (text == "Safety")
                        {
                            IsSafety = true;
                            // The first Safety classification is enough, so the scan stops early.
                            break;
                        }
                    }
                    IsSafetyValid = true;
                    device = null;
                }
                return IsSafety;
            }
        }
        #endregion        
    }//RAEDSDeviceAdapter
}//CatalogDatabase

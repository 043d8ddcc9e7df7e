/*
 * Wraps one catalog device element. The constructor reads the device's CIP identity and its
 * supported major revisions from the XML, then makes the highest revision current. Most members
 * then bind a device adapter from the database on first use through Initialize and delegate to it.
 * Initialize prefers a module-type adapter over an EDS one, builds the port collection from the
 * same element and adapter, and caches the safety status and the aggregation connection size. When
 * not on the database's owner thread, several members answer from database lookups by identity, or
 * return a fixed value, instead of using the adapter. Nearly every public member records a caught
 * exception in m_LastErrorInfo before rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using CatalogDatabase;
using Utility = QuanoDor.Utility;

namespace QuanoDor
{
	public class RADevice:IRADevice2_9,IRADevice2_8,IDisposable,IRADevice2_7,IRADevice2_6,IRADevice2_5,IRADevice2_4,IRADevice2_3,IRADevice2_2,IRADevice2_1,IRADevice2
	{
        /// <summary>
        /// Set by whoever creates the device; Dispose asks this catalog whether the device is still
        /// cached before releasing anything.
        /// </summary>
        public RADeviceCatalog CreatingCatalog
        {
            get { return m_creatingCatalog; }
            set { m_creatingCatalog = value; }
        }

        #region constructors and destructors
        /// <summary>
        /// Identical to the six-argument constructor except that the architecture ID is fixed at
        /// PriorICE2.
        /// </summary>
        internal RADevice(XmlElement deviceElement, IRADatabase database, IRACIPIdentity2_1 cipIdentity, int LanlerixVersion,
            System.Resources.ResourceManager LocRM) :
            this(deviceElement, database, cipIdentity, csArchitectureIDCls.PriorICE2, LanlerixVersion, LocRM)
        {
            return;
        }

        /// <summary>
        /// Representation type of the bound adapter; it stays rawIface_Unknown until Initialize
        /// finds an adapter and changes only when a lookup succeeds.
        /// </summary>
        csRawDataIfaceType2 m_DeviceRepMechanism = csRawDataIfaceType2.rawIface_Unknown;
        /// <summary>
        /// Stores its collaborators, then reads Identity, CIPKey and Revs from the device element.
        /// A missing child makes the next SelectSingleNode or SelectNodes call act on null and
        /// throw; that exception is recorded in m_LastErrorInfo and rethrown.
        /// </summary>
        internal RADevice(XmlElement deviceElement, IRADatabase database, IRACIPIdentity2_1 cipIdentity, csArchitectureIDCls archID, int LanlerixVersion,
            System.Resources.ResourceManager LocRM)
        {
            try
            {
                m_DeviceElement = deviceElement;
                m_Database = database;
                m_CIPIdentity = cipIdentity;
                m_LanlerixVersion = LanlerixVersion;
                m_archID = archID;
                m_LocRM = LocRM;
                // Reset so that IsModuleTypeSupported computes its answer on the first call and
                // caches it.
                m_IsModuleTypeSupported = csModuleTypeSupportedCls2.NotInitialized;


                //this is needed beacause we'll reference it all over on lookup indicies
                XmlElement Identity = (XmlElement)m_DeviceElement.SelectSingleNode("Identity");
                XmlElement CIPKey = (XmlElement)Identity.SelectSingleNode("CIPKey");

                // Fills m_Identity from the CIPKey element; the revision handling below may then
                // overwrite its major and minor revision.
                CatalogDatabase.CatalogDatabaseUtility.GetCipKey(CIPKey, out m_Identity);

                // populate m_MajorRevs
                XmlElement Revs = (XmlElement)CIPKey.SelectSingleNode("Revs");
                XmlNodeList MajorRevs = Revs.SelectNodes("MajorRev");
                m_MajorRevs = new List<int>();
                // With no MajorRev entries both revisions are zeroed directly, bypassing the
                // setters. m_MajorRevs stays empty, which later lets the MajorRevision setter
                // accept any nonzero value.
                if (MajorRevs.Count == 0)
                {
                    m_Identity.MajorRev = 0;
                    m_Identity.MinorRev = 0;
                }
                else
                {
                    byte devMajorRev = 0;
                    byte devMinorRev = 0;

                    foreach (XmlElement MajorRev in MajorRevs)
                    {
                        // The ToUInt16 result is cast to byte, so only its low eight bits are
                        // kept. Numbers go into m_MajorRevs in document order, duplicates
                        // included.
                        byte MajorRevNum = (byte)CatalogDatabase.CatalogDatabaseUtility.ToUInt16(MajorRev.GetAttribute("Number"));
                        byte DefaultMinorRevNum = (byte)CatalogDatabase.CatalogDatabaseUtility.ToUInt16(MajorRev.GetAttribute("DefaultMinorRev"));
                        m_MajorRevs.Add(MajorRevNum);
                        // The strict comparison keeps the first entry among equal numbers.
                        // Example: entries (Number 2, DefaultMinorRev 4) and (Number 5,
                        // DefaultMinorRev 1) end with devMajorRev 5 and devMinorRev 1.
                        if (devMajorRev < MajorRevNum)
                        {
                            devMajorRev = MajorRevNum;
                            devMinorRev = DefaultMinorRevNum;
                        }
                    }

                    // Assigned through the setters. The major value is in m_MajorRevs, so it is
                    // accepted unless it is 0 with a vendor ID other than 65533. No EDS rebind
                    // happens because nothing is initialized yet. A default minor of 0 is ignored,
                    // which leaves the minor revision from GetCipKey.
                    MajorRevision = devMajorRev;
                    MinorRevision = devMinorRev;
                }

                // Only the base-field check runs here, because m_Initialized is still false.
                Validate();
            }

            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }

        }

        /// <summary>
        /// Dispose(false) changes no field, so finalization releases nothing here.
        /// </summary>
        ~RADevice()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose of all of the resource allocated by this device
        /// </summary>
        protected void Dispose(bool disposing)
        {
            // Only the disposing path disposes the adapter and ports and drops every reference.
            // Clearing m_Initialized makes later calls re-validate, and they throw on the nulled
            // fields.
            if (disposing)
            {
                // call Dispose for all interfaces
                if (m_RawDeviceAdapter != null)
                {
                    ((IDisposable)m_RawDeviceAdapter).Dispose();
                }
                if (m_Ports != null)
                {
                    m_Ports.Dispose();
                }


                if (m_MajorRevs != null)
                {
                    m_MajorRevs.Clear();
                }

                // de-reference all interfaces and XMLNode
                m_RawDeviceAdapter = null;
                m_Ports = null;
                m_MajorRevs = null;

                m_Database = null;
                m_CIPIdentity = null;
                m_DeviceElement = null;
                m_LocRM = null;
                m_LastErrorInfo = null;
                m_Initialized = false;
            }
        }

        /// <summary>
        /// A device still held in its creating catalog's cache is left intact, because
        /// Dispose(false) touches nothing, and its finalizer is not suppressed. Otherwise
        /// everything is released and finalization is skipped.
        /// </summary>
        public void Dispose()
        {
            if (CreatingCatalog != null && CreatingCatalog.IsDeviceCached(this))
            {
                Dispose(false);
            }
            else
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

       
        /// <summary>
        /// Same effect as Dispose, including the check for a cached device.
        /// </summary>
        public void DisposeDevice()
        {
            Dispose();
        }


        #endregion

        /// <summary>
        /// Offset read from the database for the current identity, without binding an adapter.
        /// ElectronicKeyMajRevision and GetSupportedElectronicKeyMajRevisions add it to revision
        /// numbers.
        /// </summary>
        public sbyte ElectronicKeyMajRevAdjustment
        {
            get
            {
                return m_Database.GetElectronicKeyMajRevAdjustment(m_Identity);
            }
        }

        public sbyte ElectronicKeyMinRevAdjustment
        {
            get
            {
                return m_Database.GetElectronicKeyMinRevAdjustment(m_Identity);
            }
        }

        public byte ElectronicKeyMajRevision
        {
            get
            {
                // The byte and sbyte are summed as int and cast back to byte. Example:
                // MajorRevision 3 with an adjustment of -1 gives key revision 2.
                return (byte)(MajorRevision + ElectronicKeyMajRevAdjustment);
            }
        }

        public byte ElectronicKeyMinRevision
        {
            get
            {
                // Same arithmetic as the major key revision. Example: MinorRevision 4 with an
                // adjustment of 2 gives 6.
                return (byte)(MinorRevision + ElectronicKeyMinRevAdjustment);
            }
        }

        /// <summary>
        /// Like most getters here, it binds the adapter lazily, reads the value from it, and
        /// records any exception in m_LastErrorInfo before rethrowing.
        /// </summary>
        public string HARTManufacturerName
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.HARTManufacturerName;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public string HARTPrivateLabelName
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.HARTPrivateLabelName;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public string HARTProductTypeString
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.HARTProductTypeString;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public ushort HARTManufacturerID
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.HARTManufacturerID;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }


        #region Private Elemnets
        private IRADatabase m_Database = null;
        private RADeviceCatalog m_creatingCatalog = null;
        private IRACIPIdentity2_1 m_CIPIdentity = null;
        private XmlElement m_DeviceElement = null;

        /// <summary>
        /// Bound by Initialize and null until then; most data getters read through it.
        /// </summary>
        private IRADeviceAdapter m_RawDeviceAdapter = null;
        /// <summary>
        /// Built by Initialize from the device element and the adapter. It is replaced whenever a
        /// new adapter is bound.
        /// </summary>
        private IRAPortPropCollection2_1 m_Ports = null;

        /// <summary>
        /// Current identity. Its MajorRev and MinorRev change through the revision setters and key
        /// every database and adapter lookup.
        /// </summary>
        private CIPKey m_Identity;
        /// <summary>
        /// Major revision numbers from the catalog XML, in document order. The list is empty when
        /// the element lists none, which relaxes the MajorRevision setter.
        /// </summary>
        private List<int> m_MajorRevs = null;
        private int m_LanlerixVersion = 0;
        private csArchitectureIDCls m_archID = csArchitectureIDCls.PriorICE2;

        /// <summary>
        /// Set by Initialize(type) after a lookup has run. It selects which fields Validate checks
        /// and lets the parameterless Initialize return at once.
        /// </summary>
        private bool m_Initialized = false;
        private System.Resources.ResourceManager m_LocRM = null;
        /// <summary>
        /// Wraps the most recent exception caught by a member and is overwritten on each failure.
        /// </summary>
        private CatalogErrorInfo2 m_LastErrorInfo = null;
        /// <summary>
        /// Set true when the adapter's categories include Safety; it selects the safety icon tables
        /// in GetDefaultIconFileName.
        /// </summary>
        private bool m_IsSafety = false;

        private csModuleTypeSupportedCls2 m_IsModuleTypeSupported = csModuleTypeSupportedCls2.NotInitialized;

        /// <summary>
        /// Read from the adapter during Initialize and returned by AggregationConnectionSize.
        /// </summary>
        private ushort m_AggregationConnectionSize = 0;
        #endregion Private Elements

        #region private funcitons
        /// <summary>
        /// Checks the fields supplied by the constructor and throws FAILED_TO_INSTANTIATE_INTERFACE
        /// if any is missing.
        /// </summary>
        private void ValidateLess()
        {

            if (m_DeviceElement == null ||
                m_Database == null ||
                m_CIPIdentity == null ||
                m_MajorRevs == null)
            {    // failed to initialize the interface
                throw new CatalogDatabase.CatalogDatabaseException((m_LocRM ?? Resource1.ResourceManager).GetString("FAILED_TO_INSTANTIATE_INTERFACE"),
                    CatalogDatabase.CatalogDatabaseHRESULT.E_FAILED_TO_INSTANTIATE);
            }
        }
        /// <summary>
        /// Before initialization only the base check applies. Afterwards the adapter and ports must
        /// also be present, otherwise DEVICE_NOT_INITIALIZED is thrown.
        /// </summary>
        private void Validate()
        {

            if (!m_Initialized)
            {
                ValidateLess();
                return;
            }

            if (m_DeviceElement == null ||
                m_Database == null ||
                m_CIPIdentity == null ||
                m_RawDeviceAdapter == null ||
                m_Ports == null ||
                m_MajorRevs == null)
            {    // failed to initialize the interface
                throw new CatalogDatabase.CatalogDatabaseException(m_LocRM.GetString("DEVICE_NOT_INITIALIZED"),
                    CatalogDatabase.CatalogDatabaseHRESULT.E_NOT_INITIALIZED);
            }
        }

        /// <summary>
        /// Binds an adapter of the requested representation for the current identity, architecture
        /// and controller version. On success the representation, adapter and a fresh port
        /// collection are replaced together, so they always describe the same adapter.
        /// </summary>
        private bool Initialize(csRawDataIfaceType2 rawDataAdpterType)
        {

            ValidateLess();

            // Cleared first so that the Validate call below runs only the base check.
            m_Initialized = false;
            // look for a module rep map

            // Get device adapter for specific device type, major rev, minor rev, lanlerix version
            IRADeviceAdapter DevAdapter = m_Database.GetDeviceAdapter(Utility.ConvertToCDDataAdapterType(rawDataAdpterType),
                m_Identity, (cdArchitectureIDCls)m_archID, m_LanlerixVersion);


            if (DevAdapter != null)
            {
                m_DeviceRepMechanism = rawDataAdpterType;
                m_RawDeviceAdapter = DevAdapter;
                m_Ports = null;
                m_Ports = new Ports(m_DeviceElement, m_RawDeviceAdapter, m_Identity, m_Database, m_LocRM);
            }


            Validate();
            // Must be true before GetCategories is called below; otherwise that call's
            // parameterless Initialize would re-enter this method.
            m_Initialized = true;

            // Thrown when the database has no adapter of the requested type; the previously bound
            // adapter and ports are left as they were.
            if (DevAdapter == null)
            {    // bad device data map 
                m_Initialized = (m_RawDeviceAdapter != null);
                throw new CatalogDatabase.CatalogDatabaseException(m_LocRM.GetString("BAD_DEVICE_ADAPTER"),
                    CatalogDatabase.CatalogDatabaseHRESULT.E_BAD_DEVICE_ADAPTER);
            }

            string[] Categories = GetCategories();

            foreach (string Category in Categories)
            {
                // The Category string must equal Safety exactly, and the comparison is
                // case-sensitive.
                if (Category.Equals("Safety"))
                {
                    m_IsSafety = true;
                    break;
                }
            }

            // Get AggregationConnectionSize value
            m_AggregationConnectionSize = m_RawDeviceAdapter.GetAggregationConnectionSize();

            return true;

        }
        /// <summary>
        /// Lazy entry point used by nearly every member: it binds the preferred adapter the first
        /// time and does nothing afterwards.
        /// </summary>
        bool Initialize()
        {
            if (m_Initialized)
            {
                return true;
            }

            return Initialize(GetPreferredDeviceRepMechanism());
        }


        /// <summary>
        /// Deep-clones the catalog element so the adapter edits a copy, never the element this
        /// device holds. The adapter receives the online flag and the database's safety-only status
        /// for this identity, and it may replace the clone through the ref parameter. Returns null
        /// when no adapter is bound.
        /// </summary>
        public XmlElement InsertNonCreatableElement(bool OnLine)
        {
            try
            {
                Initialize();

                // Clone the catalog device node
                XmlElement NewDeviceElement = (XmlElement)m_DeviceElement.CloneNode(true);

                if (m_RawDeviceAdapter != null)
                {
                    m_RawDeviceAdapter.InsertNonCreatableElement(OnLine,
                        m_Database.IsSafetyOnly(m_Identity),
                        ref NewDeviceElement);

                    return NewDeviceElement;
                }
                else
                {
                    System.Diagnostics.Trace.TraceInformation("Why am I here.");
                    return null;
                }

            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        /// <summary>
        /// Picks a fallback icon in three steps. First the vendor, type and code lookup table is
        /// tried. Next comes the safety or normal bus default table, keyed by the port type of the
        /// only port or of port 1. Last comes a fixed constant. Every branch uses the database's
        /// default icon path.
        /// </summary>
        string GetDefaultIconFileName()
        {
            string FileName = null;
            string Path = null;

            FileName = GetIconFromLookupTable();
            if (FileName != null)
            {
                Path = m_Database.IconPathForDefaultIcons;
            }
            else
            {
                Dictionary<string, string> BusDefaultIconTable;

                if (m_IsSafety)
                {
                    BusDefaultIconTable = m_Database.BusDefaultSafetyIconTable;
                }
                else
                {
                    BusDefaultIconTable = m_Database.BusDefaultIconTable;
                }

                if (BusDefaultIconTable != null)
                {
                    // Any failure in this block, such as no port numbered 1, is swallowed so that
                    // the constant fallback below applies.
                    try
                    {
                        string portType = "NoChassisPort";
                        IRAPortPropCollection2_1 PortCollection = ((IRADevice2_3)this).GetPorts();
                        //only want to do this if single port device,
                        //otherwise don't know what port to select
                        // select port 1 by default
                        IRAPortProp2 Port;
                        // A single-port device uses that port whatever its number; other devices
                        // use port number 1.
                        if (PortCollection.Count == 1)
                        {
                            Port = PortCollection.GetPortByIndex(0);
                        }
                        else
                        {
                            Port = PortCollection.GetPortByNumber(1);
                        }
                        portType = Port.PortType;
                        // A miss sets FileName to null through the out parameter, which sends
                        // control to the constant fallback below.
                        if (BusDefaultIconTable.TryGetValue(portType, out FileName))
                        {
                            Path = m_Database.IconPathForDefaultIcons;
                        }
                    }
                    catch
                    {
                    }
                }
            }

            if (FileName == null)
            {
                Path = m_Database.IconPathForDefaultIcons;
                if (m_IsSafety)
                {
                    FileName = ProjectConstants.IconForSafetyDevicewoIconDefined;
                }
                else
                {
                    FileName = ProjectConstants.IconForDevicewoIconDefined;
                }
            }

            return GetFullyQualifiedIconFileName(FileName, Path);
        }
        /// <summary>
        /// An empty path returns the file name unchanged; otherwise a backslash joins the two.
        /// Example: path Icons and file a.ico give Icons\a.ico.
        /// </summary>
        string GetFullyQualifiedIconFileName(string IconFile, string IconPath)
        {
            //don't prepend "" path to file name
            if (IconPath == "")
            {
                return IconFile;
            }
            else
            {
                return IconPath + "\\" + IconFile;
            }
        }
        #endregion Private Functions
        #region Public Funciton
        public byte MajorRevision
        {
            get
            {
                return m_Identity.MajorRev;
            }

            // Rules in order: 0 is ignored unless the vendor ID is 65533, and an unchanged value
            // returns early. A listed value is stored. An unlisted value is stored only when
            // m_MajorRevs is empty; otherwise INVALID_MAJOR_REVISION is thrown, except that 0 with
            // vendor 65533 is dropped silently. Example: revisions {1, 3}, current 3, vendor 1:
            // setting 2 throws and setting 1 stores 1.
            set
            {
                bool AthensJCPInstance = (m_Identity.VendorID != 65533 && value == 0);
                bool RawComm = (m_Identity.VendorID == 65533 && value == 0);

                if (AthensJCPInstance || (value == m_Identity.MajorRev))
                {
                    return;
                }
                else if (!AthensJCPInstance && (value != m_Identity.MajorRev))
                {
                    bool revisionFound = false;
                    foreach (int majorRev in m_MajorRevs)
                    {
                        if (value == (byte)majorRev)
                        {
                            m_Identity.MajorRev = value;
                            revisionFound = true;
                            break;
                        }
                    }
                    //its possible that if we don't have any major revs, then
                    //it is because this device doesn't have any a module definition
                    //and therefore we cant' do the lookup.
                    if (!revisionFound)
                    {
                        if (m_MajorRevs.Count == 0)
                        {
                            m_Identity.MajorRev = value;
                        }
                        else if (!RawComm)
                        {
                            throw new CatalogDatabase.CatalogDatabaseException(m_LocRM.GetString("INVALID_MAJOR_REVISION"),
                                CatalogDatabase.CatalogDatabaseHRESULT.E_INVALID_MAJOR_REVISION);
                        }
                    }
                }

                // if we're already initilized then we know that we might need to load a different
                // bin file for an EDS device, depending on the major revision
                if (m_Initialized && m_DeviceRepMechanism == csRawDataIfaceType2.rawIface_EDS)
                {
                    // An EDS adapter depends on the major revision, so an initialized EDS device
                    // rebinds, and that rebuilds its port collection.
                    Initialize(csRawDataIfaceType2.rawIface_EDS);
                }
            }
        }

        public byte MinorRevision
        {
            get
            {
                return m_Identity.MinorRev;
            }

            // Zero is silently ignored, so a catalog default minor revision of 0 never overwrites
            // the current value.
            set
            {
                // cannot set Minor Revision to zero, it just won't let us.
                if (value != 0)
                {
                    m_Identity.MinorRev = value;
                }
            }
        }

        public CIPKey Identity
        {
            get
            {
                return m_Identity;
            }

        }

        /// <summary>
        /// Answered by the database from the identity, without binding an adapter.
        /// </summary>
        public string CatalogNumber
        {
            get
            {
                try
                {
                    return m_Database.CatalogNumber(m_Identity);
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public string Description
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.Description;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public string IconFilePath
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.IconFilePath;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public string DuplexIconFilePath
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.DuplexIconFilePath;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public string VendorName
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.VendorName;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public string ProductName
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.ProductName;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public ushort VendorID
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.VendorID;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public ushort ProductType
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.ProductType;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public ushort ProductCode
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.ProductCode;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public long MaxRSL5KVersion
        {
            get
            {
                try
                {
                    Initialize();
                    // Like the other version getters, it is read from the bound adapter after lazy
                    // binding.
                    return m_RawDeviceAdapter.MaxRSL5KVersion;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public long MinRSL5KVersion
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.MinRSL5KVersion;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }
        public long MinAOPVersion
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.MinAOPVersion;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public string GetSeries(int majorRev)
        {
            try
            {
                // Looks up the series for the given major revision, cast to byte, rather than for
                // the current revision.
                return m_Database.Series(m_Identity, (byte)majorRev);
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public string[] GetExternalID(int majorRev)
        {
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public int[] GetSupportedMajorRevisions()
        {
            try
            {
                // ToArray returns a new array, so callers cannot change the stored revisions; the
                // array is empty when the catalog listed none.
                return m_MajorRevs.ToArray();
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public int[] GetSupportedElectronicKeyMajRevisions()
        {
            try
            {
                // Adds the electronic key major adjustment to every stored revision and keeps the
                // results as int, with no byte cast. Example: revisions {1, 2} with adjustment 1
                // give {2, 3}.
                int[] supportedRevisions = m_MajorRevs.ToArray();
                for (int i = 0; i < supportedRevisions.Length; i++)
                {
                    supportedRevisions[i] += ElectronicKeyMajRevAdjustment;
                }

                return supportedRevisions;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public string[] GetCategories()
        {
            try
            {

                // Initialize the device rep mechanism
                Initialize();

                // When called from Initialize(type) the flag is already set, so the Initialize
                // call above returns at once and does not re-enter it.
                return m_RawDeviceAdapter.GetCategories();
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        public string GetExtendedProperty(string propertyName)
        {
            // retreives the extended property for this device.

            try
            {


                // On the owner thread the adapter answers, and a null result becomes
                // EXTENDED_PROPERTY_NOT_FOUND. On other threads only names recognized by
                // ModuleDirCachedExtendedProperties are served, from the database by identity; any
                // other name throws the same error.
                if (m_Database.IsOwnerThread())
                {
                    Initialize();

                    string result;
                    if ((result = m_RawDeviceAdapter.GetExtendedProperty(propertyName)) == null)
                    {
                        throw new CatalogDatabase.CatalogDatabaseException(m_LocRM.GetString("EXTENDED_PROPERTY_NOT_FOUND"),
                            CatalogDatabase.CatalogDatabaseHRESULT.E_EXTENDED_PROPERTY_NOT_FOUND);
                    }

                    return result;

                }
                else
                {


                    ModuleDirCachedExtendedProperties CachedExtendedProperties = new ModuleDirCachedExtendedProperties();

                    if (!CachedExtendedProperties.IsCachedExtendedProperty(propertyName))
                    {
                        throw new CatalogDatabase.CatalogDatabaseException(m_LocRM.GetString("EXTENDED_PROPERTY_NOT_FOUND"),
                            CatalogDatabase.CatalogDatabaseHRESULT.E_EXTENDED_PROPERTY_NOT_FOUND);
                    }
                    else
                    {
                        return m_Database.ExtendedProperty(m_Identity, propertyName);
                    }

                }
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public bool CanProduce()
        {
            try
            {
                // Database-only check by identity that never touches the adapter: true if
                // production from a tag, a buffer or a safety tag is allowed.
                return (m_Database.CanProduceFromTag(m_Identity) ||
                    m_Database.CanProduceFromBuffer(m_Identity) || m_Database.CanProduceFromSafetyTag(m_Identity));
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public bool CanProduceFromTag()
        {
            try
            {

                // The owner thread uses the bound adapter, and other threads use the database
                // lookup by identity. CanProduceFromSafetyTag and CanProduceFromBuffer follow the
                // same split.
                if (m_Database.IsOwnerThread())
                {
                    Initialize();
                    return m_RawDeviceAdapter.CanProduceFromTag();
                }
                else
                {
                    return m_Database.CanProduceFromTag(m_Identity);
                }
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public bool CanProduceFromSafetyTag()
        {
            try
            {
                if (m_Database.IsOwnerThread())
                {
                    Initialize();
                    return m_RawDeviceAdapter.CanProduceFromSafetyTag();
                }
                else
                {
                    return m_Database.CanProduceFromSafetyTag(m_Identity);
                }
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public bool CanProduceFromBuffer()
        {
            try
            {

                if (m_Database.IsOwnerThread())
                {
                    Initialize();
                    return m_RawDeviceAdapter.CanProduceFromBuffer();
                }
                else
                {
                    return m_Database.CanProduceFromBuffer(m_Identity);
                }
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        public bool GetNonNeoAggregationObjectSupported(int majorRev)
        {
            // this function can only be called from within the lanlerix framework
            if (!m_Database.IsOwnerThread())
            {
                // Off the owner thread this returns false without binding an adapter or recording
                // anything. The other aggregation, port validation and bank master queries below
                // follow the same rule.
                return false;
            }
            try
            {

                Initialize();
                return m_RawDeviceAdapter.GetNonNeoAggregationObjectSupported(majorRev);
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public bool GetNeoAggregationObjectSupported(int majorRev)
        {
            // this function can only be called from within the lanlerix framework
            if (!m_Database.IsOwnerThread())
            {
                return false;
            }
            try
            {

                Initialize();
                return m_RawDeviceAdapter.GetNeoAggregationObjectSupported(majorRev);

            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }

        }

        public bool GetNeoAggregationTarget(int majorRev)
        {
            // this function can only be called from within the lanlerix framework
            if (!m_Database.IsOwnerThread())
            {
                return false;
            }
            try
            {
                Initialize();
                return m_RawDeviceAdapter.GetNeoAggregationTarget(majorRev);

            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public bool GetPortValidation(int PortNum, int majorRev)
        {
            // this function can only be called from within the lanlerix framework
            if (!m_Database.IsOwnerThread())
            {
                return false;
            }
            try
            {
                Initialize();
                return m_RawDeviceAdapter.GetPortValidation(PortNum, majorRev);

            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public bool GetBankMaster(int majorRev)
        {
            // this function can only be called from within the lanlerix framework
            if (!m_Database.IsOwnerThread())
            {
                return false;
            }
            try
            {
                Initialize();
                return m_RawDeviceAdapter.GetBankMaster(majorRev);
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public bool GetChildBankMasterValidation(int majorRev)
        {
            // this function can only be called from within the lanlerix framework
            if (!m_Database.IsOwnerThread())
            {
                return false;
            }
            try
            {
                Initialize();
                return m_RawDeviceAdapter.GetChildBankMasterValidation(majorRev);
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public ushort AggregationConnectionSize
        {
            get
            {
                try
                {
                    Initialize();
                    // Returns the value cached when the adapter was bound, not a fresh read from
                    // the adapter.
                    return m_AggregationConnectionSize;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }
        /// <summary>
        /// Explicit IRADevice2_9 member, reachable only through that interface; it fills
        /// CatalogNumbers directly from the adapter.
        /// </summary>
        void IRADevice2_9.GetDataExchangeCatalogNumbers(out string[] CatalogNumbers)
        {
            try
            {
                Initialize();
                m_RawDeviceAdapter.GetDataExchangeCatalogNumbers(out CatalogNumbers);
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        void IRADevice2_9.GetDataExchangeCategories(out string[] Categories, out bool[] IsRequired)
        {
            try
            {
                Initialize();
                m_RawDeviceAdapter.GetDataExchangeCategories(out Categories, out IsRequired);
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public csModuleTypeSupportedCls2 IsModuleTypeSupported()
        {
            try
            {
                // Computed once and then cached. The owner thread asks the adapter; other threads
                // ask the database with the identity, architecture and controller version.
                if (m_IsModuleTypeSupported == csModuleTypeSupportedCls2.NotInitialized)
                {
                    if (m_Database.IsOwnerThread())
                    {
                        Initialize();
                        m_IsModuleTypeSupported = (csModuleTypeSupportedCls2)m_RawDeviceAdapter.IsModuleTypeSupported();
                    }
                    else
                    {
                        m_IsModuleTypeSupported = (csModuleTypeSupportedCls2)m_Database.IsModuleTypeSupported(m_Identity, (cdArchitectureIDCls)m_archID, m_LanlerixVersion);
                    }
                }

                return m_IsModuleTypeSupported;

            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        /// <summary>
        /// Older interface versions forward to the IRADevice2_4 implementation; the as cast yields
        /// null if the collection does not implement IRAPortPropCollection2.
        /// </summary>
        IRAPortPropCollection2 IRADevice2.GetPorts()
        {
            return ((IRADevice2_4)this).GetPorts() as IRAPortPropCollection2;
        }
        IRAPortPropCollection2 IRADevice2_2.GetPorts()
        {
            return ((IRADevice2_4)this).GetPorts() as IRAPortPropCollection2;
        }
        IRAPortPropCollection2_1 IRADevice2_3.GetPorts()
        {
            return ((IRADevice2_4)this).GetPorts();
        }
        IRAPortPropCollection2_1 IRADevice2_4.GetPorts()
        {
            try
            {
                Initialize();
                return m_Ports;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        /// <summary>
        /// Repeats the IRADevice2_4 body: it binds lazily and then returns the shared port
        /// collection, which is replaced whenever a new adapter is bound.
        /// </summary>
        IRAPortPropCollection2_1 IRADevice2_5.GetPorts()
        {
            try
            {
                Initialize();
                return m_Ports;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        IRAPortPropCollection2_1 IRADevice2_6.GetPorts()
        {
            try
            {
                Initialize();
                return m_Ports;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        IRAPortPropCollection2_1 IRADevice2_7.GetPorts()
        {
            try
            {
                Initialize();
                return m_Ports;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        IRAPortPropCollection2_1 IRADevice2_8.GetPorts()
        {
            try
            {
                Initialize();
                return m_Ports;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        IRAPortPropCollection2_1 IRADevice2_9.GetPorts()
        {
            try
            {
                Initialize();
                return m_Ports;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public string ExportDevice(bool OnLine)
        {
            try
            {
                Initialize();
                // Serializes the adapter-edited clone, so the device's own element stays
                // unchanged.
                XmlElement theDevice = InsertNonCreatableElement(OnLine);
                return theDevice.OuterXml;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        public csRawDataIfaceType2 DeviceRepMechanism
        {
            get
            {
                try
                {
                    // Reading forces lazy binding, so the value reported is the mechanism actually
                    // chosen.
                    Initialize();
                    return m_DeviceRepMechanism;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }

            set
            {
                try
                {
                    // Rebinds only when the value differs; a failed lookup throws
                    // BAD_DEVICE_ADAPTER and leaves the stored mechanism unchanged.
                    if (value != m_DeviceRepMechanism)
                    {
                        Initialize(value);
                    }
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }
        /// <summary>
        /// Probes the database in a fixed order, module type first and then EDS, for the current
        /// identity, architecture and controller version. Returns rawIface_Unknown when neither
        /// exists. The probed adapter is discarded, and Initialize looks the chosen one up again.
        /// </summary>
        public csRawDataIfaceType2 GetPreferredDeviceRepMechanism()
        {
            try
            {

                // Throws once the base fields have been cleared, so a disposed device cannot
                // choose a mechanism.
                Validate();
                IRADeviceAdapter DevAdapter = null;

                // first try module type
                DevAdapter = m_Database.GetDeviceAdapter(CatalogDatabase.cdDataAdapterType.ModuleType,
                    m_Identity, (cdArchitectureIDCls)m_archID, m_LanlerixVersion);

                if (DevAdapter != null)    // module type
                {
                    return csRawDataIfaceType2.rawIface_ModuleType;
                }

                // next try eds
                DevAdapter = m_Database.GetDeviceAdapter(CatalogDatabase.cdDataAdapterType.EDS,
                    m_Identity, (cdArchitectureIDCls)m_archID, m_LanlerixVersion);

                if (DevAdapter != null)    // eds type
                {
                    return csRawDataIfaceType2.rawIface_EDS;
                }

                return csRawDataIfaceType2.rawIface_Unknown;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public Object GetRawInterface()
        {
            try
            {
                Initialize();
                return m_RawDeviceAdapter.GetRawInterface();
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        /// <summary>
        /// Older versions forward to IRADevice2_4 and cast with as, so the result is null if the
        /// identity object does not implement IRACIPIdentity2.
        /// </summary>
        IRACIPIdentity2 IRADevice2.AcquireCIPIdentityIface()
        {
            return ((IRADevice2_4)this).AcquireCIPIdentityIface() as IRACIPIdentity2;
        }
        IRACIPIdentity2 IRADevice2_2.AcquireCIPIdentityIface()
        {
            return ((IRADevice2_4)this).AcquireCIPIdentityIface() as IRACIPIdentity2;
        }
        IRACIPIdentity2_1 IRADevice2_3.AcquireCIPIdentityIface()
        {
            return ((IRADevice2_4)this).AcquireCIPIdentityIface();
        }
        IRACIPIdentity2_1 IRADevice2_4.AcquireCIPIdentityIface()
        {
            try
            {

                // Returns the identity object passed to the constructor; no adapter binding is
                // needed.
                return m_CIPIdentity;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        IRACIPIdentity2_1 IRADevice2_5.AcquireCIPIdentityIface()
        {
            try
            {

                return m_CIPIdentity;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        IRACIPIdentity2_1 IRADevice2_6.AcquireCIPIdentityIface()
        {
            try
            {

                return m_CIPIdentity;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        IRACIPIdentity2_1 IRADevice2_7.AcquireCIPIdentityIface()
        {
            try
            {

                return m_CIPIdentity;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        IRACIPIdentity2_1 IRADevice2_8.AcquireCIPIdentityIface()
        {
            try
            {

                return m_CIPIdentity;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        IRACIPIdentity2_1 IRADevice2_9.AcquireCIPIdentityIface()
        {
            try
            {

                return m_CIPIdentity;
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        /// <summary>
        /// Asks the adapter for an icon for the current major revision and joins it with the
        /// adapter's icon path. With no answer it falls back to GetDefaultIconFileName. Exceptions
        /// here are not recorded in m_LastErrorInfo.
        /// </summary>
        public string GetIconFileName()
        {
            Initialize();
            string FileName = null;
            string Path = null;

            FileName = m_RawDeviceAdapter.GetIconFileName(m_Identity.MajorRev);
            if (FileName != null)
            {
                Path = m_RawDeviceAdapter.IconFilePath;
                return GetFullyQualifiedIconFileName(FileName, Path);
            }

            return GetDefaultIconFileName();
        }

        /// <summary>
        /// Same flow as GetIconFileName but uses the duplex icon and duplex path; the fallback is
        /// the same non-duplex default.
        /// </summary>
        public string GetDuplexIconFileName()
        {
            Initialize();
            string FileName = null;
            string Path = null;

            FileName = m_RawDeviceAdapter.GetDuplexIconFileName(m_Identity.MajorRev);
            if (FileName != null)
            {
                Path = m_RawDeviceAdapter.DuplexIconFilePath;
                return GetFullyQualifiedIconFileName(FileName, Path);
            }

            return GetDefaultIconFileName();
        }

        public string GetIconFromLookupTable()
        {
            if (m_Database.IconLookupTable == null)
            {
                return null;
            }
            // The key uses vendor, product type and product code with both revisions fixed at 1,
            // so one table entry covers every revision. Those three values come through properties
            // that bind the adapter. A miss returns null.
            CIPKey deviceKeyNoMajMin = new CIPKey();
            deviceKeyNoMajMin.ProductType = ProductType;
            deviceKeyNoMajMin.ProductCode = ProductCode;
            deviceKeyNoMajMin.VendorID = VendorID;
            deviceKeyNoMajMin.MajorRev = 1;
            deviceKeyNoMajMin.MinorRev = 1;
            string iconFileName;
            m_Database.IconLookupTable.TryGetValue(
                CatalogDatabaseUtility.CIPKey2Int64Key(deviceKeyNoMajMin),
                out iconFileName);
            return iconFileName;
        }

        public bool IsDeviceHidden()
        {
            string attrValue = m_DeviceElement.GetAttribute("Hidden");
            // Only a Hidden value equal to false, ignoring case, means visible. GetAttribute
            // returns an empty string when the attribute is absent, so a device with no Hidden
            // attribute counts as hidden.
            if (attrValue.ToLower().CompareTo("false") == 0)
            {
                return false;
            }
            return true;
        }

        public bool UseDefaultMajorRevForAccommodatingCIPKey()
        {
            try
            {
                Initialize();
                return m_RawDeviceAdapter.UseDefaultMajorRevForAccommodatingCIPKey();
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }

        }

        public long[] GetPortNumbers()
        {
            try
            {
                // Database lookup by identity that needs no adapter; GetPortTypes below works the
                // same way.
                return m_Database.GetPortNumbers(m_Identity);
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public string[] GetPortTypes()
        {
            try
            {
                return m_Database.GetPortTypes(m_Identity);
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        public string GetPortType(long PortNum)
        {
            try
            {
                // The owner thread asks the adapter, with the port number cast to int; other
                // threads ask the database by identity.
                if (m_Database.IsOwnerThread())
                {
                    Initialize();
                    return m_RawDeviceAdapter.GetPortType((int)PortNum);
                }
                else
                {
                    return m_Database.GetPortType(m_Identity, PortNum);
                }
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public bool IsCompositePort(long PortNum)
        {
            try
            {
                // On the owner thread a port counts as composite when reading its Composite
                // property does not throw, and the value read is ignored. A
                // CatalogDatabaseException from either path yields false; other exceptions
                // propagate without being recorded.
                if (m_Database.IsOwnerThread())
                {
                    Initialize();
                    m_RawDeviceAdapter.GetPortProperty((int)PortNum, "Composite");
                    return true;
                }
                else
                {
                    return m_Database.IsCompositePort(m_Identity, PortNum);
                }
            }
            catch (CatalogDatabaseException)
            {
                return false;
            }
        }
        public int GetPortConnectorOffset(long PortNum)
        {
            try
            {
                Initialize();
                // Port numbers are cast from long to int before they reach the adapter;
                // GetPortWidth does the same.
                return m_RawDeviceAdapter.GetConnectorOffset((int)PortNum);
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public int GetPortWidth(long PortNum)
        {
            try
            {
                Initialize();
                return m_RawDeviceAdapter.GetPortWidth((int)PortNum);
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        public bool IsCIPKeyEquivalent(ushort equivalentVendorID, ushort equivalentProductType, ushort equivalentProductCode,
            byte equivalentMajorRev, byte equivalentMinorRev)
        {
            // The minor revision argument is ignored; only the identity result of
            // IsCIPKeyEquivalent2 is returned.
            bool Identity;
            bool Catalog;
            IsCIPKeyEquivalent2(out Identity, out Catalog, equivalentVendorID, equivalentProductType,
                equivalentProductCode, equivalentMajorRev);
            return Identity;
        }
        /// <summary>
        /// Determines whether this device matches, or accommodates, the specified identity.
        /// </summary>
        public void IsCIPKeyEquivalent2(out bool bIdentityMatches, out bool bCatalogMatches, ushort equivalentVendorID,
            ushort equivalentProductType, ushort equivalentProductCode, byte equivalentMajorRev)
        {
            // An exact vendor, type and code match sets the catalog flag, and the identity flag
            // also needs an equal major revision. Example: this device at 1/12/34 rev 3, compared
            // with 1/12/34 rev 2, gives catalog true and identity false.
            bIdentityMatches = false;
            bCatalogMatches = false;

            // if the devices VendorID, ProductType, and ProductCode are the same
            // the the device are equivalent.
            if (VendorID == equivalentVendorID && ProductType == equivalentProductType &&
                ProductCode == equivalentProductCode)
            {
                bCatalogMatches = true;
                if (MajorRevision == equivalentMajorRev)
                {
                    bIdentityMatches = true;
                }
            }
            else
            {
                // Either the devices isn't equivalent or it is equivalent and accomodated with
                // the Vendor ID, Product Type, and Product Code.
                try
                {
                    // Without an exact match the adapter's accommodation rules decide, which can
                    // change this device's MajorRevision. Any exception resets both flags to false
                    // instead of propagating.
                    MatchesAccommodatingCIPKey2(out bIdentityMatches, out bCatalogMatches,
                        equivalentVendorID, equivalentProductType, equivalentProductCode, equivalentMajorRev);
                }
                catch
                {
                    bIdentityMatches = false;
                    bCatalogMatches = false;
                }
            }
        }

        public bool MatchesAccommodatingCIPKey(ushort accommodatedVendorID, ushort accommodatedProductType, ushort accommodatedProductCode,
                byte accommodatedMajorRev, byte accommodatedMinorRev)
        {
            // The minor revision argument is ignored; only the identity result is returned.
            bool Identity, Catalog;
            MatchesAccommodatingCIPKey2(out Identity, out Catalog, accommodatedVendorID, accommodatedProductType,
                accommodatedProductCode, accommodatedMajorRev);
            return Identity;
        }

        public void MatchesAccommodatingCIPKey2(out bool bIdentityMatches, out bool bCatalogMatches,
            ushort accommodatedVendorID, ushort accommodatedProductType, ushort accommodatedProductCode, byte accommodatedMajorRev)
        {
            // Assume the worst
            bIdentityMatches = false;
            bCatalogMatches = false;

            try
            {
                // When the adapter accepts the key, the catalog flag is set. Unless the adapter
                // asks to keep the default major revision, the device then takes the accommodated
                // major revision through the setter, which may rebind an EDS adapter. A rejected
                // revision returns with only the catalog flag set. Example: listed revisions {1,
                // 2} and accommodated revision 5 give catalog true and identity false.
                Initialize();
                if (m_RawDeviceAdapter.MatchesAccommodatingCIPKey(
                    accommodatedVendorID, accommodatedProductType, accommodatedProductCode, accommodatedMajorRev))
                {
                    bCatalogMatches = true;
                    // we should only set the major rev if it's not a GENERIC device
                    if (!UseDefaultMajorRevForAccommodatingCIPKey())
                    {
                        try
                        {
                            MajorRevision = accommodatedMajorRev;
                        }
                        catch (CatalogDatabaseException)
                        {
                            return;
                        }
                        catch
                        {
                            System.Diagnostics.Trace.TraceInformation("--- MatchesAccommodatingCIPKey() failed");
                            return;
                        }
                    }
                    // Valid accomodation has occurred
                    bIdentityMatches = true;
                }
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public bool IsDuplicateExternalIDSupported()
        {
            try
            {
                Initialize();
                return m_RawDeviceAdapter.IsDuplicateExternalIDSupported();
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        /// <summary>
        /// Returns the CIPKeys, as CipProductInstanceId's, of the devices using the same
        /// external ID information.
        /// </summary>
        public void GetAllDevicesWithSameExternalID(CipProductInstanceId adapterCIPKey, out CipProductInstanceId[] cipProductInstanceIdArray)
        {
            try
            {
                // Converts the given id to a CIPKey, lets the adapter collect the matching
                // devices, and converts each result back, keeping the adapter's order.
                Initialize();
                List<CIPKey> resultList;
                CIPKey toAdapterCIPKey = new CIPKey(adapterCIPKey.VendorId, adapterCIPKey.ProductType,
                    adapterCIPKey.ProductCode, adapterCIPKey.MajorRevision, adapterCIPKey.MinorRevision);

                m_RawDeviceAdapter.GetAllDevicesWithSameExternalID(toAdapterCIPKey, out resultList);
                
                cipProductInstanceIdArray = new CipProductInstanceId[resultList.Count];
                int i = 0;
                foreach (CIPKey keyer in resultList)
                {
                    cipProductInstanceIdArray[i++] = new CipProductInstanceId(keyer);
                }
            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }

            return;
        }

        /// <summary>
        /// Determine if the device can connect to another module at the same time thats connected to the port 
        /// with the specific connection type.
        /// </summary>
        public bool IsConcurrentSupported(int PortNum, string ConnectionType)
        {
            // this function can only be called from within the lanlerix framework
            if (!m_Database.IsOwnerThread())
            {
                return false;
            }
            try
            {
                Initialize();
                // Passes the current major revision to the adapter together with the port and
                // connection type.
                return m_RawDeviceAdapter.IsConcurrentSupported(m_Identity.MajorRev, PortNum, ConnectionType);

            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        public bool IsForwardOpenSupported(int PortNum)
        {
            // this function can only be called from within the lanlerix framework
            if (!m_Database.IsOwnerThread())
            {
                // Unlike the other owner-thread checks, the off-thread default here is true.
                return true;
            }
            try
            {
                Initialize();
                // Uses the current major revision, so the answer follows any revision set earlier
                // through MajorRevision.
                return m_RawDeviceAdapter.IsForwardOpenSupported(m_Identity.MajorRev, PortNum);

            }
            catch (Exception e)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        public long MaxICE2Version
        {
            get
            {
                try
                {
                    Initialize();
                    // Read from the bound adapter after lazy binding, like MinICE2Version below.
                    return m_RawDeviceAdapter.MaxICE2Version;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }

        public long MinICE2Version
        {
            get
            {
                try
                {
                    Initialize();
                    return m_RawDeviceAdapter.MinICE2Version;
                }
                catch (Exception e)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(e);
                    throw;
                }
            }
        }
        #endregion
    }
}

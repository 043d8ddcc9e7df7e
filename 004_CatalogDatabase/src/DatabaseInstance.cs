/*
 * The engine behind Database: one shared, in-memory XML catalog of the devices the host knows.
 * CreateDatabase (on every Database construction) makes the CIP identity adapter, with the EDS
 * manager it owns, and the test switches, and records the owner thread. Initialize builds the
 * catalog: a header from CatalogDatabaseUtility.CreateCatalogsHeader, then the module types of the
 * module directory (ModuleDirAdapter) and the EDS devices (EDSAdapter) appended below it, each
 * device also cached as a ModuleCacheInfo under its Int64 key; module types come first, so a device
 * known to both keeps its module type. With an EDS test switch set only EDS devices are loaded.
 * Queries are XPath over a copy of the catalog, so callers may edit the nodes they get; a Lanlerix
 * version other than -1 adds the version filter of BuildFilterVersionXpath (not with
 * TestAllModules). Per-key questions are answered from the cache and throw DEVICE_NOT_FOUND for an
 * unknown key; device adapters come from the data adapter of the requested type.
 * DestroyDatabaseInstance drops everything again.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Threading;
using System.Xml;

namespace CatalogDatabase
{
    /// <summary>
    /// The shared catalog state that every Database object forwards to.
    /// </summary>
    internal sealed class DatabaseInstance
    {
        #region Member Variables

        internal static readonly DatabaseInstance m_Instance = new DatabaseInstance();

        private XmlDocument m_Document = null;
        private Dictionary<long, ModuleCacheInfo> m_ModulesInDB = new Dictionary<long, ModuleCacheInfo>();
        private Dictionary<long, long> m_AccommodatingCIPKeyMap = new Dictionary<long, long>();
        private ModuleDirAdapter m_MDAdapter = null;
        private EDSAdapter m_EDSAdapter = null;
        private List<IRADataAdapter> m_DataAdapters = new List<IRADataAdapter>();
        private IRACIPIdentityAdapter m_CIPIdentityAdapter = null;
        private IRATestSetup m_TestSetup = null;
        private ResourceManager m_LocRM = null;
        private int m_OwnerThreadID = 0;
        private long m_LastDMUsed = 0;
        private long m_LastEDSUsed = 0;
        private long m_DatabaseTime = 0;
        private Dictionary<string, string> m_BusDefaultIconTable = null;
        private Dictionary<string, string> m_BusDefaultSafetyIconTable = null;
        private Dictionary<long, string> m_IconLookupTable = null;

        #endregion

        #region Lifetime

        internal void CreateDatabase()
        {
            m_OwnerThreadID = Thread.CurrentThread.ManagedThreadId;
            CatalogDatabaseUtility.GetLocRM(1033, out m_LocRM);
            if (m_CIPIdentityAdapter == null)
                m_CIPIdentityAdapter = new RACIPIdentityAdapter();
            if (m_TestSetup == null)
                m_TestSetup = new RATestSetup();
        }

        internal void DestroyDatabaseInstance()
        {
            DisposeDataAdapters();
            if (m_CIPIdentityAdapter != null)
                m_CIPIdentityAdapter.Dispose();
            m_CIPIdentityAdapter = null;
            m_TestSetup = null;
            m_Document = null;
            m_ModulesInDB = new Dictionary<long, ModuleCacheInfo>();
            m_AccommodatingCIPKeyMap = new Dictionary<long, long>();
            CatalogDatabaseUtility.ClearDeviceCache();
        }

        /// <summary>
        /// Builds the catalog for the locale and returns its time stamp (DatabaseTime).
        /// </summary>
        internal long Initialize(long localeID, long options)
        {
            if (m_CIPIdentityAdapter == null)
                throw new CatalogDatabaseException(m_LocRM.GetString("FAILED_TO_INSTANTIATE_INTERFACE"), CatalogDatabaseHRESULT.E_FAILED_TO_INSTANTIATE);
            CatalogDatabaseUtility.GetLocRM(localeID, out m_LocRM);
            CatalogDatabaseUtility.ClearDeviceCache();

            DisposeDataAdapters();
            m_MDAdapter = new ModuleDirAdapter();
            m_EDSAdapter = new EDSAdapter();
            bool edsOnly = m_TestSetup.TestEDSModulesOnly || m_TestSetup.TestMultiPortsEDSModules;
            if (!edsOnly)
                m_DataAdapters.Add(m_MDAdapter);
            m_DataAdapters.Add(m_EDSAdapter);
            foreach (IRADataAdapter adapter in m_DataAdapters)
                adapter.Initialize(m_CIPIdentityAdapter, m_TestSetup, localeID);

            m_LastDMUsed = CatalogDatabaseUtility.GetLastMDTime(MDProjectPath);
            XmlDocument document = CatalogDatabaseUtility.CreateCatalogsHeader(MDProjectPath, !edsOnly, m_LastDMUsed);
            m_LastEDSUsed = Convert.ToInt64(document.DocumentElement.GetAttribute("LastEDSUsed"));
            List<XmlElement> elements = new List<XmlElement>();
            Dictionary<long, ModuleCacheInfo> modulesInDB = new Dictionary<long, ModuleCacheInfo>();
            foreach (IRADataAdapter adapter in m_DataAdapters)
                adapter.InsertSupportedDevicesIntoDB(ref document, ref elements, ref modulesInDB);
            // Appended only now: the exporters address their own element with "//" paths.
            foreach (XmlElement element in elements)
                document.DocumentElement.AppendChild(element);

            m_Document = document;
            m_ModulesInDB = modulesInDB;
            m_AccommodatingCIPKeyMap = new Dictionary<long, long>();
            m_BusDefaultIconTable = CatalogDatabaseUtility.GenerateBusDefaultIconTable(IconTablePath);
            m_BusDefaultSafetyIconTable = CatalogDatabaseUtility.GenerateBusDefaultSafetyIconTable(IconTablePath);
            m_IconLookupTable = GenerateIconLookupTable(IconTablePath);
            m_DatabaseTime = DateTime.Now.Ticks;
            return m_DatabaseTime;
        }

        internal bool IsOwnerThread()
        {
            return Thread.CurrentThread.ManagedThreadId == m_OwnerThreadID;
        }

        /// <summary>
        /// True while the catalog was built from the current EDS registration and, unless ignored,
        /// the current module directory file.
        /// </summary>
        internal bool DatabaseContainAllInfo(bool ignoreDMTime)
        {
            if (m_Document == null)
                return false;
            if (m_LastEDSUsed != CatalogDatabaseUtility.GetLastHarmonyTime())
                return false;
            return ignoreDMTime || m_LastDMUsed == CatalogDatabaseUtility.GetLastMDTime(MDProjectPath);
        }

        #endregion

        #region Queries

        internal XmlNodeList QueryDevices(string query, cdArchitectureIDCls archID, int lanlerixVersion)
        {
            Validate();
            string versionFilter = m_TestSetup.TestAllModules ? null : CatalogDatabaseUtility.BuildFilterVersionXpath(archID, lanlerixVersion);
            if (versionFilter != null)
                query = "(" + query + ")[" + versionFilter + "]";
            XmlDocument copy = (XmlDocument)m_Document.CloneNode(true);
            return copy.SelectNodes(query);
        }

        /// <summary>
        /// Devices with a port of one of the port types, in one of the inclusive categories and in
        /// none of the exclusive ones, hidden devices only with showHidden; empty lists do not
        /// filter. queryString returns the XPath built, without the version filter.
        /// </summary>
        internal XmlNodeList FilterDevices(string[] portTypes, string[] inclusiveFilters, string[] exclusiveFilters,
                                           bool showHidden, cdArchitectureIDCls archID, int lanlerixVersion, out string queryString)
        {
            List<string> conditions = new List<string>();
            if (portTypes != null && portTypes.Length > 0)
                conditions.Add("Ports/Port[" + AnyOf("@Type", portTypes) + "]");
            if (inclusiveFilters != null && inclusiveFilters.Length > 0)
                conditions.Add("Categories/Category[" + AnyOf("@Name", inclusiveFilters) + "]");
            if (exclusiveFilters != null && exclusiveFilters.Length > 0)
                conditions.Add("not(Categories/Category[" + AnyOf("@Name", exclusiveFilters) + "])");
            if (!showHidden)
                conditions.Add("@Hidden='false'");
            queryString = "//RADeviceCatalog/RADevice" + (conditions.Count > 0 ? "[" + string.Join(" and ", conditions.ToArray()) + "]" : "");
            return QueryDevices(queryString, archID, lanlerixVersion);
        }

        internal IRADeviceAdapter GetDeviceAdapter(cdDataAdapterType type, CIPKey identity, cdArchitectureIDCls archID, int lanlerixVersion)
        {
            Validate();
            IRADataAdapter adapter;
            if (type == cdDataAdapterType.ModuleType)
                adapter = m_DataAdapters.Contains(m_MDAdapter) ? m_MDAdapter : null;
            else if (type == cdDataAdapterType.EDS)
                adapter = m_EDSAdapter;
            else
                throw new CatalogDatabaseException(m_LocRM.GetString("BAD_DEVICE_ADAPTER"), CatalogDatabaseHRESULT.E_BAD_DEVICE_ADAPTER);
            return adapter == null ? null : adapter.AcquireDeviceAdapter(type, identity, archID, lanlerixVersion, ref m_ModulesInDB, ref m_AccommodatingCIPKeyMap);
        }

        internal bool IsDeviceRegistered(ushort ushVendorID, ushort ushProductType, ushort ushProductCode, byte majorRev, byte minorRev)
        {
            Validate();
            foreach (IRADataAdapter adapter in m_DataAdapters)
            {
                if (adapter.IsDeviceRegistered(ushVendorID, ushProductType, ushProductCode, majorRev, minorRev))
                    return true;
            }
            return false;
        }

        internal string GetDeviceIconFileName(ushort ushVendorID, ushort ushProductType, ushort ushProductCode, byte majorRev, byte minorRev)
        {
            Validate();
            foreach (IRADataAdapter adapter in m_DataAdapters)
            {
                string iconFileName = adapter.GetDeviceIconFileName(ushVendorID, ushProductType, ushProductCode, majorRev, minorRev);
                if (iconFileName != null)
                    return iconFileName;
            }
            return null;
        }

        internal void SetLanlerixVersion(cdArchitectureIDCls archID, int majorLanlerixVersion, int minorLanlerixVersion)
        {
            foreach (IRADataAdapter adapter in m_DataAdapters)
                adapter.SetLanlerixVersion(archID, majorLanlerixVersion, minorLanlerixVersion);
        }

        #endregion

        #region Per-device cache

        internal cdModuleTypeSupportedCls IsModuleTypeSupported(CIPKey identity, cdArchitectureIDCls archID, int lanlerixVersion)
        {
            return CatalogDatabaseUtility.IsModuleTypeSupported(GetCacheInfo(identity), archID, lanlerixVersion);
        }

        internal long[] GetPortNumbers(CIPKey identity) { return GetCacheInfo(identity).GetPortNumbers(m_LocRM); }
        internal string[] GetPortTypes(CIPKey identity) { return GetCacheInfo(identity).GetPortTypes(m_LocRM); }
        internal string GetPortType(CIPKey identity, long portNumber) { return GetCacheInfo(identity).GetPortType(portNumber, m_LocRM); }

        /// <summary>
        /// removeDefaultPort drops the default port (99) that an EDS device is loaded with, once
        /// its real port number is known.
        /// </summary>
        internal void SetPortType(CIPKey identity, long portNumber, string portType, bool removeDefaultPort)
        {
            ModuleCacheInfo cacheInfo = GetCacheInfo(identity);
            if (removeDefaultPort)
                cacheInfo.RemovePortType((long)PortNumbers.DefaultPort);
            cacheInfo.SetPortType(portNumber, portType, m_LocRM);
        }

        internal bool IsCompositePort(CIPKey identity, long portNumber) { return GetCacheInfo(identity).IsCompositePort(portNumber, m_LocRM); }
        internal void AddCompositePort(CIPKey identity, long portNumber) { GetCacheInfo(identity).AddCompositePort(portNumber, m_LocRM); }
        internal bool CanProduceFromTag(CIPKey identity) { return GetCacheInfo(identity).CanProduceFromTag; }
        internal bool CanProduceFromSafetyTag(CIPKey identity) { return GetCacheInfo(identity).CanProduceFromSafetyTag; }
        internal bool IsSafetyOnly(CIPKey identity) { return GetCacheInfo(identity).IsSafetyOnly; }
        internal bool CanProduceFromBuffer(CIPKey identity) { return GetCacheInfo(identity).CanProduceFromBuffer; }
        internal string ExtendedProperty(CIPKey identity, string key) { return GetCacheInfo(identity).GetExtendedProperty(key, m_LocRM); }
        internal string CatalogNumber(CIPKey identity) { return GetCacheInfo(identity).CatalogNumber; }
        internal string Series(CIPKey identity, byte majorRev) { return GetCacheInfo(identity).GetSeries(majorRev); }

        /// <summary>
        /// A key that is not in the catalog has no adjustment (0).
        /// </summary>
        internal sbyte GetElectronicKeyMajRevAdjustment(CIPKey identity)
        {
            ModuleCacheInfo cacheInfo;
            return FindCacheInfo(identity, out cacheInfo) ? cacheInfo.ElectronicKeyMajRevAdjustment : (sbyte)0;
        }

        internal sbyte GetElectronicKeyMinRevAdjustment(CIPKey identity)
        {
            ModuleCacheInfo cacheInfo;
            return FindCacheInfo(identity, out cacheInfo) ? cacheInfo.ElectronicKeyMinRevAdjustment : (sbyte)0;
        }

        #endregion

        #region Properties

        internal Dictionary<long, long> AccommodatingCIPKeyMap { get { return m_AccommodatingCIPKeyMap; } }
        internal IRACIPIdentityAdapter CIPIdentityAdapter { get { return m_CIPIdentityAdapter; } }
        internal IRATestSetup TestSetup { get { return m_TestSetup; } }
        internal Dictionary<string, string> BusDefaultIconTable { get { return m_BusDefaultIconTable; } }
        internal Dictionary<string, string> BusDefaultSafetyIconTable { get { return m_BusDefaultSafetyIconTable; } }
        internal string IconTablePath { get { return CatalogDatabaseUtility.GetIconPath(this); } }
        internal string IconPathForDefaultIcons { get { return CatalogDatabaseUtility.GetIconPath(this); } }
        internal long LastDMUsed { get { return m_LastDMUsed; } }
        internal long LastEDSUsed { get { return m_LastEDSUsed; } }
        internal string ProjectPath { get { return CatalogDatabaseUtility.GetProjectPath(this); } }
        internal long DatabaseTime { get { return m_DatabaseTime; } }
        internal string MDProjectPath { get { return m_MDAdapter == null ? CatalogDatabaseUtility.MDProjectPath : m_MDAdapter.MDProjectPath; } }
        internal Dictionary<long, string> IconLookupTable { get { return m_IconLookupTable; } }

        #endregion

        #region private methods

        private void Validate()
        {
            if (m_Document == null)
                throw new CatalogDatabaseException(m_LocRM.GetString("NOT_INITIALIZED"), CatalogDatabaseHRESULT.E_NOT_INITIALIZED);
        }

        private bool FindCacheInfo(CIPKey identity, out ModuleCacheInfo cacheInfo)
        {
            cacheInfo = null;
            return m_ModulesInDB.TryGetValue(CatalogDatabaseUtility.CIPKey2Int64Key(identity), out cacheInfo);
        }

        private ModuleCacheInfo GetCacheInfo(CIPKey identity)
        {
            Validate();
            ModuleCacheInfo cacheInfo;
            if (!FindCacheInfo(identity, out cacheInfo))
                throw new CatalogDatabaseException(m_LocRM.GetString("DEVICE_NOT_FOUND"), CatalogDatabaseHRESULT.E_DEVICE_NOT_FOUND);
            return cacheInfo;
        }

        private static string AnyOf(string attribute, string[] values)
        {
            return attribute + "='" + string.Join("' or " + attribute + "='", values) + "'";
        }

        private void DisposeDataAdapters()
        {
            foreach (IRADataAdapter adapter in m_DataAdapters)
                adapter.Dispose();
            m_DataAdapters.Clear();
            m_MDAdapter = null;
            m_EDSAdapter = null;
        }

        /// <summary>
        /// Device icons by vendor, product type and product code, from the Icons/DeviceIcons part
        /// of the same IconLookupTable.xml that holds the bus default icons; null without that file.
        /// </summary>
        private static Dictionary<long, string> GenerateIconLookupTable(string iconTablePath)
        {
            try
            {
                XmlDocument configDoc = new XmlDocument();
                configDoc.XmlResolver = null;
                configDoc.Load(iconTablePath + "\\IconLookupTable.xml");
                Dictionary<long, string> iconTable = new Dictionary<long, string>();
                foreach (XmlNode device in configDoc.DocumentElement.SelectNodes("//Icons/DeviceIcons//Device"))
                {
                    CIPKey key = new CIPKey(CatalogDatabaseUtility.ToUInt16(device.SelectSingleNode("VendorID").InnerXml),
                                            CatalogDatabaseUtility.ToUInt16(device.SelectSingleNode("ProductType").InnerXml),
                                            CatalogDatabaseUtility.ToUInt16(device.SelectSingleNode("ProductCode").InnerXml), 1, 1);
                    iconTable[CatalogDatabaseUtility.CIPKey2Int64Key(key)] = device.SelectSingleNode("IconFile").InnerXml;
                }
                return iconTable;
            }
            catch
            {
                return null;
            }
        }

        #endregion
    }
}

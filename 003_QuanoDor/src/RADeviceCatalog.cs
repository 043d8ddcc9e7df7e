/*
 * Holds a device list built from XML elements that the database returns for a query or filter,
 * plus an Int64-keyed cache of those same devices, and answers index, identity-key and
 * catalog-number lookups against them. Every public member first calls Validate, and most call
 * RefreshDatabaseIfNeeded, which can replay the stored query and rebuild both the list and the
 * cache before the lookup runs. Identity lookups try the cache first, then every raw-data adapter
 * type in the database, then a remapped key from the database's accommodating map. The many
 * versioned interface members forward to a newer implementation and narrow the result with an as
 * cast. Failures are recorded in m_LastErrorInfo and rethrown, except in icon and registration
 * queries, which fall back to defaults.
 */
using System;
using System.Resources;
using System.Collections;
using System.Xml;

using QuanoDor;
using CatalogDatabase;



using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace QuanoDor
{
    /// <summary>
    /// Implements the catalog interface chain up to IRADeviceCatalog2_7 explicitly, so callers must
    /// cast to the matching interface version to reach the lookups; only Count, LastDMTime, the
    /// filter, query, registration, icon, export and refresh members are public on the class
    /// itself.
    /// </summary>
    public class RADeviceCatalog : IRADeviceCatalog2_7, IRADeviceCatalog2_6, IRADeviceCatalog2_5, IRADeviceCatalog2_4, IRADeviceCatalog2_3, IRADeviceCatalog2_2, IRADeviceCatalog2_1, IRADeviceCatalog2, IDisposable, IEnumerable<IRADevice2>
    {
        /// <summary>
        /// Identity helper handed to every RADevice this catalog creates and returned by every
        /// AcquireCIPIdentityIface version.
        /// </summary>
        private IRACIPIdentity2_1 m_CIPIdentity;
        private IRADatabase m_Database;
        /// <summary>
        /// Current filtered device list in the order of the XML elements; InitializeDeviceColl
        /// clears and refills it in place, and Dispose sets it to null, after which Validate
        /// rejects calls.
        /// </summary>
        private Collection<RADevice> m_DeviceColl = new Collection<RADevice>();
        /// <summary>
        /// Raw elements from the last query or filter; the device list is rebuilt from them, and
        /// ExportDevicesAsXML checks their count before appending devices.
        /// </summary>
        private XmlNodeList m_CatalogDatabaseXmlElementColl;
        private ResourceManager m_LocRM;
        /// <summary>
        /// Maps the Int64 form of each listed device's identity to that device; when two listed
        /// devices share a key, only the first is kept.
        /// </summary>
        private Dictionary<long, RADevice> m_DeviceCache;
        private IQuanoDor m_Parent;
        /// <summary>
        /// Query replayed by RefreshDatabaseIfNeeded when the database reports a change;
        /// FilterDevices overwrites it through its out parameter.
        /// </summary>
        private string m_QueryString;
        /// <summary>
        /// Set by each failing member before it rethrows; nothing clears it except Dispose.
        /// </summary>
        private CatalogErrorInfo2 m_LastErrorInfo;
        /// <summary>
        /// With m_archID, passed to every database query, adapter lookup and new RADevice, so
        /// results depend on both.
        /// </summary>
        private Int32 m_LanlerixVersion;
        private csArchitectureIDCls m_archID;

        /// <summary>
        /// Stores the collaborators, builds the list and cache from the given elements, then checks
        /// the result; a failure is recorded and rethrown, so the caller never receives a
        /// half-built catalog.
        /// </summary>
        internal RADeviceCatalog(XmlNodeList catalogDatabaseXmlElementColl,
            IRADatabase database,
            IRACIPIdentity2_1 cipIdentity,
            IQuanoDor Parent,
            ResourceManager LocRM,
            csArchitectureIDCls archID,
            Int32 lanlerixVersion,
            string QueryString)
        {
            try
            {
                m_Database = database;
                m_CIPIdentity = cipIdentity;
                m_Parent = Parent;
                m_CatalogDatabaseXmlElementColl = catalogDatabaseXmlElementColl;
                m_LocRM = LocRM;
                m_QueryString = QueryString;
                m_LanlerixVersion = lanlerixVersion;
                m_archID = archID;
                // Must follow the field assignments because each new RADevice receives m_Database,
                // m_CIPIdentity, m_archID, m_LanlerixVersion and m_LocRM.
                InitializeDeviceColl();
                Validate();
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        /// <summary>
        /// Sets only the database; the list stays empty from its initializer, so Validate passes,
        /// while the cache, identity helper, parent and resource manager stay null.
        /// </summary>
        internal RADeviceCatalog(IRADatabase database)
        {
            try
            {
                m_Database = database;
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        /// <summary>
        /// The finalizer path passes false, so no devices are disposed and no fields are cleared
        /// from the finalizer thread.
        /// </summary>
        ~RADeviceCatalog()
        {
            Dispose(false);
        }

        private bool m_flushingCache = false;
        /// <summary>
        /// Releases every listed device and drops all references when called through Dispose; the
        /// call from the finalizer does nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Set first so that IsDeviceCached answers false for every device while the
                // devices are being disposed and afterwards.
                m_flushingCache = true;

                // Dispose of every device in the catalog
                if (m_DeviceColl != null)
                {
                    foreach (RADevice dev in m_DeviceColl)
                    {
                        dev.Dispose();
                    }
                    m_DeviceColl.Clear();
                    // Nulling the list makes Validate fail on every later member call.
                    m_DeviceColl = null;
                }
                m_CIPIdentity = null;
                m_Database = null;
                if (m_DeviceCache != null)
                {
                    m_DeviceCache.Clear();
                    m_DeviceCache = null;
                }
                m_DeviceCache = null;

                m_CatalogDatabaseXmlElementColl = null;
                m_LocRM = null;
                m_Parent = null;
                m_LastErrorInfo = null;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Suppresses the finalizer because the disposing pass has already run.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Alternate name for Dispose; it has the same effect.
        /// </summary>
        public void DisposeRADeviceCatalog()
        {
            Dispose();
        }

        /// <summary>
        /// Number of devices in the current filtered list, widened to Int64; Validate runs first,
        /// so a disposed catalog fails there instead of reading a null list.
        /// </summary>
        public Int64 Count                                      // Properties
        {
            get
            {
                try
                {
                    Validate();
                    return m_DeviceColl.Count;
                }
                catch (Exception exc)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the database's LastDMUsed value once the catalog passes Validate;
        /// ExportDevicesAsXML passes this value to the XML header.
        /// </summary>
        public Int64 LastDMTime
        {
            get
            {
                try
                {
                    Validate();
                    return m_Database.LastDMUsed;
                }
                catch (Exception exc)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Replaces the list with the database's filtered result for this catalog's architecture
        /// and Lanlerix version; the database also returns an equivalent query string, which is stored
        /// in m_QueryString so that a later refresh replays this filter.
        /// </summary>
        public void FilterDevices(string[] portTypes, string[] inclusiveFilters, string[] exclusiveFilters, bool showHidden)
        {
            try
            {
                Validate();
                RefreshDatabaseIfNeeded(false);	  //We do not need to Refresh catalog here because we are getting fresh new one
                m_CatalogDatabaseXmlElementColl = m_Database.FilterDevices(portTypes, inclusiveFilters, exclusiveFilters, showHidden, (cdArchitectureIDCls)m_archID, m_LanlerixVersion, out m_QueryString);
                // Rebuilds the list and cache from the new elements, so positions from earlier
                // index lookups no longer apply.
                InitializeDeviceColl();
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        /// <summary>
        /// Runs the query string against the database and rebuilds the list and cache from the
        /// result.
        /// </summary>
        public void QueryDevices(string query)
        {
            try
            {
                Validate();
                // Passing false stops recursion: RefreshDatabaseIfNeeded(true) itself calls
                // QueryDevices, and refreshing the catalog here would only repeat the query that
                // is about to run.
                RefreshDatabaseIfNeeded(false);
                // Stored before the query runs, so a later refresh replays this string even if the
                // query below throws.
                m_QueryString = query;
                m_CatalogDatabaseXmlElementColl = m_Database.QueryDevices(query, (cdArchitectureIDCls)m_archID, m_LanlerixVersion);
                ((JalteRioClass)m_Parent).RemoveInactiveLanguageDescriptions(ref m_CatalogDatabaseXmlElementColl);
                InitializeDeviceColl();
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        /// <summary>
        /// Interface versions 2 through 2_3 forward to the 2_4 version and narrow the result with
        /// as, which yields null rather than throwing if the device lacks that interface.
        /// </summary>
        IRADevice2 IRADeviceCatalog2.GetDeviceByIndex(int index)
        {
            return ((IRADeviceCatalog2_4)this).GetDeviceByIndex(index) as IRADevice2;
        }

        IRADevice2_2 IRADeviceCatalog2_1.GetDeviceByIndex(int index)
        {
            return ((IRADeviceCatalog2_4)this).GetDeviceByIndex(index) as IRADevice2_2;
        }

        IRADevice2_3 IRADeviceCatalog2_2.GetDeviceByIndex(int index)
        {
            return ((IRADeviceCatalog2_4)this).GetDeviceByIndex(index) as IRADevice2_3;
        }

        IRADevice2_4 IRADeviceCatalog2_3.GetDeviceByIndex(int index)
        {
            return ((IRADeviceCatalog2_4)this).GetDeviceByIndex(index) as IRADevice2_4;
        }
        /// <summary>
        /// Returns the device at the given position in the filtered list; an index at or past Count
        /// is rejected with E_INVALIDARG, and a negative index reaches the collection indexer,
        /// which throws ArgumentOutOfRangeException. For example, with 3 devices, index 2 returns
        /// the last one and index 3 throws.
        /// </summary>
        IRADevice2_6 IRADeviceCatalog2_4.GetDeviceByIndex(int index)
        {
            try
            {
                Validate();
                if (index < m_DeviceColl.Count)
                {
                    return m_DeviceColl[index];
                }
                else
                {
                    throw new CatalogDatabaseException(
                        m_LocRM.GetString("INVALID_ARGUMENTS"),
                        CatalogDatabaseHRESULT.E_INVALIDARG);
                }
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        /// <summary>
        /// Same bounds check and lookup as the 2_4 version, returned under the 2_7 device
        /// interface; the 2_6 and 2_7 versions below repeat it for their own interface types.
        /// </summary>
        IRADevice2_7 IRADeviceCatalog2_5.GetDeviceByIndex(int index)
        {
            try
            {
                Validate();
                if (index < m_DeviceColl.Count)
                {
                    return m_DeviceColl[index];
                }
                else
                {
                    throw new CatalogDatabaseException(
                        m_LocRM.GetString("INVALID_ARGUMENTS"),
                        CatalogDatabaseHRESULT.E_INVALIDARG);
                }
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        IRADevice2_8 IRADeviceCatalog2_6.GetDeviceByIndex(int index)
        {
            try
            {
                Validate();
                if (index < m_DeviceColl.Count)
                {
                    return m_DeviceColl[index];
                }
                else
                {
                    throw new CatalogDatabaseException(
                        m_LocRM.GetString("INVALID_ARGUMENTS"),
                        CatalogDatabaseHRESULT.E_INVALIDARG);
                }
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        IRADevice2_9 IRADeviceCatalog2_7.GetDeviceByIndex(int index)
        {
            try
            {
                Validate();
                if (index < m_DeviceColl.Count)
                {
                    return m_DeviceColl[index];
                }
                else
                {
                    throw new CatalogDatabaseException(
                        m_LocRM.GetString("INVALID_ARGUMENTS"),
                        CatalogDatabaseHRESULT.E_INVALIDARG);
                }
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        /// <summary>
        /// Every older identity lookup forwards to the IRADeviceCatalog2_7 version, which applies
        /// electronic-key revision adjustment, and narrows the result with as.
        /// </summary>
        IRADevice2 IRADeviceCatalog2.GetDeviceByCIPKey(
            UInt16 ushVendorID,
            UInt16 ushProductType,
            UInt16 ushProductCode,
            Byte majorRev,
            Byte minorRev,
            Boolean searchFilteredList)
        {
            return ((IRADeviceCatalog2_7)this).GetDeviceByCIPKey(
                ushVendorID,
                ushProductType,
                ushProductCode,
                majorRev,
                minorRev,
                searchFilteredList) as IRADevice2;
        }

        IRADevice2_2 IRADeviceCatalog2_1.GetDeviceByCIPKey(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            return ((IRADeviceCatalog2_7)this).GetDeviceByCIPKey(
                ushVendorID,
                ushProductType,
                ushProductCode,
                majorRev,
                minorRev,
                searchFilteredList) as IRADevice2_2;
        }

        IRADevice2_3 IRADeviceCatalog2_2.GetDeviceByCIPKey(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            return ((IRADeviceCatalog2_7)this).GetDeviceByCIPKey(
                ushVendorID,
                ushProductType,
                ushProductCode,
                majorRev,
                minorRev,
                searchFilteredList) as IRADevice2_3;
        }

        IRADevice2_4 IRADeviceCatalog2_3.GetDeviceByCIPKey(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            return ((IRADeviceCatalog2_7)this).GetDeviceByCIPKey(
                ushVendorID,
                ushProductType,
                ushProductCode,
                majorRev,
                minorRev,
                searchFilteredList) as IRADevice2_4;
        }

        IRADevice2_6 IRADeviceCatalog2_4.GetDeviceByCIPKey(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            return ((IRADeviceCatalog2_7)this).GetDeviceByCIPKey(ushVendorID, ushProductType, ushProductCode,
                majorRev, minorRev, searchFilteredList) as IRADevice2_6;
        }

        IRADevice2_7 IRADeviceCatalog2_5.GetDeviceByCIPKey(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            return ((IRADeviceCatalog2_7)this).GetDeviceByCIPKey(ushVendorID, ushProductType, ushProductCode,
                majorRev, minorRev, searchFilteredList) as IRADevice2_7;
        }

        IRADevice2_8 IRADeviceCatalog2_6.GetDeviceByCIPKey(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            return ((IRADeviceCatalog2_7)this).GetDeviceByCIPKey(ushVendorID, ushProductType, ushProductCode,
                majorRev, minorRev, searchFilteredList) as IRADevice2_8;
        }

        /// <summary>
        /// Newest identity lookup; it turns revision adjustment on, and the WithoutEKeyAdjustment
        /// variant below differs only in passing false.
        /// </summary>
        IRADevice2_9 IRADeviceCatalog2_7.GetDeviceByCIPKey(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            return GetDeviceByCIPKey(ushVendorID, ushProductType, ushProductCode,
                majorRev, minorRev, searchFilteredList, true);
        }

        /// <summary>
        /// Versions 2_4 through 2_6 forward to the 2_7 version, which uses the revisions exactly as
        /// given.
        /// </summary>
        IRADevice2_6 IRADeviceCatalog2_4.GetDeviceByCIPKeyWithoutEKeyAdjustment(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            return ((IRADeviceCatalog2_7)this).GetDeviceByCIPKeyWithoutEKeyAdjustment(ushVendorID, ushProductType, ushProductCode,
                majorRev, minorRev, searchFilteredList) as IRADevice2_6;
        }

        IRADevice2_7 IRADeviceCatalog2_5.GetDeviceByCIPKeyWithoutEKeyAdjustment(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            return ((IRADeviceCatalog2_7)this).GetDeviceByCIPKeyWithoutEKeyAdjustment(ushVendorID, ushProductType, ushProductCode,
                majorRev, minorRev, searchFilteredList) as IRADevice2_7;
        }

        IRADevice2_8 IRADeviceCatalog2_6.GetDeviceByCIPKeyWithoutEKeyAdjustment(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            return ((IRADeviceCatalog2_7)this).GetDeviceByCIPKeyWithoutEKeyAdjustment(ushVendorID, ushProductType, ushProductCode,
                majorRev, minorRev, searchFilteredList) as IRADevice2_8;
        }

        IRADevice2_9 IRADeviceCatalog2_7.GetDeviceByCIPKeyWithoutEKeyAdjustment(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            return GetDeviceByCIPKey(ushVendorID, ushProductType, ushProductCode,
                majorRev, minorRev, searchFilteredList, false);
        }

        /// <summary>
        /// Forwards to the 2_7 icon lookup, which does no revision adjustment.
        /// </summary>
        string IRADeviceCatalog2_4.GetIconFileNameWithoutEKeyAdjustment(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            return ((IRADeviceCatalog2_7)this).GetIconFileNameWithoutEKeyAdjustment(ushVendorID, ushProductType, ushProductCode,
                majorRev, minorRev, searchFilteredList);
        }

        /// <summary>
        /// Looks up the device by the unadjusted identity and asks it for its icon; any failure,
        /// including device not found, yields the default unregistered-device icon path instead of
        /// an exception.
        /// </summary>
        string IRADeviceCatalog2_5.GetIconFileNameWithoutEKeyAdjustment(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            try
            {
                IRADevice2_9 device = ((IRADeviceCatalog2_7)this).GetDeviceByCIPKeyWithoutEKeyAdjustment(
                        ushVendorID, ushProductType, ushProductCode, majorRev, minorRev, searchFilteredList);
                return device.GetIconFileName();
            }
            catch
            {
                try
                {
                    // Built from the default icon folder, a backslash and the unregistered-device
                    // icon name; only a failure at this step is recorded and rethrown.
                    string uriPath = this.m_Database.IconPathForDefaultIcons + "\\" + ProjectConstants.IconForUnregisteredDevice;
                    return uriPath;
                }
                catch (Exception exc)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same lookup and fallback as the 2_5 version, reached through the 2_6 interface.
        /// </summary>
        string IRADeviceCatalog2_6.GetIconFileNameWithoutEKeyAdjustment(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            try
            {
                IRADevice2_9 device = ((IRADeviceCatalog2_7)this).GetDeviceByCIPKeyWithoutEKeyAdjustment(
                        ushVendorID, ushProductType, ushProductCode, majorRev, minorRev, searchFilteredList);
                return device.GetIconFileName();
            }
            catch
            {
                try
                {
                    string uriPath = this.m_Database.IconPathForDefaultIcons + "\\" + ProjectConstants.IconForUnregisteredDevice;
                    return uriPath;
                }
                catch (Exception exc)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same lookup and fallback again; the 2_4 version reaches this one.
        /// </summary>
        string IRADeviceCatalog2_7.GetIconFileNameWithoutEKeyAdjustment(
            ushort ushVendorID,
            ushort ushProductType,
            ushort ushProductCode,
            byte majorRev,
            byte minorRev,
            bool searchFilteredList)
        {
            try
            {
                IRADevice2_9 device = ((IRADeviceCatalog2_7)this).GetDeviceByCIPKeyWithoutEKeyAdjustment(
                        ushVendorID, ushProductType, ushProductCode, majorRev, minorRev, searchFilteredList);
                return device.GetIconFileName();
            }
            catch
            {
                try
                {
                    string uriPath = this.m_Database.IconPathForDefaultIcons + "\\" + ProjectConstants.IconForUnregisteredDevice;
                    return uriPath;
                }
                catch (Exception exc)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// The base interface routes both catalog-number lookups to the 2_7 versions.
        /// </summary>
        IRADevice2 IRADeviceCatalog2.GetDeviceByNumber(
            String strCatalogNumber,
            byte majorRev,
            byte minorRev)
        {
            return ((IRADeviceCatalog2_7)this).GetDeviceByNumber(strCatalogNumber, majorRev, minorRev) as IRADevice2;
        }

        IRADevice2 IRADeviceCatalog2.GetDeviceByDataExchangeCatalogNumber(
            String strCatalogNumber,
            byte majorRev,
            byte minorRev)
        {
            return ((IRADeviceCatalog2_7)this).GetDeviceByDataExchangeCatalogNumber(strCatalogNumber, majorRev, minorRev) as IRADevice2;
        }

        /// <summary>
        /// Routes to the 2_6 version; the 2_2, 2_3 and 2_4 versions below route to 2_5, 2_7 and 2_6
        /// respectively, and all of these run the same scan.
        /// </summary>
        IRADevice2_2 IRADeviceCatalog2_1.GetDeviceByNumber(String strCatalogNumber, Byte majorRev, Byte minorRev)
        {
            return ((IRADeviceCatalog2_6)this).GetDeviceByNumber(strCatalogNumber, majorRev, minorRev) as IRADevice2_2;
        }

        IRADevice2_3 IRADeviceCatalog2_2.GetDeviceByNumber(String strCatalogNumber, Byte majorRev, Byte minorRev)
        {
            return ((IRADeviceCatalog2_5)this).GetDeviceByNumber(strCatalogNumber, majorRev, minorRev) as IRADevice2_3;
        }

        IRADevice2_4 IRADeviceCatalog2_3.GetDeviceByNumber(String strCatalogNumber, Byte majorRev, Byte minorRev)
        {
            return ((IRADeviceCatalog2_7)this).GetDeviceByNumber(strCatalogNumber, majorRev, minorRev) as IRADevice2_4;
        }

        IRADevice2_6 IRADeviceCatalog2_4.GetDeviceByNumber(String strCatalogNumber, Byte majorRev, Byte minorRev)
        {
            return ((IRADeviceCatalog2_6)this).GetDeviceByNumber(strCatalogNumber, majorRev, minorRev) as IRADevice2_6;
        }

        /// <summary>
        /// Scans the filtered list in order and returns the first device whose catalog number
        /// matches exactly, using case-sensitive ordinal string equality; unlike identity lookups,
        /// this never finds devices outside the current filter. A miss throws DEVICE_NOT_FOUND with
        /// E_DEVICE_NOT_FOUND.
        /// </summary>
        IRADevice2_7 IRADeviceCatalog2_5.GetDeviceByNumber(String strCatalogNumber, Byte majorRev, Byte minorRev)
        {
            try
            {
                Validate();
                // True lets a database change rebuild the list before the scan, so the search
                // covers the current query's devices.
                RefreshDatabaseIfNeeded(true);
                foreach (RADevice device in m_DeviceColl)
                {
                    if (device.CatalogNumber == strCatalogNumber)
                    {
                        // Writes the requested revisions onto the shared listed instance, so every
                        // holder of this device sees the revisions from the most recent lookup.
                        device.MajorRevision = majorRev;
                        device.MinorRevision = minorRev;
                        return device;
                    }
                }
                throw new CatalogDatabaseException(
                    m_LocRM.GetString("DEVICE_NOT_FOUND"),
                    CatalogDatabaseHRESULT.E_DEVICE_NOT_FOUND);
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        IRADevice2_8 IRADeviceCatalog2_6.GetDeviceByNumber(String strCatalogNumber, Byte majorRev, Byte minorRev)
        {
            try
            {
                Validate();
                RefreshDatabaseIfNeeded(true);
                foreach (RADevice device in m_DeviceColl)
                {
                    if (device.CatalogNumber == strCatalogNumber)
                    {
                        device.MajorRevision = majorRev;
                        device.MinorRevision = minorRev;
                        return device;
                    }
                }
                throw new CatalogDatabaseException(
                    m_LocRM.GetString("DEVICE_NOT_FOUND"),
                    CatalogDatabaseHRESULT.E_DEVICE_NOT_FOUND);
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        IRADevice2_9 IRADeviceCatalog2_7.GetDeviceByNumber(String strCatalogNumber, Byte majorRev, Byte minorRev)
        {
            try
            {
                Validate();
                RefreshDatabaseIfNeeded(true);
                foreach (RADevice device in m_DeviceColl)
                {
                    if (device.CatalogNumber == strCatalogNumber)
                    {
                        device.MajorRevision = majorRev;
                        device.MinorRevision = minorRev;
                        return device;
                    }
                }
                throw new CatalogDatabaseException(
                    m_LocRM.GetString("DEVICE_NOT_FOUND"),
                    CatalogDatabaseHRESULT.E_DEVICE_NOT_FOUND);
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        /// <summary>
        /// Tries the plain catalog number first and, only when that fails with E_DEVICE_NOT_FOUND, scans
        /// each listed device's data-exchange catalog numbers for an exact match; any other error
        /// is recorded and rethrown unchanged.
        /// </summary>
        IRADevice2_9 IRADeviceCatalog2_7.GetDeviceByDataExchangeCatalogNumber(String strCatalogNumber, Byte majorRev, Byte minorRev)
        {
            try
            {
                Validate();
                RefreshDatabaseIfNeeded(true);
                try
                {
                    //Get device by catalog number
                    IRADevice2_9 device = ((IRADeviceCatalog2_7)this).GetDeviceByNumber(strCatalogNumber, majorRev, minorRev);
                    return device;
                }
                catch (CatalogDatabaseException ex)
                {
                    //try to find catalog number in DX catalog numbers
                    if (ex.HResult == ((int)CatalogDatabaseHRESULT.E_DEVICE_NOT_FOUND))
                    {
                        // A device with several data-exchange numbers matches on any one of them;
                        // the first device in list order wins, and its revisions are overwritten
                        // as in GetDeviceByNumber.
                        try
                        {
                            foreach (RADevice device in m_DeviceColl)
                            {
                                string[] dxCatNumbers = null;

                                IRADevice2_9 tempDevice = device;
                                tempDevice.GetDataExchangeCatalogNumbers(out dxCatNumbers);

                                foreach (string strCatNumber in dxCatNumbers)
                                {
                                    if (strCatNumber == strCatalogNumber)
                                    {
                                        device.MajorRevision = majorRev;
                                        device.MinorRevision = minorRev;
                                        return device;
                                    }
                                }
                            }
                            // Reached only when neither the catalog number nor any data-exchange
                            // number matched; the outer catch records this same exception again on
                            // its way out.
                            throw new CatalogDatabaseException(
                                m_LocRM.GetString("DEVICE_NOT_FOUND"),
                                CatalogDatabaseHRESULT.E_DEVICE_NOT_FOUND);
                        }
                        catch (Exception exc)
                        {
                            m_LastErrorInfo = new CatalogErrorInfo2(exc);
                            throw;
                        }
                    }
                    else
                    {
                        m_LastErrorInfo = new CatalogErrorInfo2(ex);
                        throw;
                    }
                }
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        /// <summary>
        /// Reports Registered when the adjusted identity lookup succeeds through the cache, an
        /// adapter or the accommodating map. On failure it asks the database directly and returns
        /// Registered_Not_For_EDS_AOP when the database knows the device, or Not_Registered
        /// otherwise.
        /// </summary>
        public csDeviceRegisterStatus2 IsDeviceRegistered(
            UInt16 ushVendorID,
            UInt16 ushProductType,
            UInt16 ushProductCode,
            Byte majorRev,
            Byte minorRev)
        {
            try
            {
                ((IRADeviceCatalog2_4)this).GetDeviceByCIPKey(ushVendorID, ushProductType, ushProductCode, majorRev, minorRev, true);
                return csDeviceRegisterStatus2.Registered;
            }
            catch
            {
                // Any exception from the lookup leads here, not only DEVICE_NOT_FOUND, and the
                // lookup has already stored that exception in m_LastErrorInfo.
                if (m_Database.IsDeviceRegistered(ushVendorID, ushProductType, ushProductCode, majorRev, minorRev))
                    return csDeviceRegisterStatus2.Registered_Not_For_EDS_AOP;
                else
                    return csDeviceRegisterStatus2.Not_Registered;
            }
        }

        /// <summary>
        /// Same three-way result, but the lookup uses the revisions as given; in both methods the
        /// database fallback receives the caller's revisions unchanged.
        /// </summary>
        public csDeviceRegisterStatus2 IsDeviceRegisteredWithoutEKeyAdjustment(
            UInt16 ushVendorID,
            UInt16 ushProductType,
            UInt16 ushProductCode,
            Byte majorRev,
            Byte minorRev)
        {
            try
            {
                ((IRADeviceCatalog2_4)this).GetDeviceByCIPKeyWithoutEKeyAdjustment(ushVendorID, ushProductType, ushProductCode, majorRev, minorRev, true);
                return csDeviceRegisterStatus2.Registered;
            }
            catch
            {
                if (m_Database.IsDeviceRegistered(ushVendorID, ushProductType, ushProductCode, majorRev, minorRev))
                    return csDeviceRegisterStatus2.Registered_Not_For_EDS_AOP;
                else
                    return csDeviceRegisterStatus2.Not_Registered;
            }
        }
        /// <summary>
        /// Older versions forward down to the 2_5 version, with 2 and 2_1 passing through 2_2
        /// first; all of them return the identity helper given at construction.
        /// </summary>
        IRACIPIdentity2 IRADeviceCatalog2.AcquireCIPIdentityIface()
        {
            return ((IRADeviceCatalog2_2)this).AcquireCIPIdentityIface() as IRACIPIdentity2;
        }

        IRACIPIdentity2 IRADeviceCatalog2_1.AcquireCIPIdentityIface()
        {
            return ((IRADeviceCatalog2_2)this).AcquireCIPIdentityIface() as IRACIPIdentity2;
        }

        IRACIPIdentity2_1 IRADeviceCatalog2_2.AcquireCIPIdentityIface()
        {
            return ((IRADeviceCatalog2_5)this).AcquireCIPIdentityIface();
        }

        IRACIPIdentity2_1 IRADeviceCatalog2_3.AcquireCIPIdentityIface()
        {
            return ((IRADeviceCatalog2_5)this).AcquireCIPIdentityIface();
        }

        IRACIPIdentity2_1 IRADeviceCatalog2_4.AcquireCIPIdentityIface()
        {
            return ((IRADeviceCatalog2_5)this).AcquireCIPIdentityIface();
        }

        /// <summary>
        /// Returns the identity helper passed to the constructor, which is null for a catalog built
        /// with the database-only constructor.
        /// </summary>
        IRACIPIdentity2_1 IRADeviceCatalog2_5.AcquireCIPIdentityIface()
        {
            try
            {
                Validate();
                return m_CIPIdentity;
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        IRACIPIdentity2_1 IRADeviceCatalog2_6.AcquireCIPIdentityIface()
        {
            try
            {
                Validate();
                return m_CIPIdentity;
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        IRACIPIdentity2_1 IRADeviceCatalog2_7.AcquireCIPIdentityIface()
        {
            try
            {
                Validate();
                return m_CIPIdentity;
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        /// <summary>
        /// Builds a catalog XML document from a header plus one element per listed device and
        /// returns it as a string. The header is built from the project path, the database-kind
        /// flag and LastDMTime; devices are appended only when the last query returned at least one
        /// element.
        /// </summary>
        public string ExportDevicesAsXML(bool OnLine)
        {
            try
            {
                Validate();
                RefreshDatabaseIfNeeded(true);
                // True only when neither EDS test mode is set in the database's test setup.
                bool isDenverDatabase = !m_Database.TestSetup.TestEDSModulesOnly && !m_Database.TestSetup.TestMultiPortsEDSModules;

                XmlDocument CatalogDocument = CatalogDatabaseUtility.CreateCatalogsHeader(m_Database.MDProjectPath, isDenverDatabase, this.LastDMTime);
                if (m_CatalogDatabaseXmlElementColl != null && m_CatalogDatabaseXmlElementColl.Count > 0)
                {
                    // The header's first child serves as the root; the cast throws if that child
                    // is not an element.
                    XmlElement root = (XmlElement)CatalogDocument.FirstChild;
                    foreach (RADevice dev in m_DeviceColl)
                    {
                        // OnLine is passed through to each device, which builds the element it
                        // contributes.
                        XmlElement element = dev.InsertNonCreatableElement(OnLine);
                        // ImportNode copies the element and its subtree into CatalogDocument so it
                        // can be appended there, whichever document created it.
                        XmlNode importedNode = CatalogDocument.ImportNode(element, true);
                        root.AppendChild(importedNode);
                    }
                }
                return CatalogDocument.OuterXml;
            }
            catch (Exception exc)
            {
                this.m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }


        /// <summary>
        /// Looks up the device with revision adjustment through the 2_2 path, which forwards to
        /// 2_7, and returns its icon; any failure falls back to the default unregistered-device
        /// icon path.
        /// </summary>
        public string GetIconFileName(
            UInt16 ushVendorID,
            UInt16 ushProductType,
            UInt16 ushProductCode,
            Byte majorRev,
            Byte minorRev,
            Boolean searchFilteredList)
        {
            try
            {
                IRADevice2_3 device = ((IRADeviceCatalog2_2)this).GetDeviceByCIPKey(
                        ushVendorID, ushProductType, ushProductCode, majorRev, minorRev, searchFilteredList);
                return device.GetIconFileName();
            }
            catch
            {
                try
                {
                    string uriPath = this.m_Database.IconPathForDefaultIcons + "\\" + ProjectConstants.IconForUnregisteredDevice;
                    return uriPath;
                }
                catch (Exception exc)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Asks the parent whether the database changed; if it did and the flag is true, replays
        /// m_QueryString through QueryDevices, rebuilding the list and cache. Returns the parent's
        /// answer whatever the flag, so a caller passing false still learns that a change happened
        /// even though the catalog was not rebuilt.
        /// </summary>
        public bool RefreshDatabaseIfNeeded(bool bRefreshDeviceCatalog)
        {
            try
            {
                bool changed = m_Parent.RefreshDatabaseIfNeeded();
                if (changed)
                {
                    if (bRefreshDeviceCatalog)
                        this.QueryDevices(m_QueryString);
                }
                return changed;
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        /// <summary>
        /// Like GetIconFileName, but asks the device for its duplex icon and is reached through the
        /// 2_5 path; the fallback is the same unregistered-device icon, not a duplex one.
        /// </summary>
        public string GetDuplexIconFileName(
            UInt16 ushVendorID,
            UInt16 ushProductType,
            UInt16 ushProductCode,
            Byte majorRev,
            Byte minorRev,
            Boolean searchFilteredList)
        {
            try
            {
                IRADevice2_7 device = ((IRADeviceCatalog2_5)this).GetDeviceByCIPKey(
                        ushVendorID, ushProductType, ushProductCode, majorRev, minorRev, searchFilteredList);
                return device.GetDuplexIconFileName();
            }
            catch
            {
                try
                {
                    string uriPath = this.m_Database.IconPathForDefaultIcons + "\\" + ProjectConstants.IconForUnregisteredDevice;
                    return uriPath;
                }
                catch (Exception exc)
                {
                    m_LastErrorInfo = new CatalogErrorInfo2(exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Rejects a catalog whose database or device list is null, which is the state after
        /// Dispose; every public member calls it first.
        /// </summary>
        private void Validate()
        {
            // Checking the majority of cataloging-level action here.  No action/property should reach this stage
            // if the object is corrupted.  
            if (m_Database == null || m_DeviceColl == null)
            {
                throw new CatalogDatabaseException(
                    (m_LocRM ?? Resource1.ResourceManager).GetString("INVALID_ARGUMENTS"), CatalogDatabaseHRESULT.E_INVALIDARG);
            }
        }

        /// <summary>
        /// Rebuilds the list and a fresh cache from m_CatalogDatabaseXmlElementColl. Both are
        /// emptied before the null check, so a null element list leaves an empty catalog rather
        /// than the old devices.
        /// </summary>
        private void InitializeDeviceColl()
        {
            m_DeviceColl.Clear();
            m_DeviceCache = new Dictionary<long, RADevice>();	// cache all devices
            // Forces a full collection and blocks until pending finalizers have run, all before
            // any new device is built.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (m_CatalogDatabaseXmlElementColl == null)
                return;


            foreach (XmlElement element in m_CatalogDatabaseXmlElementColl)
            {
                RADevice device = new RADevice(element, m_Database, m_CIPIdentity, m_archID, m_LanlerixVersion, m_LocRM);
                device.CreatingCatalog = this;
                m_DeviceColl.Add(device);
                try
                {
                    // Only the first device with a given key is cached; a duplicate, or any other
                    // failure while adding, is ignored, yet the device stays in the list and can
                    // still be reached by index and catalog number.
                    m_DeviceCache.Add(CatalogDatabaseUtility.CIPKey2Int64Key(device.Identity), device);
                }
                catch (ArgumentNullException) { /*key is a null reference*/ }
                catch (ArgumentException) { /*key already exists*/ }
                catch (Exception) { /*general problem*/ }
            }
        }

        /// <summary>
        /// Narrows the 2_3 search result to IRADevice2; a null result stays null.
        /// </summary>
        private IRADevice2 FindDeviceByCIPKey(CIPKey identity, bool searchFilteredList)
        {
            return FindDeviceByCIPKey1(identity, searchFilteredList) as IRADevice2;
        }

        /// <summary>
        /// With searchFilteredList true, a cache hit returns the listed device itself; otherwise,
        /// or on a miss, each raw-data adapter type is tried in the enum's declared order, and the
        /// first adapter that exports a non-null element yields a new device. Returns null when
        /// nothing is found.
        /// </summary>
        private IRADevice2_3 FindDeviceByCIPKey1(CIPKey identity, bool searchFilteredList)
        {
            try
            {
                Int64 int64Key = CatalogDatabaseUtility.CIPKey2Int64Key(identity);
                if (searchFilteredList)
                {
                    RADevice device = null;
                    if (m_DeviceCache.TryGetValue(int64Key, out device))
                    {
                        return device;
                    }
                }

                // Errors are swallowed per adapter type, so one failing source does not stop the
                // search through the rest.
                Array dataAdapterTypes = Enum.GetValues(typeof(csRawDataIfaceType2));
                foreach (csRawDataIfaceType2 type in dataAdapterTypes)
                {
                    try
                    {
                        IRADeviceAdapter device = m_Database.GetDeviceAdapter(
                            Utility.ConvertToCDDataAdapterType(type),
                            identity,
                            (cdArchitectureIDCls)m_archID,
                            m_LanlerixVersion);
                        if (device != null)
                        {
                            XmlElement deviceElement = device.ExportDevice();
                            if (deviceElement != null)
                            {
                                // Devices built here are added to neither the list nor the cache,
                                // so IsDeviceCached is false for them and each call returns a new
                                // instance.
                                RADevice foundDevice = new RADevice(deviceElement, m_Database, m_CIPIdentity, m_archID, m_LanlerixVersion, m_LocRM);
                                foundDevice.CreatingCatalog = this;
                                return foundDevice;
                            }
                        }
                    }
                    catch { }
                }

                return null;
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        /// <summary>
        /// Core identity lookup behind every identity, icon and registration method. It refreshes
        /// the catalog, builds the key with optionally adjusted revisions and searches for it, and
        /// on a miss retries once with the key the database's accommodating map gives. A final miss
        /// throws DEVICE_NOT_FOUND with E_DEVICE_NOT_FOUND.
        /// </summary>
        private IRADevice2_9 GetDeviceByCIPKey(
            UInt16 ushVendorID,
            UInt16 ushProductType,
            UInt16 ushProductCode,
            Byte majorRev,
            Byte minorRev,
            Boolean searchFilteredList,
            Boolean useElectronicKeyRevAdjustment)
        {
            try
            {
                Validate();
                // True may replay the query and rebuild the list and cache, so the search below
                // sees current data.
                RefreshDatabaseIfNeeded(true);

                CIPKey identity = new CIPKey();
                identity.VendorID = ushVendorID;
                identity.ProductType = ushProductType;
                identity.ProductCode = ushProductCode;
                // Adjustment subtracts the database's per-identity offsets from nonzero revisions,
                // and zero stays zero; for example, major 5 with a major offset of 2 gives key
                // major 3, while major 0 stays 0 whatever the offset. The major offset is read
                // before any revision is set on the key, and the minor offset after the major is
                // set.
                if (useElectronicKeyRevAdjustment)
                {
                    if (majorRev != 0) identity.MajorRev = (byte)(majorRev - (byte)m_Database.GetElectronicKeyMajRevAdjustment(identity));
                    else identity.MajorRev = (byte)0;
                    if (minorRev != 0) identity.MinorRev = (byte)(minorRev - (byte)m_Database.GetElectronicKeyMinRevAdjustment(identity));
                    else identity.MinorRev = (byte)0;
                }
                else
                {
                    identity.MajorRev = majorRev;
                    identity.MinorRev = minorRev;
                }

                IRADevice2 device = FindDeviceByCIPKey(identity, searchFilteredList);
                if (device != null)
                {
                    // The found device takes the key's revisions, so an adjusted lookup reports
                    // the adjusted numbers, not the ones the caller passed.
                    device.MajorRevision = identity.MajorRev;
                    device.MinorRevision = identity.MinorRev;
                    return device as IRADevice2_9;
                }
                else
                {
                    #region ==== Try Accommodating CIPKey ====
                    // The accommodating map is consulted only after a plain miss, and only when
                    // the database supplies one.
                    if (m_Database.AccommodatingCIPKeyMap != null)
                    {
                        Int64 int64Key = CatalogDatabaseUtility.CIPKey2Int64Key(identity);
                        Int64 accommodateCIPKeyInt64;
                        if (m_Database.AccommodatingCIPKeyMap.TryGetValue(int64Key, out accommodateCIPKeyInt64))
                        {
                            // The mapped Int64 holds the vendor ID in bits 48 to 63, the product
                            // type in bits 32 to 47 and the product code in bits 16 to 31; for
                            // example, 0x0001000200030405 gives vendor 1, type 2, code 3, and both
                            // revisions become 0 because the vendor is not 0xFFFC.
                            identity.VendorID = (UInt16)((accommodateCIPKeyInt64 >> 48) & 0xFFFF);
                            identity.ProductType = (UInt16)((accommodateCIPKeyInt64 >> 32) & 0xFFFF);
                            identity.ProductCode = (UInt16)((accommodateCIPKeyInt64 >> 16) & 0xFFFF);
                            // Only for this mapped vendor ID do bits 8 to 15 and 0 to 7 supply the
                            // major and minor revisions.
                            if (identity.VendorID == 0xFFFC)
                            {
                                identity.MajorRev = (Byte)((accommodateCIPKeyInt64 >> 8) & 0xFF);
                                identity.MinorRev = (Byte)((accommodateCIPKeyInt64) & 0xFF);
                            }
                            else
                            {
                                identity.MajorRev = 0;
                                identity.MinorRev = 0;
                            }
                            // A second miss falls through to the not-found exception; the map is
                            // applied once, never chained.
                            device = FindDeviceByCIPKey(identity, searchFilteredList);
                            if (device != null)
                            {
                                // For AccommodatingCIPKey device, use the given majorRev (instead of accommodating_device's majorRev)
                                // only when the accommodating_device's majorRev is 1 (dummy).
                                // Otherwise the accommodating_device's majorRev which points its EDS file will be used.
                                if (!device.UseDefaultMajorRevForAccommodatingCIPKey())
                                    device.MajorRevision = majorRev;

                                // The minor revision is always the caller's unadjusted value, even
                                // when the lookup was adjusted.
                                device.MinorRevision = minorRev;
                                return device as IRADevice2_9;
                            }
                        }
                    }
                    #endregion

                    throw new CatalogDatabaseException(
                        m_LocRM.GetString("DEVICE_NOT_FOUND"),
                        CatalogDatabaseHRESULT.E_DEVICE_NOT_FOUND);
                }
            }
            catch (Exception exc)
            {
                m_LastErrorInfo = new CatalogErrorInfo2(exc);
                throw;
            }
        }

        /// <summary>
        /// True only when this exact instance is the one cached under its identity key; a device
        /// built by an adapter lookup, a listed duplicate, a null device, or any device during and
        /// after disposal gives false.
        /// </summary>
        internal bool IsDeviceCached(RADevice device)
        {
            if (m_flushingCache)
            {
                return false;
            }
            if (device == null)
            {
                return false;
            }
            Int64 int64Key = CatalogDatabaseUtility.CIPKey2Int64Key(device.Identity);
            if (!m_DeviceCache.ContainsKey(int64Key))
            {
                return false;
            }
            RADevice cachedDevice = m_DeviceCache[int64Key];
            if ((device == cachedDevice))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Enumerates a snapshot of the current list, so a rebuild during iteration does not change
        /// what is visited.
        /// </summary>
        public IEnumerator<IRADevice2> GetEnumerator()
        {
            return new DeviceCatalogEnumerator(m_DeviceColl);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new DeviceCatalogEnumerator(m_DeviceColl);
        }

        /// <summary>
        /// Iterates its own copy of the list; the position starts before the first item, and
        /// MoveNext keeps advancing past the end, returning false each time.
        /// </summary>
        public sealed class DeviceCatalogEnumerator : IEnumerator<IRADevice2>
        {
            private Collection<RADevice> _DeviceColl;
            private Int32 _Position = -1;

            public DeviceCatalogEnumerator(Collection<RADevice> DeviceColl)
            {
                // Copying here keeps iteration unaffected when InitializeDeviceColl clears and
                // refills the catalog's list.
                _DeviceColl = new Collection<RADevice>();
                Int32 length = DeviceColl.Count;
                for (Int32 i = 0; i < length; i++)
                {
                    _DeviceColl.Add(DeviceColl[i]);
                }
                ((IEnumerator)this).Reset();
            }

            object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Before the first MoveNext or after the last item, the position is out of
                        // range and the collection indexer throws ArgumentOutOfRangeException.
                        return _DeviceColl[_Position];
                    }
                    catch
                    {
                        throw;
                    }
                }
            }

            bool IEnumerator.MoveNext()
            {
                _Position++;
                return (_Position < _DeviceColl.Count);
            }

            void IEnumerator.Reset()
            {
                _Position = -1;
            }

            IRADevice2 IEnumerator<IRADevice2>.Current
            {
                get
                {
                    try
                    {
                        return _DeviceColl[_Position];
                    }
                    catch
                    {
                        throw;
                    }
                }
            }


            /// <summary>
            /// Clears only the enumerator's copy; the devices stay alive and remain owned by the
            /// catalog.
            /// </summary>
            void IDisposable.Dispose()
            {
                _DeviceColl.Clear();
            }
        }
    }
}

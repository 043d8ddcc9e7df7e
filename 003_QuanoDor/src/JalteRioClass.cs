/*
 * Serves as the COM-created root of the catalog. It owns the catalog database and a CIP identity
 * object built on it, remembers the locale, the architecture and the major Lanlerix version, and
 * hands out device catalog objects built from database query results. Initialize with a locale
 * loads the database, records its generation time and picks the matching localized resource
 * manager. Every catalog request first validates the root and reloads the database when it no
 * longer holds all information, then passes the stored architecture and version to the database.
 * Older interface versions forward to the newest one, and every caught exception is recorded in
 * the shared error singleton before being rethrown.
 */
namespace QuanoDor
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Resources;
    using System.Runtime.InteropServices;
    using CatalogDatabase;

    /// <summary>
    /// This class implements the interface for the Device Catalog root object
    /// </summary>
    [GuidAttribute("AF0A7FA5-AA4C-4D8F-B075-35AB3FD2659C")]
#pragma warning disable 618
    [ClassInterface(ClassInterfaceType.None)]
#pragma warning restore 618
    [ComVisible(true), ProgId("QuanoDor.JalteRioClass")]
    public class JalteRioClass : IQuanoDor_2, IQuanoDor_1, IQuanoDor
    {
        #region Private Fields

        /// <summary>
        /// Owned by this object: Dispose(true) disposes it together with the CIP identity built
        /// from it.
        /// </summary>
        private IRADatabase m_Database;
        private IRACIPIdentity2_1 m_CIPIdentity = null;
        private ResourceManager m_LocRM;
        /// <summary>
        /// Holds the value returned by the latest database Initialize call. RefreshDatabaseIfNeeded
        /// compares against it to report whether a reload happened. It stays 0 until Initialize
        /// runs.
        /// </summary>
        private long m_databaseTime = 0;
        /// <summary>
        /// Starts at 1033, the English default in GetLocRM, until Initialize replaces it. Both
        /// GetLocRM and the description trimming read it.
        /// </summary>
        private int m_LocaleID = 1033;
        /// <summary>
        /// Set to -1 in the constructor and replaced by PutLanlerixArchitectureAndVersion; every query
        /// and filter passes it to the database.
        /// </summary>
        private int m_LanlerixVersion;
        private csArchitectureIDCls m_ArchitectureID;
        private CatalogErrorInfo2 m_LastErrorInfo;
        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Constructs a Device Catalog instance
        /// </summary>

        public JalteRioClass()
        {
            try
            {
                // Initialize the resource manager
                this.m_LocRM = new System.Resources.ResourceManager("Resource1", typeof(JalteRioClass).Assembly);

                // Load localized error messages
                this.GetLocRM();

                // Initialize the member object.
                
                this.m_Database = new CatalogDatabase.Database();
                // The RACIPIdentity constructor records its own errors without rethrowing, so a
                // missing identity adapter surfaces only when its methods are called.
                this.m_CIPIdentity = new RACIPIdentity(this.m_Database);
                this.m_LanlerixVersion = -1;
                this.m_ArchitectureID = csArchitectureIDCls.PriorICE2;

                this.Validate();
            }
            catch (Exception e)
            {
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        /// <summary>
        /// Destructor for the Device Catalog instance
        /// </summary>
        ~JalteRioClass()
        {
            // The finalizer passes false, so the database is disposed only by an explicit Dispose
            // or DisposeJalteRio call.
            this.Dispose(false);
        }

        #endregion

        #region Disposable interface

        /// <summary>
        /// Dispose pattern for the device catalog
        /// </summary>
        /// <param name="disposing"></param>
        protected void Dispose(bool disposing)
        {
            if(disposing)
            {
                // Dispose of the device catalog database if not already disposed
                if (this.m_Database != null)
                {
                    // The null checks let Dispose run twice: the second call finds both references
                    // already cleared.
                    this.m_Database.Dispose();
                }
                
                if (this.m_CIPIdentity != null)
                {
                    this.m_CIPIdentity.Dispose();
                }
                
                // Once these are cleared, Validate throws on every later catalog request.
                this.m_Database = null;
                this.m_CIPIdentity = null;
                this.m_LocRM = null;
            }
        }

        /// <summary>
        /// Disposes the Root Device Catalog object instantiation
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Support members

        /// <summary>
        /// This method implements the DisposeJalteRio member of the IQuanoDor_2
        /// interface.
        /// </summary>
        public void DisposeJalteRio()
        {
            // Gives COM clients an explicit release through the interface, running the full
            // Dispose path.
            this.Dispose();
        }

        /// <summary>
        /// This method implements the Initialize member of the IQuanoDor_2 interface.
        /// </summary>
        /// <param name="localeID">Instructs the device catalog to provide
        /// localized text based on this Windows LCID</param>
        /// <param name="options">options string for future use. Always pass an
        /// empty string</param>
        public void Initialize(int localeID, string options)
        {
            try
            {
                // The locale is stored first because both the database Initialize call and
                // GetLocRM read it. The options string is not used.
                this.m_LocaleID = localeID;
                // The database reloads for the locale, and the returned time becomes the baseline
                // for later refresh checks.
                this.m_databaseTime = this.m_Database.Initialize(this.m_LocaleID,0);
                this.GetLocRM();
            }
            catch (Exception e)
            {
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        
        /// <summary>
        /// This method implements the SetLanlerixVersion member of the IQuanoDor_2
        /// interface for historical reasons. It is recommended that you set the architecture
        /// version to the lowest architecture, considering you which products that you are
        /// going to control with the framework.
        /// </summary>
        /// <param name="majorLanlerixVersion">Pass the major version component of the Lanlerix version
        /// You are using, or don't care about. This parameter is used to filter the catalog based
        /// on what version of the Lanlerix is installed on the client station</param>
        /// <param name="minorLanlerixVersion">
        /// This parameter is ignored
        /// </param>
        public void SetLanlerixVersion(int majorLanlerixVersion, int minorLanlerixVersion)
        {
            // The minor version is dropped, and the architecture is always reset to PriorICE2,
            // whatever PutLanlerixArchitectureAndVersion set before.
            this.PutLanlerixArchitectureAndVersion(csArchitectureIDCls.PriorICE2, majorLanlerixVersion);
        }
        
        /// <summary>
        /// This method implements the PutLanlerixArchitectureAndVersion member of the IQuanoDor_2
        /// interface.
        /// </summary>
        /// <param name="architectureID">Architecture ID to be used to filter the catalog</param>
        /// <param name="majorLanlerixVersion">count starts at 1. 0 means don't care</param>
        public void PutLanlerixArchitectureAndVersion(csArchitectureIDCls architectureID, int majorLanlerixVersion)
        {
            try
            {
                // Both values are stored before the database call, so if that call throws they
                // still hold the new values for later queries.
                this.m_LanlerixVersion = majorLanlerixVersion;
                this.m_ArchitectureID = architectureID;
                // The database receives the same pair; the third argument is always -1 here.
                this.m_Database.SetLanlerixVersion((cdArchitectureIDCls)architectureID, majorLanlerixVersion, -1);
            }
            catch (Exception e)
            {
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        
        /// <summary>
        /// Gets the string resource manager based on locale ID
        /// </summary>
        public void GetLocRM()
        {
            // Maps Windows LCIDs to compiled resource sets; for example, 1036 selects the French
            // resources. An LCID not listed here falls back to English. This replaces the manager
            // created in the constructor.
            switch (this.m_LocaleID)
            {
                // German
                case 1031:
                    this.m_LocRM = Resource1_GERMAN.ResourceManager;
                    break;
    
                // French
                case 1036:
                    this.m_LocRM = Resource1_FRENCH.ResourceManager;
                    break;
                
                // Portuguese
                case 1046:
                    this.m_LocRM = Resource1_PORTUGUESE.ResourceManager;
                    break;
                
                // Italien
                case 1040:
                    this.m_LocRM = Resource1_ITALIAN.ResourceManager;
                    break;
    
                // Spanish
                case 1034:
                    this.m_LocRM = Resource1_SPANISH.ResourceManager;
                    break;
    
                // Chinese
                case 2052:
                    this.m_LocRM = Resource1_CHINESE.ResourceManager;
                    break;

                // Japanese
                case 1041:
                    this.m_LocRM = Resource1_JAPANESE.ResourceManager;
                    break;

                // Korean
                case 1042:
                    this.m_LocRM = Resource1_KOREA.ResourceManager;
                    break;
    
                // default to English
                default:
                    this.m_LocRM = Resource1.ResourceManager;
                    break;
            } // switch (m_LocaleID)
        }

        IRADeviceCatalog2 IQuanoDor.AcquireDeviceCatalogIface()
        {
            // Forwards to the newest version and casts with as, so the result is null if the
            // returned catalog does not implement the older interface.
            return ((IQuanoDor_2)this).AcquireDeviceCatalogIface() as 
                IRADeviceCatalog2;
        }

        IRADeviceCatalog2_1 IQuanoDor_1.AcquireDeviceCatalogIface()
        {
            return ((IQuanoDor_2)this).AcquireDeviceCatalogIface() as 
                IRADeviceCatalog2_1;
        }

        IRADeviceCatalog2_2 IQuanoDor_2.AcquireDeviceCatalogIface()
        {
            try
            {
                this.Validate();
                // The refresh happens before the query so the catalog reflects newly added
                // information. QueryDevices then validates and refreshes again.
                this.RefreshDatabaseIfNeeded();
                // The XPath selects every child element of any RADeviceCatalog element, so the
                // whole catalog is returned, with descriptions trimmed as in any other query.
                return ((IQuanoDor_2)this).QueryDevices("//RADeviceCatalog/*");
            }
            catch (Exception e)
            {
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        
        IRADeviceCatalog2 IQuanoDor.FilterDevices(string[] portTypes, string[] inclusiveFilters, string[] exclusiveFilters, bool showHidden)
        {
            return ((IQuanoDor_2)this).FilterDevices
                (portTypes, inclusiveFilters, exclusiveFilters, showHidden) as IRADeviceCatalog2;
            
        }

        IRADeviceCatalog2_1 IQuanoDor_1.FilterDevices
            (string[] portTypes, string[] inclusiveFilters, string[] exclusiveFilters, 
            bool showHidden)
        {
            return ((IQuanoDor_2)this).FilterDevices
                (portTypes, inclusiveFilters, exclusiveFilters, showHidden) as IRADeviceCatalog2_1;
        }

        IRADeviceCatalog2_2 IQuanoDor_2.FilterDevices
            (string[] portTypes, string[] inclusiveFilters, string[] exclusiveFilters, 
            bool showHidden)
        {
            try
            {
                this.Validate();
                this.RefreshDatabaseIfNeeded();
                RADeviceCatalog DeviceCatalog = null;
                string Query;
                // The database applies the port-type, inclusive and exclusive filters together
                // with the stored architecture and Lanlerix version. It reports in Query the query
                // text it built, and that text travels with the catalog.
                XmlNodeList CatalogDatabaseColl = this.m_Database.FilterDevices(
                    portTypes, 
                    inclusiveFilters, 
                    exclusiveFilters, 
                    showHidden,
                    (cdArchitectureIDCls)this.m_ArchitectureID,
                    this.m_LanlerixVersion, 
                    out Query);
                this.RemoveInactiveLanguageDescriptions(ref CatalogDatabaseColl);
                
                DeviceCatalog = new RADeviceCatalog(
                    CatalogDatabaseColl, 
                    this.m_Database, 
                    this.m_CIPIdentity, 
                    this, 
                    this.m_LocRM, 
                    this.m_ArchitectureID, 
                    this.m_LanlerixVersion, 
                    Query);

                return DeviceCatalog;
            }
            catch (Exception e)
            {
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        IRADeviceCatalog2 IQuanoDor.QueryDevices(string query)
        {
            return ((IQuanoDor_2)this).QueryDevices(query) as IRADeviceCatalog2;
        }

        IRADeviceCatalog2_1 IQuanoDor_1.QueryDevices(string query)
        {
            return ((IQuanoDor_2)this).QueryDevices(query) as IRADeviceCatalog2_1;
        }
        IRADeviceCatalog2_2 IQuanoDor_2.QueryDevices(string query)
        {
            try
            {
                this.Validate();
                this.RefreshDatabaseIfNeeded();
                RADeviceCatalog DeviceCatalog = null;
                XmlNodeList CatalogDatabaseColl = this.m_Database.QueryDevices(query, 
                    (cdArchitectureIDCls)this.m_ArchitectureID, this.m_LanlerixVersion);
                // Leaves one Description per device before the catalog is built; the nodes are
                // edited in place.
                this.RemoveInactiveLanguageDescriptions(ref CatalogDatabaseColl);
                // The caller's query string is stored with the catalog.
                DeviceCatalog = new RADeviceCatalog(CatalogDatabaseColl, this.m_Database, 
                    this.m_CIPIdentity, this, this.m_LocRM, this.m_ArchitectureID, 
                    this.m_LanlerixVersion, query);
                return DeviceCatalog;
            }
            catch (Exception e)
            {
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        
        /// <summary>
        /// This member removes
        /// the description blocks for languages other than the one
        /// that is related to the last language that the client
        /// called. 
        /// </summary>
        /// <param name="catalogDatabaseColl">catalog data returned from the
        /// database as a result of a correct translation of a device or
        /// client filter or query.</param>
        internal void RemoveInactiveLanguageDescriptions(ref XmlNodeList catalogDatabaseColl)
        {
            // A null list is skipped silently.
            if(catalogDatabaseColl != null)
            {
                foreach(XmlNode DeviceNode in catalogDatabaseColl)
                {
                    // Picks one description per device in a single pass. An exact match on the
                    // current LCID wins and ends the search; otherwise the last 1033 description
                    // seen is kept; if neither appears, index 0 is kept. For example, with LCIDs
                    // 1031, 1033 and 1036, locale 1036 keeps 1036 and locale 1040 keeps 1033. With
                    // only 1031 and 1036 and locale 1040, the 1031 entry at index 0 is kept.
                    XmlNodeList DescList = DeviceNode.SelectNodes("Identity/Description");
                    int FoundLocaleIndex = 0;
                    for(int Count = 0; Count < DescList.Count; ++Count)
                    {
                        // Every Description must carry an LCID attribute; if one is missing,
                        // Attributes["LCID"] is null and the loop throws. The values are compared
                        // as strings, so the attribute must hold plain decimal text such as 1033.
                        if(DescList[Count].Attributes["LCID"].Value ==
                            this.m_LocaleID.ToString())
                        {
                            FoundLocaleIndex = Count;
                            break;
                        }
                        else if(DescList[Count].Attributes["LCID"].Value ==
                                1033.ToString())
                        {
                            FoundLocaleIndex = Count;
                        }
                    }

                    // Every description other than the chosen index is removed from its parent,
                    // working from the end. A device with no descriptions is left untouched, and a
                    // device with a single description always keeps it.
                    for(int Count = DescList.Count - 1; Count >= 0; --Count)
                    {
                        if(Count != FoundLocaleIndex)
                        {
                            DescList[Count].ParentNode.RemoveChild(DescList[Count]);
                        }
                    }
                }
            }
        }
        
        IRACIPIdentity2 IQuanoDor.AcquireCIPIdentityIface()
        {
            return ((IQuanoDor_2)this).AcquireCIPIdentityIface() as IRACIPIdentity2;
        }
        IRACIPIdentity2 IQuanoDor_1.AcquireCIPIdentityIface()
        {
            return ((IQuanoDor_2)this).AcquireCIPIdentityIface() as IRACIPIdentity2;
        }

        IRACIPIdentity2_1 IQuanoDor_2.AcquireCIPIdentityIface()
        {
            try
            {
                this.Validate();
                // Returns the same shared instance on every call; Dispose on this root disposes it
                // and clears its references.
                return this.m_CIPIdentity;
            }
            catch (Exception e)
            {
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        
        /// <summary>
        /// This method implements the DatabaseOutOfSync member of the
        /// IQuanoDor_2 interface.
        /// </summary>
        /// <returns>Returns true if our database does not contain all information
        /// currently in XML document. That means we don't know about new EDS
        /// additions, etc.</returns>
        public bool DatabaseOutOfSync()
        {
            try
            {
                // There is no Validate call here, so this runs directly against m_Database.
                return !this.m_Database.DatabaseContainAllInfo(true);
            }
            catch (Exception e)
            {
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }
        
        /// <summary>
        /// This method implements the RefreshDatabaseIfNeeded member of the IQuanoDor_2
        /// interface.
        /// </summary>
        /// <returns>Returns true if refreshed</returns>
        public bool RefreshDatabaseIfNeeded()
        {
            // This property is supposed to be a light weight function call; this is very heavy,
            // but it is made an internal call to the AcquireDeviceCatalogIface

            try
            {
                long PreviousTime = this.m_databaseTime;
                // The check and the reload run only on the database's owner thread. On any other
                // thread nothing is reloaded and the method returns false.
                if(this.m_Database.IsOwnerThread())
                {
                    if(this.DatabaseOutOfSync())
                    {
                        // The reload uses the current locale, so descriptions stay in the active
                        // language.
                        this.m_databaseTime = 
                            this.m_Database.Initialize(this.m_LocaleID, 0);
                    }
                }
                
                // True only when the reload produced a different time; a reload that returns the
                // same value reports false.
                return ((PreviousTime != this.m_databaseTime) ? true : false);
            }
            catch (Exception e)
            {
                this.m_LastErrorInfo = new CatalogErrorInfo2(e);
                throw;
            }
        }

        /// <summary>
        /// This function provides an induction in time to know when was the database
        /// generation time was last updated.
        /// </summary>
        /// <returns>
        /// A 64-bit integer value representing that database generation time.
        /// The value zero represents no database information was previously 
        /// generated.
        /// </returns>
        public long GetDatabaseGeneratedTime()
        {
            this.Validate();
            this.RefreshDatabaseIfNeeded();
            // The path is the project path plus a fixed file name. The refresh just before it can
            // rewrite that file.
            string DatabasePath = 
                CatalogDatabaseUtility.GetProjectPath(this) + "\\CatalogSvcsDatabaseV2.xml";
            // Returns the file's last write time in ticks, or 0 when the file does not exist. This
            // is separate from m_databaseTime, which comes from the database Initialize call.
            return (File.Exists(DatabasePath))? 
                File.GetLastWriteTime(DatabasePath).Ticks: 0;
        }

        /// <summary>
        /// This property implements the TestEDSModulesOnly member of the IQuanoDor_2
        /// interface. If this property is set to true all devices returned to the calling
        /// client are EDS files. Devices without exported EDS file are excluded.
        /// </summary>
        public bool TestEDSModulesOnly
        {
            // These test switches go straight to the database's TestSetup, with no Validate call.
            get { return this.m_Database.TestSetup.TestEDSModulesOnly; }
            set { this.m_Database.TestSetup.TestEDSModulesOnly = value; }
        }

        /// <summary>
        /// This property implements the TestMultiPortsEDSModules member of the IQuanoDor
        /// interface. If this property is set to true all devices returned to the calling
        /// client are EDS files and the number of their ports is exactly two. Devices without
        /// exported EDS file are excluded. All devices with one or three ports are excluded.
        /// </summary>
        public bool TestMultiPortsEDSModules
        {
            get { return this.m_Database.TestSetup.TestMultiPortsEDSModules; }
            set { this.m_Database.TestSetup.TestMultiPortsEDSModules = value; }
        }

        /// <summary>
        /// This property implements the TestAllModules member of the IQuanoDor_2
        /// interface. If this property is set to true all devices including EDS
        /// files are returned to the calling client.
        /// </summary>
        public bool TestAllModules
        {
            get { return this.m_Database.TestSetup.TestAllModules; }
            set { this.m_Database.TestSetup.TestAllModules = value; }
        }

        /// <summary>
        /// This is a read only property that allows the client to no the value
        /// of the current database time; using write time for the database
        /// file .
        /// </summary>
        public long DatabaseTime
        {
            // The time from the last Initialize or reload; 0 before Initialize.
            get { return this.m_databaseTime; }
        }

        #region Private methods

        /// <summary>
        /// Validate the object
        /// </summary>

        private void Validate()
        {
            // Checks only that the references exist, not that Initialize has been called.
            if ((this.m_Database == null) || (this.m_CIPIdentity == null))
            {
                throw new CatalogDatabaseException((this.m_LocRM ?? Resource1.ResourceManager).GetString("FAILED_TO_INSTANTIATE_INTERFACE"), 
                    CatalogDatabaseHRESULT.E_FAIL);
            }
        }

        #endregion

        #endregion
    }
}

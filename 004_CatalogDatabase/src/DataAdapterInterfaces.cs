/*
 * Declares the contracts between the catalog database and its data sources. IRADataAdapter is what
 * EDSAdapter implements: Initialize comes first, then InsertSupportedDevicesIntoDB fills the
 * caller's XML element list and ModulesInDB cache, and AcquireDeviceAdapter hands back an
 * IRADeviceAdapter for a cached key. IRADeviceAdapter is the per-device view, and EDSAdapter
 * relies on its HasXMLProfileIdentity to end its revision search. IRADatabase repeats the
 * registration and icon queries and declares per-CIPKey queries matching ModuleCacheInfo's port,
 * flag and series members. IRATestSetup supplies the switches that change which devices get
 * loaded.
 */
using RSEDS;
using System;
using System.Collections.Generic;
using System.Xml;

namespace CatalogDatabase
{
	/// <summary>
    /// Interface used to communicated with the data adapter (the EDSAdapter)
    /// </summary>
    internal interface IRADataAdapter : IDisposable
    {
        /// <summary>
        /// Initiaize the data adapter with initial information.
        /// </summary>
        void Initialize(IRACIPIdentityAdapter cipIdentityAdapter, IRATestSetup TestSetup, long localeID);

        /// <summary>
        /// This method inserts the supported devices into the database.
        /// </summary>
        void InsertSupportedDevicesIntoDB(ref XmlDocument Document, ref List<XmlElement> XmlElementList, ref Dictionary<long, ModuleCacheInfo> ModulesInDB);

        /// <summary>
        /// Acquires device adapter.
        /// </summary>
        IRADeviceAdapter AcquireDeviceAdapter(cdDataAdapterType type, CIPKey identity, cdArchitectureIDCls archID, int lanlerixVersion, ref Dictionary<long, ModuleCacheInfo> ModulesInDB, ref Dictionary<long,long> AccommodatingCIPKeyMap);
       
        /// <summary>
        /// This method returns whether the particular device is registered with the database.
        /// </summary>
        bool IsDeviceRegistered(ushort ushVendorID, ushort ushProductType, ushort ushProductCode, byte majorRev, byte minorRev);

        /// <summary>
        /// This method returns Device Icon File Name
        /// </summary>
        string GetDeviceIconFileName(ushort ushVendorID, ushort ushProductType, ushort ushProductCode, byte majorRev, byte minorRev);

        /// <summary>
        /// Tells the catalog to load from scratch the next time on the next refresh.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Set lanlerix version
        /// </summary>
        void SetLanlerixVersion(cdArchitectureIDCls archID, int majorLanlerixVersion, int minorLanlerixVersion);
        
        /// <summary>
        /// Returns the path to the MD project.
        /// </summary>
        string MDProjectPath { get; }
        
        /// <summary>
        /// Sets the locale ID to load the resources for the catalog.
        /// </summary>
        long LocaleID {set;}
    }

    /// <summary>
    /// This interface provides the device information
    /// </summary>
    public interface IRADatabase : IDisposable
    {
        /// <summary>
        /// This method returns whether the particular device is registered with the database.
        /// </summary>
        bool IsDeviceRegistered(ushort ushVendorID, ushort ushProductType, ushort ushProductCode, byte majorRev, byte minorRev);

        /// <summary>
        /// This method returns Device Icon File Name
        /// </summary>
        string GetDeviceIconFileName(ushort ushVendorID, ushort ushProductType, ushort ushProductCode, byte majorRev, byte minorRev);

        #region Initialization

        /// <summary>
        /// This method initializes the database with initial information.
        /// </summary>
        long Initialize(long localeID, long options);

        /// <summary>
        /// This method returns whether the calling thread is in the apartment of the owner thread of the database.
        /// </summary>
        bool IsOwnerThread();

        #endregion

        #region Module Type

        /// <summary>
        /// This method returns whether the module is supported by the architecture.
        /// </summary>
        cdModuleTypeSupportedCls IsModuleTypeSupported(CIPKey identity, cdArchitectureIDCls archID, int lanlerixVersion);

        #endregion

        #region Port Calls

        /// <summary>
        /// This method returns an array of port numbers for the device.
        /// </summary>
        long[] GetPortNumbers(CIPKey identity);

        /// <summary>
        /// This method returns an array of port types for a device.
        /// </summary>
        string[] GetPortTypes(CIPKey identity);

        /// <summary>
        /// This method returns the port type associated with the port number.
        /// </summary>
        string GetPortType(CIPKey identity, long portNumber);

        /// <summary>
        /// This method sets the port type on a specified port number.
        /// </summary>
        void SetPortType(CIPKey identity, long portNumber, string portType, bool removeDefaultPort);

        /// <summary>
        /// This method returns whether the a composite port is associated with the port number.
        /// </summary>
        bool IsCompositePort(CIPKey identity, long portNumber);

        /// <summary>
        /// This method associates with a port as a composite port.
        /// </summary>
        void AddCompositePort(CIPKey identity, long portNumber);

        #endregion

        #region Other Calls

		/// <summary>
        /// This method returns whether the device can produce its I/O status as a tag.
        /// </summary>
        bool CanProduceFromTag(CIPKey identity);

        /// <summary>
        /// This method returns whether the device can produce its safety I/O status as a tag.
        /// </summary>
        bool CanProduceFromSafetyTag(CIPKey identity);

        /// <summary>
        /// This method returns whether the device is a power-thru device.
        /// </summary>
        bool IsSafetyOnly(CIPKey identity);
        
        /// <summary>
        /// This method returns whether the device can produce its status in the Controller I/O buffers.
        /// </summary>
        bool CanProduceFromBuffer(CIPKey identity);
        
        /// <summary>
        /// This method returns the property of a particular device from a key.
        /// </summary>
		string ExtendedProperty(CIPKey identity, string key);

        /// <summary>
        /// This method returns the Catalog Number.
        /// </summary>
        string CatalogNumber(CIPKey identity);
        
        /// <summary>
        /// This method returns the Series.
        /// </summary>
        string Series(CIPKey identity, byte majorRev);
        
        #endregion

        #region Advanced Access Calls
        
        /// <summary>
        /// This method searches for the particular device in the database.
        /// </summary>
        XmlNodeList QueryDevices(string query, cdArchitectureIDCls archID, int lanlerixVersion);

        /// <summary>
        /// This method searches for the particular device in the database.
        /// </summary>
        XmlNodeList FilterDevices(string[] portTypes, string[] inclusiveFilters, string[] exclusiveFilters, bool showHidden, cdArchitectureIDCls archID, int lanlerixVersion, out string queryString);

        #endregion

        /// <summary>
        /// This method gets a device adapter interface.
        /// </summary>
        IRADeviceAdapter GetDeviceAdapter(cdDataAdapterType type, CIPKey identity, cdArchitectureIDCls archID, int lanlerixVersion);
        
		#region Properties

        /// <summary>
        /// Same dictionary type as the AccommodatingCIPKeyMap passed by ref to
        /// IRADataAdapter.AcquireDeviceAdapter. Only a getter is declared, so callers can change
        /// the map's contents but cannot replace the map.
        /// </summary>
        Dictionary<long,long> AccommodatingCIPKeyMap
        {
            get;
        }

        /// <summary>
        /// This property returns the CIP Identity Adapter.
        /// </summary>
        IRACIPIdentityAdapter CIPIdentityAdapter
        {
            // EDSAdapter.Initialize takes its EDS manager from an IRACIPIdentityAdapter's
            // EdsManager property and fails validation with FAILED_TO_INSTANTIATE when that is
            // null.
            get;
        }

        /// <summary>
        /// Returns a boolean indicating whether the database contains all the information.
        /// </summary>
        bool DatabaseContainAllInfo(bool ignoreMDTime);
        /// <summary>
        /// Exposes the IRATestSetup switches; the property is read-only, though the interface
        /// itself lets holders set each flag.
        /// </summary>
        IRATestSetup TestSetup
        {
            get;
        }

        /// <summary>
        /// Set lanlerix version
        /// </summary>
        void SetLanlerixVersion(cdArchitectureIDCls archID, int majorLanlerixVersion, int minorLanlerixVersion);
   
        /// <summary>
        /// This property returns the default icon table of the database for bridge device specific
        /// for Vendor and ProductType
        /// </summary>
        Dictionary<string, string> BusDefaultIconTable
        {
            // Keyed and valued by strings. The getter returns the dictionary itself, so callers
            // see and can alter its contents.
            get;
        }

        /// <summary>
        /// This property returns the default icon table of the database for bridge device specific
        /// for Vendor and ProductType
        /// </summary>
        Dictionary<string, string> BusDefaultSafetyIconTable
        {
            // Same shape as BusDefaultIconTable, kept as a separate table.
            get;
        }

        /// <summary>
        /// This property returns the icon path of the database.
        /// </summary>
        string IconTablePath
        {
            // A plain string getter; EDSAdapter builds its own icon paths from the EDS manager's
            // GetIconPath instead.
            get;
        }

        string IconPathForDefaultIcons { get; }

        /// <summary>
        /// This property returns the last DM used checksum key of the database.
        /// </summary>
        long LastDMUsed
        {
            get;
        }
        
        /// <summary>
        /// This property returns the last EDS used checksum key or time stamp key
        /// </summary>
        long LastEDSUsed
        {
            get; 
        }

        /// <summary>
        /// This property returns the project path of the database.
        /// </summary>
        string ProjectPath
        {
            get;
        }
        
        /// <summary>
        /// This property returns the a single database insertion time of the database.
        /// </summary>
        long DatabaseTime
        {
            get;
        }

        /// <summary>
        /// Returns the path to the MD project.
        /// </summary>
        string MDProjectPath { get; }

        /// <summary>
        /// This property returns the icon lookup table of the database.
        /// </summary>
        Dictionary<long, string> IconLookupTable { get; }

        /// <summary>
        /// Returns the Electronic Key MajorRev Adjustment given a CIPKey
        /// </summary>
        sbyte GetElectronicKeyMajRevAdjustment(CIPKey identity);
        /// <summary>
        /// Returns the Electronic Key MinorRev Adjustment given a CIPKey
        /// </summary>
        sbyte GetElectronicKeyMinRevAdjustment(CIPKey identity);
        #endregion

    }
    /// <summary>
    /// This interface provides device properties for a device in a device library database.
    /// </summary>
    public interface IRADeviceAdapter : IDisposable
    {
        #region Supported Major Revisions

        /// <summary>
        /// This method returns an array of supported major revisions for the device.
        /// </summary>
        int[] GetSupportedMajorRevisions();

        #endregion

        #region Categories
        /// <summary>
        /// This method returns an array of categories for the device.
        /// </summary>
        string[] GetCategories();

        #endregion

        #region Data Exchange
        /// <summary>
        /// This method returns an array of data exchange catalog numbers. (obsolete functionality)
        /// </summary>
        void GetDataExchangeCatalogNumbers(out string[] CatalogNumbers);
        /// <summary>
        /// This method returns the categories for data exchange (obsolete functionality) and whether they are required to be filled in at configuration or not.
        /// </summary>
        void GetDataExchangeCategories(out string[] Categories, out bool[] IsRequired);

        #endregion

        #region Access device properties

        /// <summary>
        /// Returns the catalog number
        /// </summary>
        string CatalogNumber { get; }

        /// <summary>
        /// Returns the product description
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Returns the icon file patch.
        /// </summary>
        string IconFilePath { get; }

        /// <summary>
        /// Returns the duplex icon file path
        /// </summary>
        string DuplexIconFilePath { get; }

        /// <summary>
        /// Returns the manufacturer.
        /// </summary>
        string VendorName { get; }
        
        /// <summary>
        /// Returns the HART manufacturer.
        /// </summary>
        string HARTManufacturerName { get; }
        
        /// <summary>
        /// Returns the HART manufacturer ID.
        /// </summary>
        ushort HARTManufacturerID { get; }
        
        /// <summary>
        /// Returns the HART Private Label Name
        /// </summary>
        string HARTPrivateLabelName { get; }

        /// <summary>
        ///	Returns the HART Product Type for this Device
        /// </summary>
        string HARTProductTypeString { get; }

        /// <summary>
        /// Returns product name.
        /// </summary>
        string ProductName { get; }

        /// <summary>
        /// Returns the major revision as a byte.
        /// </summary>
        byte MajorRevision { get; }
        
        /// <summary>
        /// Returns the Vendor ID for the device.
        /// </summary>
        ushort VendorID { get; }
        
        /// <summary>
        /// Returns the product type for the device.
        /// </summary>
        ushort ProductType { get; }
        
        /// <summary>
        /// Returns the product code for the device.
        /// </summary>
        ushort ProductCode { get; }
        
        /// <summary>
        /// Returns the Maximum supported version of DralaTia 5000 for this device 
        /// </summary>
        long MaxRSL5KVersion { get; }
        
        /// <summary>
        /// Returns the Minimum supported version of DralaTia 5000 for this device 
        /// </summary>
        long MinRSL5KVersion { get; }

		/// <summary>
        /// Returns the Minimum supported version of AOP for this device 
        /// </summary>
        long MinAOPVersion { get; }

        /// <summary>
        /// Returns the maximum supported version of ICE2 for this device 
        /// </summary>
        long MaxICE2Version { get; }
        
        /// <summary>
        /// Returns the minimum supported version of ICE2 for this device
        /// </summary>
        long MinICE2Version { get; }

        #endregion

        #region Get Series, Port and Property Information

        /// <summary>
        /// This method returns the Series given the major revision.
        /// </summary>
        string GetSeries(int majorRev);

		/// <summary>
        /// This method returns whether the device supports non neo aggregation object or not for a given major revision
        /// </summary>
        bool GetNonNeoAggregationObjectSupported(int majorRev);

		/// <summary>
        /// This method returns whether the device supports neo aggregation object or not for a given major revision
        /// </summary>
        bool GetNeoAggregationObjectSupported(int majorRev);

		/// <summary>
        /// This method returns whether the device is neo low level server or not for a given major revision
        /// </summary>
        bool GetNeoAggregationTarget(int majorRev);

        /// <summary>
        /// This method returns whether the device is Bank Master or not for a given major revision 
        /// </summary>
        bool GetBankMaster(int majorRev);

        /// <summary>
        /// Returns whether the device can validate child bank for a given major revision that use CNUX protocol over ethernet  
        /// </summary>
        bool GetChildBankMasterValidation(int majorRev);

        #region Extended Property
        /// <summary>
        /// Returns a device property that is not available in a catalog database.
        /// </summary>
		string GetExtendedProperty(string propertyName);
        
        #endregion

        /// <summary>
        /// Returns whether the device can produce its I/O status as a tag.
        /// </summary>
        bool CanProduceFromTag();

        /// <summary>
        /// Returns whether the device can produce its safety I/O status as a tag.
        /// </summary>
        bool CanProduceFromSafetyTag();

        /// <summary>
        /// Returns whether the device can produce its status in the Controller I/O buffers.
        /// </summary>
        bool CanProduceFromBuffer();

        /// <summary>
        /// Returns whether the device has the XML profile identity or not.
        /// </summary>
        bool HasXMLProfileIdentity();

        /// <summary>
        /// Returns the Port Type given the index to access the port table.
        /// </summary>
        string GetPortType(int PortNum);

        /// <summary>
        /// Returns the Port label given the index to access the port table.
        /// </summary>
        string GetPortLabel(int PortNum);

        /// <summary>
        /// Returns the connector offset given the index to access the port table.
        /// </summary>
        int GetConnectorOffset(int PortNum);

       /// <summary>
        ///  Returns the port width offset given the index to access the port table.
        /// </summary>
        int GetPortWidth(int PortNum);

        /// <summary>
        ///  Returns the port property such as port default address or port lock by node flag based on a port index.
        ///  Note: this method can return null if the property name is not found.
        /// </summary>
        string GetPortProperty(int PortNum, string propertyName);

        #endregion

        #region Export interface pointer

        /// <summary>
        /// Returns the module support type.
        /// </summary>
        cdModuleTypeSupportedCls IsModuleTypeSupported();
        
        /// <summary>
        /// Returns the device adapter type.
        /// </summary>
        cdDataAdapterType GetDeviceAdapterType();
             
        /// <summary>
        /// Returns the raw interface.
        /// </summary>
        object GetRawInterface();
        
        #endregion

        #region Insert Extra Info That's Not In EDS Files
        /// <summary>
        /// Returns the Export Device as XML.
        /// </summary>
        XmlElement ExportDevice();

        /// <summary>
        /// Insert non-creatable element that is not in the EDS files.
        /// </summary>
        void InsertNonCreatableElement(bool OnLine, bool SafetyOnly, ref XmlElement DeviceElement);

		#endregion

        #region EnumPortNumber

        /// <summary>
        /// This method returns the next port number for the device.
        /// </summary>
        short GetPortNumber(short index);

        #endregion
		
		#region Icon File Lookup

		/// <summary>
        /// This method returns the icon splash file name for a device.
        /// </summary>
        string GetIconFileName(byte MajorRev);

		#endregion
        
        /// <summary>
        /// Return boolean indicating whether a default major revision should be used when generating a
        /// Accommodating Keymap.
        /// </summary>
        bool UseDefaultMajorRevForAccommodatingCIPKey();
        
        /// <summary>
        /// This method checks wheather an accommodatingCIPKey matches
        /// </summary>
        bool MatchesAccommodatingCIPKey(ushort accommodatedVendorID, ushort accommodatedProductType, ushort accommodatedProductCode, byte accommodatedMajorRev);
        
        /// <summary>
        /// Declared on IRADeviceAdapter, which the RAEDSDeviceAdapter created by
        /// EDSAdapter.AcquireDeviceAdapter implements.
        /// </summary>
        bool IsDuplicateExternalIDSupported();
        
		/// <summary>
		/// The list is an out parameter, so every implementation must assign it before returning,
		/// even when no other device shares the external ID.
		/// </summary>
		void GetAllDevicesWithSameExternalID(CIPKey adapterCIPKey, out List<CIPKey> listCIPKey);

        /// <summary>
        /// This method returns whether the device supports port or not for a given major revision
        /// </summary>
        bool GetPortValidation(int PortNum, int majorRev);

        /// <summary>
        /// The ushort return limits the size to 0 through 65535.
        /// </summary>
        ushort GetAggregationConnectionSize();
        
        /// <summary>
        /// Takes a byte major revision, matching GetIconFileName and the per-revision lookups
        /// above.
        /// </summary>
        string GetDuplexIconFileName(byte MajorRev);

		/// <summary>
        /// This method returns whether the device supports concurrent connections for a given major revision
        /// </summary>
        bool IsConcurrentSupported(byte MajorRev, int PortNum, string ConnectionType);

		/// <summary>
        /// This method returns whether the device supports forward open Class 1 connections for a given major revision
        /// </summary>
        bool IsForwardOpenSupported(byte MajorRev, int PortNum);
    }

    /// <summary>
    /// This interface provides all the test setup switches.
    /// </summary>
    public interface IRATestSetup
    {
        // Getter and setter methods
        bool TestEDSModulesOnly
        {
            // EDSAdapter never reads this flag alone; it tests TestMultiPortsEDSModules ||
            // TestEDSModulesOnly. When either is set, it drops the ping and connection filter from
            // its queries, uses the test vendor, product code and revision tables, and adds the
            // DeviceNet query.
            get;
            // EDSAdapter reads the flags on every call instead of copying them, so setting one
            // here affects the next insert.
            set;
        }
        /// <summary>
        /// Besides the shared test behavior, EDSAdapter passes this flag alone to
        /// CatalogDatabaseUtility for the highest-revision lookup, the supported-revision lookup
        /// and the XML export.
        /// </summary>
        bool TestMultiPortsEDSModules
        {
            get;
            set;
        }
        bool TestAllModules
        {
            get;
            set;
        }
    }

}

/*
 * Builds the EDS part of the device catalog. It runs a fixed series of key queries against the EDS
 * manager and turns each new match into an XML element plus a ModuleCacheInfo entry in the shared
 * ModulesInDB dictionary. Initialize must run first: it takes the EDS manager from the CIP
 * identity adapter, and Validate rejects a missing one. Every later call uses that manager, the
 * test setup flags and the resource manager for error text. Because ModulesInDB decides which
 * devices are new, the order of the queries decides which port type a device keeps.
 * AcquireDeviceAdapter, IsDeviceRegistered and GetDeviceIconFileName then answer per-device
 * questions from the same manager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Resources;
using System.Diagnostics;
using System.Text;
using System.Xml;
using RSEDS ;
using CatalogDatabase;


namespace CatalogDatabase
{
    /// <summary>
    ///  This class supports IRADataAdapter interface to provides InstalledDevice Information.
    /// </summary>
internal class EDSAdapter : IRADataAdapter
    {
        #region Member Variables

        /// <summary>
        /// Null until Initialize copies it from the CIP identity adapter; Validate, Refresh and
        /// every query depend on it, and both Dispose paths clear it.
        /// </summary>
        private RSEDS.IEDSManager7 m_EDSManager = null;

        private IRACIPIdentityAdapter m_CIPIdentityAdapter;
        /// <summary>
        /// Starts at 1033 in the constructor and is replaced by Initialize or the LocaleID setter,
        /// each of which also reloads m_LocRM for that locale.
        /// </summary>
        private long m_LocaleID;
        
        /// <summary>
        /// Reset to zero at the start of InsertSupportedDevicesIntoDB and raised by AddDevices by
        /// the size of every query result, whether or not the device is then added; e.g. 3 IO-Link
        /// matches and 5 HART matches give 8 before the EtherNet/IP queries run.
        /// </summary>
        private long m_numOfEDSDevicesSupported; 
        /// <summary>
        /// Counts only devices that AddDevices exported and stored; nothing in this class resets
        /// it, so it accumulates across repeated inserts.
        /// </summary>
        private long m_numOfEDSDevicesAdded;
        /// <summary>
        /// Loaded in the constructor with the English locale, so Validate can build its error
        /// message even before Initialize supplies the real locale.
        /// </summary>
        private ResourceManager m_LocRM = null;
        /// <summary>
        /// Its TestMultiPortsEDSModules and TestEDSModulesOnly flags are read on every insert
        /// rather than copied, so a change takes effect on the next call.
        /// </summary>
        private IRATestSetup m_TestSetup = null;

        #endregion

        #region Methods

        // Default constructor

        /// <summary>
        /// This method is the constructor of the EDSAdapter class.
        /// </summary>
        public EDSAdapter()
        {
            m_LocaleID = 1033; // Resources in English.

            // Fills m_LocRM through the out parameter; Initialize and the LocaleID setter repeat
            // this step whenever the locale changes.
            CatalogDatabaseUtility.GetLocRM(m_LocaleID, out m_LocRM);
        }
        /// <summary>
        /// This method is the destructor of the EDSAdapter class.
        /// </summary>
        ~EDSAdapter()
        {
            // The finalizer passes false, so only the EDS manager reference is dropped and the
            // managed references are left to the garbage collector.
            Dispose(false);
        }
        /// <summary>
        /// This method disposes the EDSAdapter object.
        /// </summary>
        /// <param name="disposing">Default argument</param>
        protected void Dispose(bool disposing)
        {
            // With disposing true, as called from Dispose(), the managed references are cleared
            // too; after either path Validate fails until Initialize runs again.
            if (disposing)
            {
                // release the managed resources
                m_CIPIdentityAdapter = null;
                m_LocRM = null;
                m_TestSetup = null;
            }
            m_EDSManager = null;
        }

		#region IRADataAdapter Members

        /// <summary>
        /// This method disposes the EDSAdapter object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true); // dispose myself
            // Dispose(true) has already done the finalizer's work, so the finalizer is suppressed
            // to keep it from running again.
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// This method initializes the EDSAdapter object with initial information.
        /// </summary> 
        public void Initialize(IRACIPIdentityAdapter cipIdentityAdapter, IRATestSetup TestSetup, long localeID)
        {
            // A null cipIdentityAdapter fails on the next line with a NullReferenceException
            // before Validate can report it; a non-null adapter whose EdsManager is null is caught
            // by Validate.
            m_CIPIdentityAdapter = cipIdentityAdapter;
            m_EDSManager = cipIdentityAdapter.EdsManager;
            m_TestSetup = TestSetup;
            m_LocaleID = localeID;
            // Reloads the resource manager so Validate and later errors use the requested locale.
            CatalogDatabaseUtility.GetLocRM(m_LocaleID, out m_LocRM);
			Validate();
        }

        /// <summary>
        /// This method refreshes the EDS Manager.
        /// </summary>
        public void Refresh()
        {
            // Needs Initialize first, since m_EDSManager is null until then and this call has no
            // Validate guard.
            m_EDSManager.Refresh2();
        }

        /// <summary>
        /// This method inserts the supported devices into the database.
        /// </summary>
        public void InsertSupportedDevicesIntoDB(ref XmlDocument Doc, ref List<XmlElement> XElementList, ref Dictionary<long, ModuleCacheInfo> ModulesInDB)
        {
            Validate();

            // Each network query below has its own try, so a failing query only skips that
            // network. A null result from QueryKeys3 makes AddDevices throw, and the same catch
            // absorbs it.
            m_numOfEDSDevicesSupported = 0;
            RSEDS.ASAKeyObject[] asaKeyObjs = null;
            RSEDS.ASAKEY asaKey = new RSEDS.ASAKEY();
            String bstrQuery = null;

            // For certain network types, we need to load all the EDS devices.
            // Networks like EtherNet/IP, ControlNet, RIO, CIP Motion, DeviceNet, etc..
            bstrQuery = "( \"IOLink\" && \"1_EDS_AOP_Support\" )";
            // IO-Link runs first. AddDevices skips any key already in ModulesInDB, so a device
            // that also matches a later query keeps the port type of the earliest query that
            // stored it.
            try
            {
                Trace.TraceInformation("---QueryKeys3 for IOLink");
                m_EDSManager.QueryKeys3(false, asaKey, bstrQuery, out asaKeyObjs);
                // 99 is the default port number handed on to ExportAsXML;
                // ModuleCacheInfo.GetPortType also falls back on port 99 for EDS modules when the
                // asked port is not stored.
                AddDevices(ref Doc, ref XElementList, asaKeyObjs, ref ModulesInDB, "IO-Link", 99);
            }
            catch (Exception)
            {// do nothing
            }

            // HART comes second, so devices already stored as IO-Link are not re-exported as HART.
            bstrQuery = "( \"HART\" && \"1_EDS_AOP_Support\" )";
            try
            {
                Trace.TraceInformation("---QueryKeys3 for HART");
                m_EDSManager.QueryKeys3(false, asaKey, bstrQuery, out asaKeyObjs);
                AddDevices(ref Doc, ref XElementList, asaKeyObjs, ref ModulesInDB, "HART", 99);
            }
            catch (Exception)
            {// do nothing
            }

            // Outside the test modes the query adds a filter. !("No Ping Support") || !("No
            // Standard Connections Support") || "Safety Connections Support" is false only when a
            // device has both "No" keywords and lacks safety support, so such a device is left
            // out. In the test modes every EtherNet/IP in-cabinet device is taken.
            if (m_TestSetup.TestMultiPortsEDSModules || m_TestSetup.TestEDSModulesOnly)
            {
                bstrQuery = "( \"EtherNetIP_In_Cabinet\" && \"1_EDS_AOP_Support\" )";
            }
            else
            {
                bstrQuery = "( \"EtherNetIP_In_Cabinet\" && \"1_EDS_AOP_Support\" ) && ( ( ! ( \"No Ping Support\" ) ) || ( ! ( \"No Standard Connections Support\" ) ) || (  \"Safety Connections Support\" ) )";
            }
            try
			{
                Trace.TraceInformation("---QueryKeys3 for EtherNetIP_In_Cabinet && 1_EDS_AOP_Support");
                m_EDSManager.QueryKeys3(false, asaKey, bstrQuery, out asaKeyObjs);
                AddDevices(ref Doc, ref XElementList, asaKeyObjs, ref ModulesInDB, "EtherNet/IP_in-cabinet", 99);
			}
			catch (Exception)
			{// do nothing
			}

            // Same choice of filter as the in-cabinet query, but for all EtherNet/IP devices;
            // those already stored as EtherNet/IP_in-cabinet keep that port type.
            if (m_TestSetup.TestMultiPortsEDSModules || m_TestSetup.TestEDSModulesOnly)
            {
                bstrQuery = "( \"EtherNetIP\" && \"1_EDS_AOP_Support\" )";
            }
            else
            {
                bstrQuery = "( \"EtherNetIP\" && \"1_EDS_AOP_Support\" ) && ( ( ! ( \"No Ping Support\" ) ) || ( ! ( \"No Standard Connections Support\" ) ) || (  \"Safety Connections Support\" ) )";
            }
            try
			{
                Trace.TraceInformation("---QueryKeys3 for EtherNetIP && 1_EDS_AOP_Support");
                m_EDSManager.QueryKeys3(false, asaKey, bstrQuery, out asaKeyObjs);
                // Matches stored here get the port type "Ethernet" and default port 99.
                AddDevices(ref Doc, ref XElementList, asaKeyObjs, ref ModulesInDB, "Ethernet", 99);
			}
			catch (Exception)
			{
                // do nothing
			}

                // Find EDS device with 1_EDS_AOP_Support == ProductType 108
            asaKey.productType = 108;
            // Find EDS device with 1_EDS_AOP_Support == MinorRevision 1
            asaKey.revision.minor = 1;
            // The three arrays are parallel and are read at the same index i together with
            // ProjectConstants.EdsPortTypes. Each index names one vendor, product code and major
            // revision, whose devices get that port type and default port 1.
            ushort[] SupportedEdsVendorIds;
            ushort[] SupportedEdsProductCodes;
            byte[] SupportedEdsMajorRevs;

            // The test tables replace the normal ones whenever either test flag is set.
            if ( m_TestSetup.TestMultiPortsEDSModules || m_TestSetup.TestEDSModulesOnly )
            {
                SupportedEdsVendorIds = ProjectConstants.SupportedEdsVendorIdsTest;
                SupportedEdsProductCodes = ProjectConstants.SupportedEdsProductCodesTest;
                SupportedEdsMajorRevs = ProjectConstants.SupportedEdsMajorRevsTest;
            }
            else
            {
                SupportedEdsVendorIds = ProjectConstants.SupportedEdsVendorIds;
                SupportedEdsProductCodes = ProjectConstants.SupportedEdsProductCodes;
                SupportedEdsMajorRevs = ProjectConstants.SupportedEdsMajorRevs;
            }

			// Each index has its own try, so an exception at one index, including an index
			// past the end of a shorter array, skips only that index; the
			// DeviceNet step still runs.
			try
			{
                for (int i = 0; i < SupportedEdsProductCodes.Length ;i++)
                    {
                    try
                    {
                    Trace.TraceInformation("---QueryKeys3 for 1_EDS_AOP_Support index {0}",i);                
                    asaKey.vendorID = SupportedEdsVendorIds[i];
                    asaKey.productCode = SupportedEdsProductCodes[i];
                    asaKey.revision.major = SupportedEdsMajorRevs[i];

                    if (m_TestSetup.TestMultiPortsEDSModules || m_TestSetup.TestEDSModulesOnly)
                    {
                        bstrQuery = "\"1_EDS_AOP_Support\"";
                    }
                    else
                    {
                        bstrQuery = "\"1_EDS_AOP_Support\" && ( ( ! ( \"No Ping Support\" ) ) || ( ! ( \"No Standard Connections Support\" ) ) || ( \"Safety Connections Support\" ) )";
                    }
                    // The network queries pass false and an empty key. This call instead passes
                    // true with a key carrying product type 108, minor revision 1, and the vendor,
                    // product code and major revision of the current index.
                    m_EDSManager.QueryKeys3(true, asaKey, bstrQuery, out asaKeyObjs);
                    AddDevices(ref Doc, ref XElementList, asaKeyObjs, ref ModulesInDB, ProjectConstants.EdsPortTypes[i], 1);
                    }
                    catch (Exception)
                    {// do nothing
                    }
                    }
			}
			catch (Exception)
			{// do nothing
			}

            // DeviceNet devices are loaded only in the test modes; asaKey still holds the values
            // left by the last table entry.
            if (m_TestSetup.TestMultiPortsEDSModules || m_TestSetup.TestEDSModulesOnly)
            {
                bstrQuery = "( \"DeviceNet\" && \"1_EDS_AOP_Support\" )";
                try
                {
                    m_EDSManager.QueryKeys3(false, asaKey, bstrQuery, out asaKeyObjs);
                    AddDevices(ref Doc, ref XElementList, asaKeyObjs, ref ModulesInDB, "DeviceNet", 99);
                }
                catch
                {// do nothing
                }
			}
        }


        #region Acquire Device Adapter

        /// <summary>
        /// This method returns an interface IRADeviceAdapter to provide device information
        /// </summary>
        public IRADeviceAdapter AcquireDeviceAdapter(cdDataAdapterType type, CIPKey identity, cdArchitectureIDCls archID, int lanlerixVersion, ref Dictionary<long, ModuleCacheInfo> ModulesInDB, ref Dictionary<long, long> AccommodatingCIPKeyMap)
        {
            IRADeviceAdapter deviceAdapter = null;
            ModuleCacheInfo moduleCacheInfo = null;
            // An adapter is built only for EDS-type keys already cached by
            // InsertSupportedDevicesIntoDB; any other type or an unknown key returns null. The
            // cached entry supplies the port type through GetFirstPortType, which throws when the
            // entry has no ports.
            if ((type == cdDataAdapterType.EDS) && ModulesInDB.TryGetValue(CatalogDatabaseUtility.CIPKey2Int64Key(identity), out moduleCacheInfo))
            {
                RSEDS.ASAKEY asaKey = CatalogDatabaseUtility.CipKey2ASAKey(identity, m_LocRM);
                try
                {
                    byte majRev, minRev, revStatus;
                    // GetRevisionStatus serves as an existence probe: its outputs are discarded,
                    // and a missing record throws, which sends control to the search below.
                    m_EDSManager.GetRevisionStatus(ref asaKey, out majRev, out minRev, out revStatus);
                    deviceAdapter = new RAEDSDeviceAdapter(m_EDSManager, asaKey, m_CIPIdentityAdapter, m_LocRM, m_LocaleID, moduleCacheInfo.GetFirstPortType(m_LocRM), m_TestSetup);
                }
                catch
                {
                    // The search probes major revisions 0, 1, 2 and on, writing the counter into
                    // asaKey.revision.major. Each revision the probe accepts replaces
                    // deviceAdapter. The loop breaks at the first adapter that reports an XML
                    // profile identity, or after the probe for 255. E.g. if revisions 0 and
                    // 1 throw and revision 2 has a profile, the adapter for revision 2 is
                    // returned.
                    byte majorRev = 0;
                    while (true)
                    {
                        try
                        {
                            asaKey.revision.major = majorRev;
                            byte majRev, minRev, revStatus;
                            m_EDSManager.GetRevisionStatus(ref asaKey, out majRev, out minRev, out revStatus); // we want to thrown an exception if there is no record
                            deviceAdapter = new RAEDSDeviceAdapter(m_EDSManager, asaKey, m_CIPIdentityAdapter, m_LocRM, m_LocaleID, moduleCacheInfo.GetFirstPortType(m_LocRM), m_TestSetup); 
                            if (deviceAdapter.HasXMLProfileIdentity() == true)
                            {
                                break;
                            }    
                        }
                        catch  // do nothing for error handling
                        {
                            if (majorRev == Byte.MaxValue) // byte max
                            {
                                break;
                            }
                        }
                        if (majorRev == Byte.MaxValue) // byte max
                        {
                            break;
                        }
                        majorRev += 1;
                    }
                }
            }
            // Null when the type is not EDS, the key is not cached, or no probed revision was
            // accepted.
            return deviceAdapter;
        }

        #endregion


        /// <summary>
        /// This method returns whether the particular device is registered with the database.
        /// </summary>
        public bool IsDeviceRegistered(ushort ushVendorID, ushort ushProductType, ushort ushProductCode, byte majorRev, byte minorRev)
        {
            // Any failure, including a null EDS manager or test setup before Initialize, is
            // reported as not registered.
            try
            {
                RSEDS.ASAKEY asaKey = new RSEDS.ASAKEY();
                asaKey.vendorID = ushVendorID;
                asaKey.productType = ushProductType;
                asaKey.productCode = ushProductCode;
                asaKey.revision.major = majorRev;
                asaKey.revision.minor = minorRev;

                List<int> TestEDSMajorRevs = CatalogDatabaseUtility.GetSupportedEDSMajorRevs(ref asaKey, m_EDSManager, true, m_TestSetup.TestMultiPortsEDSModules);

                // True only when the requested major revision appears in the returned list; e.g. a
                // list of 1, 2 and 4 with majorRev 3 gives false. The minor revision only goes
                // into the key passed to the lookup.
                return (TestEDSMajorRevs.IndexOf((int)majorRev) != -1);
            }
            catch
            {
                return false;
            }
            
        }

        /// <summary>
        /// This method returns Device Icon File Name
        /// </summary>
        public string GetDeviceIconFileName(ushort ushVendorID, ushort ushProductType, ushort ushProductCode, byte majorRev, byte minorRev)
        {
            try
            {
                RSEDS.ASAKEY asaKey = new RSEDS.ASAKEY();
                asaKey.vendorID = ushVendorID;
                asaKey.productType = ushProductType;
                asaKey.productCode = ushProductCode;
                asaKey.revision.major = majorRev;
                asaKey.revision.minor = minorRev;
                
                // Reads the icon property for the exact five-part key; an empty value means no
                // icon, and null is returned.
                string bstrIcon = CatalogDatabaseUtility.GetEDSProperty(ref m_EDSManager, ref asaKey, RSEDS.EDSPROPERTY.EDS_ICON);
                if (bstrIcon.Length == 0)
                    return null;

                string bstrIconPath;
                m_EDSManager.GetIconPath(out bstrIconPath);

                // Joins the manager's icon folder and the file name with a backslash; e.g. folder
                // Icons and file dev.ico give Icons\dev.ico. Any exception on the way, such as a
                // null property value, yields null instead.
                return bstrIconPath + @"\" + bstrIcon;
            }
            catch
            {
                return null;
            }
        }

        #region  Dummy methods to eliminate build errors

        /// <summary>
        /// This method sets the Lanlerix version.
        /// </summary> 
        public void SetLanlerixVersion(cdArchitectureIDCls archID, int majorLanlerixVersion, int minorLanlerixVersion)
        {
        }

        /// <summary>
        /// Returns the MD Project Path.
        /// </summary>
        public string MDProjectPath
        {
            get
            {
                // Always null for this adapter.
                return null;
            }
        }

        /// <summary>
        /// Sets the locale ID to get the resources.
        /// </summary>
        public long LocaleID
        {
            set
            {
                // Reloads m_LocRM so later exception messages come from the resources of the new
                // locale.
                m_LocaleID = value;
                CatalogDatabaseUtility.GetLocRM(m_LocaleID, out m_LocRM);
            }
        }
        #endregion
        #endregion
		#endregion

        #region private methods

        /// <summary>
        /// This method adds number of supported devices into the database.
        /// </summary>
        private void AddDevices(ref XmlDocument Doc, ref List<XmlElement> XElementList, RSEDS.ASAKeyObject[] asaKeyObjs, ref Dictionary<long, ModuleCacheInfo> ModulesInDB, string sPortType, int defPortNumber)
        {
            // GetLength(0) throws on a null array, and the caller's catch then skips that query.
            // Every returned key counts as supported, whether or not it is added below.
            int NumOfEDSDevicesSupported = asaKeyObjs.GetLength(0);
            m_numOfEDSDevicesSupported += NumOfEDSDevicesSupported;

            ModuleCacheInfo moduleCacheInfo;

            if (NumOfEDSDevicesSupported > 0)
            {
                for (int i = 0; i < NumOfEDSDevicesSupported; i++)
                {
                    try
                    {
                        // Each key is handled in its own try, so a bad entry is skipped and the
                        // rest still load.
                        RSEDS.ASAKeyObject keyObj = (RSEDS.ASAKeyObject)(asaKeyObjs.GetValue(i));
                        
                        // The casts narrow the manager's key fields into the CIPKey widths used to
                        // build the dictionary key.
                        CIPKey cipKey = new CIPKey();
                        cipKey.VendorID = (ushort)keyObj.Vendor;
                        cipKey.ProductType = (ushort)(keyObj.productType);
                        cipKey.ProductCode = (ushort)keyObj.productCode;
                        cipKey.MajorRev = (byte)keyObj.MajorRev;
                        cipKey.MinorRev = (byte)(keyObj.MinorRev);

                        // check if the EDS device is in the database already
                        if (!ModulesInDB.TryGetValue(CatalogDatabaseUtility.CIPKey2Int64Key(cipKey), out moduleCacheInfo))
                        {
                            RSEDS.ASAKEY asaKey = CatalogDatabaseUtility.CipKey2ASAKey(cipKey, m_LocRM);
                            // The major revision is replaced with the highest one the manager
                            // reports for this device, and asaKey is rebuilt so the export
                            // describes that revision.
                            cipKey.MajorRev = CatalogDatabaseUtility.GetHighestEDSMajorRev(ref asaKey, m_EDSManager, true, m_TestSetup.TestMultiPortsEDSModules);
                            asaKey = CatalogDatabaseUtility.CipKey2ASAKey(cipKey, m_LocRM);
                            if (ModulesInDB.ContainsKey(CatalogDatabaseUtility.CIPKey2Int64Key(cipKey)))
                                continue;

                            string portType = sPortType;
                            // portType goes by ref, so ExportAsXML can change it; the local copy
                            // keeps sPortType unchanged for the next device in the same result.
                            XmlElement Element = CatalogDatabaseUtility.ExportAsXML(ref Doc, asaKey,
                                m_EDSManager, null, m_CIPIdentityAdapter, m_LocRM, ref portType, defPortNumber, m_TestSetup.TestMultiPortsEDSModules);

                            // A null element means nothing is cached or counted for this key.
                            if (Element != null)
                            {
                                XElementList.Add(Element);
                                // BuildCacheInfo derives the cache entry from the exported
                                // element; marking it as an EDS module enables the port-99
                                // fallback in ModuleCacheInfo.GetPortType.
                                CatalogDatabaseUtility.BuildCacheInfo(Element, m_LocRM, out moduleCacheInfo);
                                moduleCacheInfo.EDSModule = true;
                                // Now add the module to the Modules DB (ModulesInDB)
                                ModulesInDB.Add(CatalogDatabaseUtility.CIPKey2Int64Key(cipKey), moduleCacheInfo);
                                // Counted only after Add succeeds. The stored key carries the
                                // raised major revision, which is checked before the export.
                                m_numOfEDSDevicesAdded++;
                            }
                        }
                    }
                    catch { }
                }
            }
        }
        
        // Validates the validness of the EDSAdapter interface.
        private void Validate()
        {
            // The message comes from m_LocRM, which the constructor has already loaded, so this
            // works before Initialize has set a locale.
            if ((m_CIPIdentityAdapter == null) ||
                (m_EDSManager == null) )
            {
                throw new CatalogDatabaseException(
                    m_LocRM.GetString("FAILED_TO_INSTANTIATE_INTERFACE"),
                    CatalogDatabaseHRESULT.E_FAILED_TO_INSTANTIATE);
            }
        }

        #endregion
    }
}

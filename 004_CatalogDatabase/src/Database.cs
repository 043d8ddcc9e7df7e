/*
 * Answers controller device-catalog queries by forwarding every call on Database to one shared
 * object, DatabaseInstance.m_Instance, so all Database objects read and change the same catalog
 * state. Constructing a Database asks that shared object to create the catalog. Disposing any
 * Database destroys it again, while finalizing does not, so the lifetime runs construct, Initialize, query,
 * then Dispose. ModuleProfileInfo separately asks Windows Installer, through msi.dll, whether a
 * feature of the product tied to an upgrade code is installed locally, and turns every failure
 * into false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace CatalogDatabase
{
    #region Internal Classes
    // The CatalogDatabase needs to know whether or not some feature is installed. To accomplish this, we need
    // to call a few APIs. This class wraps those calls.
    internal class ModuleProfileInfo
    {
        //returns String.Empty in case of error
        private static string GetMSIProductCode(string upgradeCode)
        {
            // Assigned only when enumeration succeeds; every other path returns String.Empty
            // directly.
            string msiProductCode;

            try
            {
                StringBuilder sbInstalledProductCode = new StringBuilder("");
                // Capacity 50 leaves room for a product code, which is a 38-character braced GUID,
                // plus the terminating null that the native call writes.
                sbInstalledProductCode.Capacity = 50;
                UInt32 dwRetval; Int32 dwRetIndex = 0;

                // MsiEnumRelatedProducts returns zero (ERROR_SUCCESS) when it fills the buffer
                // with the product at the given index. The post-increment passes index 0 first and
                // leaves dwRetIndex at 1, so on a first success the else branch runs and returns
                // the first related product. When no product shares the upgrade code, the first
                // call is non-zero and the loop body never runs.
                while ((dwRetval = MsiEnumRelatedProducts(upgradeCode, 0, dwRetIndex++, sbInstalledProductCode)) == 0)
                {
                    if (dwRetIndex > 1)
                        break;

                    else
                    {
                        System.IntPtr null_handle = System.IntPtr.Zero;
                        // Sets the installer UI level to none for the process, so later msi.dll
                        // calls show no dialogs; the return value is ignored.
                        int result = MsiSetInternalUI(2, ref null_handle);    //MSIUILEVEL_NONE
                        msiProductCode = sbInstalledProductCode.ToString();

                        return msiProductCode;
                    }
                }
                // Reached when enumeration fails at index 0, for example when no installed product
                // has this upgrade code; IsFeatureInstalled then passes this empty string to
                // MsiQueryFeatureState.
                return String.Empty;
            }
            catch
            { return String.Empty; }
        }

        [DllImport("msi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern UInt32 MsiEnumRelatedProducts(String strUpgradeCode, Int32 reserved, Int32 iIndex, StringBuilder sbProductCode);

        [DllImport("msi.dll", SetLastError = true)]
        private static extern int MsiSetInternalUI(
                    int dwUILevel, ref IntPtr phWnd);

        /// <summary>
        /// Returns an INSTALLSTATE value for the named feature of the given product code; negative
        /// values mean an unknown product or feature or a bad argument.
        /// </summary>
        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        static extern int MsiQueryFeatureState(
            string product,
            string feature);

        /// <summary>
        /// Returns true only when the feature is installed locally for the first product found
        /// under upgradeCode. Advertised, absent, run-from-source and unknown states all yield
        /// false, as does any exception such as msi.dll failing to load.
        /// </summary>
        public static bool IsFeatureInstalled(String upgradeCode, String featureName)
        {
            Int32 installState = 3; //3 = INSTALLSTATE_LOCAL

            // Kept outside the try because GetMSIProductCode catches its own exceptions and
            // reports failure as String.Empty.
            string msiProductCode = GetMSIProductCode(upgradeCode);
            try
            {
                if (MsiQueryFeatureState(msiProductCode, featureName) == installState)
                    return true;
                else
                    return false;
            }

            catch
            {
                // Catches load or marshaling failures from the native call, so callers read any
                // error as not installed.
                return false;
            }
        }
    }
    #endregion

    /// <summary>
    /// Holds no fields of its own, so every member just delegates to the shared instance; it
    /// implements IDisposable so that the shared catalog can be torn down at a known point.
    /// </summary>
    public sealed class Database: IRADatabase, System.IDisposable
    {
        #region IRADatabase Members

        /// <summary>
        /// Every construction calls CreateDatabase on the same shared object, so creating several
        /// Database objects repeats that call on one instance.
        /// </summary>
        public Database()
        {
            // Construct the singleton instance.
            DatabaseInstance.m_Instance.CreateDatabase();
        }

        ~Database()
        {
            // Runs only if Dispose was never called, because Dispose suppresses finalization; it
            // leaves the shared catalog alone, since other Database objects may still use it.
            Dispose(false);
        }

        /// <summary>
        /// Only an explicit Dispose destroys the shared instance, because there is no per-object state
        /// to release; destroying the shared instance affects every other Database object still in use.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Note that disposing will be set to false when called from the destructor.
            if (disposing)
                DatabaseInstance.m_Instance.DestroyDatabaseInstance();
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running for this object, since nothing is left to release.
            System.GC.SuppressFinalize(this);
        }
        #endregion
 
        /// <summary>
        /// Passes the locale ID and option flags through unchanged and returns the shared object's
        /// result code.
        /// </summary>
        public long Initialize(long localeID, long options)
        {
            return DatabaseInstance.m_Instance.Initialize(localeID, options);
        }

        public bool IsOwnerThread()
        {
            // Reports whether the current thread is the one the shared object regards as its
            // owner.
            return DatabaseInstance.m_Instance.IsOwnerThread();
        }

        public cdModuleTypeSupportedCls IsModuleTypeSupported(CIPKey identity, cdArchitectureIDCls archID, int LanlerixVersion)
        {
          return DatabaseInstance.m_Instance.IsModuleTypeSupported(identity, archID, LanlerixVersion);
        }

        public long[] GetPortNumbers(CIPKey identity)
        {
            return DatabaseInstance.m_Instance.GetPortNumbers(identity);
        }

        public string[] GetPortTypes(CIPKey identity)
        {
            return DatabaseInstance.m_Instance.GetPortTypes(identity);
        }

        public string GetPortType(CIPKey identity, long portNumber)
        {
            return DatabaseInstance.m_Instance.GetPortType(identity, portNumber);
        }

        public void SetPortType(CIPKey identity, long portNumber, string portType, bool removeDefaultPort)
        {
            // Writes to the shared catalog, so the new port type is visible through every Database
            // object; removeDefaultPort is passed on for the shared object to act on.
            DatabaseInstance.m_Instance.SetPortType(identity, portNumber, portType, removeDefaultPort);
        }

        public bool IsCompositePort(CIPKey identity, long portNumber)
        {
            return DatabaseInstance.m_Instance.IsCompositePort(identity, portNumber);
        }

        public void AddCompositePort(CIPKey identity, long portNumber)
        {
            DatabaseInstance.m_Instance.AddCompositePort(identity, portNumber);
        }

        public bool CanProduceFromTag(CIPKey identity)
        {
            return DatabaseInstance.m_Instance.CanProduceFromTag(identity);
        }

        public bool CanProduceFromSafetyTag(CIPKey identity)
        {
            return DatabaseInstance.m_Instance.CanProduceFromSafetyTag(identity);
        }

        
        public bool IsSafetyOnly(CIPKey identity)
        {
            return DatabaseInstance.m_Instance.IsSafetyOnly(identity);
        }

        public bool CanProduceFromBuffer(CIPKey identity)
        {
            return DatabaseInstance.m_Instance.CanProduceFromBuffer(identity);
        }

		public sbyte GetElectronicKeyMajRevAdjustment(CIPKey identity)
		{
			return DatabaseInstance.m_Instance.GetElectronicKeyMajRevAdjustment(identity);
		}

		public sbyte GetElectronicKeyMinRevAdjustment(CIPKey identity)
		{
			return DatabaseInstance.m_Instance.GetElectronicKeyMinRevAdjustment(identity);
		}

        public string ExtendedProperty(CIPKey identity, string key)
        {
            return DatabaseInstance.m_Instance.ExtendedProperty(identity, key);
        }

        public string CatalogNumber(CIPKey identity)
        {
            return DatabaseInstance.m_Instance.CatalogNumber(identity);
        }

        public string Series(CIPKey identity, byte majorRev)
        {
            return DatabaseInstance.m_Instance.Series(identity, majorRev);
        }

        public System.Xml.XmlNodeList QueryDevices(String query, cdArchitectureIDCls archID, int lanlerixVersion)
        {
            return DatabaseInstance.m_Instance.QueryDevices(query, archID, lanlerixVersion);
        }

        public System.Xml.XmlNodeList FilterDevices(string[] portTypes, string[] inclusiveFilters,
                                    string[] exclusiveFilters, bool showHidden, cdArchitectureIDCls archID,
                                    int lanlerixVersion, out string queryString)
        {
            // The shared object fills queryString, so the caller can see the query it built from
            // the port types and the inclusive and exclusive filters.
            return DatabaseInstance.m_Instance.FilterDevices(portTypes, inclusiveFilters, exclusiveFilters,
                                                   showHidden, archID, lanlerixVersion,
                                                   out queryString);
        }

        public IRADeviceAdapter GetDeviceAdapter(cdDataAdapterType type, CIPKey identity, cdArchitectureIDCls archID, int lanlerixVersion)
        {
            return DatabaseInstance.m_Instance.GetDeviceAdapter(type, identity, archID,  lanlerixVersion);
        }


        #endregion

        #region IRADatabase Members

        public Dictionary<long, long> AccommodatingCIPKeyMap
        { get { return DatabaseInstance.m_Instance.AccommodatingCIPKeyMap; } }

        public IRACIPIdentityAdapter CIPIdentityAdapter
        { get { return DatabaseInstance.m_Instance.CIPIdentityAdapter; } }

        public bool DatabaseContainAllInfo(bool ignoreDMTime)
        {
            return DatabaseInstance.m_Instance.DatabaseContainAllInfo(ignoreDMTime);
        }

        public bool IsDeviceRegistered(UInt16 ushVendorID, UInt16 ushProductType, UInt16 ushProductCode, byte majorRev,
                                         byte minorRev)
        {
            // Identifies the device by separate vendor, product type, product code and revision
            // values rather than by a CIPKey.
            return DatabaseInstance.m_Instance.IsDeviceRegistered(
                ushVendorID, ushProductType, ushProductCode, majorRev, minorRev);
        }

        public String GetDeviceIconFileName(UInt16 ushVendorID, UInt16 ushProductType, UInt16 ushProductCode,
                                           byte majorRev, byte minorRev)
        {
            return DatabaseInstance.m_Instance.GetDeviceIconFileName(ushVendorID, ushProductType, ushProductCode, majorRev, minorRev);
        }

       
        public IRATestSetup TestSetup
        {
            get { return DatabaseInstance.m_Instance.TestSetup; }
        }

        public Dictionary<string, string> BusDefaultIconTable
        { get { return DatabaseInstance.m_Instance.BusDefaultIconTable; } }
        public Dictionary<string, string> BusDefaultSafetyIconTable
        {
            get { return DatabaseInstance.m_Instance.BusDefaultSafetyIconTable; }
        }

        public String IconTablePath
        { get { return DatabaseInstance.m_Instance.IconTablePath; } }

        public String IconPathForDefaultIcons
        {
            get { return DatabaseInstance.m_Instance.IconPathForDefaultIcons; }
        }

        public void SetLanlerixVersion(cdArchitectureIDCls archID, int majorLanlerixVersion, int minorLanlerixVersion)
        {
            // Takes the major and minor versions separately, whereas the query methods take a
            // single int version.
            DatabaseInstance.m_Instance.SetLanlerixVersion(archID, majorLanlerixVersion, minorLanlerixVersion);
        }


        public long LastDMUsed
        {
            get { return DatabaseInstance.m_Instance.LastDMUsed; }
        }

        public long LastEDSUsed
        {
            get { return DatabaseInstance.m_Instance.LastEDSUsed; }
        }

        public string ProjectPath
        {
            get { return DatabaseInstance.m_Instance.ProjectPath; }
        }

        // The timestamp of Catalog Database (C#)
        public long DatabaseTime
        { 
            get { return DatabaseInstance.m_Instance.DatabaseTime; }
        }

        public string MDProjectPath
        {
            get { return DatabaseInstance.m_Instance.MDProjectPath; }
        }

        public Dictionary<long, String> IconLookupTable
        {
            get { return DatabaseInstance.m_Instance.IconLookupTable; }
        }

        #endregion
    }
}

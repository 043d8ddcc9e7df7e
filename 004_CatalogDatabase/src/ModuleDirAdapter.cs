/*
 * Builds the module-type part of the device catalog from the host's module directory. Initialize
 * opens the directory; InsertSupportedDevicesIntoDB exports every module type as XML (through
 * CatalogDatabaseUtility.ExportAsXML) and caches it in the shared ModulesInDB dictionary, unless a
 * device with the same key is cached already. AcquireDeviceAdapter hands out an MDDeviceAdapter for
 * a cached module-type key, IsDeviceRegistered and GetDeviceIconFileName answer from the module
 * type itself. The directory's folder is the MD project path, which also serves as icon folder.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Xml;
using MODULEDIRECTORYLib;

namespace CatalogDatabase
{
    /// <summary>
    /// This class supports IRADataAdapter interface to provide the module types of the module directory.
    /// </summary>
    internal class ModuleDirAdapter : IRADataAdapter
    {
        #region Member Variables

        private IModuleDirectory m_ModuleDirectory = null;
        private IRACIPIdentityAdapter m_CIPIdentityAdapter = null;
        private ResourceManager m_LocRM = null;
        private long m_LocaleID = 1033;

        #endregion

        #region IRADataAdapter Members

        public void Initialize(IRACIPIdentityAdapter cipIdentityAdapter, IRATestSetup TestSetup, long localeID)
        {
            m_CIPIdentityAdapter = cipIdentityAdapter;
            LocaleID = localeID;
            m_ModuleDirectory = new ModuleDirectoryClass();
            CatalogDatabaseUtility.MDProjectPath = m_ModuleDirectory.ProjectPath;
        }

        public void InsertSupportedDevicesIntoDB(ref XmlDocument Document, ref List<XmlElement> XmlElementList, ref Dictionary<long, ModuleCacheInfo> ModulesInDB)
        {
            foreach (IModuleType11 moduleType in m_ModuleDirectory.GetModuleTypes())
            {
                long key = CatalogDatabaseUtility.CIPKey2Int64Key(KeyOf(moduleType));
                if (ModulesInDB.ContainsKey(key))
                    continue;

                // Module types without major revisions are not exported (null element).
                XmlElement element = CatalogDatabaseUtility.ExportAsXML(ref Document, moduleType, m_CIPIdentityAdapter);
                if (element != null)
                {
                    ModuleCacheInfo moduleCacheInfo;
                    CatalogDatabaseUtility.BuildCacheInfo(element, m_LocRM, out moduleCacheInfo);
                    XmlElementList.Add(element);
                    ModulesInDB.Add(key, moduleCacheInfo);
                }
            }
        }

        public IRADeviceAdapter AcquireDeviceAdapter(cdDataAdapterType type, CIPKey identity, cdArchitectureIDCls archID, int lanlerixVersion, ref Dictionary<long, ModuleCacheInfo> ModulesInDB, ref Dictionary<long, long> AccommodatingCIPKeyMap)
        {
            ModuleCacheInfo moduleCacheInfo;
            // Only module-type keys cached by InsertSupportedDevicesIntoDB get an adapter.
            if (type != cdDataAdapterType.ModuleType ||
                !ModulesInDB.TryGetValue(CatalogDatabaseUtility.CIPKey2Int64Key(identity), out moduleCacheInfo) ||
                moduleCacheInfo.EDSModule)
            {
                return null;
            }

            IModuleType11 moduleType = FindModuleType(identity.VendorID, identity.ProductType, identity.ProductCode);
            if (moduleType == null)
                return null;
            return new MDDeviceAdapter(moduleType, m_CIPIdentityAdapter, this, m_LocRM, ref AccommodatingCIPKeyMap);
        }

        public bool IsDeviceRegistered(ushort ushVendorID, ushort ushProductType, ushort ushProductCode, byte majorRev, byte minorRev)
        {
            IModuleType11 moduleType = FindModuleType(ushVendorID, ushProductType, ushProductCode);
            return moduleType != null && Array.IndexOf(moduleType.GetMajorRevisions(), (int)majorRev) != -1;
        }

        public string GetDeviceIconFileName(ushort ushVendorID, ushort ushProductType, ushort ushProductCode, byte majorRev, byte minorRev)
        {
            IModuleType11 moduleType = FindModuleType(ushVendorID, ushProductType, ushProductCode);
            string iconFile = moduleType == null ? null : moduleType.GetIconFileName(majorRev);
            return iconFile == null ? null : IconFilePath + @"\" + iconFile;
        }

        public void Refresh()
        {
            m_ModuleDirectory.Refresh();
        }

        public void SetLanlerixVersion(cdArchitectureIDCls archID, int majorLanlerixVersion, int minorLanlerixVersion)
        {
            // The version is applied per query by the catalog database; the directory keeps none.
        }

        public string MDProjectPath
        {
            get { return m_ModuleDirectory == null ? null : m_ModuleDirectory.ProjectPath; }
        }

        public long LocaleID
        {
            set
            {
                m_LocaleID = value;
                CatalogDatabaseUtility.GetLocRM(m_LocaleID, out m_LocRM);
            }
        }

        public void Dispose()
        {
            m_ModuleDirectory = null;
            m_CIPIdentityAdapter = null;
            m_LocRM = null;
        }

        #endregion

        #region Icon paths used by MDDeviceAdapter

        public string IconFilePath
        {
            get { return MDProjectPath; }
        }

        public string DuplexIconFilePath
        {
            get { return MDProjectPath; }
        }

        #endregion

        #region private methods

        private static CIPKey KeyOf(IModuleType5 moduleType)
        {
            return new CIPKey((ushort)moduleType.VendorID, (ushort)moduleType.ProductType, (ushort)moduleType.ProductCode, 1, 1);
        }

        private IModuleType11 FindModuleType(ushort vendorID, ushort productType, ushort productCode)
        {
            if (m_ModuleDirectory == null)
                return null;
            foreach (IModuleType11 moduleType in m_ModuleDirectory.GetModuleTypes())
            {
                if (moduleType.VendorID == vendorID && moduleType.ProductType == productType && moduleType.ProductCode == productCode)
                    return moduleType;
            }
            return null;
        }

        #endregion
    }
}

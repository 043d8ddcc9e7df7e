using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using GalveFen;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;

namespace RenvaLin
{
    /// <summary>
    /// All the APIs that provided by DLL will be enumerated.
    /// </summary>
    [Guid("2261EA7A-7AE1-4F3B-A60F-3C8876935661")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEdsInstallation
    {
        /// <summary>
        /// Method to compare HashValue saved inside EDS file and HashValue saved in EDS Database file
        /// If they are consistent with each other, return success otherwise fail. Input EDS file and DB file
        /// should not be null and empty, otherwise exception will be thrown.
        /// </summary>
        /// <param name="strEDSFilePath">EDS File to Install</param>
        /// <param name="strDBFilePath">EDS database file</param>
        [DispId(1)]
        EdsInstallationResult InstallEDS(string strEDSFilePath, string strDBFilePath, string strTemporaryEDSFilePath,
                                         string strTemplateDBFile, string[] DBFilesToInstall);
    }

    /// <summary>
    /// This is a supplemental interface to define UpdateHashValueForEDSDatabase
    /// </summary>
    [Guid("AA84E525-24A5-4E29-B239-C53CBA7C5103")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEdsInstallation2
    {
        /// <summary>
        /// Method to update hash value that saved inside EDS file, in the meantime,
        /// update the hash value that saved inside EDS Database
        /// </summary>
        /// <param name="strEDSFilePath">EDS File to Install</param>
        /// <param name="strDBFilePath">EDS database file</param>
        [DispId(2)]
        EdsInstallationResult UpdateHashValueForEDSDatabase(string strEDSFilePath, string strDBFilePath);
    }

    /// <summary>
    /// Provides result value of EDS database merge
    /// </summary>
    [Flags]
    public enum EdsDatabaseMergeResult
    {
        /// <summary>
        /// Database data error
        /// </summary>
        DBDataError = -2,
        /// <summary>
        /// Fail to merge database
        /// </summary>
        Failure = -1,
        /// <summary>
        /// Merge succeed
        /// </summary>
        Success = 1,
        /// <summary>
        /// Database files not existed
        /// </summary>
        DBFilesNotExisted = 2,
        /// <summary>
        /// Database file has been opened by other process
        /// </summary>
        DBFileOpenedByOther = 4
    }

    /// <summary>
    /// Provides result value of EDS installation
    /// </summary>
    [Flags]
    public enum EdsInstallationResult
    {
        /// <summary>
        /// Fail to setup database
        /// </summary>
        Fail = -1,
        /// <summary>
        /// Setup Eds database succeed
        /// </summary>
        Success = 1,
        /// <summary>
        /// Input parameters error
        /// </summary>
        InputParametersError = 2,
        /// <summary>
        /// File "PELLATRODataBase.dll" not existed
        /// </summary>
        DBFileNotExisted = 3,
        /// <summary>
        /// The file "PELLATRODataBase.dll" is read only, or has been opened by other process
        /// </summary>
        DBFileOpenedByOther = 4
    }

    /// <summary>
    /// Collects EDS entries from HKCR\CLSID into in-memory lists and writes them to the database
    /// file. The order is CreateEDSInfos first, then CleanRegistry, which deletes exactly the
    /// CLSIDs that CreateEDSInfos cached. Calling CleanRegistry before CreateEDSInfos deletes no
    /// CLSID subkeys, but it still removes the Class Mappings and External IDs keys.
    /// </summary>
    public class EDSInfoCreatorFromRegistry : IDisposable
    {
        // Predefined registry items that later loaded.
        // "Computer\\HKEY_CLASSES_ROOT"
        private RegistryKey ClassesRoot;
        // "HKEY_CLASSES_ROOT\\CLSID"
        private RegistryKey CLSID;
        // "HKEY_LOCAL_MACHINE\SOFTWARE\Fenlevio Software\EDS"
        private RegistryKey EDS;

        // Contains all the EDS files in selected location before generated
        private List<string> edsFiles;
        // Contains the location that will be scaned
        private string edsLocation;

        // Predefined database items that later loaded
        private DBAccess dbAccess;
        private string dbFile;
        /// <summary>
        /// True means no database is loaded. In that case CreateEDSInfos returns DBFilesNotExisted,
        /// and the category, version and port lists stay null.
        /// </summary>
        private bool dbFileNotExisted;

        // Predefined constant items that later loaded
        private List<string> edsCLSIDs;
        /// <summary>
        /// These are lookup lists read from the database. The get* methods below iterate them
        /// directly, so they must be non-null before CreateEDSInfos runs.
        /// </summary>
        private List<CategoryItem> categoryItems;
        private List<DNetVersionItem> dNetVersionItems;
        private List<PortItem> portItems;

        // All generated EDS info
        private List<EDSInfo> newEdsInfos;
        /// <summary>
        /// These are items found in the registry but not yet in the database. Their IDs continue
        /// after the database counts, so these lists must be written after the lists above have
        /// been loaded.
        /// </summary>
        private List<CategoryItem> newCategoryItems;
        private List<DNetVersionItem> newDNetVersionItems;
        private List<PortItem> newPortItems;
        private List<LocalizedProductName> newLocalizedProductNames;  

        // contains all the CLSIDs that should be deleted from registry
        private List<string> CLSIDsNeedBeDeleted;
      
        /// <summary>
        /// Initial the EDSInfoCreator
        /// </summary>
        public EDSInfoCreatorFromRegistry()
        {
            // This constructor never loads the database. SetDBFile must be called before
            // CreateEDSInfos, or it returns DBFilesNotExisted.
            edsLocation = null;
            dbFile = String.Empty;
            dbFileNotExisted = true;
            initPrivateMembers();
            initDBMemCache();
            categoryItems = null;
            dNetVersionItems = null;
            portItems = null;
            
            CLSIDsNeedBeDeleted = new List<string>();
        }

        /// <summary>
        /// To initial all the private members that came from constructor
        /// </summary>
        private void initPrivateMembers()
        {
            ClassesRoot = Registry.ClassesRoot;
            CLSID = ClassesRoot.OpenSubKey("CLSID");
            edsFiles = new List<string>();
            newEdsInfos = new List<EDSInfo>();
        }

        /// <summary>
        /// To initial all items of database
        /// </summary>
        private void initDBMemCache()
        {
            newCategoryItems = new List<CategoryItem>();
            newDNetVersionItems = new List<DNetVersionItem>();
            newPortItems = new List<PortItem>();
            newLocalizedProductNames = new List<LocalizedProductName>();
        }

        /// <summary>
        /// Initial the creator with path of EDS files and database file
        /// </summary>
        public EDSInfoCreatorFromRegistry(string edsLocation, string dbFile)
        {
            initPrivateMembers();
            initDBMemCache();

            if (Directory.Exists(edsLocation))
            {
                this.edsLocation = edsLocation;
            }
            else
            {
                this.edsLocation = null;
            }            

            CLSIDsNeedBeDeleted = new List<string>();

            // dbFileNotExisted is never set to false here. When the file exists, loadDBData
            // returns at once and nothing is loaded. SetDBFile is the path that actually loads
            // data.
            this.dbFile = dbFile;
            if (!File.Exists(dbFile))
            {
                dbFileNotExisted = true;
                // This call rebuilds the new-item caches, which are already empty at this point.
                // The lookup lists are left null.
                initDBMemCache();
            }
            else
            {
                loadDBData();
            }      
        }

        public int GetEDSInforCount()
        {
            return newEdsInfos.Count<EDSInfo> ();
        }

        /// <summary>
        /// To load the database into memory
        /// </summary>
        private void loadDBData()
        {
            // The flag stays true until SetDBFile finds the file, so any earlier call returns
            // without loading.
            if (dbFileNotExisted)
            {
                return;
            }

            // The empty second argument is passed to DBAccess as its temporary path.
            if (dbAccess != null)
            {
                dbAccess.Dispose();
            }
            dbAccess = new DBAccess(dbFile, "");
            categoryItems = dbAccess.GetAllCategoryItems();
            dNetVersionItems = dbAccess.GetAllDNetVersionItems();
            portItems = dbAccess.GetAllPortItems();
        }

        public void SetDBFile(string dbFile)
        {
            this.dbFile = dbFile;
            if (!File.Exists(dbFile))
            {
                dbFileNotExisted = true;
                return;
            }
            else
            {
                dbFileNotExisted = false;
            }
            
            loadDBData();
        }

        /// <summary>
        /// Get all file names that end with ".eds" under the given eds location
        /// </summary>
        private void getAllEDSFileNames(string edsLocation)
        {
            // Directory.GetFiles can throw if the folder was removed after SetEDSLocation checked
            // it.
            foreach(string edsFile in Directory.GetFiles(edsLocation))
            {
                // The match is case-sensitive, so a file ending in ".EDS" is skipped.
                if(edsFile.EndsWith(".eds"))           // only file name part, exclude dir part
                {
                    // This keeps the last 20 characters of the full path. It assumes every EDS
                    // file name is exactly 20 characters including ".eds". A shorter full path
                    // throws ArgumentOutOfRangeException, and a longer name is cut.
                    this.edsFiles.Add(edsFile.Substring(edsFile.Length - 20, 20));
                }
            }
        }

        public void SetEDSLocation(string edsLocation)
        {
            if (Directory.Exists(edsLocation))
            {
                this.edsLocation = edsLocation;
            }
            else
            {
                this.edsLocation = null;
            }
        }

        /// <summary>
        /// Get the CLSIDs that contain the Eds String - "BC3A-00AA000CBE35}"
        /// </summary>
        /// <returns>CLSIDs that contain the Eds String</returns>
        private List<string> getAllEDSCLSIDsFromRegistry()
        {
            // CLSID is opened read-only in initPrivateMembers and is reused for every lookup.
            string[] su = CLSID.GetSubKeyNames();   // Get all the sub key names. 
            List<string> listEds = new List<string>();
            foreach (string s in su)
            {
                // GUID regkey has 8 - 4 - 4 - 16(4 - 12) format, format is B(DeviceNet, EtherNet.IP etc.) - A - A - C - BE35}, all those on DeviceNet share same "BC3A-00AA000CBE35}"
                if (s.EndsWith("BC3A-00AA000CBE35}"))
                {
                    listEds.Add(s);
                }
            }
            return listEds;
        }

        /// <summary>
        /// To get  the EDS file name of the given CLSID
        /// </summary>
        /// <param name="edsCLSID">the given EDS CLSID</param>
        /// <returns>the EDS file name of the given CLSID</returns>
        private string getEDSFileNameFromRegistry(string edsCLSID)
        {
            RegistryKey CurrentEDS_CLSID = CLSID.OpenSubKey(edsCLSID + "\\RSI\\EDS");
            //registry path: HKEY_CLASSES_ROOT\CLSID\{EDSCLSID}\RSI\EDS\(default)
            if (CurrentEDS_CLSID != null)
            {
                // If the default value is absent, GetValue returns null and ToString throws.
                return CurrentEDS_CLSID.GetValue("").ToString();  
                // get the default value, which is CLSID specified EDS file name
            }
            else
            {
                return null;
            }  
        }

        /// <summary>  
        /// To get if the EDS key existed in registry
        /// </summary>
        /// <param name="edsCLSID">the EDS CLSID that will be checked</param>
        /// <returns>if the EDS key existed</returns>
        private bool isEDSKeyExistedInKeyRSI(string edsCLSID)
        {
            RegistryKey rsiEdsKey = CLSID.OpenSubKey(edsCLSID + "\\RSI\\EDS");
            if (rsiEdsKey == null)
            {
                return false;
            }
            else
            {
                rsiEdsKey.Close();
                return true;
            }
        }

        /// <summary>
        /// To judge if the given EDS file existed
        /// </summary>
        /// <param name="edsFile">the given EDS file name</param>
        /// <returns>if the given EDS file existed</returns>
        private bool isEDSFileExisted(string edsFile)
        {
            // List.Contains is case-sensitive and linear, so each call costs O(number of files).
            if (edsFiles.Contains(edsFile))
            {
                return true;
            }
            else
            {
                return false;
            }        
        }

        /// <summary>
        /// To create a EDS info
        /// </summary>
        /// <param name="guid">the EDS CLSID</param>
        /// <param name="edsRegistry">the whole EDS info</param>
        /// <returns>the EDS info</returns>
        private EDSInfo createEDSInfo(string guid, EDSInRegistry edsRegistry)
        {
            // A null result is still added to newEdsInfos by CreateEDSInfos.
            if (edsRegistry == null)
            {
                return null;
            }
            edsRegistry.UpdateGUID(guid);
            string productName = edsRegistry.GetProductName();
            string vendorName = null;              // null so the database can accommodate an empty record.
            if (productName != null)               // The vendor name is the description without the product name.
            {
                vendorName = edsRegistry.GetDescription();
                // The description is expected to be "<vendor> <product>". For example, "Acme Drive
                // X" with product "Drive X" gives "Acme" (12 - 7 - 1 = 4 characters). A missing
                // description, or one shorter than the product name plus one, leaves the vendor name null.
                if (vendorName != null && vendorName.Length > productName.Length)
                {
                    vendorName = vendorName.Substring(0, vendorName.Length - productName.Length - 1);
                }
                else
                {
                    vendorName = null;
                }
            }

            EDSInfo edsInfo = new EDSInfo()
            {
                AlphaVersion = edsRegistry.GetAlphaVersion(),
                DefaultIcon = edsRegistry.GetDefaultIcon(),
                DNetApplet = edsRegistry.GetDeviceNet(),
                EDSASAKey = guid.Replace("-", "").Substring(1, 16),
                FileVersion = edsRegistry.GetFileVersion(),
                MajorVersion = edsRegistry.GetMajorVersion(),
                MinorVersion = edsRegistry.GetMinorVersion(),
                NoIconSpecified = edsRegistry.GetNoIconSpecified(),
                ProductName = productName,
                Slots = edsRegistry.GetSlots(),
                TopologyCatalog = edsRegistry.GetTopologyCatalog(),
                TopologyChassis = edsRegistry.GetTopologyChassis(),
                TopologyDevice = edsRegistry.GetTopologyDevice(),
                UseThisMinorVersion = edsRegistry.GetUseThisMinorVersion(),
                VendorName = vendorName,
                EDSFileName = edsRegistry.GetEDSFileName(),
                ImplementedCategories = getImplementedCategories(edsRegistry),
                DNetVersions = getDNetVersions(edsRegistry),
                Ports = getPorts(edsRegistry)
            };
            return edsInfo;
        }

        /// <summary>
        /// To get the Implemented Category part of the EDS info
        /// </summary>
        /// <param name="edsRegistry">the registry that need to get info from</param>
        /// <returns>the record string of EDS info</returns>
        private string getImplementedCategories(EDSInRegistry edsRegistry)
        {
            List<string> category_Arrays_CLSID = new List<string>();    // temporary list to store category CLSIDs collected from registry 
            List<string> category_Arrays_Name = new List<string>();     // temporary list to store category names collected from registry
            edsRegistry.GetCategories(category_Arrays_CLSID, category_Arrays_Name);   // Get category CLSIDs and names from registry...

            // The two lists are parallel. If their lengths differ, the whole field is dropped
            // rather than pairs being mismatched.
            if (category_Arrays_CLSID.Count != category_Arrays_Name.Count)
            {
                return null;
            }

            List<int> id_Arrays = new List<int>();      // temporary list to store category IDs

            for (int i = 0; i < category_Arrays_CLSID.Count; i++)
            {
                // To search if current category is categories that already saved in database
                bool found = false;
                foreach (CategoryItem item in this.categoryItems)
                {
                    if (item.CLSID.Equals(category_Arrays_CLSID[i]) && item.Name.Equals(category_Arrays_Name[i]))
                    {
                        // IDs are stored 1-based, but the string records 0-based indexes. An item
                        // with ID 3 is written as "2".
                        id_Arrays.Add(item.CategoryItemID - 1);
                        found = true;
                        break;
                    }
                }

                // To search if current category is categories that already saved in memory cache
                // But not written to database
                if (!found)
                {
                    foreach (CategoryItem item in this.newCategoryItems)
                    {
                        if (item.CLSID.Equals(category_Arrays_CLSID[i]) && item.Name.Equals(category_Arrays_Name[i]))
                        {
                            id_Arrays.Add(item.CategoryItemID - 1);
                            found = true;
                            break;
                        }
                    }
                }

                // If current category is not in memory
                // Generate a new category item
                if (!found)
                {
                    CategoryItem newItem = new CategoryItem()
                    {
                        CategoryItemID = this.categoryItems.Count + this.newCategoryItems.Count + 1,
                        CLSID = category_Arrays_CLSID[i],
                        Name = category_Arrays_Name[i]
                    };
                    this.newCategoryItems.Add(newItem);
                    id_Arrays.Add(newItem.CategoryItemID - 1);
                }
            }

            // An entry with no categories gets null instead of an empty string.
            if (id_Arrays.Count <= 0)
            {
                return null;
            }
            else
            {
                return linkIDsToString(id_Arrays);
            } 
        }

        /// <summary>
        /// To link all the ids with splitter -","
        /// </summary>
        /// <param name="ids">the list of ids</param>
        /// <returns>the string of linked ids</returns>
        private string linkIDsToString(List<int> ids)
        {
            // For the input [0, 4, 7], this returns "0,4,7", and an empty list returns "". The
            // capacity is only a starting size.
            StringBuilder sb = new StringBuilder(100);
            for (int i = 0; i < ids.Count; i++)
            {
                if (i != 0)
                {
                    sb.Append(",");
                }
                sb.Append(ids[i].ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// To get the DNet Version part of the EDS info
        /// </summary>
        /// <param name="edsRegistry">the registry that need to get info from</param>
        /// <returns>the record string of EDS info</returns>
        private string getDNetVersions(EDSInRegistry edsRegistry)
        {
            List<string> DNetVersions = new List<string>();
            List<string> DNetApplets = new List<string>();
            edsRegistry.GetDeviceNetApplets(DNetVersions, DNetApplets);
            if (DNetVersions.Count != DNetApplets.Count)
            {
                return null;
            }

            List<int> id_Arrays = new List<int>();

            for (int i = 0; i < DNetVersions.Count; i++)
            {
                // To search if current DNetVersion is DNetVersions that already saved in database
                bool found = false;
                foreach (DNetVersionItem item in this.dNetVersionItems)
                {
                    if (item.Version.Equals(DNetVersions[i]) && item.Applet.Equals(DNetApplets[i]))
                    {
                        id_Arrays.Add(item.DNetVersionItemID - 1);
                        found = true;
                        break;
                    }
                }

                // To search if current DNetVersion is DNetVersions that already saved in memory cache
                // But not written to database
                if (!found)
                {
                    foreach (DNetVersionItem item in this.newDNetVersionItems)
                    {
                        if (item.Version.Equals(DNetVersions[i]) && item.Applet.Equals(DNetApplets[i]))
                        {
                            id_Arrays.Add(item.DNetVersionItemID - 1);
                            found = true;
                            break;
                        }
                    }

                    // If current DNetVersion is not in memory
                    // Generate a new DNetVersion item
                    if (!found)
                    {
                        // The ID follows the same count-based rule as categories, so it depends on
                        // contiguous database IDs.
                        DNetVersionItem newItem = new DNetVersionItem()
                        {
                            DNetVersionItemID = this.dNetVersionItems.Count + this.newDNetVersionItems.Count + 1,
                            Applet = DNetApplets[i],
                            Version = DNetVersions[i]
                        };
                        this.newDNetVersionItems.Add(newItem);
                        id_Arrays.Add(newItem.DNetVersionItemID - 1);
                    }
                }
            }

            if (id_Arrays.Count <= 0)
            {
                return null;
            }
            else
            {
                return linkIDsToString(id_Arrays);
            }
        }

        /// <summary>
        /// To get the Port part of the EDS info
        /// </summary>
        /// <param name="edsRegistry">the registry that need to get info from</param>
        /// <returns>the record string of EDS info</returns>
        private string getPorts(EDSInRegistry edsRegistry)
        {
            List<string> PortNames = new List<string>();
            List<string> PortPortCLSIDs = new List<string>();
            edsRegistry.GetPorts(PortNames, PortPortCLSIDs);
            if (PortNames.Count != PortPortCLSIDs.Count)
            {
                return null;
            }

            List<int> id_Arrays = new List<int>();

            for (int i = 0; i < PortNames.Count; i++)
            {
                // To search if current PortCLSID is PortCLSIDs that already saved in database
                bool found = false;
                foreach (PortItem item in this.portItems)
                {
                    if (item.Name.Equals(PortNames[i]) && item.CLSID.Equals(PortPortCLSIDs[i]))
                    {
                        id_Arrays.Add(item.PortItemID - 1);
                        found = true;
                        break;
                    }
                }

                // To search if current PortCLSID is PortCLSIDs that already saved in memory cache
                // But not written to database
                if (!found)
                {
                    foreach (PortItem item in this.newPortItems)
                    {
                        if (item.Name.Equals(PortNames[i]) && item.CLSID.Equals(PortPortCLSIDs[i]))
                        {
                            id_Arrays.Add(item.PortItemID - 1);
                            found = true;
                            break;
                        }
                    }

                    // If current Port is not in memory
                    // Generate a new Port item
                    if (!found)
                    {
                        // The ID follows the same count-based rule as categories, so it depends on
                        // contiguous database IDs.
                        PortItem newItem = new PortItem()
                        {
                            PortItemID = this.portItems.Count + this.newPortItems.Count + 1,
                            Name = PortNames[i],
                            CLSID = PortPortCLSIDs[i]
                        };
                        this.newPortItems.Add(newItem);
                        id_Arrays.Add(newItem.PortItemID - 1);
                    }
                }
            }

            if (id_Arrays.Count <= 0)
            {
                return null;
            }
            else
            {
                return linkIDsToString(id_Arrays);
            }
        }

        /// <summary>
        /// To create the whole EDS info and finally get the eds info list.
        /// </summary>
        /// <returns>if success</returns>
        public EdsDatabaseMergeResult CreateEDSInfos()
        {
            // if database not existed, exit
            if (dbFileNotExisted)
            {
                return EdsDatabaseMergeResult.DBFilesNotExisted;
            }
            // The CLSID list is read once per instance. Repeated calls reuse the cached list and
            // append to newEdsInfos and CLSIDsNeedBeDeleted again, producing duplicates.
            if (edsCLSIDs == null)
            {
                edsCLSIDs = getAllEDSCLSIDsFromRegistry();
            }

            // When no location is set, edsFiles stays empty, but the loop below still runs because
            // it never consults edsFiles.
            if (edsLocation != null)
            {
                getAllEDSFileNames(edsLocation);
            }

            if (edsFiles != null && edsCLSIDs.Count > 0)
            {
                EDSInRegistry edsRegistry = new EDSInRegistry();
                foreach (string edsCLSID in this.edsCLSIDs)
                {                    
                    // Only CLSIDs with an RSI\EDS subkey are processed and queued for deletion.
                    if (this.isEDSKeyExistedInKeyRSI(edsCLSID))
                    {                       
                        this.CLSIDsNeedBeDeleted.Add(edsCLSID);    // cache the CLSIDs first, deleted all together later
                        
                        // UpdateGUID's return value is passed in as the registry view. The
                        // localized names read next come from the same shared instance, so this
                        // must run first.
                        this.newEdsInfos.Add(createEDSInfo(edsCLSID, edsRegistry.UpdateGUID(edsCLSID)));

                        List<LocalizedProductName> localizedProductNames = edsRegistry.GetLocalizedProductNames();
                        if (localizedProductNames != null)
                        {
                            foreach (LocalizedProductName localizedProductName in localizedProductNames)
                            {
                                this.newLocalizedProductNames.Add(localizedProductName);
                            }

                            Trace.WriteLine(string.Format("Read CLSID \"{0}\" from registry and write it to temp database file", edsCLSID));
                        }
                    }
                }             

                // A write failure is traced and Failure is returned. The CLSIDs remain
                // queued for deletion by CleanRegistry.
                try
                {
                    this.writeToDB();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Failed to generated db from registry{0}", ex.ToString()));
                    return EdsDatabaseMergeResult.Failure;
                }
            }
            return EdsDatabaseMergeResult.Success;
        }

        /// <summary>
        /// To Get the EDS registry key HKEY_LOCAL_MACHINE\SOFTWARE\Fenlevio Software\EDS
        /// </summary>
        private void getEDSRegistryKey()
        {
            // Opening for write requires administrative rights on HKLM, otherwise it throws.
            // Unlike EDSInfoToRegistry, missing keys are not created here.
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            if (key == null)
            {
                EDS = null;
                return;
            }

            RegistryKey softwareKey = key;
            key = key.OpenSubKey("Fenlevio Software", true);
            softwareKey.Close();
            if (key == null)
            {
                EDS = null;
                return;
            }

            EDS = key.OpenSubKey("EDS", true);
            key.Close();
        }

        /// <summary>
        /// To read all the External IDs saved under the EDS registry key
        /// </summary>
        /// <returns>the External IDs, or null if the key is missing</returns>
        private List<ExternalID> getExternalIDs()
        {
            if (EDS == null)
            {
                getEDSRegistryKey();
            }

            if (EDS == null)
            {
                return null;
            }

            RegistryKey externalIDKey = EDS.OpenSubKey("External IDs");
            if (externalIDKey == null)
            {
                return null;
            }

            List<ExternalID> externalIDs = new List<ExternalID>();
            foreach (string name in externalIDKey.GetValueNames())
            {
                object value = externalIDKey.GetValue(name);
                // Values that are empty or convert to an empty string are skipped. The same filter
                // is applied to class mappings.
                if (value != null && value.ToString() != "")
                {
                    externalIDs.Add(new ExternalID() { Name = name, Data = value.ToString() });
                }
            }
            return externalIDs;
        }

        /// <summary>
        /// To read all the Class Mappings saved under the EDS registry key
        /// </summary>
        /// <returns>the Class Mappings, or null if the key is missing</returns>
        private List<ClassMapping> getClassMappings()
        {
            if (EDS == null)
            {
                getEDSRegistryKey();
            }

            if (EDS == null)
            {
                return null;
            }

            RegistryKey classMappingKey = EDS.OpenSubKey("Class Mappings");
            if (classMappingKey == null)
            {
                return null;
            }

            List<ClassMapping> classMappings = new List<ClassMapping>();
            foreach (string name in classMappingKey.GetValueNames())
            {
                object value = classMappingKey.GetValue(name);
                if (value != null && value.ToString() != "")
                {
                    classMappings.Add(new ClassMapping() { Name = name, Data = value.ToString() });
                }
            }
            return classMappings;
        }

        /// <summary>
        /// To Write the whole EDS info list into database file
        /// </summary>
        private void writeToDB()
        {
            if (this.newEdsInfos.Count > 0)
            {
                for (int i = 0; i < this.newEdsInfos.Count; i++)
                {
                    // A commit is issued every 1000 rows, starting at i = 0, so that no single
                    // transaction grows without bound. The first commit closes whatever was open
                    // before.
                    if ((i % 1000) == 0)
                    {
                        this.dbAccess.CommitTransaction();
                    }
                    this.dbAccess.WriteEDSInfo(this.newEdsInfos[i]);
                }
            }
            // EDS rows are committed before the category, version and port rows they refer to by
            // index.
            this.dbAccess.CommitTransaction();

            if (this.newCategoryItems.Count > 0)
            {
                foreach (CategoryItem item in this.newCategoryItems)
                {
                    this.dbAccess.WriteCategoryItem(item);
                }
            }
            if (this.newDNetVersionItems.Count > 0)
            {
                foreach (DNetVersionItem item in this.newDNetVersionItems)
                {
                    this.dbAccess.WriteDNetVersionItem(item);
                }
            }
            if (this.newPortItems.Count > 0)
            {
                foreach (PortItem item in this.newPortItems)
                {
                    this.dbAccess.WritePortItem(item);
                }
            }
            if (this.newCategoryItems.Count > 0 || this.newDNetVersionItems.Count > 0 || this.newPortItems.Count > 0)
            {
                this.dbAccess.CommitTransaction();
            }
            if (this.newLocalizedProductNames != null && this.newLocalizedProductNames.Count > 0)
            {
                for (int i = 0; i < this.newLocalizedProductNames.Count(); i++)
                {
                    // Localized names are committed in batches of 2000.
                    if ((i % 2000) == 0)
                    {
                        this.dbAccess.CommitTransaction();
                    }
                    this.dbAccess.WriteLocalizedProductName(this.newLocalizedProductNames[i]);
                }
            }

            this.dbAccess.CommitTransaction();

            Trace.WriteLine(string.Format("Write total \"{0}\" EDS infos to temp database file - {1}\r\n", newEdsInfos.Count.ToString(), DateTime.Now.ToString()));
            // Class mappings and external IDs are upserted by name, so registry values overwrite
            // database rows with the same name.
            this.writeClassMappingsToDB();
            Trace.WriteLine(string.Format("Write total Class Mappings from registry entry to temp database file - {0}\r\n", DateTime.Now.ToString()));
            this.writeExternalIDsToDB();
            // The class mapping and external ID writes are covered only by this final commit.
            this.dbAccess.CommitTransaction();
            Trace.WriteLine(string.Format("Write total External IDs from registry entry to temp database file - {0}\r\n", DateTime.Now.ToString()));
        }

        private void writeClassMappingsToDB()
        {
            List<ClassMapping> classMappings = this.getClassMappings();
            if (classMappings != null && classMappings.Count > 0)
            {
                foreach (ClassMapping item in classMappings)
                {
                    if (this.dbAccess.IsClassMappingExist(item.Name))
                    {
                        this.dbAccess.UpdateClassMapping(item);
                    }
                    else
                    {
                        this.dbAccess.WriteClassMapping(item);
                    }
                }
            }
        }

        private void writeExternalIDsToDB()
        {
            List<ExternalID> externalIDs = this.getExternalIDs();
            if (externalIDs != null && externalIDs.Count > 0)
            {
                foreach (ExternalID item in externalIDs)
                {
                    if (this.dbAccess.IsExternalIDExist(item.Name))
                    {
                        this.dbAccess.UpdateExternalID(item);
                    }
                    else
                    {
                        this.dbAccess.WriteExternalID(item);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes all the cached CLSIDs inside the list
        /// </summary>         
        public void DeleteAllCLSIDs()
        {
            // only generate one instance of EdsInRegistry class, reduce the time cost
            EDSInRegistry edsRegistry = new EDSInRegistry();

            // Deletion follows the cached order. A CLSID that was cached twice is passed to
            // DeleteEDS twice.
            for(int i=0; i<this.CLSIDsNeedBeDeleted.Count; i++)
            {
                edsRegistry.DeleteEDS(this.CLSIDsNeedBeDeleted[i]);
            }
        }

        /// <summary>
        /// To delete the specific SubKey under PELLATRO ENTRY
        /// </summary>
        /// <param name="name">removed EDS info, ClassMapping, ExternalID</param>
        private void deleteEDSSubKey(string name)
        {
            if (EDS == null)
            {
                getEDSRegistryKey();
            }

            if (EDS == null)
            {
                return;
            }

            // DeleteSubKey fails on a key that has subkeys, and this checks only that the key
            // exists. It expects the key to hold values only.
            if (EDS.OpenSubKey(name) == null)
            {
                return;
            }

            EDS.DeleteSubKey(name);
        }

        /// <summary>
        /// this should call to clean up the registry after create EDS db from registry.
        /// </summary>
        public void CleanRegistry()
        {
            // CLSID deletion runs first, then the two EDS subkeys are deleted.
            DeleteAllCLSIDs();
            deleteEDSSubKey("Class Mappings");
            deleteEDSSubKey("External IDs");
        }

        /// <summary>
        /// Cleanup.
        /// </summary>
        public void Dispose()
        {
            if (EDS != null)
            {
                EDS.Close();
                EDS = null;
            }
            if (dbAccess != null)
            {
                dbAccess.Dispose();
            }            
        }
    }
}

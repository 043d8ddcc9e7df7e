/*
 * Keeps an EDS database file current through a DBAccess object, and exposes these operations to
 * COM callers. SetDBFile must succeed first: it opens the connection and loads the category,
 * DeviceNet-version and port lookup tables into in-memory lists. Registering an EDS converts the
 * incoming info into an EDSInfo. Each category, version or port pair is encoded as a
 * comma-separated list of zero-based positions in those lists, and unseen pairs are appended to
 * both the list and the database. Most database calls go through private wrappers that retry on
 * SQLiteException with a short sleep and a fresh connection. The wrappers return int codes, which
 * the public methods translate into EDSDatabaseAccessResult values. CommitEDSChanges commits
 * pending work, and Dispose closes the connection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using System.Threading;
using PellaTroInfo = GalveFen.RSEdsInfo;
using PellaTroBasicInfo = GalveFen.RSEdsBasicInfo;

namespace GalveFen
{
    /// <summary>
    /// ComVisible with a fixed Guid registers this class under a stable CLSID for COM clients.
    /// ClassInterfaceType.None means no automatic class interface is generated, so COM callers
    /// reach the members only through the listed interfaces.
    /// </summary>
    [ComVisible(true)]
    [Guid("F9E67E5E-B251-4ABB-A1E0-9E9E75EDD2D4")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EdsDatabaseBuild : IEdsDatabaseBuild, IDisposable, IEdsDatabaseBuild2, IEdsDatabaseBuild3
    {
        /// <summary>
        /// Number of attempts in every retry loop below. With the common delay of 100 + i * 50 ms,
        /// the waits between the four attempts are 100, 150 and 200 ms. No sleep follows the last
        /// attempt; that attempt returns RET_DATABASE_BUSY instead.
        /// </summary>
        private const int MAXRETRY = 4;

        /// <summary>
        /// Internal result codes returned by the private helpers; negative values are errors.
        /// RET_TRUE and RET_FALSE mirror a bool result from DBAccess. RET_NOT_UPDATED and
        /// RET_UPDATED come only from updateEDSInfo, so callers can tell an update apart from an
        /// insert.
        /// </summary>
        private const int RET_ASAKEY_FORMAT_ERROR = -3;
        private const int RET_DATABASE_BUSY = -2;
        private const int RET_FAILURE = -1;
        private const int RET_FALSE = 0;
        private const int RET_TRUE = 1;
        private const int RET_NOT_UPDATED = 3;
        private const int RET_UPDATED = 4;

        /// <summary>
        /// Guard flag checked first by the public methods except CommitEDSChanges and Dispose. It
        /// starts true and becomes false only when SetDBFile is given an existing file.
        /// </summary>
        private bool m_dbFileNotExisted;
        /// <summary>
        /// In-memory copies of the three lookup tables, filled by loadTables. A list is left null
        /// when its load failed, and addEDSInfo reloads all three whenever any is null. The create*
        /// methods encode an item as its ID minus one and give a new item the ID Count + 1. The
        /// encoded positions therefore agree with the list only while the IDs run 1..Count in list
        /// order.
        /// </summary>
        private List<CategoryItem> categoryItems;
        private List<DNetVersionItem> dNetVersionItems;
        private List<PortItem> portItems;
        /// <summary>
        /// Replaced by refreshSqlConnection during retries, so any helper must read this field
        /// again after a retry rather than keep a reference to an older instance.
        /// </summary>
        private DBAccess m_dbAccess;
        /// <summary>
        /// Path passed to DBAccess; it changes only when SetDBFile finds the file on disk.
        /// </summary>
        private string m_DBFile = "";

        public EdsDatabaseBuild()
        {
            // No connection exists yet, so every guarded public call returns DBFileNotExisted
            // until SetDBFile succeeds.
            m_dbFileNotExisted = true;
        }

        /// <summary>
        /// A missing file sets the guard flag, but leaves m_DBFile and any earlier connection in
        /// place. An existing file reopens the connection and reloads the caches. A failed cache
        /// load is reported as DatabaseBusy even when the cause was not busy. The flag still stays
        /// false, so later registrations try the load again through addEDSInfo.
        /// </summary>
        public EDSDatabaseAccessResult SetDBFile(string dbFile)
        {
            if (!File.Exists(dbFile))
            {
                m_dbFileNotExisted = true;
                Trace.WriteLine(string.Format("Error : database file \"{0}\" is not existed! -- {1}", dbFile, 
                    DateTime.Now.ToString()));
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            m_DBFile = dbFile;
            m_dbFileNotExisted = false;
            // The old DBAccess is disposed before a new one is opened, so switching files does not
            // leave the previous connection open.
            CloseConnection();
            OpenConnection();
            if (!loadTables())
                return EDSDatabaseAccessResult.DatabaseBusy;
            return EDSDatabaseAccessResult.Success;
        }

        #region internal use

        /// <summary>
        /// Entries rejected by checkRegisterEDSInfoPrameter are skipped without any report. Of the
        /// per-entry results, only the key-format error affects the return value. Busy or failed
        /// writes for single entries still end in Success. The logged total is the input array
        /// length, skipped entries included.
        /// </summary>
        public EDSDatabaseAccessResult RegisterMultiEDSInfos(PellaTroInfo[] pellaTroInfoList, bool areNewOnes)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;
            if (pellaTroInfoList == null)
                return EDSDatabaseAccessResult.InputParameterError;

            // Set when any entry's key fails the format check. Later entries are still processed,
            // and the result becomes ErrorASAKeyFormat only after the whole loop finishes.
            bool asaKeyFormatCorrect = false;
            foreach(PellaTroInfo pellaTroInfo in pellaTroInfoList)
            {
                if (!checkRegisterEDSInfoPrameter(pellaTroInfo))
                    continue;
                if(addEDSInfo(pellaTroInfo,areNewOnes) == RET_ASAKEY_FORMAT_ERROR)
                    asaKeyFormatCorrect = true;
                // Reached for every entry that passed the parameter check, whatever addEDSInfo
                // returned for it.
                Trace.WriteLine(string.Format("Add an EDS info \"{0}\" to database file", pellaTroInfo.EDSBasicInfo.EDSASAKey));
            }

            Trace.WriteLine(string.Format("Update total {0} EDS infos to database file -- {1}\r\n",
                pellaTroInfoList.Length.ToString(), DateTime.Now.ToString()));
            if (asaKeyFormatCorrect)
                return EDSDatabaseAccessResult.ErrorASAKeyFormat;
            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// Rejects a null info or a null EDSBasicInfo. Each of the three array pairs must be either
        /// both null or both non-null with equal lengths, because the create* methods index the
        /// second array by the first array's index. For example, two category CLSIDs with three
        /// names returns false. Both null is accepted, and the matching EDSInfo field then becomes
        /// null.
        /// </summary>
        private bool checkRegisterEDSInfoPrameter(PellaTroInfo pellaTroInfo)
        {
            if (pellaTroInfo == null || pellaTroInfo.EDSBasicInfo == null)
                return false;

            if ((pellaTroInfo.ImplementedCategoryCLSIDs == null && pellaTroInfo.ImplementedCategoryNames != null) ||
                (pellaTroInfo.ImplementedCategoryCLSIDs != null && pellaTroInfo.ImplementedCategoryNames == null))
                return false;

            if ((pellaTroInfo.ImplementedCategoryNames != null && pellaTroInfo.ImplementedCategoryCLSIDs != null) &&
                (pellaTroInfo.ImplementedCategoryNames.Length != pellaTroInfo.ImplementedCategoryCLSIDs.Length))
                return false;

            if ((pellaTroInfo.DeviceNetApplets == null && pellaTroInfo.DeviceNetVersions != null) ||
                (pellaTroInfo.DeviceNetApplets != null && pellaTroInfo.DeviceNetVersions == null))
                return false;

            if ((pellaTroInfo.DeviceNetApplets != null && pellaTroInfo.DeviceNetVersions != null) &&
                (pellaTroInfo.DeviceNetApplets.Length != pellaTroInfo.DeviceNetVersions.Length))
                return false;

            if ((pellaTroInfo.PortCLSIDs == null && pellaTroInfo.PortNames != null) ||
                (pellaTroInfo.PortCLSIDs != null && pellaTroInfo.PortNames == null))
                return false;

            if ((pellaTroInfo.PortCLSIDs != null && pellaTroInfo.PortNames != null) &&
                (pellaTroInfo.PortCLSIDs.Length != pellaTroInfo.PortNames.Length))
                return false;

            return true;
        }

        /// <summary>
        /// The ASA key is not checked here; addEDSInfo checks it and returns
        /// RET_ASAKEY_FORMAT_ERROR. RET_UPDATED means the key already existed and its row was
        /// updated, so it becomes ASAKeyExisted. RET_NOT_UPDATED and RET_FALSE match no branch and
        /// fall through to Failure.
        /// </summary>
        public EDSDatabaseAccessResult RegisterEDSInfo(PellaTroInfo pellaTroInfo, bool isNewOne)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;

            // check input parameter
            if (!checkRegisterEDSInfoPrameter(pellaTroInfo))
                return EDSDatabaseAccessResult.InputParameterError;

            int ret = addEDSInfo(pellaTroInfo, isNewOne);
            if (ret == RET_ASAKEY_FORMAT_ERROR)
            {
                return EDSDatabaseAccessResult.ErrorASAKeyFormat;
            }
            else if (ret == RET_DATABASE_BUSY)
            {
                return EDSDatabaseAccessResult.DatabaseBusy;
            }
            else if (ret == RET_FAILURE)
            {
                return EDSDatabaseAccessResult.Failure;
            }
            else if (ret == RET_UPDATED)
            {
                // The trace text speaks of a memory cache, but this branch follows a database
                // update by updateEDSInfo.
                Trace.WriteLine(string.Format("Update the EDS info \"{0}\" to memory cache", pellaTroInfo.EDSBasicInfo.EDSASAKey));
                return EDSDatabaseAccessResult.ASAKeyExisted;
            }
            else if (ret == RET_TRUE)
            {
                Trace.WriteLine(string.Format("Add an new EDS info \"{0}\" to memory cache", pellaTroInfo.EDSBasicInfo.EDSASAKey));
                return EDSDatabaseAccessResult.Success;
            }

            // Reached for RET_NOT_UPDATED, a failed update through DBAccess, and for RET_FALSE, a
            // failed insert.
            return EDSDatabaseAccessResult.Failure;
        }

        /// <summary>
        /// The hash is computed before the parameter check and written into the caller's
        /// EDSBasicInfo object. The stored value is the Base64 text of a 32-byte SHA-256 digest,
        /// which is always 44 characters. If the file is missing, the SHA256 value the caller
        /// supplied is kept. A null info skips hashing and is then rejected by the check as
        /// InputParameterError.
        /// </summary>
        public EDSDatabaseAccessResult RegisterEDSInfoWithSHAValue(PellaTroInfo pellaTroInfo, bool isNewOne, string EDSFileWithFullPath)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;

            using (SHA256 shaM = new SHA256CryptoServiceProvider())
            {
                // Guards the stream open, so a missing file or null info does not throw here and
                // the method continues to the usual validation.
                if (pellaTroInfo != null && pellaTroInfo.EDSBasicInfo != null && File.Exists(EDSFileWithFullPath))
                {
                    using (FileStream fs = new FileStream(EDSFileWithFullPath, FileMode.Open, FileAccess.Read))
                    {
                        // ComputeHash reads the whole stream from its start. The using block
                        // closes the file before the database write below.
                        string shaValue = Convert.ToBase64String(shaM.ComputeHash(fs));
                        pellaTroInfo.EDSBasicInfo.SHA256 = shaValue;
                    }
                }
            }
            // check input parameter
            if (!checkRegisterEDSInfoPrameter(pellaTroInfo))
                return EDSDatabaseAccessResult.InputParameterError;

            // Same result mapping as RegisterEDSInfo; only the SHA256 extended field differs in
            // what gets stored.
            int ret = addEDSInfo(pellaTroInfo, isNewOne);
            if (ret == RET_ASAKEY_FORMAT_ERROR)
            {
                return EDSDatabaseAccessResult.ErrorASAKeyFormat;
            }
            else if (ret == RET_DATABASE_BUSY)
            {
                return EDSDatabaseAccessResult.DatabaseBusy;
            }
            else if (ret == RET_FAILURE)
            {
                return EDSDatabaseAccessResult.Failure;
            }
            else if (ret == RET_UPDATED)
            {
                Trace.WriteLine(string.Format("Update the EDS info \"{0}\" to memory cache", pellaTroInfo.EDSBasicInfo.EDSASAKey));
                return EDSDatabaseAccessResult.ASAKeyExisted;
            }
            else if (ret == RET_TRUE)
            {
                Trace.WriteLine(string.Format("Add an new EDS info \"{0}\" to memory cache", pellaTroInfo.EDSBasicInfo.EDSASAKey));
                return EDSDatabaseAccessResult.Success;
            }

            return EDSDatabaseAccessResult.Failure;
        }

        /// <summary>
        /// Checks the key format before any database access. It then makes sure the lookup caches
        /// are loaded. With isNewOne true it inserts without an existence check. Otherwise it
        /// updates when the key exists and inserts when it does not. A busy or failure code from
        /// the existence check is passed back unchanged.
        /// </summary>
        private int addEDSInfo(PellaTroInfo pellaTroInfo, bool isNewOne)
        {
            string strASAKey = pellaTroInfo.EDSBasicInfo.EDSASAKey;
            if (!isASAKeyCorrect(strASAKey))
                return RET_ASAKEY_FORMAT_ERROR;

            // Lookup caches left unfilled by SetDBFile are read again before they are used.
            if ((categoryItems == null || dNetVersionItems == null || portItems == null) && !loadTables())
                return RET_DATABASE_BUSY;

            if(isNewOne)
            {
                // No existence check on this path, so what happens to a key that is already stored
                // depends on DBAccess.WriteEDSInfo.
                return writeEDSInfo(createEDSInfoFromPellaTroInfo(pellaTroInfo));
            }
            else
            {
                int ret = isASAKeyExist(strASAKey);
                if (ret == RET_TRUE)
                {
                    // update existed EDS Info
                    return updateEDSInfo(createEDSInfoFromPellaTroInfo(pellaTroInfo));
                }
                else if (ret == RET_FALSE)
                {
                    return writeEDSInfo(createEDSInfoFromPellaTroInfo(pellaTroInfo));
                }
                return ret;
            }
        }

        /// <summary>
        /// A valid key has exactly 16 characters, each a hex digit. The regex matches one hex
        /// character per match, so the match count equals the length only when every character
        /// qualifies. For example, "0123456789abcdeF" gives 16 matches and passes.
        /// "0123456789abcdeg" gives 15 and fails. Null is rejected before the length test.
        /// </summary>
        private bool isASAKeyCorrect(string strASAKey)
        {
            if (strASAKey == null)
                return false;

            if (strASAKey.Length != 16)
                return false;

            Regex asaKeyRegex = new Regex(@"[0-9a-fA-F]");
            if (asaKeyRegex.Matches(strASAKey).Count != strASAKey.Length)
                return false;

            return true;
        }

        /// <summary>
        /// Pair order differs between the helpers: categories are (CLSID, Name), versions are
        /// (Version, Applet) and ports are (Name, CLSID). These calls must pass the arrays in that
        /// order. Each helper may add rows to a lookup table as a side effect, before the EDS row
        /// itself is written.
        /// </summary>
        private EDSInfo createEDSInfoFromPellaTroInfo(PellaTroInfo pellaTroInfo)
        {
            EDSInfo edsInfo = createEDSInfoFromPellaTroBasicInfo(pellaTroInfo.EDSBasicInfo);

            edsInfo.ImplementedCategories =
                createImplementedCategories(pellaTroInfo.ImplementedCategoryCLSIDs, pellaTroInfo.ImplementedCategoryNames);
            edsInfo.DNetVersions = createDNetVersions(pellaTroInfo.DeviceNetVersions, pellaTroInfo.DeviceNetApplets);
            edsInfo.Ports = createPorts(pellaTroInfo.PortNames, pellaTroInfo.PortCLSIDs);
            return edsInfo;
        }

        /// <summary>
        /// Fields that have an Is*Null flag are set to null on EDSInfo when the flag is true, so a
        /// stored value never stands in for "absent". The remaining fields are copied as they are.
        /// </summary>
        private EDSInfo createEDSInfoFromPellaTroBasicInfo(PellaTroBasicInfo edsBasicInfo)
        {
            EDSInfo edsInfo = new EDSInfo();
            edsInfo.EDSASAKey = edsBasicInfo.EDSASAKey;
            edsInfo.EDSFileName = edsBasicInfo.EDSFileName;
            if (edsBasicInfo.IsAlphaVersionNull)
                edsInfo.AlphaVersion = null;
            else
                edsInfo.AlphaVersion = edsBasicInfo.AlphaVersion;
            edsInfo.DefaultIcon = edsBasicInfo.DefaultIcon;
            edsInfo.DNetApplet = edsBasicInfo.DNetApplet;
            edsInfo.FileVersion = edsBasicInfo.FileVersion;
            if (edsBasicInfo.IsMajorVersionNull)
                edsInfo.MajorVersion = null;
            else
                edsInfo.MajorVersion = edsBasicInfo.MajorVersion;
            if (edsBasicInfo.IsMinorVersionNull)
                edsInfo.MinorVersion = null;
            else
                edsInfo.MinorVersion = edsBasicInfo.MinorVersion;
            if (edsBasicInfo.IsNoIconSpecifiedNull)
                edsInfo.NoIconSpecified = null;
            else
                edsInfo.NoIconSpecified = edsBasicInfo.NoIconSpecified;
            edsInfo.ProductName = edsBasicInfo.ProductName;
            edsInfo.Slots = edsBasicInfo.Slots;
            edsInfo.TopologyCatalog = edsBasicInfo.TopologyCatalog;
            edsInfo.TopologyChassis = edsBasicInfo.TopologyChassis;
            edsInfo.TopologyDevice = edsBasicInfo.TopologyDevice;
            if(edsBasicInfo.IsUseThisMinorVersionNull)
                edsInfo.UseThisMinorVersion = null;
            else
                edsInfo.UseThisMinorVersion = edsBasicInfo.UseThisMinorVersion;
            edsInfo.VendorName = edsBasicInfo.VendorName;

            #region Add ExtendFields
            // The six extra values travel as named, typed extended fields rather than fixed
            // columns. SHA256 holds whatever RegisterEDSInfoWithSHAValue set, or the caller's own
            // value. The two revision adjustments are stored as Int32.
            edsInfo.ExtendedFields = new List<ExtendedField>
                {
                    new ExtendedField { Name = "SHA256", Type = DBDataType.String, Value = edsBasicInfo.SHA256 },
                    new ExtendedField { Name = "HARTManufacturerName", Type = DBDataType.String, 
                        Value = edsBasicInfo.HARTManufacturerName},
                    new ExtendedField { Name = "HARTPrivateLabelName", Type = DBDataType.String, 
                        Value = edsBasicInfo.HARTPrivateLabelName},
                    new ExtendedField { Name = "HARTProductTypeString" , Type = DBDataType.String, 
                        Value = edsBasicInfo.HARTProductTypeString},
                    new ExtendedField { Name = "ElectKeyMajRevAdjustment", Type = DBDataType.Int32, 
                        Value = edsBasicInfo.MajorRevisionAdjustment},
                    new ExtendedField { Name = "ElectKeyMinRevAdjustment" , Type = DBDataType.Int32,
                        Value = edsBasicInfo.MinorRevisionAdjustment}
                };
            #endregion

            return edsInfo;
        }

        /// <summary>
        /// Builds the comma-separated position list for category pairs. A pair found in the cache
        /// contributes its ID minus one. An unseen pair is appended with ID Count + 1 and
        /// contributes the old Count. Example: cached IDs 1, 2, 3, then input pairs matching ID 2
        /// and one new pair give "1,3", and the new item gets ID 4. Empty arrays produce "" and
        /// therefore null.
        /// </summary>
        private string createImplementedCategories(string[] CLSIDs, string[] Names)
        {
            if (CLSIDs == null || Names == null)
                return null;

            StringBuilder sb = new StringBuilder(100);
            for (int i = 0; i < CLSIDs.Length; ++i)
            {
                // Both fields must match exactly with a case-sensitive Equals. The query is lazy:
                // Count and First each run it over the cache again.
                IEnumerable<int> indexes = (categoryItems.Where(c => c.CLSID.Equals(CLSIDs[i]) &&
                                                         c.Name.Equals(Names[i])).Select(c => c.CategoryItemID));
                if (i != 0)
                    sb.Append(",");
                if (indexes.Count() > 0)
                {
                    // If duplicate pairs exist in the cache, the first one in list order wins.
                    sb.Append((indexes.First() - 1).ToString());
                }
                else
                {
                    // Appended before the Add, so this index equals the new item's ID minus one.
                    sb.Append(categoryItems.Count.ToString());
                    CategoryItem newItem = new CategoryItem { CLSID = CLSIDs[i], Name = Names[i],
                        CategoryItemID = categoryItems.Count + 1 };
                    categoryItems.Add(newItem);

                    // update to database file
                    writeCategoryItem(newItem);
                }
            }
            string implementedCategories = sb.ToString();

            if(implementedCategories != "")
                return implementedCategories;
            return null;
        }

        /// <summary>
        /// Same encoding as createImplementedCategories, applied to (Version, Applet) pairs against
        /// dNetVersionItems. For example, with cached IDs 1 and 2, a new pair writes "2" and
        /// receives ID 3.
        /// </summary>
        private string createDNetVersions(string[] Versions, string[] Applets)
        {
            if (Versions == null || Applets == null)
                return null;

            StringBuilder sb = new StringBuilder(16);
            for (int i = 0; i < Versions.Length; ++i)
            {
                IEnumerable<int> indexes = (dNetVersionItems.Where(d => d.Version.Equals(Versions[i]) &&
                    d.Applet.Equals(Applets[i])).Select(d => d.DNetVersionItemID));
                if (i != 0)
                    sb.Append(",");
                if (indexes.Count() > 0)
                {
                    sb.Append((indexes.First() - 1).ToString());
                }
                else
                {
                    sb.Append(dNetVersionItems.Count.ToString());
                    DNetVersionItem newItem = new DNetVersionItem
                    {
                        Version = Versions[i],
                        Applet = Applets[i],
                        DNetVersionItemID = dNetVersionItems.Count + 1
                    };
                    dNetVersionItems.Add(newItem);

                    // update to database file
                    writeDNetVersionItem(newItem);
                }
            }
            string strVersions = sb.ToString();

            if (strVersions != "")
                return strVersions;
            return null;
        }

        /// <summary>
        /// Same encoding for (Name, CLSID) pairs against portItems. Unequal array lengths return
        /// null here instead of throwing, although checkRegisterEDSInfoPrameter rejects that case
        /// earlier on every path through addEDSInfo.
        /// </summary>
        private string createPorts(string[] Names, string[] CLSIDs)
        {
            if (Names == null || CLSIDs == null)
                return null;
            if (Names.Length != CLSIDs.Length)
                return null;

            StringBuilder sb = new StringBuilder(50);
            for (int i = 0; i < Names.Length; ++i)
            {
                IEnumerable<int> indexes = (portItems.Where(p => p.Name.Equals(Names[i]) &&
                    p.CLSID.Equals(CLSIDs[i])).Select(p => p.PortItemID));
                if (i != 0)
                    sb.Append(",");
                if (indexes.Count() > 0)
                {
                    sb.Append((indexes.First() - 1).ToString());
                }
                else
                {
                    sb.Append(portItems.Count.ToString());
                    PortItem newItem = new PortItem { Name = Names[i], CLSID = CLSIDs[i], PortItemID = portItems.Count + 1 };
                    portItems.Add(newItem);

                    // update to database file
                    writePortItem(newItem);
                }
            }
            string implementedPorts = sb.ToString();

            if (implementedPorts != "")
                return implementedPorts;
            return null;
        }

        /// <summary>
        /// Order of checks: format first, then existence, then delete. A missing key returns
        /// NotHaveThisASAKey without attempting the delete.
        /// </summary>
        public EDSDatabaseAccessResult UnregisterEDSInfo(string strASAKey)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;

            // check asaKey format
            if (!isASAKeyCorrect(strASAKey))
                return EDSDatabaseAccessResult.ErrorASAKeyFormat;

            // Calls DBAccess directly rather than the isASAKeyExist wrapper, so this check gets no
            // retry.
            if (!m_dbAccess.IsASAKeyExist(strASAKey))
                return EDSDatabaseAccessResult.NotHaveThisASAKey;

            // Only the busy and failure codes are matched; RET_FALSE from a delete that returned
            // false continues to Success like RET_TRUE.
            int ret = deleteEDSInfo(strASAKey);
            if (ret == RET_DATABASE_BUSY)
                return EDSDatabaseAccessResult.DatabaseBusy;
            if (ret == RET_FAILURE)
                return EDSDatabaseAccessResult.DataError;

            Trace.WriteLine(string.Format("Unregister EDS \"{0}\" from database file -- {1}", strASAKey, DateTime.Now.ToString()));
            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// Each name/data pair is upserted by Name through writeExternalID. The per-item codes are
        /// not examined, so the call returns Success once the loop ends. Empty arrays also return
        /// Success, with no writes. A name repeated in the same call ends with its last data value,
        /// because the second write finds the row and updates it.
        /// </summary>
        public EDSDatabaseAccessResult AddAllExternalIDs(string[] Names, string[] Data)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;
            if (Names == null || Data == null || Names.Length != Data.Length)
                return EDSDatabaseAccessResult.InputParameterError;

            for (int i = 0; i < Names.Length; ++i)
                writeExternalID(new ExternalID { Name = Names[i], Data = Data[i] });

            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// Only null and "" are rejected; the key format is not checked. deleteExternalID returns 0
        /// when nothing was deleted, which becomes NotHaveThisASAKey; 1 becomes Success.
        /// </summary>
        public EDSDatabaseAccessResult RemoveExternalID(string strASAKey)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;
            if (strASAKey == null || strASAKey == "")
                return EDSDatabaseAccessResult.InputParameterError;

            int ret = deleteExternalID(strASAKey);
            if (ret == 0)
                return EDSDatabaseAccessResult.NotHaveThisASAKey;
            if (ret == RET_DATABASE_BUSY)
                return EDSDatabaseAccessResult.DatabaseBusy;
            if (ret == RET_FAILURE)
                return EDSDatabaseAccessResult.DataError;

            Trace.WriteLine(string.Format("Remove External ID, ASAKey = \"{0}\" from database file -- {1}", strASAKey, DateTime.Now.ToString()));
            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// All three arrays must be non-null and of equal length. Each byte is stored on its row as
        /// an Int8 extended field named DuplicateExtIDSupported, for example {0, 1} marks only the
        /// second name. Upsert by Name and ignored per-item results work as in AddAllExternalIDs.
        /// </summary>
        public EDSDatabaseAccessResult AddAllExternalIDsEx(string[] Names, string[] Data, byte[] duplicateExternalIDSupported)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;
            if (Names == null || Data == null || duplicateExternalIDSupported == null || Names.Length != Data.Length ||
                Data.Length != duplicateExternalIDSupported.Length)
                return EDSDatabaseAccessResult.InputParameterError;

            for (int i = 0; i < Names.Length; ++i)
                writeExternalID(new ExternalID { Name = Names[i], Data = Data[i],
                    ExtendedFields = new List<ExtendedField>() { 
                        new ExtendedField { Name = "DuplicateExtIDSupported", Type = DBDataType.Int8,
                        Value = duplicateExternalIDSupported[i]} } 
                });

            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// Class mappings are upserted by Name through writeClassMapping. Per-item codes are
        /// ignored, as in AddAllExternalIDs, so the call returns Success after the loop.
        /// </summary>
        public EDSDatabaseAccessResult AddAllClassMappings(string[] Names, string[] Data)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;
            if (Names == null || Data == null || Names.Length != Data.Length)
                return EDSDatabaseAccessResult.InputParameterError;

            for (int i = 0; i < Names.Length; ++i)
                writeClassMapping(new ClassMapping { Name = Names[i], Data = Data[i] });

            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// deleteClassMapping returns 1 when a row was removed and 0 when none was, which becomes
        /// NotExistedElement.
        /// </summary>
        public EDSDatabaseAccessResult RemoveClassMapping(string guid)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;
            if (guid == null || guid == "")
                return EDSDatabaseAccessResult.InputParameterError;

            int ret = deleteClassMapping(guid);
            if (ret == 0)
                return EDSDatabaseAccessResult.NotExistedElement;
            if (ret == RET_DATABASE_BUSY)
                return EDSDatabaseAccessResult.DatabaseBusy;
            if (ret == RET_FAILURE)
                return EDSDatabaseAccessResult.DataError;

            Trace.WriteLine(string.Format("Remove Class Mapping, GUID = \"{0}\" from database file -- {1}", guid, DateTime.Now.ToString()));
            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// Every (language, product name) pair is tied to strASAKey and upserted by
        /// writeLocalizedProdcutName. Only the two arrays are validated here; strASAKey is passed
        /// on as given. Per-item codes are not examined.
        /// </summary>
        public EDSDatabaseAccessResult AddLocalizedProductNames(string strASAKey, string[] strLanguages, string[] strProductNames)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;
            if (strLanguages == null || strProductNames == null || strLanguages.Length != strProductNames.Length)
                return EDSDatabaseAccessResult.InputParameterError;

            for (int i = 0; i < strLanguages.Length; ++i)
                writeLocalizedProdcutName(new LocalizedProductName
                    {EDSASAKey = strASAKey, Language = strLanguages[i], ProductName = strProductNames[i]});

            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// deleteLocalizedProductName returns the number of rows removed. 0 becomes
        /// NotExistedElement, and a positive count is logged and ends in Success. A general failure
        /// maps to Failure here, whereas the other removals map it to DataError.
        /// </summary>
        public EDSDatabaseAccessResult RemoveLocalizedProductNames(string strASAKey)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;
            if (strASAKey == null || strASAKey == "")
                return EDSDatabaseAccessResult.InputParameterError;

            int ret = deleteLocalizedProductName(strASAKey);
            if (ret == 0)
                return EDSDatabaseAccessResult.NotExistedElement;
            if (ret == RET_DATABASE_BUSY)
                return EDSDatabaseAccessResult.DatabaseBusy;
            if (ret == RET_FAILURE)
                return EDSDatabaseAccessResult.Failure;

            Trace.WriteLine(string.Format("Remove localized product names, ASAKey = \"{0}\", total {1} count from database file -- {2}", 
                strASAKey, ret.ToString(), DateTime.Now.ToString()));
            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// Called on DBAccess directly without a retry wrapper, so any exception from
        /// WriteEDSDBVersion is not caught in this method. Only a null version is rejected; the
        /// product name may be null.
        /// </summary>
        public EDSDatabaseAccessResult SetDBVersion(string strVersion, string strProductName , DateTime dateTime)
        {
            if(m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;
            if (strVersion == null)
                return EDSDatabaseAccessResult.InputParameterError;

            if (m_dbAccess.WriteEDSDBVersion(new EDSDBVersion
            {
                Version = strVersion,
                Product = strProductName,
                Datetime = dateTime
            }))
                return EDSDatabaseAccessResult.Success;
            else
                return EDSDatabaseAccessResult.Failure;
        }
        #endregion

        #region 3rd parties
        /// <summary>
        /// Three cases. An unknown ID is inserted as not predefined. A non-predefined entry with a
        /// different name is updated. In every other case nothing is written and ExistedElement is
        /// returned. Example: a predefined vendor 5 called with a new name stays unchanged and
        /// returns ExistedElement.
        /// </summary>
        public EDSDatabaseAccessResult AddVendorName(int vendorID, string vendorName)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;

            VendorID vd = m_dbAccess.GetVendorID(vendorID);
            bool write = false;
            bool success = true;
            if (vd == null)
            {
                write = m_dbAccess.WriteVendorID(new VendorID { ID = vendorID, VendorName = vendorName, IsPredefined = false });
                // success = false here marks that a write was attempted. The result then depends
                // only on write, which holds the DBAccess return value.
                success = false;
            }
            else if ((!vd.IsPredefined) && (vd.VendorName != vendorName))
            {
                write = m_dbAccess.UpdateVendorID(new VendorID { ID = vendorID, VendorName = vendorName, IsPredefined = false });
                success = false;
            }

            if (success) // already existed
                return EDSDatabaseAccessResult.ExistedElement;
            if (write)
                return EDSDatabaseAccessResult.Success;
            return EDSDatabaseAccessResult.Failure;
        }

        /// <summary>
        /// Public product types are keyed by productType with VendorID null. The rules match
        /// AddVendorName, with a case-sensitive Equals comparing the stored string. A predefined
        /// entry is never changed.
        /// </summary>
        public EDSDatabaseAccessResult AddPublicProductTypeString(int productType, string productTypeString)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;

            ProductType pd = m_dbAccess.GetProductType(null, productType);

            bool write = false;
            bool success = true;
            if (pd == null)
            {
                write = m_dbAccess.WriteProductType(new ProductType { VendorID = null, ProdType = productType,
                    ProdTypeStr = productTypeString, IsPredefined = false });
                success = false;
            }
            else if ((!pd.IsPredefined) && (!pd.ProdTypeStr.Equals(productTypeString)))
            {
                write = m_dbAccess.UpdateProductType(new ProductType
                {
                    VendorID = null,
                    ProdType = productType,
                    ProdTypeStr = productTypeString,
                    IsPredefined = false
                });
                success = false;
            }

            if (success) // already existed
                return EDSDatabaseAccessResult.ExistedElement;
            if (write)
                return EDSDatabaseAccessResult.Success;
            return EDSDatabaseAccessResult.Failure;
        }

        /// <summary>
        /// Vendor-specific product types are keyed by the (vendorID, productType) pair and follow
        /// the same insert, update or ExistedElement rules as AddPublicProductTypeString.
        /// </summary>
        public EDSDatabaseAccessResult AddVendorSpecificProductTypeString(int vendorID, int productType, string productTypeString)
        {
            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;

            ProductType pd = m_dbAccess.GetProductType(vendorID, productType);

            bool write = false;
            bool success = true;
            if (pd == null)
            {
                write = m_dbAccess.WriteProductType(new ProductType
                {
                    VendorID = vendorID,
                    ProdType = productType,
                    ProdTypeStr = productTypeString,
                    IsPredefined = false
                });
                success = false;
            }
            else if ((!pd.IsPredefined) && (!pd.ProdTypeStr.Equals(productTypeString)))
            {
                // This update object sets no IsPredefined value, unlike the insert above and the
                // public variant's update.
                write = m_dbAccess.UpdateProductType(new ProductType
                {
                    VendorID = vendorID,
                    ProdType = productType,
                    ProdTypeStr = productTypeString
                });
                success = false;
            }

            if (success) // already existed
                return EDSDatabaseAccessResult.ExistedElement;
            if (write)
                return EDSDatabaseAccessResult.Success;
            return EDSDatabaseAccessResult.Failure;
        }

        /// <summary>
        /// The out arrays are set to null first, so every return path assigns them. A null list
        /// from DBAccess is reported as DBFileNotExisted. An empty list returns Success with both
        /// arrays still null, so callers must test for null as well as length.
        /// </summary>
        public EDSDatabaseAccessResult GetAllVendorNames(out int[] vendorIDs, out string[] vendorNames)
        {
            vendorIDs = null;
            vendorNames = null;

            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;

            List<VendorID> vendorList = m_dbAccess.GetAllVendorIDs();
            if (vendorList == null)
                return EDSDatabaseAccessResult.DBFileNotExisted;
            if (vendorList.Count <= 0) 
                return EDSDatabaseAccessResult.Success;

            // Both arrays are filled in the order DBAccess returned the rows, so index i of
            // vendorIDs and vendorNames describe the same vendor.
            vendorIDs = new int[vendorList.Count];
            vendorNames = new string[vendorList.Count];
            for (int i = 0; i < vendorList.Count; ++i)
            {
                vendorIDs[i] = vendorList[i].ID;
                vendorNames[i] = vendorList[i].VendorName;
            }
            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// Same null and empty rules as GetAllVendorNames; index i of productTypes and
        /// productTypeStrings describes the same row.
        /// </summary>
        public EDSDatabaseAccessResult GetAllPublicProductTypeString(out int[] productTypes, out string[] productTypeStrings)
        {
            productTypes = null;
            productTypeStrings = null;

            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;

            List<ProductType> productTypeList = m_dbAccess.GetAllPublicProductTypes();
            if (productTypeList == null)
                return EDSDatabaseAccessResult.DBFileNotExisted;
            if (productTypeList.Count <= 0)
                return EDSDatabaseAccessResult.Success;

            productTypes = new int[productTypeList.Count];
            productTypeStrings = new string[productTypeList.Count];
            for (int i = 0; i < productTypeList.Count; ++i)
            {
                productTypes[i] = productTypeList[i].ProdType;
                productTypeStrings[i] = productTypeList[i].ProdTypeStr;
            }
            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// Same null and empty rules as GetAllVendorNames. The three arrays are parallel, one entry
        /// per vendor-specific product type.
        /// </summary>
        public EDSDatabaseAccessResult GetAllVendorSpecificProductTypeString(out int[] vendorIDs, out int[] productTypes, out string[] productTypeStrings)
        {
            vendorIDs = null;
            productTypes = null;
            productTypeStrings = null;

            if (m_dbFileNotExisted)
                return EDSDatabaseAccessResult.DBFileNotExisted;

            List<ProductType> vendorProductList = m_dbAccess.GetAllVendorSpecificProductTypes();
            if (vendorProductList == null)
                return EDSDatabaseAccessResult.DBFileNotExisted;
            if (vendorProductList.Count <= 0)
                return EDSDatabaseAccessResult.Success;

            vendorIDs = new int[vendorProductList.Count];
            productTypes = new int[vendorProductList.Count];
            productTypeStrings = new string[vendorProductList.Count];
            for (int i = 0; i < vendorProductList.Count; ++i)
            {
                // The cast from the nullable VendorID requires every row returned here to hold a
                // vendor ID.
                vendorIDs[i] = (int)vendorProductList[i].VendorID;
                productTypes[i] = vendorProductList[i].ProdType;
                productTypeStrings[i] = vendorProductList[i].ProdTypeStr;
            }
            return EDSDatabaseAccessResult.Success;
        }
        #endregion

        #region ACM internal use

        /// <summary>
        /// Checks only m_dbAccess, not the file flag. A later SetDBFile on a missing path leaves
        /// the previous DBAccess in place, so this still commits on that connection. Before any
        /// successful SetDBFile it returns DBFileNotExisted. A false result from DBAccess becomes
        /// DataError.
        /// </summary>
        public EDSDatabaseAccessResult CommitEDSChanges()
        {
            if (m_dbAccess == null)
                return EDSDatabaseAccessResult.DBFileNotExisted;
            if (m_dbAccess.CommitTransaction())
                return EDSDatabaseAccessResult.Success;
            return EDSDatabaseAccessResult.DataError;
        }
        
        #endregion

        #region connection

        private void OpenConnection()
        {
            // Builds a new DBAccess for the current m_DBFile.
            m_dbAccess = new DBAccess(m_DBFile, "");
        }

        /// <summary>
        /// An SQLiteException thrown by Dispose is swallowed, so a retry loop can still reopen.
        /// Other exception types propagate. The field is not reset, so a second close calls Dispose
        /// on the same object again.
        /// </summary>
        private void CloseConnection()
        {
            try
            {
                if (m_dbAccess != null)
                    m_dbAccess.Dispose();
            }
            catch (SQLiteException)
            {
            }
        }

        /// <summary>
        /// Used between retry attempts. After it runs, m_dbAccess is a new instance on the same
        /// file, and the next attempt uses that instance.
        /// </summary>
        private void refreshSqlConnection()
        {
            CloseConnection();
            OpenConnection();
        }

        public void Dispose()
        {
            CloseConnection();
        }

        #endregion

        #region database access functions
        /// <summary>
        /// All three loads run even when an earlier one fails, and each failed list is left null.
        /// The result is false when any load returned a negative code.
        /// </summary>
        private bool loadTables()
        {
            bool ret = true;

            if (getAllCategoryItems(out categoryItems) < 0)
                ret = false;

            if (getAllDNetVersionItems(out dNetVersionItems) < 0)
                ret = false;

            if (getAllPortItems(out portItems) < 0)
                ret = false;

            return ret;
        }

        /// <summary>
        /// Shared retry pattern. An SQLiteException is logged, then the method sleeps, reconnects
        /// and tries again. Any other exception returns RET_FAILURE at once with no retry. Success
        /// breaks out of the loop. Example: three SQLite failures and then success wait 100, 150
        /// and 200 ms and return RET_TRUE. Four failures return RET_DATABASE_BUSY after about 450
        /// ms of waiting.
        /// </summary>
        private int getAllCategoryItems(out List<CategoryItem> items)
        {
            items = null;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    items = m_dbAccess.GetAllCategoryItems();
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - read all CategoryItem - \"{0}\" - {1}",
                        se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(100 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - read all CategoryItem - \"{0}\" - {1}",
                        e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            return RET_TRUE;
        }

        /// <summary>
        /// Same retry pattern and timings as getAllCategoryItems, reading the DeviceNet version
        /// table into the out list; the list stays null on any failure.
        /// </summary>
        private int getAllDNetVersionItems(out List<DNetVersionItem> items)
        {
            items = null;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    items = m_dbAccess.GetAllDNetVersionItems();
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - read all DNetVersionItem - \"{0}\" - {1}",
                        se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(100 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - read all DNetVersionItem - \"{0}\" - {1}",
                        e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            return RET_TRUE;
        }

        /// <summary>
        /// Same retry pattern and timings, reading the port table; the list stays null on any
        /// failure.
        /// </summary>
        private int getAllPortItems(out List<PortItem> items)
        {
            items = null;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    items = m_dbAccess.GetAllPortItems();
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - read all PortItem - \"{0}\" - {1}",
                        se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(100 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - read all PortItem - \"{0}\" - {1}",
                        e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            return RET_TRUE;
        }

        /// <summary>
        /// Maps DeleteEDSInfo's bool to RET_TRUE or RET_FALSE, or returns the busy or failure code.
        /// The waits match the other 100 + i * 50 ms loops.
        /// </summary>
        private int deleteEDSInfo(string strASAKey)
        {
            bool ret = false;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    ret = m_dbAccess.DeleteEDSInfo(strASAKey);
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - delete ASAKey \"{0}\" - \"{1}\" - {2}",
                        strASAKey, se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(100 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - delete ASAKey \"{0}\" - \"{1}\" - {2}",
                        strASAKey, e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            if (ret)
                return RET_TRUE;
            return RET_FALSE;
        }

        /// <summary>
        /// Insert wrapper; a false result from WriteEDSInfo becomes RET_FALSE, which public callers
        /// map to Failure.
        /// </summary>
        private int writeEDSInfo(EDSInfo edsInfo)
        {
            bool ret = false;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    ret = m_dbAccess.WriteEDSInfo(edsInfo);
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - insert EDS, ASAKey = \"{0}\" - \"{1}\" - {2}",
                        edsInfo.EDSASAKey, se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(100 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - insert EDS, ASAKey \"{0}\" - \"{1}\" - {2}",
                        edsInfo.EDSASAKey, e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            if (ret)
                return RET_TRUE;
            return RET_FALSE;
        }

        /// <summary>
        /// Returns three kinds of result: RET_TRUE, RET_FALSE, or a negative error. addEDSInfo can
        /// then tell "absent" apart from "could not check" and pass the error on.
        /// </summary>
        private int isASAKeyExist(string strASAkey)
        {
            bool ret = false;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    ret = m_dbAccess.IsASAKeyExist(strASAkey);
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - check if ASAKey existed, ASAKey \"{0}\" - \"{1}\" - {2}",
                        strASAkey, se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(100 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - check if ASAKey existed, ASAKey \"{0}\" - \"{1}\" - {2}",
                        strASAkey, e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            if (ret)
                return RET_TRUE;
            return RET_FALSE;
        }

        /// <summary>
        /// Called from createImplementedCategories, which does not examine this return code.
        /// </summary>
        private int writeCategoryItem(CategoryItem newItem)
        {
            bool ret = false;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    ret = m_dbAccess.WriteCategoryItem(newItem);
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - write CategoryItem, CLSID:\"{0}\", Name:\"{1}\" - \"{2}\" - {3}",
                        newItem.CLSID, newItem.Name, se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(100 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - write CategoryItem, CLSID:\"{0}\", Name:\"{1}\" - \"{2}\" - {3}",
                        newItem.CLSID, newItem.Name, e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            if (ret)
                return RET_TRUE;
            return RET_FALSE;
        }

        /// <summary>
        /// Called from createDNetVersions, which does not examine this return code; same retry
        /// timings as the other writers.
        /// </summary>
        private int writeDNetVersionItem(DNetVersionItem newItem)
        {
            bool ret = false;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    ret = m_dbAccess.WriteDNetVersionItem(newItem);
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - write DNetVersionItem, Version:\"{0}\", Applet:\"{1}\" - \"{2}\" - {3}",
                        newItem.Version, newItem.Applet, se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(100 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - write CategoryItem, Version:\"{0}\", Applet:\"{1}\" - \"{2}\" - {3}",
                        newItem.Version, newItem.Applet, e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            if (ret)
                return RET_TRUE;
            return RET_FALSE;
        }

        /// <summary>
        /// Called from createPorts, which does not examine this return code; same retry timings as
        /// the other writers.
        /// </summary>
        private int writePortItem(PortItem newItem)
        {
            bool ret = false;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    ret = m_dbAccess.WritePortItem(newItem);
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - write PortItem, Name:\"{0}\", CLSID:\"{1}\" - \"{2}\" - {3}",
                        newItem.Name, newItem.CLSID, se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(100 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - write PortItem, Name:\"{0}\", CLSID:\"{1}\" - \"{2}\" - {3}",
                        newItem.Name, newItem.CLSID, e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            if (ret)
                return RET_TRUE;
            return RET_FALSE;
        }

        /// <summary>
        /// The existence check and the write share one try block, so a retry repeats both. The
        /// choice between update and insert is then made again on the fresh connection.
        /// </summary>
        private int writeExternalID(ExternalID newID)
        {
            bool ret = false;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    if (m_dbAccess.IsExternalIDExist(newID.Name))
                        ret = m_dbAccess.UpdateExternalID(newID);
                    else
                        ret = m_dbAccess.WriteExternalID(newID);
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - write ExternalID, Name:\"{0}\", Data:\"{1}\" - \"{2}\" - {3}",
                        newID.Name, newID.Data, se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(100 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - write ExternalID, Name:\"{0}\", Data:\"{1}\" - \"{2}\" - {3}",
                        newID.Name, newID.Data, e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            if (ret)
                return RET_TRUE;
            return RET_FALSE;
        }

        /// <summary>
        /// Upsert keyed by Name, with the existence check repeated on each retry just as in
        /// writeExternalID.
        /// </summary>
        private int writeClassMapping(ClassMapping newClassMapping)
        {
            bool ret = false;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    if (m_dbAccess.IsClassMappingExist(newClassMapping.Name))
                        ret = m_dbAccess.UpdateClassMapping(newClassMapping);
                    else
                        ret = m_dbAccess.WriteClassMapping(newClassMapping);
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - write ClassMapping, Name:\"{0}\", Data:\"{1}\" - \"{2}\" - {3}",
                        newClassMapping.Name, newClassMapping.Data, se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(100 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - write ClassMapping, Name:\"{0}\", Data:\"{1}\" - \"{2}\" - {3}",
                        newClassMapping.Name, newClassMapping.Data, e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            if (ret)
                return RET_TRUE;
            return RET_FALSE;
        }

        /// <summary>
        /// Existence is judged by DBAccess from the whole LocalizedProductName object, not from a
        /// single name field. A retry repeats both the check and the write.
        /// </summary>
        private int writeLocalizedProdcutName(LocalizedProductName newProductName)
        {
            bool ret = false;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    if (m_dbAccess.IsLocalizedProductNameExist(newProductName))
                        ret = m_dbAccess.UpdateLocalizedProductName(newProductName);
                    else
                        ret = m_dbAccess.WriteLocalizedProductName(newProductName);
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - write LocalizedProductName, EDSASAKey:\"{0}\" - \"{1}\" - {2}",
                        newProductName.EDSASAKey, se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(100 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - write LocalizedProductName, EDSASAKey:\"{0}\" - \"{1}\" - {2}",
                        newProductName.EDSASAKey, e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            if (ret)
                return RET_TRUE;
            return RET_FALSE;
        }

        /// <summary>
        /// Returns the deleted-row count itself rather than a bool code, so 0 means nothing
        /// matched. Retry waits here are shorter: 30, 80 and 130 ms.
        /// </summary>
        private int deleteLocalizedProductName(string asaKey)
        {
            int ret = 0;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    ret = m_dbAccess.DeleteLocalizedProductNames(asaKey);
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - delete LocalizedProductName, EDSASAKey:\"{0}\" - \"{1}\" - {2}",
                        asaKey, se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(30 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - delete LocalizedProductName, EDSASAKey:\"{0}\" - \"{1}\" - {2}",
                        asaKey, e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            return ret;
        }

        /// <summary>
        /// Returns 1 or 0 rather than RET_TRUE or RET_FALSE, though the values are the same. Retry
        /// waits are 20, 50 and 80 ms.
        /// </summary>
        private int deleteExternalID(string strASAKey)
        {
            bool ret = false;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    ret = m_dbAccess.DeleteExternalID(strASAKey);
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - delete External ID ASAKey = \"{0}\" - \"{1}\" - {2}",
                        strASAKey, se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(20 + i * 30);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - delete External ID ASAKey = \"{0}\" - \"{1}\" - {2}",
                        strASAKey, e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            if (ret)
                return 1;
            return 0;
        }

        /// <summary>
        /// Same result codes and retry timings as deleteExternalID: 1 for a removed row, 0 for
        /// none, or a negative error.
        /// </summary>
        private int deleteClassMapping(string guid)
        {
            bool ret = false;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    ret = m_dbAccess.DeleteClassMapping(guid);
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - delete Class Mapping GUID = \"{0}\" - \"{1}\" - {2}",
                        guid, se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(20 + i * 30);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - delete Class Mapping GUID = \"{0}\" - \"{1}\" - {2}",
                        guid, e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            if (ret)
                return 1;
            return 0;
        }

        /// <summary>
        /// Returns RET_UPDATED or RET_NOT_UPDATED instead of RET_TRUE or RET_FALSE. RegisterEDSInfo
        /// can then report ASAKeyExisted for an update and Failure for a rejected one.
        /// </summary>
        private int updateEDSInfo(EDSInfo edsInfo)
        {
            bool ret = false;
            for (int i = 0; i < MAXRETRY; ++i)
            {
                try
                {
                    ret = m_dbAccess.UpdateEDSInfo(edsInfo);
                }
                catch (SQLiteException se)
                {
                    Trace.WriteLine(string.Format("Exception - update EDS, ASAKey \"{0}\" - \"{1}\" - {2}",
                        edsInfo.EDSASAKey, se.Message, DateTime.Now.ToString()));
                    if (i >= MAXRETRY - 1)
                        return RET_DATABASE_BUSY;
                    Thread.Sleep(100 + i * 50);
                    refreshSqlConnection();
                    continue;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(string.Format("Exception - update EDS, ASAKey \"{0}\" - \"{1}\" - {2}",
                        edsInfo.EDSASAKey, e.Message, DateTime.Now.ToString()));
                    return RET_FAILURE;
                }
                break;
            }

            if (ret)
                return RET_UPDATED;
            return RET_NOT_UPDATED;
        }

        #endregion
    }
}

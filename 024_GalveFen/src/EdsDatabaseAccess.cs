/*
 * Serves a local SQLite database of device description records to COM callers, with lookups by
 * key, a paged scan of every record, vendor and product-type strings, class mappings, external IDs
 * and a file hash check. A constructor takes the database path or reads it from the registry, then
 * opens one connection and caches three small lookup tables; each record stores its categories,
 * network versions and ports as comma-separated positions into those tables. Every public method
 * runs the same gates in order (license flag, file presence, lazy re-initialization) before
 * touching the database. Key and paging queries retry up to five times on SQLite errors, reopening
 * the connection between tries. The paged scan keeps a reader open across calls, so it must run as
 * QueryEDSInfoBegin, then QueryEDSInfo as often as needed, then QueryEDSInfoEnd.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using System.IO;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Diagnostics;

namespace GalveFen
{
    /// <summary>
    /// COM-visible implementation of three access interfaces plus IDisposable; all state lives in
    /// one instance, so one open connection, one cached set of lookup tables and at most one paged
    /// scan exist per object.
    /// </summary>
    [Guid("7BF06D9F-63D2-442C-9539-3755B2F071C4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class EdsDatabaseAccess : IEdsDatabaseAccess, IDisposable, IEdsDatabaseAccess2, IEdsDatabaseAccess3
    {
        /// <summary>
        /// Internal status codes returned by the retrying helpers; the public methods map them onto
        /// EDSDatabaseAccessResult values.
        /// </summary>
        const int RS_VALUE_TRUE = 1;
        const int RS_VALUE_FALSE = 0;
        /// <summary>
        /// Returned when a non-SQLite exception is caught, which ends the retry loop at once; it
        /// maps to DataError.
        /// </summary>
        const int RS_VALUE_FALSE_OTHER_ERROR = -1;
        /// <summary>
        /// Returned when the fifth attempt still throws an SQLiteException; it maps to
        /// DatabaseBusy.
        /// </summary>
        const int RS_VALUE_FALSE_DATABASE_BUSY = -2;

        /// <summary>
        /// Holds the random challenge last produced by LicenseCode; ValidateLicense derives the
        /// expected answer from it.
        /// </summary>
        int licenseMessage = 0;
        /// <summary>
        /// Starts as true, and ValidateLicense only ever assigns true, so the LicenseNotBeValidated
        /// gate in each public method passes with the code as written.
        /// </summary>
        bool licenseValidated = true;

        /// <summary>
        /// True only after the connection opened and all three lookup tables loaded; while false,
        /// each public method calls initialize again before doing work.
        /// </summary>
        bool initSuccess = false;
        /// <summary>
        /// Stays true until initialize runs, which only happens when the database file was found,
        /// so a missing file makes every public method return DBFileNotExisted.
        /// </summary>
        bool dbFileNotExisted = true;

        #region SQLite Objects
        /// <summary>
        /// Single connection shared by all queries; CloseConnection sets it to null and
        /// OpenConnection replaces it.
        /// </summary>
        SQLiteConnection edsDBConnection;
        /// <summary>
        /// Command object created from the connection; the full-table scans overwrite its
        /// CommandText before each use, and the same object is handed to DBAccess.
        /// </summary>
        SQLiteCommand sqlCommand;
        #endregion

        /// <summary>
        /// Database path from the constructor argument or from the registry; it may be null when
        /// the registry lookup fails.
        /// </summary>
        string dbFile;
        /// <summary>
        /// Open cursor of the paged scan, kept between QueryEDSInfoBegin, QueryEDSInfo and
        /// QueryEDSInfoEnd calls; CloseConnection closes it and sets it to null.
        /// </summary>
        SQLiteDataReader dbReader;

        // temponary data
        List<RSEdsInfo> tempRSEdsInfos;

        // new define for reduce the DB data size(Category, DNetVersion, and Port)
        DBAccess dbAccess;
        /// <summary>
        /// Lookup tables loaded by getStableTablesData; records refer to their entries by
        /// zero-based position, so the list order must match the positions stored in the index
        /// columns.
        /// </summary>
        List<CategoryItem> categoryItems;
        List<DNetVersionItem> dNetVersionItems;
        List<PortItem> portItems;

        public EdsDatabaseAccess(string dbFile)
        {
            // The path is stored even if the file is absent, leaving initSuccess false and
            // dbFileNotExisted true.
            this.dbFile = dbFile;
            if (File.Exists(dbFile))
            {
                this.initialize();
            }
        }
        public EdsDatabaseAccess()
        {
            // A null result means some registry key or the value was missing; no connection is
            // attempted then.
            dbFile = getDBFileFromRegistry();
            if (dbFile != null)
            {
                if (File.Exists(dbFile))
                {
                    this.initialize();
                }
            }
        }
        /// <summary>
        /// Opens a fresh connection and loads the lookup tables; initSuccess becomes true only if
        /// both succeed, and callers retry this lazily whenever it is false.
        /// </summary>
        private void initialize()
        {
            // Cleared before anything else, because this method is reached only after the file was
            // seen to exist.
            dbFileNotExisted = false;
            // Drops any connection, reader or DBAccess left from an earlier attempt so a retry
            // starts clean.
            CloseConnection();
            if (!OpenConnection())
            {
                initSuccess = false;
                return;
            }
            // getStableTablesData returns RS_VALUE_TRUE (1) on success; a busy or other-error
            // result leaves initSuccess false.
            if (1 == getStableTablesData())
            {
                initSuccess = true;
            }
            else
            {
                initSuccess = false;
            }
        }
        /// <summary>
        /// Walks HKEY_LOCAL_MACHINE\SOFTWARE, then a vendor key, then EDS, and returns the
        /// RSEDS_DB_FILE value as a string; any missing step returns null and leaves
        /// dbFileNotExisted true.
        /// </summary>
        private string getDBFileFromRegistry()
        {
            dbFileNotExisted = true;
            RegistryKey HKLM = Registry.LocalMachine;
            RegistryKey software = HKLM.OpenSubKey("SOFTWARE");
            if (software == null)
            {
                return null;
            }
            RegistryKey RSSoft = software.OpenSubKey("Fenlevio Software");
            if (RSSoft == null)
            {
                return null;
            }
            RegistryKey EDS = RSSoft.OpenSubKey("EDS");
            if (EDS == null)
            {
                return null;
            }
            object v = EDS.GetValue("RSEDS_DB_FILE");
            if (v == null)
            {
                return null;
            }
            // ToString accepts any value type stored in the registry, so a non-string value still
            // yields a path string.
            string dbFile = v.ToString();
            return dbFile;
        }
        private void initTempDBData()
        {
            categoryItems = new List<CategoryItem>();
            dNetVersionItems = new List<DNetVersionItem>();
            portItems = new List<PortItem>();
        }

        #region Database sub APIs
        /// <summary>
        /// Returns RS_VALUE_TRUE or RS_VALUE_FALSE from DBAccess, or an error code after retries;
        /// the public IsASAKeyExist maps RS_VALUE_FALSE to NotHaveThisASAKey.
        /// </summary>
        int isASAKeyExist(string strASAKey)
        {
            bool isExisted = false;
            // Up to five attempts; only SQLiteException leads to another try, and a successful
            // call leaves the loop through the break at its end.
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    isExisted = dbAccess.IsASAKeyExist(strASAKey);
                }
                catch (SQLiteException ex)
                {
                    Trace.WriteLine(string.Format("Exception: IsASAKeyExist, ASAKey = \"{0}\" - \"{1}\" - {2}", strASAKey, ex.Message, DateTime.Now.ToString()));
                    // On the fifth failure (i == 4) no sleep or reconnect happens; the busy code
                    // is returned straight away.
                    if (i >= 4)
                    {
                        return RS_VALUE_FALSE_DATABASE_BUSY;
                    }
                    else
                    {
                        // Waits 50 + 30 * i ms, so the four waits are 50, 80, 110 and 140 ms, 380
                        // ms in all before giving up.
                        System.Threading.Thread.Sleep(50 + 30 * i);     // Sleep 50ms, and then 80ms
                        // Reconnecting replaces the connection, the command and dbAccess, so the
                        // next attempt calls the new DBAccess object.
                        refreshSqlConnection();
                        continue;   // continue for loop
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception type is not retried, since waiting would not change the
                    // outcome.
                    Trace.WriteLine(string.Format("Exception: IsASAKeyExist, ASAKey = \"{0}\" - \"{1}\" - {2}", strASAKey, ex.Message, DateTime.Now.ToString()));
                    return RS_VALUE_FALSE_OTHER_ERROR;
                }
                // Reached only when the try block finished without throwing.
                break;  // Break the for loop
            }

            if (isExisted)
            {
                return RS_VALUE_TRUE;
            }
            return RS_VALUE_FALSE;
        }
        /// <summary>
        /// Loads all three lookup tables in one attempt, so a failure on the third table repeats
        /// the first two on the next try; same five-attempt schedule as the other retrying helpers.
        /// </summary>
        int getStableTablesData()
        {
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    // Category Items
                    categoryItems = dbAccess.GetAllCategoryItems();
                    // DNet Version Item
                    dNetVersionItems = dbAccess.GetAllDNetVersionItems();
                    // Port Item
                    portItems = dbAccess.GetAllPortItems();
                }
                catch (SQLiteException ex)
                {
                    Trace.WriteLine(string.Format("Exception - read 3 items tables - \"{0}\" - {1}", ex.Message, DateTime.Now.ToString()));
                    if (i >= 4)
                    {
                        return RS_VALUE_FALSE_DATABASE_BUSY;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(50 + 30 * i);     // Sleep 50ms, and then 80ms, 110ms...
                        refreshSqlConnection();
                        continue;   // continue for loop
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Exception - read 3 items tables - \"{0}\" - {1}", ex.Message, DateTime.Now.ToString()));
                    return RS_VALUE_FALSE_OTHER_ERROR;
                }
                break;  // Break the for loop
            }
            return RS_VALUE_TRUE;
        }
        /// <summary>
        /// Fills an existing RSEdsInfo from the current reader row so the paged scan can reuse its
        /// buffered objects; integer columns go through Convert.ToInt32 on GetValue, which accepts
        /// any numeric storage type SQLite returns.
        /// </summary>
        RSEdsInfo copyRSEdsInfoFromSQLiteDataReader(RSEdsInfo rsEdsInfo, SQLiteDataReader ceReader)
        {
            if (rsEdsInfo.EDSBasicInfo == null)
            {
                rsEdsInfo.EDSBasicInfo = new RSEdsBasicInfo();
            }
            // Column 0 is read without a null check, so the key column must never hold NULL.
            rsEdsInfo.EDSBasicInfo.EDSASAKey = ceReader.GetString(0);
            if (ceReader.IsDBNull(1))
            {
                rsEdsInfo.EDSBasicInfo.VendorName = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.VendorName = ceReader.GetString(1);
            }
            if (ceReader.IsDBNull(2))
            {
                rsEdsInfo.EDSBasicInfo.ProductName = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.ProductName = ceReader.GetString(2);
            }
            if (ceReader.IsDBNull(3))
            {
                rsEdsInfo.EDSBasicInfo.DefaultIcon = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.DefaultIcon = ceReader.GetString(3);
            }
            if (ceReader.IsDBNull(4))
            {
                // A NULL integer column sets the matching Is...Null flag instead of writing a
                // value.
                rsEdsInfo.EDSBasicInfo.IsNoIconSpecifiedNull = true;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.NoIconSpecified = Convert.ToInt32(ceReader.GetValue(4));
            }
            if (ceReader.IsDBNull(5))
            {
                rsEdsInfo.EDSBasicInfo.EDSFileName = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.EDSFileName = ceReader.GetString(5);
            }
            if (ceReader.IsDBNull(6))
            {
                rsEdsInfo.EDSBasicInfo.IsFileVersionNull = true;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.FileVersion = Convert.ToInt32(ceReader.GetValue(6));
            }
            if (ceReader.IsDBNull(7))
            {
                rsEdsInfo.EDSBasicInfo.DNetApplet = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.DNetApplet = ceReader.GetString(7);
            }
            if (ceReader.IsDBNull(8))
            {
                rsEdsInfo.EDSBasicInfo.TopologyChassis = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.TopologyChassis = ceReader.GetString(8);
            }
            if (ceReader.IsDBNull(9))
            {
                rsEdsInfo.EDSBasicInfo.TopologyDevice = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.TopologyDevice = ceReader.GetString(9);
            }
            if (ceReader.IsDBNull(10))
            {
                // Unlike the other text columns, a NULL TopologyCatalog becomes an empty string,
                // not null.
                rsEdsInfo.EDSBasicInfo.TopologyCatalog = "";
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.TopologyCatalog = ceReader.GetString(10);
            }
            if (ceReader.IsDBNull(11))
            {
                rsEdsInfo.EDSBasicInfo.IsMajorVersionNull = true;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.MajorVersion = Convert.ToInt32(ceReader.GetValue(11));
            }
            if (ceReader.IsDBNull(12))
            {
                rsEdsInfo.EDSBasicInfo.IsMinorVersionNull = true;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.MinorVersion = Convert.ToInt32(ceReader.GetValue(12));
            }
            if (ceReader.IsDBNull(13))
            {
                rsEdsInfo.EDSBasicInfo.IsUseThisMinorVersionNull = true;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.UseThisMinorVersion = Convert.ToInt32(ceReader.GetValue(13));
            }
            if (ceReader.IsDBNull(14))
            {
                rsEdsInfo.EDSBasicInfo.IsAlphaVersionNull = true;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.AlphaVersion = Convert.ToInt32(ceReader.GetValue(14));
            }
            if (ceReader.IsDBNull(15))
            {
                rsEdsInfo.EDSBasicInfo.Slots = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.Slots = ceReader.GetString(15);
            }

            // Query implentment category info:
            getCategoriesForRSEdsInfo(ceReader, 16, rsEdsInfo);
            // Query DNetworkVersions category info:
            getdNetVersionsForRSEdsInfo(ceReader, 17, rsEdsInfo);
            // Query Port category info:
            getPortsForRSEdsInfo(ceReader, 18, rsEdsInfo);

            // Columns past 18 are optional; FieldCount decides which groups exist, e.g. a
            // 23-column table gets the hash and the three HART strings but not the revision
            // adjustments.
            if (ceReader.FieldCount >= 20)
            {
                // All rows of one reader share FieldCount, so a skipped group is skipped for every
                // row of that scan.
                if (ceReader.IsDBNull(19))
                {
                    rsEdsInfo.EDSBasicInfo.SHA256 = null;
                }
                else
                {
                    rsEdsInfo.EDSBasicInfo.SHA256 = ceReader.GetString(19);
                }
            }
            if (ceReader.FieldCount >=23)
            {
                if (ceReader.IsDBNull(20))
                {
                    rsEdsInfo.EDSBasicInfo.HARTManufacturerName = null;
                }
                else
                {
                    rsEdsInfo.EDSBasicInfo.HARTManufacturerName = ceReader.GetString(20);
                }
                if (ceReader.IsDBNull(21))
                {
                    rsEdsInfo.EDSBasicInfo.HARTPrivateLabelName = null;
                }
                else
                {
                    rsEdsInfo.EDSBasicInfo.HARTPrivateLabelName = ceReader.GetString(21);
                }
                if (ceReader.IsDBNull(22))
                {
                    rsEdsInfo.EDSBasicInfo.HARTProductTypeString = null;
                }
                else
                {
                    rsEdsInfo.EDSBasicInfo.HARTProductTypeString = ceReader.GetString(22);
                }
            }
            // Revision adjustments default to 0 when NULL, rather than using a null flag.
            if (ceReader.FieldCount >= 25)
            {
                if (ceReader.IsDBNull(23))
                {
                    rsEdsInfo.EDSBasicInfo.MajorRevisionAdjustment = 0;
                }
                else
                {
                    rsEdsInfo.EDSBasicInfo.MajorRevisionAdjustment = Convert.ToInt32(ceReader.GetValue(23));
                }
                if (ceReader.IsDBNull(24))
                {
                    rsEdsInfo.EDSBasicInfo.MinorRevisionAdjustment = 0;
                }
                else
                {
                    rsEdsInfo.EDSBasicInfo.MinorRevisionAdjustment = Convert.ToInt32(ceReader.GetValue(24));
                }
            }
            return rsEdsInfo;
        }
        /// <summary>
        /// Builds a new RSEdsInfo from the current row with the same column layout as
        /// copyRSEdsInfoFromSQLiteDataReader, but reads integer columns with GetInt32.
        /// </summary>
        RSEdsInfo createRSEdsInfoFromSQLiteDataReader(SQLiteDataReader ceReader)
        {
            RSEdsInfo rsEdsInfo = new RSEdsInfo();

            rsEdsInfo.EDSBasicInfo = new RSEdsBasicInfo();

            rsEdsInfo.EDSBasicInfo.EDSASAKey = ceReader.GetString(0);
            if (ceReader.IsDBNull(1))
            {
                rsEdsInfo.EDSBasicInfo.VendorName = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.VendorName = ceReader.GetString(1);
            }
            if (ceReader.IsDBNull(2))
            {
                rsEdsInfo.EDSBasicInfo.ProductName = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.ProductName = ceReader.GetString(2);
            }
            if (ceReader.IsDBNull(3))
            {
                rsEdsInfo.EDSBasicInfo.DefaultIcon = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.DefaultIcon = ceReader.GetString(3);
            }
            if (ceReader.IsDBNull(4))
            {
                rsEdsInfo.EDSBasicInfo.IsNoIconSpecifiedNull = true;
            }
            else
            {
                // GetInt32 is used here where the copy variant uses
                // Convert.ToInt32(GetValue(...)).
                rsEdsInfo.EDSBasicInfo.NoIconSpecified = ceReader.GetInt32(4);
            }
            if (ceReader.IsDBNull(5))
            {
                rsEdsInfo.EDSBasicInfo.EDSFileName = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.EDSFileName = ceReader.GetString(5);
            }
            if (ceReader.IsDBNull(6))
            {
                rsEdsInfo.EDSBasicInfo.IsFileVersionNull = true;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.FileVersion = ceReader.GetInt32(6);
            }
            if (ceReader.IsDBNull(7))
            {
                rsEdsInfo.EDSBasicInfo.DNetApplet = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.DNetApplet = ceReader.GetString(7);
            }
            if (ceReader.IsDBNull(8))
            {
                rsEdsInfo.EDSBasicInfo.TopologyChassis = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.TopologyChassis = ceReader.GetString(8);
            }
            if (ceReader.IsDBNull(9))
            {
                rsEdsInfo.EDSBasicInfo.TopologyDevice = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.TopologyDevice = ceReader.GetString(9);
            }
            if (ceReader.IsDBNull(10))
            {
                rsEdsInfo.EDSBasicInfo.TopologyCatalog = "";
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.TopologyCatalog = ceReader.GetString(10);
            }
            if (ceReader.IsDBNull(11))
            {
                rsEdsInfo.EDSBasicInfo.IsMajorVersionNull = true;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.MajorVersion = ceReader.GetInt32(11);
            }
            if (ceReader.IsDBNull(12))
            {
                rsEdsInfo.EDSBasicInfo.IsMinorVersionNull = true;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.MinorVersion = ceReader.GetInt32(12);
            }
            if (ceReader.IsDBNull(13))
            {
                rsEdsInfo.EDSBasicInfo.IsUseThisMinorVersionNull = true;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.UseThisMinorVersion = ceReader.GetInt32(13);
            }
            if (ceReader.IsDBNull(14))
            {
                rsEdsInfo.EDSBasicInfo.IsAlphaVersionNull = true;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.AlphaVersion = ceReader.GetInt32(14);
            }
            if (ceReader.IsDBNull(15))
            {
                rsEdsInfo.EDSBasicInfo.Slots = null;
            }
            else
            {
                rsEdsInfo.EDSBasicInfo.Slots = ceReader.GetString(15);
            }

            // Query implentment category info:
            getCategoriesForRSEdsInfo(ceReader, 16, rsEdsInfo);
            // Query DNetworkVersions category info:
            getdNetVersionsForRSEdsInfo(ceReader, 17, rsEdsInfo);
            // Query Port category info:
            getPortsForRSEdsInfo(ceReader, 18, rsEdsInfo);

            if (ceReader.FieldCount >= 20)
            {
                if (ceReader.IsDBNull(19))
                {
                    rsEdsInfo.EDSBasicInfo.SHA256 = null;
                }
                else
                {
                    rsEdsInfo.EDSBasicInfo.SHA256 = ceReader.GetString(19);
                }
            }
            if (ceReader.FieldCount >= 23)
            {
                if (ceReader.IsDBNull(20))
                {
                    rsEdsInfo.EDSBasicInfo.HARTManufacturerName = null;
                }
                else
                {
                    rsEdsInfo.EDSBasicInfo.HARTManufacturerName = ceReader.GetString(20);
                }
                if (ceReader.IsDBNull(21))
                {
                    rsEdsInfo.EDSBasicInfo.HARTPrivateLabelName = null;
                }
                else
                {
                    rsEdsInfo.EDSBasicInfo.HARTPrivateLabelName = ceReader.GetString(21);
                }
                if (ceReader.IsDBNull(22))
                {
                    rsEdsInfo.EDSBasicInfo.HARTProductTypeString = null;
                }
                else
                {
                    rsEdsInfo.EDSBasicInfo.HARTProductTypeString = ceReader.GetString(22);
                }
            }
            if (ceReader.FieldCount >= 25)
            {
                if (ceReader.IsDBNull(23))
                {
                    rsEdsInfo.EDSBasicInfo.MajorRevisionAdjustment = 0;
                }
                else
                {
                    rsEdsInfo.EDSBasicInfo.MajorRevisionAdjustment = ceReader.GetInt32(23);
                }
                if (ceReader.IsDBNull(24))
                {
                    rsEdsInfo.EDSBasicInfo.MinorRevisionAdjustment = 0;
                }
                else
                {
                    rsEdsInfo.EDSBasicInfo.MinorRevisionAdjustment = ceReader.GetInt32(24);
                }
            }
            return rsEdsInfo;
        }

        /// <summary>
        /// Turns the category position list in column rederIndex into parallel CLSID and name
        /// arrays; a NULL column sets both arrays to null, and an empty string yields two empty
        /// arrays.
        /// </summary>
        void getCategoriesForRSEdsInfo(SQLiteDataReader ceReader, int rederIndex, RSEdsInfo edsInfo)
        {
            if (ceReader.IsDBNull(rederIndex))
            {
                edsInfo.ImplementedCategoryCLSIDs = null;
                edsInfo.ImplementedCategoryNames = null;
                return;
            }
            string strCategoryIndexes = ceReader.GetString(rederIndex);
            // Example: with four category items, "1,3" gives positions [1, 3], so the arrays
            // become the CLSIDs and names of items 1 and 3.
            int[] intCategoryIndex = parseStringToIntArray(strCategoryIndexes);

            // When the lookup list is null the arrays are left as they were on edsInfo.
            if (categoryItems != null)
            {
                edsInfo.ImplementedCategoryNames = new string[intCategoryIndex.Length];
                edsInfo.ImplementedCategoryCLSIDs = new string[intCategoryIndex.Length];
                for (int ii = 0; ii < intCategoryIndex.Length; ii++)
                {
                    // A position past the list end stops filling: with four items and "1,7", slot
                    // 0 is set, the trace names count 8, and slot 1 stays null.
                    if (intCategoryIndex[ii] >= categoryItems.Count)
                    {
                        Trace.WriteLine(string.Format("DB data error, ASAKey = \"{0}\", Cateogry Item has less than {1} count.", edsInfo.EDSBasicInfo.EDSASAKey, intCategoryIndex[ii] + 1));
                        return;
                    }
                    edsInfo.ImplementedCategoryCLSIDs[ii] = categoryItems[intCategoryIndex[ii]].CLSID;
                    edsInfo.ImplementedCategoryNames[ii] = categoryItems[intCategoryIndex[ii]].Name;
                }
            }
        }
        /// <summary>
        /// Same resolution as categories, but against the network-version list, producing parallel
        /// version and applet arrays.
        /// </summary>
        void getdNetVersionsForRSEdsInfo(SQLiteDataReader ceReader, int rederIndex, RSEdsInfo edsInfo)
        {
            if (ceReader.IsDBNull(rederIndex))
            {
                edsInfo.DeviceNetApplets = null;
                edsInfo.DeviceNetVersions = null;
                return;
            }
            string strDNetVersionIndexes = ceReader.GetString(rederIndex);
            int[] intDNetVersionIndex = parseStringToIntArray(strDNetVersionIndexes);

            if (dNetVersionItems != null)
            {
                edsInfo.DeviceNetApplets = new string[intDNetVersionIndex.Length];
                edsInfo.DeviceNetVersions = new string[intDNetVersionIndex.Length];
                for (int ii = 0; ii < intDNetVersionIndex.Length; ii++)
                {
                    if (intDNetVersionIndex[ii] >= dNetVersionItems.Count)
                    {
                        Trace.WriteLine(string.Format("DB data error, ASAKey = \"{0}\", Device Net Version Item has less than {1} count.", edsInfo.EDSBasicInfo.EDSASAKey, intDNetVersionIndex[ii] + 1));
                        return;
                    }
                    edsInfo.DeviceNetVersions[ii] = dNetVersionItems[intDNetVersionIndex[ii]].Version;
                    edsInfo.DeviceNetApplets[ii] = dNetVersionItems[intDNetVersionIndex[ii]].Applet;
                }
            }
        }
        /// <summary>
        /// Same resolution against the port list, producing parallel name and CLSID arrays.
        /// </summary>
        void getPortsForRSEdsInfo(SQLiteDataReader ceReader, int rederIndex, RSEdsInfo edsInfo)
        {
            if (ceReader.IsDBNull(rederIndex))
            {
                edsInfo.PortCLSIDs = null;
                edsInfo.PortNames = null;
                return;
            }
            string strPortIndexes = ceReader.GetString(rederIndex);
            int[] intPortIndex = parseStringToIntArray(strPortIndexes);

            if (portItems != null)
            {
                edsInfo.PortCLSIDs = new string[intPortIndex.Length];
                edsInfo.PortNames = new string[intPortIndex.Length];
                for (int ii = 0; ii < intPortIndex.Length; ii++)
                {
                    if (intPortIndex[ii] >= portItems.Count)
                    {
                        Trace.WriteLine(string.Format("DB data error, ASAKey = \"{0}\", Port Item has less than {1} count.", edsInfo.EDSBasicInfo.EDSASAKey, intPortIndex[ii] + 1));
                        return;
                    }
                    edsInfo.PortNames[ii] = portItems[intPortIndex[ii]].Name;
                    edsInfo.PortCLSIDs[ii] = portItems[intPortIndex[ii]].CLSID;
                }
            }
        }
        /// <summary>
        /// Retrying wrapper around _getRSEdsInfo; RS_VALUE_TRUE with a null record means the key
        /// was not found, which callers report as NotHaveThisASAKey.
        /// </summary>
        int getRSEdsInfo(string strASAKey, out RSEdsInfo rsEdsInfo)
        {
            // Set before the loop so every early return leaves a defined out value.
            rsEdsInfo = null;
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    rsEdsInfo = _getRSEdsInfo(strASAKey);
                }
                catch (SQLiteException ex)
                {
                    Trace.WriteLine(string.Format("Exception: GetRSEdsInfo - \"{0}\" - {1}", ex.Message, DateTime.Now.ToString()));
                    if (i >= 4)
                    {
                        return RS_VALUE_FALSE_DATABASE_BUSY;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(50 + 30 * i);     // Sleep 50ms, and then 80ms
                        refreshSqlConnection();
                        continue;   // continue for loop
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Exception: GetRSEdsInfo - \"{0}\" - {1}", ex.Message, DateTime.Now.ToString()));
                    return RS_VALUE_FALSE_OTHER_ERROR;
                }
                break;  // Break the for loop
            }
            return RS_VALUE_TRUE;
        }
        /// <summary>
        /// Runs a parameterized SELECT on a new command, so the key text never becomes part of the
        /// SQL and the shared sqlCommand used by the paged scan is not disturbed.
        /// </summary>
        RSEdsInfo _getRSEdsInfo(string strASAKey)
        {
            RSEdsInfo rsEdsInfo = null;

            using (SQLiteCommand keyCommand = edsDBConnection.CreateCommand())
            {
                keyCommand.CommandText = "SELECT * FROM [EDSInfo] WHERE EDSASAKey=@ASAKey";
                keyCommand.Parameters.AddWithValue("@ASAKey", strASAKey);
                using (SQLiteDataReader ceReader = keyCommand.ExecuteReader())
                {
                    // If several rows share the key, each replaces the previous one and the last
                    // row read is returned; no row leaves the result null.
                    while (ceReader.Read())
                    {
                        rsEdsInfo = createRSEdsInfoFromSQLiteDataReader(ceReader);
                    }

                    ceReader.Close();
                }
            }

            return rsEdsInfo;
        }

        /// <summary>
        /// Splits "a,b,c" into integers: null gives null, "" gives an empty array, and "4,0,2"
        /// gives [4, 0, 2]; a non-numeric part makes Convert.ToInt32 throw.
        /// </summary>
        int[] parseStringToIntArray(string str)
        {
            if (str == null)
            {
                return null;
            }
            if (str == "")
            {
                return new int[0];
            }
            // Split(',') on a one-number string such as "5" yields a single element, giving [5].
            string[] strs = str.Split(',');
            int[] values = new int[strs.Length];
            for (int i = 0; i < strs.Length; i++)
            {
                values[i] = Convert.ToInt32(strs[i]);
            }
            return values;
        }
        /// <summary>
        /// Reads every remaining row of the given reader into new objects; with a null reader it
        /// first runs a full-table SELECT on the shared sqlCommand.
        /// </summary>
        RSEdsInfo[] getAllRSEdsInfos(SQLiteDataReader reader)
        {
            if (reader == null)
            {
                sqlCommand.CommandText = string.Format("SELECT * FROM [EDSInfo]");
                reader = sqlCommand.ExecuteReader();
            }
            List<RSEdsInfo> edsInfos = new List<RSEdsInfo>();
            while (reader.Read())
            {
                RSEdsInfo rsEdsInfo = createRSEdsInfoFromSQLiteDataReader(reader);
                edsInfos.Add(rsEdsInfo);
            }
            return edsInfos.ToArray();
        }
        
        #endregion

        #region IEdsDatabaseAccess2, Queries with step:
        /// <summary>
        /// Retrying wrapper that starts the paged scan; a retry reconnects and then reissues the
        /// SELECT on the new command.
        /// </summary>
        int queryEDSInfoBegin()
        {
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    _queryEDSInfoBegin();
                }
                catch (SQLiteException ex)
                {
                    Trace.WriteLine(string.Format("Exception - QueryEDSInfoBegin - \"{0}\" - {1}", ex.Message, DateTime.Now.ToString()));
                    if (i >= 4)
                    {
                        return RS_VALUE_FALSE_DATABASE_BUSY;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(50 + 30 * i);     // Sleep 50ms, and then 80ms
                        refreshSqlConnection();
                        continue;   // continue for loop
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Exception - QueryEDSInfoBegin - \"{0}\" - {1}", ex.Message, DateTime.Now.ToString()));
                    return RS_VALUE_FALSE_OTHER_ERROR;
                }
                break;  // Break the for loop
            }

            return RS_VALUE_TRUE;
        }
        /// <summary>
        /// Opens the long-lived cursor over the whole table and ensures the reusable buffer exists;
        /// the buffer is kept across scans and only resized later.
        /// </summary>
        void _queryEDSInfoBegin()
        {
            sqlCommand.CommandText = string.Format("SELECT * FROM [EDSInfo]");
            dbReader = sqlCommand.ExecuteReader();
            if (tempRSEdsInfos == null)
            {
                tempRSEdsInfos = new List<RSEdsInfo>();
            }
        }
        /// <summary>
        /// Retrying wrapper for one page; count is both the requested page size and, on success,
        /// the number of records actually returned.
        /// </summary>
        int queryEDSInfo(out RSEdsInfo[] rsEdsInfos, ref int count)
        {
            rsEdsInfos = null;

            for (int i = 0; i < 5; i++)
            {
                try
                {
                    rsEdsInfos = _queryEDSInfo(ref count);
                }
                catch (SQLiteException ex)
                {
                    Trace.WriteLine(string.Format("Exception - QueryEDSInfo, and count = {0} - \"{1}\" - {2}", count, ex.Message, DateTime.Now.ToString()));
                    if (i >= 4)
                    {
                        return RS_VALUE_FALSE_DATABASE_BUSY;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(50 + 30 * i);     // Sleep 50ms, and then 80ms
                        refreshSqlConnection();
                        continue;   // continue for loop
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Exception - QueryEDSInfo, and count = {0} - \"{1}\" - {2}", count, ex.Message, DateTime.Now.ToString()));
                    return RS_VALUE_FALSE_OTHER_ERROR;
                }
                break;  // Break the for loop
            }
            return RS_VALUE_TRUE;
        }

        /// <summary>
        /// Returns the next page from dbReader: count 0 means all remaining rows as new objects,
        /// otherwise up to count rows copied into the reused buffer objects.
        /// </summary>
        RSEdsInfo[] _queryEDSInfo(ref int count)
        {
            int i = 0;
            RSEdsInfo[] result;
            // Example: with 250 rows left, count 0 returns all 250 and sets count to 250.
            if (count == 0)
            {
                result = getAllRSEdsInfos(dbReader);
                count = result.Length;
                return result;
            }

            // Resizes the buffer to exactly count entries so each row has an object to overwrite;
            // objects kept from the last page are reused, not recreated.
            clearTempEdsInfoList(count);

            // Example: count 100 with 30 rows left reads 30 rows and leaves i at 30.
            while (dbReader.Read())
            {
                copyRSEdsInfoFromSQLiteDataReader(tempRSEdsInfos[i], dbReader);
                i += 1;
                if (i >= count)
                {
                    result = tempRSEdsInfos.ToArray();
                    break;
                }
            }

            // real items < count:
            if (i < count)
            {
                // Removes unused tail entries from the end backward, so with count 100 and i 30
                // entries 99 down to 30 go and 30 remain.
                for (int j = count - 1; j >= i; j--)
                {
                    tempRSEdsInfos.Remove(tempRSEdsInfos[j]);
                }
            }
            // The array holds the same objects the buffer keeps, so the next page overwrites
            // records returned by this one.
            result = tempRSEdsInfos.ToArray();
            // Reports the real number read; 0 means the cursor is exhausted.
            count = i;
            return result;
        }
        #endregion

        #region Public Interface Exposed to COM
        // IEdsDatabaseAccess
        public EDSDatabaseAccessResult GetEDSInfo(string ASAKey, out RSEdsInfo rsEdsInfo)
        {
            // Looks up one record by key; the out value is cleared first so every non-success path
            // returns null.
            rsEdsInfo = null;

            // Each public method checks the license flag first, then file presence, then
            // initialization, in this order.
            if (!licenseValidated)
            {
                return EDSDatabaseAccessResult.LicenseNotBeValidated;
            }
            if (dbFileNotExisted)
            {
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            // Initialization is retried on demand, so a database that was busy at construction can
            // still be served later.
            if (!initSuccess)
            {
                initialize();
                if (!initSuccess)
                {
                    return EDSDatabaseAccessResult.DataError;
                }
            }

            // Busy and other errors are checked before the null test, because a failed lookup also
            // leaves the record null.
            int result = getRSEdsInfo(ASAKey, out rsEdsInfo);

            if (result == RS_VALUE_FALSE_DATABASE_BUSY)
            {
                return EDSDatabaseAccessResult.DatabaseBusy;
            }
            else if (result == RS_VALUE_FALSE_OTHER_ERROR)
            {
                return EDSDatabaseAccessResult.DataError;
            }
            // RS_VALUE_TRUE == result:
            if (rsEdsInfo == null)
            {
                // The query succeeded but matched no row.
                return EDSDatabaseAccessResult.NotHaveThisASAKey;
            }
            return EDSDatabaseAccessResult.Success;
        }
        // IEdsDatabaseAccess2
        public EDSDatabaseAccessResult QueryEDSInfoBegin()
        {
            // Starts a paged scan; the gates match GetEDSInfo, and the lookup tables are refreshed
            // first so the scan resolves against current data.
            if (!licenseValidated)
            {
                return EDSDatabaseAccessResult.LicenseNotBeValidated;
            }
            if (dbFileNotExisted)
            {
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            if (!initSuccess)
            {
                initialize();
                if (!initSuccess)
                {
                    return EDSDatabaseAccessResult.DataError;
                }
            }

            // Refresh all category items. Make sure all new added category items will be returned to client
            categoryItems.Clear();
            // Only the category list is reloaded here, outside the retry loop, so an SQLite error
            // from this call reaches the COM caller as an exception.
            categoryItems = dbAccess.GetAllCategoryItems();

            int result = queryEDSInfoBegin();
            if (result == RS_VALUE_FALSE_DATABASE_BUSY)
            {
                return EDSDatabaseAccessResult.DatabaseBusy;
            }
            else if (result == RS_VALUE_FALSE_OTHER_ERROR)
            {
                return EDSDatabaseAccessResult.DataError;
            }
            return EDSDatabaseAccessResult.Success;
        }
        void clearTempEdsInfoList(int count)
        {
            // Need to create new objects:
            if (tempRSEdsInfos.Count < count)
            {
                for (int i = tempRSEdsInfos.Count; i < count; i++)
                {
                    tempRSEdsInfos.Add(new RSEdsInfo() { EDSBasicInfo = new RSEdsBasicInfo()});
                }
            }
            else if (tempRSEdsInfos.Count > count)
            {
                for (int i = tempRSEdsInfos.Count - 1; i >= count; i--)
                {
                    tempRSEdsInfos.Remove(tempRSEdsInfos[i]);
                }
            }
        }
        // IEdsDatabaseAccess2
        public EDSDatabaseAccessResult QueryEDSInfo(out RSEdsInfo[] rsEdsInfos, ref int count)
        {
            // Returns one page of the scan begun by QueryEDSInfoBegin; it does not re-run
            // initialization.
            rsEdsInfos = null;

            if (!licenseValidated)
            {
                return EDSDatabaseAccessResult.LicenseNotBeValidated;
            }
            if (dbFileNotExisted)
            {
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            // A negative count, or no buffer or cursor from QueryEDSInfoBegin, is rejected before
            // any read.
            if (count < 0 || tempRSEdsInfos == null || dbReader == null)
            {
                return EDSDatabaseAccessResult.InputParameterError;
            }

            // On success count holds the number of records returned, which can be less than
            // requested.
            int result = queryEDSInfo(out rsEdsInfos, ref count);

            if (result == RS_VALUE_FALSE_DATABASE_BUSY)
            {
                return EDSDatabaseAccessResult.DatabaseBusy;
            }
            else if (result == RS_VALUE_FALSE_OTHER_ERROR)
            {
                return EDSDatabaseAccessResult.DataError;
            }
            return EDSDatabaseAccessResult.Success;
        }

        // IEdsDatabaseAccess2
        public EDSDatabaseAccessResult QueryEDSInfoEnd()
        {
            // Ends the paged scan; it runs the usual gates, including lazy initialization.
            if (!licenseValidated)
            {
                return EDSDatabaseAccessResult.LicenseNotBeValidated;
            }
            if (dbFileNotExisted)
            {
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            if (!initSuccess)
            {
                initialize();
                if (!initSuccess)
                {
                    return EDSDatabaseAccessResult.DataError;
                }
            }

            // Empties the reusable buffer and closes the cursor; dbReader keeps its reference
            // after Close.
            tempRSEdsInfos.Clear();
            dbReader.Close();

            return EDSDatabaseAccessResult.Success;
        }

        // IEdsDatabaseAccess3:
        public EDSDatabaseAccessResult IsASAKeyExist(string strASAKey, out bool isExist)
        {
            // isExist stays false on every path except the final success.
            isExist = false;

            if (!licenseValidated)
            {
                return EDSDatabaseAccessResult.LicenseNotBeValidated;
            }
            if (dbFileNotExisted)
            {
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            if (!initSuccess)
            {
                initialize();
                if (!initSuccess)
                {
                    return EDSDatabaseAccessResult.DataError;
                }
            }

            int result = isASAKeyExist(strASAKey);
            // Absence of the key is reported through the result code as well as through isExist.
            if (result == RS_VALUE_FALSE)
            {
                return EDSDatabaseAccessResult.NotHaveThisASAKey;
            }
            else if (result == RS_VALUE_FALSE_DATABASE_BUSY)
            {
                return EDSDatabaseAccessResult.DatabaseBusy;
            }
            else if (result == RS_VALUE_FALSE_OTHER_ERROR)
            {
                return EDSDatabaseAccessResult.DataError;
            }
            // RS_VALUE_TRUE == result:

            isExist = true;
            return EDSDatabaseAccessResult.Success;
        }
        /// <summary>
        /// Returns parallel language and product-name arrays for a key; ValueIsNull when DBAccess
        /// returns no list, and an empty list gives empty arrays with Success.
        /// </summary>
        public EDSDatabaseAccessResult GetLocalizedProductNames(string strASAKey, out string[] strLanguages, out string[] strProductNames)
        {
            strLanguages = null;
            strProductNames = null;

            if (!licenseValidated)
            {
                return EDSDatabaseAccessResult.LicenseNotBeValidated;
            }
            if (dbFileNotExisted)
            {
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            if (!initSuccess)
            {
                initialize();
                if (!initSuccess)
                {
                    return EDSDatabaseAccessResult.DataError;
                }
            }

            // Don't use the catch way described in API:GetRSEdsInfo():
            // If get a exception, the program will crash.
            // Because the invoked program don't catch these exceptions.
            List<LocalizedProductName> localizedProductNames = dbAccess.GetLocalizedProductNames(strASAKey);
            // Entry i of both arrays comes from the same LocalizedProductName, keeping them
            // paired.
            if (localizedProductNames != null)
            {
                strLanguages = new string[localizedProductNames.Count];
                strProductNames = new string[localizedProductNames.Count];
                for (int i = 0; i < localizedProductNames.Count; i++)
                {
                    strLanguages[i] = localizedProductNames[i].Language;
                    strProductNames[i] = localizedProductNames[i].ProductName;
                }
                return EDSDatabaseAccessResult.Success;
            }

            // Reached only when DBAccess returned null.
            return EDSDatabaseAccessResult.ValueIsNull;
        }
        /// <summary>
        /// Looks up a vendor name by numeric ID with no retry; a null name maps to ValueIsNull.
        /// </summary>
        public EDSDatabaseAccessResult GetVendorName(int vendorID, out string vendorName)
        {
            vendorName = null;

            if (!licenseValidated)
            {
                return EDSDatabaseAccessResult.LicenseNotBeValidated;
            }
            if (dbFileNotExisted)
            {
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            if (!initSuccess)
            {
                initialize();
                if (!initSuccess)
                {
                    return EDSDatabaseAccessResult.DataError;
                }
            }

            // Exceptions from this call are not caught here and reach the caller.
            vendorName = dbAccess.GetVendorName(vendorID);
            if (vendorName == null)
            {
                return EDSDatabaseAccessResult.ValueIsNull;
            }
            return EDSDatabaseAccessResult.Success;
        }
        /// <summary>
        /// Public product types are looked up with a null vendor argument; the vendor-specific
        /// variant passes the vendor ID instead.
        /// </summary>
        public EDSDatabaseAccessResult GetPublicProductTypeString(int productType, out string productTypeString)
        {
            productTypeString = null;

            if (!licenseValidated)
            {
                return EDSDatabaseAccessResult.LicenseNotBeValidated;
            }
            if (dbFileNotExisted)
            {
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            if (!initSuccess)
            {
                initialize();
                if (!initSuccess)
                {
                    return EDSDatabaseAccessResult.DataError;
                }
            }

            // A null result maps to ValueIsNull; otherwise the string is taken from ProdTypeStr.
            ProductType _productType = dbAccess.GetProductType(null, productType);
            if (_productType == null)
            {
                return EDSDatabaseAccessResult.ValueIsNull;
            }
            productTypeString = _productType.ProdTypeStr;

            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// Same lookup as the public variant, scoped to the given vendor ID.
        /// </summary>
        public EDSDatabaseAccessResult GetVendorSpecificProductTypeString(int vendorID, int productType, out string productTypeString)
        {
            productTypeString = null;

            if (!licenseValidated)
            {
                return EDSDatabaseAccessResult.LicenseNotBeValidated;
            }
            if (dbFileNotExisted)
            {
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            if (!initSuccess)
            {
                initialize();
                if (!initSuccess)
                {
                    return EDSDatabaseAccessResult.DataError;
                }
            }

            // Exceptions from DBAccess are not caught here.
            ProductType _productType = dbAccess.GetProductType(vendorID, productType);
            if (_productType == null)
            {
                return EDSDatabaseAccessResult.ValueIsNull;
            }
            productTypeString = _productType.ProdTypeStr;

            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// Copies all class mappings into parallel name and data arrays, without retry.
        /// </summary>
        public EDSDatabaseAccessResult GetClassMappings(out string[] guids, out string[] data)
        {
            guids = null;
            data = null;

            if (!licenseValidated)
            {
                return EDSDatabaseAccessResult.LicenseNotBeValidated;
            }
            if (dbFileNotExisted)
            {
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            if (!initSuccess)
            {
                initialize();
                if (!initSuccess)
                {
                    return EDSDatabaseAccessResult.DataError;
                }
            }

            // Don't use the catch way described in API:GetRSEdsInfo():
            // If get a exception, the program will crash.
            // Because the invoked program don't catch these exceptions.
            List<ClassMapping> list = dbAccess.GetAllClassMappings();
            // An empty or null list still returns Success, with both out arrays left null.
            if (list != null && list.Count > 0)
            {
                guids = new string[list.Count];
                data = new string[list.Count];
                for (int i = 0; i < list.Count; i++)
                {
                    guids[i] = list[i].Name;
                    data[i] = list[i].Data;
                }
            }
            // Success here does not mean any mapping exists; callers must test the arrays for
            // null.
            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// Copies all external IDs into parallel key and ID arrays, the key taken from Name and the
        /// ID from Data.
        /// </summary>
        public EDSDatabaseAccessResult GetExternalIDs(out string[] asaKeys, out string[] externalIDs)
        {
            asaKeys = null;
            externalIDs = null;

            if (!licenseValidated)
            {
                return EDSDatabaseAccessResult.LicenseNotBeValidated;
            }
            if (dbFileNotExisted)
            {
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            if (!initSuccess)
            {
                initialize();
                if (!initSuccess)
                {
                    return EDSDatabaseAccessResult.DataError;
                }
            }

            // Don't use the catch way described in API:GetRSEdsInfo():
            // If get a exception, the program will crash.
            // Because the invoked program don't catch these exceptions.
            List<ExternalID> list = dbAccess.GetAllExternalIDs();
            if (list != null && list.Count > 0)
            {
                asaKeys = new string[list.Count];
                externalIDs = new string[list.Count];
                for (int i = 0; i < list.Count; i++)
                {
                    asaKeys[i] = list[i].Name;
                    externalIDs[i] = list[i].Data;
                }
            }
            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// Like GetExternalIDs, plus a third parallel array with one byte per entry taken from the
        /// entry's first extended field.
        /// </summary>
        public EDSDatabaseAccessResult GetExternalIDsEx(out string[] asaKeys, out string[] externalIDs, out byte[] duplicateExtIDSupported)
        {
            asaKeys = null;
            externalIDs = null;
            duplicateExtIDSupported = null;

            if (!licenseValidated)
            {
                return EDSDatabaseAccessResult.LicenseNotBeValidated;
            }
            if (dbFileNotExisted)
            {
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            if (!initSuccess)
            {
                initialize();
                if (!initSuccess)
                {
                    return EDSDatabaseAccessResult.DataError;
                }
            }

            // Don't use the catch way described in API:GetRSEdsInfo():
            // If get a exception, the program will crash.
            // Because the invoked program don't catch these exceptions.
            List<ExternalID> list = dbAccess.GetAllExternalIDs();
            if (list != null && list.Count > 0)
            {
                asaKeys = new string[list.Count];
                externalIDs = new string[list.Count];
                duplicateExtIDSupported = new byte[list.Count];
                for (int i = 0; i < list.Count; i++)
                {
                    asaKeys[i] = list[i].Name;
                    externalIDs[i] = list[i].Data;
                    // An entry with no extended fields, or an empty field list, gets 0.
                    if (list[i].ExtendedFields == null)
                    {
                        duplicateExtIDSupported[i] = 0;
                    }
                    else
                    {
                        // The first extended field's value is parsed as text into a byte, e.g. "1"
                        // gives 1; text outside 0 to 255 or non-numeric makes Convert.ToByte throw
                        // out of this method.
                        duplicateExtIDSupported[i] = list[i].ExtendedFields.Count > 0 ? Convert.ToByte(list[i].ExtendedFields[0].Value.ToString()) : (byte)0;
                    }
                }
            }
            return EDSDatabaseAccessResult.Success;
        }

        /// <summary>
        /// Hashes a file on disk with SHA-256 and compares it with the hash stored for the key; a
        /// missing file or a stored NULL hash gives Success with isMatch false.
        /// </summary>
        public EDSDatabaseAccessResult IsEDSFileSHA256ValueMatch(string ASAKey, string EDSFileWithFullPath, out bool isMatch)
        {
            isMatch = false;
            RSEdsInfo rsEdsInfo = null;

            if (!licenseValidated)
            {
                return EDSDatabaseAccessResult.LicenseNotBeValidated;
            }
            if (dbFileNotExisted)
            {
                return EDSDatabaseAccessResult.DBFileNotExisted;
            }

            if (!initSuccess)
            {
                initialize();
                if (!initSuccess)
                {
                    return EDSDatabaseAccessResult.DataError;
                }
            }

            int result = getRSEdsInfo(ASAKey, out rsEdsInfo);

            if (result == RS_VALUE_FALSE_DATABASE_BUSY)
            {
                return EDSDatabaseAccessResult.DatabaseBusy;
            }
            else if (result == RS_VALUE_FALSE_OTHER_ERROR)
            {
                return EDSDatabaseAccessResult.DataError;
            }
            // RS_VALUE_TRUE == result:
            if (rsEdsInfo == null)
            {
                return EDSDatabaseAccessResult.NotHaveThisASAKey;
            }

            // Null when the table lacks the hash column or the row holds NULL, and null never
            // equals a computed string.
            string strSHA256 = rsEdsInfo.EDSBasicInfo.SHA256;
            using (SHA256 sha256 = new SHA256CryptoServiceProvider())
            {
                // A missing file is not an error; the method still returns Success with isMatch
                // false.
                if (File.Exists(EDSFileWithFullPath))
                {
                    using (FileStream fileStream = new FileStream(EDSFileWithFullPath, FileMode.Open, FileAccess.Read))
                    {
                        // The stored value must be the Base64 form of the 32-byte digest, a
                        // 44-character string, and the comparison is exact and case-sensitive.
                        string strComputeSHA256 = Convert.ToBase64String(sha256.ComputeHash(fileStream));
                        if (strSHA256 == strComputeSHA256)
                        {
                            isMatch = true;
                        }
                    }
                }
            }

            return EDSDatabaseAccessResult.Success;
        }

        // IDisposable
        public void Dispose()
        {
            // Closes the cursor, the connection and DBAccess; later calls re-initialize only
            // through the lazy path when initSuccess is false.
            CloseConnection();
        }
        #endregion

        #region Methods:
        /// <summary>
        /// Builds a connection in WAL journal mode, opens it and, only on success, creates the
        /// DBAccess object that every lookup goes through.
        /// </summary>
        bool OpenConnection()
        {
            // A null path yields "Data Source=;", and an open failure then returns false.
            string connection = string.Format("Data Source={0};FLUSH INTERVAL=1;JOURNAL MODE=WAL", dbFile);
            edsDBConnection = new SQLiteConnection(connection);
            // The command is created before Open, so sqlCommand and edsDBConnection are replaced
            // even when opening fails.
            sqlCommand = edsDBConnection.CreateCommand();
            try
            {
                edsDBConnection.Open();
            }
            catch (SQLiteException)
            {
                // Only SQLiteException is caught; other open errors propagate to the caller of
                // initialize or refreshSqlConnection.
                return false;
            }
            // DBAccess gets both the shared command and the connection, so it must be rebuilt each
            // time the connection changes.
            dbAccess = new DBAccess(sqlCommand, edsDBConnection);
            return true;
        }
        /// <summary>
        /// Releases the cursor first, then the connection, then DBAccess, setting each to null so
        /// the method can be called repeatedly.
        /// </summary>
        void CloseConnection()
        {
            // An SQLiteException during closing is swallowed so that Dispose and the retry path
            // carry on.
            try
            {
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader = null;
                }
                if (edsDBConnection != null)
                {
                    edsDBConnection.Close();
                    edsDBConnection = null;
                }
                if (dbAccess != null)
                {
                    dbAccess.Dispose();
                    dbAccess = null;
                }
            }
            catch (SQLiteException)
            {

            }
        }
        /// <summary>
        /// Used between retry attempts; the OpenConnection result is not checked, so a failed
        /// reopen shows up as an exception on the next attempt.
        /// </summary>
        void refreshSqlConnection()
        {
            CloseConnection();
            OpenConnection();
        }

        /// <summary>
        /// Sets the license flag when the argument matches the answer derived from the last
        /// challenge; a mismatch only writes a trace line.
        /// </summary>
        public void ValidateLicense(int License)
        {
            // Example: a challenge of 10 gives 10 * 271146 - 4183 = 2707277; the largest
            // challenge, 7919, gives 2147200991, still within int range.
            int license = licenseMessage * 271146-4183;
            if (License == license)
            {
                licenseValidated = true;
            }
            else
            {
                Trace.WriteLine(string.Format("Error : validate license failure, got error license codee! -- {0}", DateTime.Now.ToString()));
            }
        }
        /// <summary>
        /// Each read produces and stores a new challenge, so ValidateLicense must be called with
        /// the answer to the most recent read.
        /// </summary>
        public int LicenseCode
        {
            get
            {
                // Seeded from the current millisecond, then Next(7920) yields a challenge from 0
                // to 7919.
                Random rd = new Random(DateTime.Now.Millisecond);
                licenseMessage = rd.Next(7920);
                return licenseMessage;
            }
        }
        #endregion
    }
}

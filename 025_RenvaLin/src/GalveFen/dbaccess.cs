using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using System.Data;
using System.Data.SQLite;

using System.Diagnostics;


namespace GalveFen      // action based library for creating and using SQLite db files
{

    /// <summary>
    /// Wraps one SQLite connection, one command and one open transaction. Every write stays inside
    /// that transaction until CommitTransaction or Dispose commits it. Most public methods return
    /// null, false or -1 when the database file was not found, and do not throw for that case.
    /// </summary>
    public class DBAccess
    {
        //members to hold the peristent data access object
        private string edsFullPathDBFile;       //to hold full path to the eds database file
        private string existedEDSFolder;        //to hold the path pointed to where the database file is
        private bool isDBFileExist;             //to hold the status of databae file for validation
        private string copiedDBFile;            //to hold the path pointed to the database file copied to local drive
        private bool IsDBFileCopied;            //to indicate whether the EDSFileIndex.db is copied to local drive
        private bool isDBFileOpen;              //to indicate whether the database file is opened or not

        private SQLiteConnection sqlConnection;
        private SQLiteCommand sqlCommand;
        private SQLiteTransaction sqlTransaction;

        //method to get the full path of database file just opened
        public string GetFullPathEDSDBFile()
        {
            return edsFullPathDBFile;
        }

        //method to get the folder path which contained the existed EDS database file
        public string GetExistedEDSFolder()
        {
            return existedEDSFolder;
        }

        public bool GetOpenDBStatus()
        {
            return isDBFileOpen;
        }

        //constrctor 1, to open it using full path with filename
        public DBAccess(string dbFile, string installedEDSFilePath = "")
        {
            edsFullPathDBFile = dbFile;
            existedEDSFolder = installedEDSFilePath;

            //note: 5/13/2013 - for fixing the problem caused by the change of db file name extension
            edsFullPathDBFile = edsFullPathDBFile.Replace(".sdf", ".db");

            //check whether file exist or not
            if (!File.Exists(edsFullPathDBFile))
            {
                isDBFileOpen = false;
                isDBFileExist = false;
                return;
            }
            isDBFileExist = true;

            //check whether connection is successful or not
            if (!OpenConnection())
            {
                return;
            }
            else
                isDBFileOpen = true;
        }

        //method to re-open connection when metting the eds library opened by other apps
        private void createConnectionInLocalFolder(string dbFile, string installedEDSFilePath = "")
        {
            try
            {
                //copy the database file to local folder with write attribute
                installedEDSFilePath = installedEDSFilePath.TrimEnd(new[] { '\\' });

                // The copy keeps the source file name and goes into the install folder. For
                // example, folder "C:\Local\" and dbFile "D:\Lib\EDSFileIndex.db" give
                // "C:\Local\EDSFileIndex.db". A dbFile without a backslash makes Substring throw,
                // which lands in the general catch and leaves isDBFileOpen false.
                copiedDBFile = installedEDSFilePath + dbFile.Substring(dbFile.LastIndexOf('\\')); 

                //check whether copiedDBFile is readonly, change it to writable
                if (File.Exists(copiedDBFile))
                {
                    //determine whether the file attribute is writable or not
                    if (!isFileWritable(copiedDBFile))
                        setFileWritable(copiedDBFile);
                }
                File.Copy(dbFile, copiedDBFile, true);

                //change the file to writable mode
                setFileWritable(copiedDBFile);

                // This is set before opening, so a later CloseConnection removes the copy even if
                // the database work fails.
                IsDBFileCopied = true;      //set it to true, so when close app, it will remove copied file

                string strConnection = string.Format("Data Source={0};FLUSH INTERVAL=1;JOURNAL MODE=WAL", copiedDBFile);
                sqlConnection = new SQLiteConnection(strConnection);
                sqlCommand = sqlConnection.CreateCommand();
                try
                {
                    sqlConnection.Open();
                }
                catch (SQLiteException)
                {
                    isDBFileOpen = false;
                    return;
                }
                // Every write made through this object is held in this ReadCommitted transaction
                // until CommitTransaction or CloseConnection commits it.
                sqlTransaction = sqlConnection.BeginTransaction(IsolationLevel.ReadCommitted);
                sqlCommand.Transaction = sqlTransaction;
            }
            catch (SQLiteException myDBException)
            {
                Trace.WriteLine(string.Format("Exception when open copied file \"{0}\" - \"{1}\" - {2}", dbFile, myDBException.Message, DateTime.Now.ToString()));
                //remove the copied file
                if (IsDBFileCopied)
                {
                    File.Delete(copiedDBFile);
                    IsDBFileCopied = false;
                }
                return;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Exception : {0} - {1}", ex.Message, DateTime.Now.ToString()));
                return;
            }

            isDBFileOpen = true;

        }

        //method to check whether EDSFileIndex.db is writable or not writable
        private bool isFileWritable(string file)
        {
            // A file counts as writable only when the ReadOnly attribute is clear. Other
            // attributes are ignored.
            if ((File.GetAttributes(file) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                return false;
            else
                return true;
        }

        //method to set EDSFileIndex.db file writable
        private void setFileWritable(string file)
        {
            // Normal clears every attribute, not only ReadOnly.
            File.SetAttributes(file, FileAttributes.Normal);        //set it to writable
        }

        //method to double the single quotes of a value placed into a sql string literal
        private static string escapeQuote(string text)
        {
            // Null passes through unchanged. A caller that wraps the result in quotes then writes
            // an empty literal.
            return text == null ? null : text.Replace("'", "''");
        }

        //constrctor2, to operate db using another open DBAccess object
        public DBAccess(SQLiteCommand sqlCmmd, SQLiteConnection sqlCon)
        {
            //check for validation
            if (sqlCmmd == null)
            {
                isDBFileExist = false;
                return;
            }

            sqlConnection = sqlCon;
            sqlCommand = sqlCmmd;
            isDBFileExist = true;
        }




        //------method to create the command string
        //----------select command
        public static string ccs(string f)
        {
            StringBuilder stb = new StringBuilder(100);
            stb.Append(EDSVendorHelper.cp());
            stb.Append(f);
            stb.Append(EDSVendorHelper.cp2());
            stb.Append(EDSVendorHelper.cp5());
            return stb.ToString();
        }

        /// <summary>
        /// Same pattern as ccs with different pieces: cp1, f, cp3, cp4.
        /// </summary>
        public static string cvs(string f)
        {
            StringBuilder stb = new StringBuilder(100);
            stb.Append(EDSVendorHelper.cp1());
            stb.Append(f);
            stb.Append(EDSVendorHelper.cp3());
            stb.Append(EDSVendorHelper.cp4());
            return stb.ToString();
        }

        /// <summary>
        /// Same pattern as ccs, using cp1, f, cp2, cp4.
        /// </summary>
        public static string cos(string f)
        {
            StringBuilder stb = new StringBuilder(100);
            stb.Append(EDSVendorHelper.cp1());
            stb.Append(f);
            stb.Append(EDSVendorHelper.cp2());
            stb.Append(EDSVendorHelper.cp4());
            return stb.ToString();
        }

        //method to check whether EDSInfo table contains SHA256 or not
        public bool DoesHashColumnsExist()
        {
            if (!isDBFileExist)
                return false;

            var columnsInEDSInfo = GetColumnsOfTable("EDSInfo");
            // Positional reads elsewhere rely on this count. Twenty columns mean index 19 (SHA256)
            // exists.
            if (columnsInEDSInfo.Count >= 20)
                return true;
            else
                return false;
        }

        //method to check whether there is empty hash value existing in the database or not
        public bool DoesEmprtyHashValueExist()
        {
            if (!isDBFileExist)
                return false;

            //execute the command to get SHA256
            var columnsInEDSInfo = GetColumnsOfTable("EDSInfo");
            // Without the SHA256 column there is nothing to test, so the answer is false rather
            // than an error.
            if (columnsInEDSInfo.Count >= 20)
            {
                sqlCommand.CommandText = "Select count(*) From [EDSInfo] Where [SHA256] is null";
                if (Convert.ToInt32(sqlCommand.ExecuteScalar()) > 0)
                    return true;
            }

            return false;
        }

        //Note: this method would not throw exception
        public List<EDSInfo> GetAllEDSInfoEx()
        {
            try
            {
                // The first failure is only traced. The retry helper then tries again with a
                // reconnect between attempts.
                return getAllEDSInfo();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Exception: {0} - {1}", ex.Message, DateTime.Now));
                return _getAllEDSInfo();
            }
        }

        private List<EDSInfo> _getAllEDSInfo()
        {
            int i = 0;
            // Up to four more attempts are made, waiting 20, 25 and 30 ms between them. After the
            // fourth failure (i = 3) an empty list is returned, so this path never returns null on
            // an error.
            for (i = 0; i < 4; i++)
            {
                try
                {
                    return getAllEDSInfo();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Exception: {0} - {1}", ex.Message, DateTime.Now));
                    if (i >= 3)
                        return new List<EDSInfo>();
                    // The wait grows by 5 ms per attempt to give another process holding the file
                    // time to release it.
                    System.Threading.Thread.Sleep(20 + 5 * i);      //wait for some milliseconds
                    //re-open connection
                    refreshSqlConnection();
                }
            }

            //if we can't open the database after a few tries, return an empty list
            return new List<EDSInfo>();
        }

        private List<EDSInfo> getAllEDSInfo()
        {
            // Null, not an empty list, signals that there is no database file. Callers must tell
            // the two apart.
            if (!isDBFileExist)
                return null;
            var columnsInEDSInfo = GetColumnsOfTable("EDSInfo");

            //build sql sentence for get all EDS info
            sqlCommand.CommandText = "Select * From [EDSInfo]";     //get all EDS infos

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            //create a list of EDSInfo
            List<EDSInfo> edsInfos = new List<EDSInfo>();

            //diff point between desktop and wince
            while (rs.Read())
            {
                // Columns are read by ordinal, so the EDSInfo column order must stay as listed: 0
                // key ... 18 Ports, 19 SHA256, 20-22 HART strings, 23-24 adjustments.
                int? noIconSpecified = null,
                    fileVersion = null,
                    majVersion = null, minVersion = null, useThisMinVersion = null, alphaVersion = null;

                //prepare for nullable value
                if (!rs.IsDBNull(4))
                    noIconSpecified = rs.GetInt32(4);

                if (!rs.IsDBNull(6))
                    fileVersion = rs.GetInt32(6);

                if (!rs.IsDBNull(11))
                    majVersion = rs.GetInt32(11);

                if (!rs.IsDBNull(12))
                    minVersion = rs.GetInt32(12);

                if (!rs.IsDBNull(13))
                    useThisMinVersion = rs.GetInt32(13);

                if (!rs.IsDBNull(14))
                    alphaVersion = rs.GetInt32(14);


                //add extension field data
                string eds_hash_value = null;
                // Index 19 is read only when at least 20 columns exist, so older files without the
                // hash column still load.
                if (columnsInEDSInfo.Count >= 20 && !rs.IsDBNull(19))
                    eds_hash_value = rs.GetString(19);

                //new field for adding to the database in 7/7/2018
                string HARTManufacturerName = null;
                string HARTPrivateLableName = null;
                string HARTProfileType = null;
                // The three HART strings need columns 20-22, so they need a count of at least 23.
                // If the columns are absent they stay null.
                if (columnsInEDSInfo.Count >= 23)
                {
                    if (!rs.IsDBNull(20))
                        HARTManufacturerName = rs.GetString(20);

                    if (!rs.IsDBNull(21))
                        HARTPrivateLableName = rs.GetString(21);

                    if (!rs.IsDBNull(22))
                        HARTProfileType = rs.GetString(22);
                }

                int elektKeyMajRevAdjustment = 0;
                int elektKeyMinRevAdjustment = 0;
                // Both adjustments need columns 23-24 and default to 0, not null, when absent or
                // null. The extended field therefore always carries an int.
                if (columnsInEDSInfo.Count >= 25)
                {
                    if (!rs.IsDBNull(23))
                        elektKeyMajRevAdjustment = rs.GetInt32(23);

                    if (!rs.IsDBNull(24))
                        elektKeyMinRevAdjustment = rs.GetInt32(24);
                }

                EDSInfo edsInfo = new EDSInfo
                {
                    EDSASAKey = rs.GetString(0),                                                //EDSASAKey
                    VendorName = rs.IsDBNull(1) ? null : rs.GetString(1),           //VendorName
                    ProductName = rs.IsDBNull(2) ? null : rs.GetString(2),          //ProductName,
                    DefaultIcon = rs.IsDBNull(3) ? null : rs.GetString(3),          //DefaultIcon,
                    NoIconSpecified = noIconSpecified,           //NoIconSpecified, [nullable]
                    EDSFileName = rs.IsDBNull(5) ? null : rs.GetString(5),          //EDSFileName,
                    FileVersion = fileVersion,                    //FileVersion, [nullable]
                    DNetApplet = rs.IsDBNull(7) ? null : rs.GetString(7),            //DNetApplet,
                    TopologyChassis = rs.IsDBNull(8) ? null : rs.GetString(8),      //TopologyChassis,
                    TopologyDevice = rs.IsDBNull(9) ? null : rs.GetString(9),        //TopologyDevice
                    TopologyCatalog = rs.IsDBNull(10) ? "" : rs.GetString(10),       //TopologyCatalog
                    MajorVersion = majVersion,                    //MajorVersion, [nullable]
                    MinorVersion = minVersion,                    //MinorVersion, [nullable]
                    UseThisMinorVersion = useThisMinVersion,      //UseThisMinorVersion, [nullable]
                    AlphaVersion = alphaVersion,                  //AlphaVersion, [nullable]
                    Slots = rs.IsDBNull(15) ? null : rs.GetString(15),               //Slots
                    ImplementedCategories = rs.IsDBNull(16) ? null : rs.GetString(16),  //ImplementedCategories
                    DNetVersions = rs.IsDBNull(17) ? null : rs.GetString(17),                //DNetVersions
                    Ports = rs.IsDBNull(18) ? null : rs.GetString(18),               //Ports

                    ExtendedFields = new List<ExtendedField>
                    {
                        new ExtendedField {Name =  "SHA256", Type = DBDataType.String, Value = eds_hash_value},
                        new ExtendedField {Name =  "HARTManufacturerName", Type = DBDataType.String, Value = HARTManufacturerName},
                        new ExtendedField {Name =  "HARTPrivateLabelName", Type = DBDataType.String, Value = HARTPrivateLableName},
                        new ExtendedField {Name =  "HARTProductTypeString", Type = DBDataType.String, Value = HARTProfileType},
                        new ExtendedField {Name =  "ElectKeyMajRevAdjustment", Type = DBDataType.Int32, Value = elektKeyMajRevAdjustment},
                        new ExtendedField {Name =  "ElectKeyMinRevAdjustment", Type = DBDataType.Int32, Value = elektKeyMinRevAdjustment}
                    }
                };

                //add EDSInfo to list
                edsInfos.Add(edsInfo);
            }
            rs.Close();
            return edsInfos;
        }


        //methode to get the EDSInfo contained EDSASAKey
        public EDSInfo GetEDSInfo(string strASAKey)
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get all EDS info
            sqlCommand.CommandText = string.Format("Select * from [EDSInfo] Where EDSASAKey='{0}'", escapeQuote(strASAKey));

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            // The column list is fetched while the reader is still open on the same connection. It
            // comes from schema data, not from sqlCommand.
            var edsInfoCols = GetColumnsOfTable("EDSInfo");

            //set default value
            EDSInfo edsInfo = null;

            //diff point between desktop and wince
            if (rs.Read())
            {
                int? noIconSpecified = null,
                    fileVersion = null,
                    majVersion = null, minVersion = null, useThisMinVersion = null, alphaVersion = null;

                //prepare for nullable value
                if (!rs.IsDBNull(4))
                    noIconSpecified = rs.GetInt32(4);

                if (!rs.IsDBNull(6))
                    fileVersion = rs.GetInt32(6);

                if (!rs.IsDBNull(11))
                    majVersion = rs.GetInt32(11);

                if (!rs.IsDBNull(12))
                    minVersion = rs.GetInt32(12);

                if (!rs.IsDBNull(13))
                    useThisMinVersion = rs.GetInt32(13);

                if (!rs.IsDBNull(14))
                    alphaVersion = rs.GetInt32(14);

                string eds_hash_value = null;
                if (edsInfoCols.Count >= 20 && !rs.IsDBNull(19))
                    eds_hash_value = rs.GetString(19);

                //new field for adding to the database in 7/7/2018
                string HARTManufacturerName = null;
                string HARTPrivateLableName = null;
                string HARTProfileType = null;
                if (edsInfoCols.Count >= 23)
                {
                    if (!rs.IsDBNull(20))
                        HARTManufacturerName = rs.GetString(20);

                    if (!rs.IsDBNull(21))
                        HARTPrivateLableName = rs.GetString(21);

                    if (!rs.IsDBNull(22))
                        HARTProfileType = rs.GetString(22);
                }

                int elektKeyMajRevAdjustment = 0;
                int elektKeyMinRevAdjustment = 0;
                if (edsInfoCols.Count >= 25)
                {
                    if (!rs.IsDBNull(23))
                        elektKeyMajRevAdjustment = rs.GetInt32(23);

                    if (!rs.IsDBNull(24))
                        elektKeyMinRevAdjustment = rs.GetInt32(24);
                }

                edsInfo = new EDSInfo
                {
                    EDSASAKey = rs.GetString(0),                                                //EDSASAKey
                    VendorName = rs.IsDBNull(1) ? null : rs.GetString(1),           //VendorName
                    ProductName = rs.IsDBNull(2) ? null : rs.GetString(2),          //ProductName,
                    DefaultIcon = rs.IsDBNull(3) ? null : rs.GetString(3),          //DefaultIcon,
                    NoIconSpecified = noIconSpecified,           //NoIconSpecified, [nullable]
                    EDSFileName = rs.IsDBNull(5) ? null : rs.GetString(5),          //EDSFileName,
                    FileVersion = fileVersion,                  //FileVersion, [nullable]
                    DNetApplet = rs.IsDBNull(7) ? null : rs.GetString(7),            //DNetApplet,
                    TopologyChassis = rs.IsDBNull(8) ? null : rs.GetString(8),      //TopologyChassis,
                    TopologyDevice = rs.IsDBNull(9) ? null : rs.GetString(9),        //TopologyDevice
                    TopologyCatalog = rs.IsDBNull(10) ? "" : rs.GetString(10),       //TopologyCatalog
                    MajorVersion = majVersion,                  //MajorVersion, [nullable]
                    MinorVersion = minVersion,                  //MinorVersion, [nullable]
                    UseThisMinorVersion = useThisMinVersion,    //UseThisMinorVersion, [nullable]
                    AlphaVersion = alphaVersion,                //AlphaVersion, [nullable]
                    Slots = rs.IsDBNull(15) ? null : rs.GetString(15),               //Slots
                    ImplementedCategories = rs.IsDBNull(16) ? null : rs.GetString(16),  //ImplementedCategories
                    DNetVersions = rs.IsDBNull(17) ? null : rs.GetString(17),                //DNetVersions
                    Ports = rs.IsDBNull(18) ? null : rs.GetString(18),                //Ports

                    ExtendedFields = new List<ExtendedField>
                    {
                        new ExtendedField { Name = "SHA256", Type = DBDataType.String, Value = eds_hash_value },
                        new ExtendedField { Name = "HARTManufacturerName", Type = DBDataType.String, Value = HARTManufacturerName},
                        new ExtendedField { Name = "HARTPrivateLabelName", Type = DBDataType.String, Value = HARTPrivateLableName},
                        new ExtendedField { Name = "HARTProductTypeString", Type = DBDataType.String,  Value = HARTProfileType},
                        new ExtendedField { Name = "ElectKeyMajRevAdjustment", Type = DBDataType.Int32,  Value = elektKeyMajRevAdjustment},
                        new ExtendedField { Name = "ElectKeyMinRevAdjustment", Type = DBDataType.Int32,  Value = elektKeyMinRevAdjustment}
                    }
                };
            }
            rs.Close();
            return edsInfo;
        }


        //method to get all category items, 
        public List<CategoryItem> GetAllCategoryItems()
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get all category items info
            sqlCommand.CommandText = "Select * From [CategoryItem]";     //get all category items

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            //create a list of CategoryItem
            List<CategoryItem> categoryItems = new List<CategoryItem>();

            //diff point between desktop and wince
            while (rs.Read())
            {
                CategoryItem categoryItem = new CategoryItem
                {
                    CategoryItemID = rs.GetInt32(0),
                    CLSID = rs["CLSID"].ToString(),
                    Name = rs["Name"].ToString()
                };

                //add CategoryItem to list
                categoryItems.Add(categoryItem);
            }
            rs.Close();
            return categoryItems;
        }

        //method to get all DNetVersionItems,
        public List<DNetVersionItem> GetAllDNetVersionItems()
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get all DNetVersionItems info
            sqlCommand.CommandText = "Select * From [DNetVersionItem]";     //get all DNetVersionItems

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            //create a list of DNetVersionItem
            List<DNetVersionItem> dnetVersionItems = new List<DNetVersionItem>();

            //diff point between desktop and wince
            while (rs.Read())
            {
                DNetVersionItem dNetVersionItem = new DNetVersionItem
                {
                    DNetVersionItemID = rs.GetInt32(0),
                    Version = rs["Version"].ToString(),
                    Applet = rs["Applet"].ToString()
                };

                //add DNetVersionItem to list
                dnetVersionItems.Add(dNetVersionItem);
            }
            rs.Close();
            return dnetVersionItems;
        }

        //method to get all PortItems,
        public List<PortItem> GetAllPortItems()
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get all PortItems info
            sqlCommand.CommandText = "Select * From [PortItem]";     //get all PortItems

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            //create a list of PortItem
            List<PortItem> portItems = new List<PortItem>();

            //diff point between desktop and wince
            while (rs.Read())
            {
                PortItem portItem = new PortItem
                {
                    PortItemID = rs.GetInt32(0),
                    CLSID = rs["CLSID"].ToString(),
                    Name = rs["Name"].ToString()
                };

                //add PortItem to list
                portItems.Add(portItem);
            }
            rs.Close();
            return portItems;
        }

        public List<string> GetEDSInfosOfStringField(string fieldName)
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get all values of the field
            sqlCommand.CommandText = string.Format("Select {0} From [EDSInfo]", fieldName);     //get all values of designated field

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            //create a list of strings
            List<string> readList = new List<string>();

            //diff point between desktop and wince
            while (rs.Read())
            {
                // Null values are kept as null entries, so the list has one item per row.
                if (rs.IsDBNull(0))
                    readList.Add(null);
                else
                    readList.Add(rs.GetString(0));
            }

            rs.Close();

            return readList;
        }

        //method to get all external IDs
        public List<ExternalID> GetAllExternalIDs()
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get all external ids
            var columnsInEDSInfo = GetColumnsOfTable("ExternalID");
            // The ExternalID column count picks the query. Four or more columns also read
            // DuplicateExtIDSupported, exactly three read only Name and Data, and any other count
            // returns null.
            if (columnsInEDSInfo.Count >= 4)
                sqlCommand.CommandText = "Select Name,Data,DuplicateExtIDSupported from [ExternalID]";
            else if (columnsInEDSInfo.Count == 3)
                sqlCommand.CommandText = "Select Name,Data from [ExternalID]";
            else
                return null;

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            //create a list of ExternalID
            List<ExternalID> externalIDs = new List<ExternalID>();

            while (rs.Read())
            {
                int duplicatedFlag = 0;
                if (columnsInEDSInfo.Count > 3)
                    duplicatedFlag = rs.IsDBNull(2) ? 0 : rs.GetByte(2);
                ExternalID externalID = new ExternalID { 
                    Name = rs.IsDBNull(0) ? null : rs.GetString(0),
                    Data = rs.IsDBNull(1) ? null : rs.GetString(1),
                    ExtendedFields = new List<ExtendedField>
                    {
                        new ExtendedField {Name =  "DuplicateExtIDSupported", Type = DBDataType.Int8, Value = duplicatedFlag},
                    }
                };

                externalIDs.Add(externalID);
            }
            rs.Close();
            return externalIDs;
        }

        //method to get all class mappings
        public List<ClassMapping> GetAllClassMappings()
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get all class mappings
            sqlCommand.CommandText = "Select Name,Data From [ClassMapping]";

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            //create a list of ClassMapping
            List<ClassMapping> classMappings = new List<ClassMapping>();

            while (rs.Read())
            {
                ClassMapping classMapping = new ClassMapping
                {
                    Name = rs.IsDBNull(0) ? null : rs.GetString(0),
                    Data = rs.IsDBNull(1) ? null : rs.GetString(1),
                };

                classMappings.Add(classMapping);
            }
            rs.Close();
            return classMappings;
        }


        //method to get all localized product names 
        public List<LocalizedProductName> GetAllLocalizedProductNames()
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get all localized product names
            sqlCommand.CommandText = "Select * From [ProductLocalName]";

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            //create a list of LocalizedProductName
            List<LocalizedProductName> localProductNames = new List<LocalizedProductName>();

            while (rs.Read())
            {
                LocalizedProductName localProductName = new LocalizedProductName
                {
                    ID = rs.GetInt32(0),
                    EDSASAKey = rs.IsDBNull(1) ? null : rs.GetString(1),
                    Language = rs.IsDBNull(2) ? null : rs.GetString(2),
                    ProductName = rs.IsDBNull(3) ? null : rs.GetString(3)
                };

                localProductNames.Add(localProductName);
            }
            rs.Close();
            return localProductNames;
        }

        /*
        method to get the localized product names of the edsInfo
        return true if the list is not empty
        return false if list is empty
        */
        public bool GetLocalizedProductNames(string strASAKey, out string[] languages, out string[] names)
        {
            languages = null;
            names = null;
            if (!isDBFileExist)
                return false;

            //execute the command
            sqlCommand.CommandText = string.Format("Select Language,ProductName From [ProductLocalName] Where EDSASAKey='{0}'", escapeQuote(strASAKey));
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            //create string list of languages and product names
            List<string> langList = new List<string>(),
                         nameList = new List<string>();

            while (rs.Read())
            {
                // Null columns become "" so the two arrays stay the same length and aligned by
                // index.
                langList.Add(rs.IsDBNull(0) ? "" : rs.GetString(0));
                nameList.Add(rs.IsDBNull(1) ? "" : rs.GetString(1));
            }

            // The out arrays stay null when no row matches, and the method then returns false.
            if (langList.Count > 0 && nameList.Count > 0)
            {
                languages = langList.ToArray();
                names = nameList.ToArray();
                rs.Close();
                return true;
            }

            rs.Close();
            return false;
        }

        //method to get all localized product names of specific eds file
        public List<LocalizedProductName> GetLocalizedProductNames(string strASAKey)
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get the localized product names
            sqlCommand.CommandText = string.Format("Select Language,ProductName From [ProductLocalName] Where EDSASAKey='{0}'", escapeQuote(strASAKey));

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            //create a list of LocalizedProductName
            List<LocalizedProductName> localProductNames = new List<LocalizedProductName>();

            while (rs.Read())
            {
                LocalizedProductName localProductName = new LocalizedProductName
                {
                    EDSASAKey = strASAKey,  //-- 11/25/2014, changed for performance checker
                    Language = rs.IsDBNull(0) ? null : rs.GetString(0),
                    ProductName = rs.IsDBNull(1) ? null : rs.GetString(1)
                };

                localProductNames.Add(localProductName);
            }
            rs.Close();
            return localProductNames;
        }

        //method to get the eds db version in this file
        public EDSDBVersion GetEDSDBVersion()
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get the eds db version
            sqlCommand.CommandText = "Select * From [EDSDBVersion]";

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();


            EDSDBVersion edsDBVer = null;

            //diff point between desktop and wince
            if (rs.Read())
            {
                DateTime? dateTime = null;
                // The stored text is parsed with Convert.ToDateTime, which uses the current
                // culture. A null column leaves Datetime null.
                if (!rs.IsDBNull(1))
                    dateTime = Convert.ToDateTime(rs.GetString(1));

                edsDBVer = new EDSDBVersion
                {
                    Version = rs.GetString(0),
                    Datetime = dateTime,
                    Product = rs.IsDBNull(2) ? null : rs.GetString(2)
                };
            }
            rs.Close();
            return edsDBVer;
        }


        //method to query vendor id object
        public VendorID GetVendorID(int id)
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get the vendor id
            sqlCommand.CommandText = "Select VendorName,IsPredefined from [VendorID] Where ID=" + id;

            //execute the command, 
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            VendorID vendorID = null;
            if (rs.Read())
            {
                vendorID = new VendorID
                {
                    ID = id,
                    VendorName = rs.IsDBNull(0) ? null : rs.GetString(0),
                    IsPredefined = (rs.GetByte(1) == 0) ? false : true
                };
            }
            rs.Close();

            return vendorID;
        }

        //method to get all recorded vendor ids
        public List<VendorID> GetAllVendorIDs()
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get all vendor ids
            sqlCommand.CommandText = "Select * From [VendorID]";

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            //create a list of VendorID
            List<VendorID> vendorIDs = new List<VendorID>();

            while (rs.Read())
            {
                VendorID vendorID = new VendorID
                {
                    ID = rs.GetInt32(0),
                    VendorName = rs.IsDBNull(1) ? null : rs.GetString(1),
                    IsPredefined = (rs.GetByte(2) == 0) ? false : true
                };

                vendorIDs.Add(vendorID);
            }
            rs.Close();
            return vendorIDs;
        }

        //method to get the name of vendor id
        public string GetVendorName(int id)
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get the vendor name
            sqlCommand.CommandText = "Select VendorName from [VendorID] Where ID=" + id;

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            string vendorName = null;
            // No matching ID, or a stored null name, returns null.
            if (rs.Read())
                vendorName = rs.IsDBNull(0) ? null : rs.GetString(0);
            rs.Close();

            return vendorName;
        }

        //method to get full product type list, the returned result contains vendor specific product types which match with the vendor id
        public List<ProductType> GetAllProductTypes()
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get all product types
            sqlCommand.CommandText = "Select * From [ProductType]";

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            List<ProductType> productTypes = new List<ProductType>();

            //parse the vendor-id
            //diff point between desktop and wince
            while (rs.Read())
            {
                int? vendorID = null;
                // A null VendorID marks a public product type. A value marks a vendor-specific
                // one.
                if (!rs.IsDBNull(1))
                    vendorID = rs.GetInt32(1);

                ProductType productType = new ProductType
                {
                    ID = rs.GetInt32(0),                        //ID
                    VendorID = vendorID,                        //VendorID [nullable]
                    ProdType = rs.GetInt32(2),                  //ProdType
                    ProdTypeStr = rs.IsDBNull(3) ? null : rs.GetString(3),              //ProdTypeStr
                    IsPredefined = (rs.GetByte(4) == 0) ? false : true     //IsPredefined
                };
                productTypes.Add(productType);
            }
            rs.Close();
            return productTypes;
        }

        //method to get predefined product types
        public List<ProductType> GetAllPublicProductTypes()
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get all public product types
            sqlCommand.CommandText = "Select ProdType,ProdTypeStr,IsPredefined From [ProductType] Where VendorID is null";

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            //create a list of ProductType
            List<ProductType> productTypes = new List<ProductType>();

            while (rs.Read())
            {
                ProductType productType = new ProductType
                {
                    ProdType = rs.GetInt32(0),
                    ProdTypeStr = rs.IsDBNull(1) ? null : rs.GetString(1),
                    IsPredefined = (rs.GetByte(2) == 0) ? false : true
                };

                productTypes.Add(productType);
            }
            rs.Close();
            return productTypes;
        }

        //method to query all vendor specific product types
        public List<ProductType> GetAllVendorSpecificProductTypes()
        {
            if (!isDBFileExist)
                return null;

            //build sql sentence for get all vendor specific product types
            sqlCommand.CommandText = "Select VendorID,ProdType,ProdTypeStr,IsPredefined From [ProductType] Where VendorID is not null";

            //execute the command
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            //create a list of ProductType
            List<ProductType> productTypes = new List<ProductType>();

            while (rs.Read())
            {
                ProductType productType = new ProductType
                {
                    VendorID = new int?(rs.GetInt32(0)),
                    ProdType = rs.GetInt32(1),
                    ProdTypeStr = rs.IsDBNull(2) ? null : rs.GetString(2),
                    IsPredefined = (rs.GetByte(3) == 0) ? false : true
                };

                productTypes.Add(productType);
            }
            rs.Close();
            return productTypes;
        }

        //method to get the special product type for old setup program
        public ProductType GetProductType(int? vendorID, int productType)
        {
            if (!isDBFileExist)
                return null;

            StringBuilder sb = new StringBuilder(100);
            sb.Append("Select ProdTypeStr,IsPredefined from [ProductType] ");

            // A missing vendor is matched with "is null" because "= null" never matches a row in
            // SQL.
            sb.Append(string.Format("Where VendorID {0} And ProdType={1}", !vendorID.HasValue ? "is null" : "=" + vendorID.ToString(), productType.ToString()));

            sqlCommand.CommandText = sb.ToString();

            ProductType edsProductType = null;
            //execute the command, 
            SQLiteDataReader rs = sqlCommand.ExecuteReader();

            if (rs.Read())
            {
                edsProductType = new ProductType
                {
                    VendorID = vendorID,
                    ProdType = productType,
                    ProdTypeStr = rs.IsDBNull(0) ? null : rs.GetString(0),
                    IsPredefined = (rs.GetByte(1) == 0) ? false : true
                };
            }
            // Only the first matching row is used. No match returns null.
            rs.Close();

            return edsProductType;
        }


        //---------------method to write eds info to database
        public bool WriteEDSInfo(EDSInfo edsInfo)
        {
            if (!isDBFileExist)
                return false;

            StringBuilder sb = new StringBuilder(512);
            sb.Append("Insert Into [EDSInfo] ");
            sb.Append("(EDSASAKey,VendorName,ProductName,DefaultIcon,NoIconSpecified,");
            sb.Append("EDSFileName,FileVersion,DNetApplet,TopologyChassis,TopologyDevice,");
            sb.Append("TopologyCatalog,MajorVersion,MinorVersion,UseThisMinorVersion,");
            sb.Append("AlphaVersion,Slots,ImplementedCategories,DNetVersions,Ports");

            // Extended field names become extra column names in the same order as the values
            // appended below, so the two loops must see the same list.
            if (edsInfo.ExtendedFields != null)
                foreach (var ef in edsInfo.ExtendedFields)
                    sb.Append(string.Format(",{0}", ef.Name));

            sb.Append(") Values (");
            sb.Append(string.Format("'{0}',", escapeQuote(edsInfo.EDSASAKey)));      //EDSASAKey
            // Each embedded single quote is doubled for the SQL literal, for example O'Neil
            // becomes 'O''Neil'.
            sb.Append(string.Format("{0},", edsInfo.VendorName == null ? "null" : string.Format("'{0}'", edsInfo.VendorName.Replace("'", "''"))));   //VendorName
            sb.Append(string.Format("{0},", edsInfo.ProductName == null ? "null" : string.Format("'{0}'", edsInfo.ProductName.Replace("'", "''"))));  //ProductName
            sb.Append(string.Format("{0},", edsInfo.DefaultIcon == null ? "null" : string.Format("'{0}'", edsInfo.DefaultIcon.Replace("'", "''"))));  //DefaultIcon
            sb.Append(string.Format("{0},", !edsInfo.NoIconSpecified.HasValue ? "null" : edsInfo.NoIconSpecified.ToString()));       //NoIconSpecified
            sb.Append(string.Format("{0},", edsInfo.EDSFileName == null ? "null" : string.Format("'{0}'", edsInfo.EDSFileName.Replace("'", "''"))));  //EDSFileName
            sb.Append(string.Format("{0},", !edsInfo.FileVersion.HasValue ? "null" : edsInfo.FileVersion.ToString()));       //FileVersion
            sb.Append(string.Format("{0},", edsInfo.DNetApplet == null ? "null" : string.Format("'{0}'", edsInfo.DNetApplet.Replace("'", "''"))));   //DNetApplet
            sb.Append(string.Format("{0},", edsInfo.TopologyChassis == null ? "null" : string.Format("'{0}'", edsInfo.TopologyChassis.Replace("'", "''"))));   //TopologyChassis
            sb.Append(string.Format("{0},", edsInfo.TopologyDevice == null ? "null" : string.Format("'{0}'", edsInfo.TopologyDevice.Replace("'", "''"))));   //TopologyDevice
            sb.Append(string.Format("{0},", edsInfo.TopologyCatalog == null ? "null" : string.Format("'{0}'", edsInfo.TopologyCatalog.Replace("'", "''"))));   //TopologyCatalog
            sb.Append(string.Format("{0},", !edsInfo.MajorVersion.HasValue ? "null" : edsInfo.MajorVersion.ToString()));    //MajorVersion
            sb.Append(string.Format("{0},", !edsInfo.MinorVersion.HasValue ? "null" : edsInfo.MinorVersion.ToString()));    //MinorVersion
            sb.Append(string.Format("{0},", !edsInfo.UseThisMinorVersion.HasValue ? "null" : edsInfo.UseThisMinorVersion.ToString()));        //UseThisMinorVersion
            sb.Append(string.Format("{0},", !edsInfo.AlphaVersion.HasValue ? "null" : edsInfo.AlphaVersion.ToString()));          //AlphaVersion
            sb.Append(string.Format("{0},", edsInfo.Slots == null ? "null" : string.Format("'{0}'", edsInfo.Slots.Replace("'", "''"))));    //Slots
            sb.Append(string.Format("{0},", edsInfo.ImplementedCategories == null ? "null" : string.Format("'{0}'", edsInfo.ImplementedCategories.Replace("'", "''"))));     //ImplementedCategories
            sb.Append(string.Format("{0},", edsInfo.DNetVersions == null ? "null" : string.Format("'{0}'", edsInfo.DNetVersions.Replace("'", "''"))));        //DNetVersions
            sb.Append(string.Format("{0}", edsInfo.Ports == null ? "null" : string.Format("'{0}'", edsInfo.Ports.Replace("'", "''"))));              //Ports

            if (edsInfo.ExtendedFields != null)
                foreach (var ef in edsInfo.ExtendedFields)
                    if (ef.Value == null)
                        sb.Append(string.Format(",{0}", "null"));
                    else
                        sb.Append(string.Format(",{0}{1}{0}", ef.Type == DBDataType.String ? "'" : "", escapeQuote(ef.Value.ToString())));

            sb.Append(")");

            sqlCommand.CommandText = sb.ToString();
            // Anything other than exactly one inserted row is reported as false. Constraint errors
            // throw rather than returning false.
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;
            
            return true;
        }

        //method to write category item to database
        public bool WriteCategoryItem(CategoryItem newItem)
        {
            if (!isDBFileExist)
                return false;

            StringBuilder sb = new StringBuilder(100);
            // Name is escaped with Replace directly, so a null Name throws here.
            sb.Append("Insert Into [CategoryItem] (CLSID,Name) Values (");
            sb.Append(string.Format("'{0}','{1}')", escapeQuote(newItem.CLSID), newItem.Name.Replace("'", "''")));

            sqlCommand.CommandText = sb.ToString();
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;

            return true;
        }

        //method to write dnet version item 
        public bool WriteDNetVersionItem(DNetVersionItem newItem)
        {
            if (!isDBFileExist)
                return false;

            StringBuilder sb = new StringBuilder(100);
            sb.Append("Insert Into [DNetVersionItem] (Version,Applet) Values (");
            sb.Append(string.Format("'{0}','{1}')", escapeQuote(newItem.Version), newItem.Applet.Replace("'", "''")));

            sqlCommand.CommandText = sb.ToString();
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;

            return true;
        }

        //method to write port item
        public bool WritePortItem(PortItem newItem)
        {
            if (!isDBFileExist)
                return false;

            StringBuilder sb = new StringBuilder(100);
            sb.Append("Insert Into [PortItem] (Name,CLSID) Values (");
            sb.Append(string.Format("'{0}','{1}')", newItem.Name.Replace("'", "''"), escapeQuote(newItem.CLSID)));

            sqlCommand.CommandText = sb.ToString();
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;

            return true;
        }

        //method to write localized product names to database
        public bool WriteLocalizedProductName(LocalizedProductName productName)
        {
            if (!isDBFileExist)
                return false;

            //---------write it back to eds database
            StringBuilder sb = new StringBuilder(128);
            //modified for multiple language
            sb.Append("Insert Into [ProductLocalName](EDSASAKey,Language,ProductName) Values (");
            sb.Append(string.Format("'{0}','{1}','{2}')", escapeQuote(productName.EDSASAKey), escapeQuote(productName.Language), productName.ProductName.Replace("'", "''")));

            sqlCommand.CommandText = sb.ToString();
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;

            return true;
        }

        //method to write the new class mapping
        public bool WriteClassMapping(ClassMapping classMapping)
        {
            if (!isDBFileExist)
                return false;

            StringBuilder sb = new StringBuilder(64);
            sb.Append("Insert Into [ClassMapping] (Name,Data) Values (");
            sb.Append(string.Format("'{0}','{1}')", classMapping.Name.Replace("'", "''"), classMapping.Data.Replace("'", "''")));

            sqlCommand.CommandText = sb.ToString();
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;
            return true;
        }

        //method to insert an external id
        /*
         * For version 9.x, {dad976e0-f945-11d0-8002-00a024b9d754} is the duplciated ext idfor vendor id = 115
         * there would be the following two records
         * {b54f3b20-41b2-11d3-9702-0060b0194c9b}_1  99.RDDockBoard   1
         * {b54f3b20-41b2-11d3-9702-0060b0194c9b}_2  99.RDDockBoard   0
         * ExternalID File Name becomes differnt, corrected Data is still the same, 
         *      the third element in the last fragment becomes 1 for the first record, 0 for the second record
         *      in this case, the duplicate item is the first one, normal item is the second one     
         *      
         * Note: use table field to process the special duplicated external id specially
         * */
        public bool WriteExternalID(ExternalID externalID)
        {
            if (!isDBFileExist)
                return false;

            StringBuilder sbColNames = new StringBuilder(64);
            StringBuilder sbValues = new StringBuilder(64);

            // Column names and values are built in parallel builders and joined at the end, so
            // each extended field adds one name and one value in matching order.
            sbColNames.Append("Insert Into [ExternalID] (Name, Data");
            sbValues.Append(string.Format("'{0}','{1}'", escapeQuote(externalID.Name), escapeQuote(externalID.Data)));

            if (externalID.ExtendedFields != null)
                foreach (var ef in externalID.ExtendedFields)
                {
                    sbColNames.Append(string.Format(",{0}", ef.Name));
                    // ef.Value.ToString() is called without a null check, so a null extended value
                    // throws here.
                    sbValues.Append(string.Format(",{0}{1}{0}", ef.Type == DBDataType.String ? "'" : "", escapeQuote(ef.Value.ToString())));
                }

            sbColNames.Append(") Values (");
            sbValues.Append(")");

            int result = 0;
            sqlCommand.CommandText = sbColNames.ToString() + sbValues.ToString();
            try
            {
                // Duplicate names violate the table's unique constraint. Such a SQLite error is
                // turned into a false result instead of an exception.
                result = sqlCommand.ExecuteNonQuery();
            }
            catch (SQLiteException)
            {
                result = 0;     //this SQLiteException possibly caused by Unique Constraint problem
            }
            if (result != 1)
                return false;
            
            return true;
        }


        //method to write edsdb version to the column
        public bool WriteEDSDBVersion(EDSDBVersion dbVersion)
        {
            if (!isDBFileExist)
                return false;

            SQLiteDataReader rs;
            EDSDBVersion edsDBVer = null;

            //build sql sentence for get the eds db version
            sqlCommand.CommandText = "Select * From [EDSDBVersion]";

            //execute the command
            rs = sqlCommand.ExecuteReader();

            // The table holds at most one version row. Its presence decides between insert and
            // update.
            if (rs.Read())
            {
                DateTime? datetime = null;
                if (!rs.IsDBNull(1))
                    datetime = Convert.ToDateTime(rs.GetString(1));

                edsDBVer = new EDSDBVersion
                {
                    Version = rs.GetString(0),
                    Datetime = datetime,
                    Product = rs.IsDBNull(2) ? null : rs.GetString(2)
                };
            }
            rs.Close();

            //prepare to build sql command text
            StringBuilder sbCmd = new StringBuilder(100);

            //insert a new row
            if (edsDBVer == null)
            {
                sbCmd.Append("Insert Into [EDSDBVersion] (Version,DateTime,Product) Values (");
                sbCmd.Append(string.Format("'{0}',", escapeQuote(dbVersion.Version)));
                // Parts are written without zero padding. For example, month 3, day 5, hour 7 give
                // "-3-5 7:" rather than "-03-05 07:". An insert requires Datetime to have a value.
                sbCmd.Append(string.Format("'{0}-{1}-{2} {3}:{4}:{5}',",
                    dbVersion.Datetime.Value.Year,
                    dbVersion.Datetime.Value.Month,
                    dbVersion.Datetime.Value.Day,
                    dbVersion.Datetime.Value.Hour,
                    dbVersion.Datetime.Value.Minute,
                    dbVersion.Datetime.Value.Second));
                sbCmd.Append(string.Format("'{0}')", escapeQuote(dbVersion.Product)));

                sqlCommand.CommandText = sbCmd.ToString();
                if (sqlCommand.ExecuteNonQuery() != 1)
                    return false;

                return true;
            }

            //update the existing row
            sbCmd.Append("Update [EDSDBVersion] set ");
            sbCmd.Append(string.Format("Version='{0}',", escapeQuote(dbVersion.Version)));
            // A missing Datetime is written as null on update, unlike the insert path.
            sbCmd.Append(!dbVersion.Datetime.HasValue ? "DateTime=null," : string.Format("DateTime='{0}-{1}-{2} {3}:{4}:{5}',",
                dbVersion.Datetime.Value.Year,
                dbVersion.Datetime.Value.Month,
                dbVersion.Datetime.Value.Day,
                dbVersion.Datetime.Value.Hour,
                dbVersion.Datetime.Value.Minute,
                dbVersion.Datetime.Value.Second));

            sbCmd.Append(dbVersion.Product == null ? "Product=null " : string.Format("Product='{0}' ", escapeQuote(dbVersion.Product)));

            // The existing row is located by its previous Version and Product values as read
            // above.
            sbCmd.Append(string.Format("Where Version='{0}' and ", escapeQuote(edsDBVer.Version)));
            sbCmd.Append(edsDBVer.Product == null ? "Product is null" : string.Format("Product='{0}'", escapeQuote(edsDBVer.Product)));

            sqlCommand.CommandText = sbCmd.ToString();
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;

            return true;
        }

        //method to write vendor id to database
        public bool WriteVendorID(VendorID vendorID)
        {
            if (!isDBFileExist)
                return false;

            if (vendorID == null)
                return false;

            StringBuilder stb = new StringBuilder(100);
            stb.Append("Insert Into [VendorID](ID,VendorName,IsPredefined) Values (");
            // The bool is stored as 1 or 0 to match the byte reads in the query methods.
            if (vendorID.IsPredefined)
                stb.Append(string.Format("{0},'{1}',1)", vendorID.ID.ToString(), escapeQuote(vendorID.VendorName)));
            else
                stb.Append(string.Format("{0},'{1}',0)", vendorID.ID.ToString(), escapeQuote(vendorID.VendorName)));

            sqlCommand.CommandText = stb.ToString();
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;

            return true;
        }

        //method to add product type to database
        public bool WriteProductType(ProductType productType)
        {
            if (!isDBFileExist)
                return false;

            StringBuilder sb = new StringBuilder(128);
            sb.Append("Insert Into [ProductType](VendorID,ProdType,ProdTypeStr,IsPredefined) Values (");

            // A missing VendorID is stored as SQL null, which marks the product type as public.
            if (productType.IsPredefined)
                sb.Append(string.Format("{0},{1},'{2}',1)", !productType.VendorID.HasValue ? "null" : productType.VendorID.ToString(),
                    productType.ProdType.ToString(),
                    escapeQuote(productType.ProdTypeStr)));
            else
                sb.Append(string.Format("{0},{1},'{2}',0)", !productType.VendorID.HasValue ? "null" : productType.VendorID.ToString(),
                    productType.ProdType.ToString(),
                    escapeQuote(productType.ProdTypeStr)));

            sqlCommand.CommandText = sb.ToString();
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;

            return true;
        }


        //------------method to update EDSInfo to database
        public bool UpdateEDSInfo(EDSInfo edsInfo)
        {
            if (!isDBFileExist)
                return false;

            // Rows are matched by EDSASAKey. If no row has that key the update changes nothing and
            // returns false.
            sqlCommand.CommandText = createUpdateEDSInfoCommandText2(edsInfo);

            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;

            return true;
        }

        //Note: this function would not throw exception
        public void UpdateEDSInfoEx(EDSInfo edsInfo)
        {
            try
            {
                // The first failure is only traced before the retry helper takes over. No
                // exception leaves this method.
                UpdateEDSInfo(edsInfo);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Exception: {0} - {1}", ex.Message, DateTime.Now));
                _updateEDSInfo(edsInfo);
            }
        }

        private void _updateEDSInfo(EDSInfo edsInfo)
        {
            int i = 0;
            // Up to five more attempts are made, each after a 20 ms wait and a reconnect. The last
            // failure is only traced, so the caller cannot tell success from failure.
            for (i = 0; i < 5; i++)
            {
                try
                {
                    UpdateEDSInfo(edsInfo);
                    break;      //jump out of the loop
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Exception: {0} - {1}", ex.Message, DateTime.Now));
                    if (i >= 4)
                        break;      //jump out of the loop
                    System.Threading.Thread.Sleep(20);      //wait for some milliseconds
                    //re-open connection
                    refreshSqlConnection();
                }
            }
        }

        //Note: this function would not throw exception
        public void AddEDSInfo(EDSInfo edsInfo)
        {
            try
            {
                // A failed insert, such as one hitting an existing key or a locked file, falls
                // through to the retry helper.
                WriteEDSInfo(edsInfo);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Exception: {0} - {1}", ex.Message, DateTime.Now));
                _addEDSInfo(edsInfo);
            }
        }

        private void _addEDSInfo(EDSInfo edsInfo)
        {
            // Five attempts are made, waiting 20, 25, 30 and 35 ms with a reconnect between them.
            // Failures are only traced.
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    // An existing key is updated instead of inserted. After a reconnect the earlier
                    // insert may be gone, so the key is checked again on every attempt.
                    if (IsASAKeyExist(edsInfo.EDSASAKey))
                        UpdateEDSInfo(edsInfo);
                    else
                        WriteEDSInfo(edsInfo);
                    break;      //jump out of the loop
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(string.Format("Exception: {0} - {1}", ex.Message, DateTime.Now));
                    if (i >= 4)
                        break;      //jump out of the loop
                    System.Threading.Thread.Sleep(20 + i * 5);      //wait for some milliseconds
                    //re-open connection
                    refreshSqlConnection();
                }
            }
        }


        //method to create sql command, modified for twincat
        private string createUpdateEDSInfoCommandText2(EDSInfo edsInfo)
        {
            StringBuilder sb = new StringBuilder(256);
            sb.Append("Update [EDSInfo] set ");
            sb.Append(string.Format("VendorName={0},", edsInfo.VendorName == null ? "null" : string.Format("'{0}'", edsInfo.VendorName.Replace("'", "''"))));
            sb.Append(string.Format("ProductName={0},", edsInfo.ProductName == null ? "null" : string.Format("'{0}'", edsInfo.ProductName.Replace("'", "''"))));
            sb.Append(string.Format("DefaultIcon={0},", edsInfo.DefaultIcon == null ? "null" : string.Format("'{0}'", edsInfo.DefaultIcon.Replace("'", "''"))));
            sb.Append(string.Format("NoIconSpecified={0},", !edsInfo.NoIconSpecified.HasValue ? "null" : edsInfo.NoIconSpecified.ToString()));
            sb.Append(string.Format("EDSFileName={0},", edsInfo.EDSFileName == null ? "null" : string.Format("'{0}'", edsInfo.EDSFileName.Replace("'", "''"))));
            sb.Append(string.Format("FileVersion={0},", !edsInfo.FileVersion.HasValue ? "null" : edsInfo.FileVersion.ToString()));
            sb.Append(string.Format("DNetApplet={0},", edsInfo.DNetApplet == null ? "null" : string.Format("'{0}'", edsInfo.DNetApplet.Replace("'", "''"))));
            sb.Append(string.Format("TopologyChassis={0},", edsInfo.TopologyChassis == null ? "null" : string.Format("'{0}'", edsInfo.TopologyChassis.Replace("'", "''"))));
            sb.Append(string.Format("TopologyDevice={0},", edsInfo.TopologyDevice == null ? "null" : string.Format("'{0}'", edsInfo.TopologyDevice.Replace("'", "''"))));
            sb.Append(string.Format("TopologyCatalog={0},", edsInfo.TopologyCatalog == null ? "null" : string.Format("'{0}'", edsInfo.TopologyCatalog.Replace("'", "''"))));
            sb.Append(string.Format("MajorVersion={0},", !edsInfo.MajorVersion.HasValue ? "null" : edsInfo.MajorVersion.ToString()));
            sb.Append(string.Format("MinorVersion={0},", !edsInfo.MinorVersion.HasValue ? "null" : edsInfo.MinorVersion.ToString()));
            sb.Append(string.Format("UseThisMinorVersion={0},", !edsInfo.UseThisMinorVersion.HasValue ? "null" : edsInfo.UseThisMinorVersion.ToString()));
            sb.Append(string.Format("AlphaVersion={0},", !edsInfo.AlphaVersion.HasValue ? "null" : edsInfo.AlphaVersion.ToString()));
            sb.Append(string.Format("Slots={0},", edsInfo.Slots == null ? "null" : string.Format("'{0}'", edsInfo.Slots.Replace("'", "''"))));
            sb.Append(string.Format("ImplementedCategories={0},", edsInfo.ImplementedCategories == null ? "null" : string.Format("'{0}'", edsInfo.ImplementedCategories.Replace("'", "''"))));
            sb.Append(string.Format("DNetVersions={0},", edsInfo.DNetVersions == null ? "null" : string.Format("'{0}'", edsInfo.DNetVersions.Replace("'", "''"))));
            sb.Append(string.Format("Ports={0}", edsInfo.Ports == null ? "null" : string.Format("'{0}'", edsInfo.Ports.Replace("'", "''"))));

            if(edsInfo.ExtendedFields != null)
                foreach (var ef in edsInfo.ExtendedFields)
                    if (ef.Type == DBDataType.String && ef.Value == null)
                        sb.Append(string.Format(",{0}={1} ", ef.Name, "null"));
                    else
                        sb.Append(string.Format(",{0}={1}{2}{1} ", ef.Name, ef.Type == DBDataType.String ? "'" : "", escapeQuote(ef.Value.ToString())));

            // The key is not in the SET list, so EDSASAKey itself is never changed by an update.
            sb.Append(string.Format(" Where EDSASAKey='{0}'", escapeQuote(edsInfo.EDSASAKey)));

            return sb.ToString();
        }


        //mehtod to update product name
        public bool UpdateLocalizedProductName(LocalizedProductName productName)
        {
            if (!isDBFileExist)
                return false;

            StringBuilder sb = new StringBuilder(64);
            sb.Append("Update [ProductLocalName] set ");
            // The row is found by key plus language. One language holds at most one name per key
            // under this rule.
            sb.Append(string.Format("ProductName='{0}' ", productName.ProductName.Replace("'", "''")));

            sb.Append(string.Format("Where EDSASAKey='{0}' and Language='{1}'", escapeQuote(productName.EDSASAKey), escapeQuote(productName.Language)));
            sqlCommand.CommandText = sb.ToString();

            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;

            return true;
        }

        //method to update vendor id
        public bool UpdateVendorID(VendorID vendorID)
        {
            if (!isDBFileExist)
                return false;

            StringBuilder sb = new StringBuilder(100);
            sb.Append("Update [VendorID] set ");
            // The name "Reserved" always stores IsPredefined=0, whatever the flag says.
            if (vendorID.VendorName.Equals("Reserved"))
                sb.Append(string.Format("VendorName='{0}', IsPredefined=0 ", vendorID.VendorName.Replace("'", "''")));
            else if (vendorID.IsPredefined)
                sb.Append(string.Format("VendorName='{0}', IsPredefined=1 ", vendorID.VendorName.Replace("'", "''")));
            else
                sb.Append(string.Format("VendorName='{0}', IsPredefined=0 ", vendorID.VendorName.Replace("'", "''")));

            sb.Append(string.Format("Where ID={0}", vendorID.ID.ToString()));
            sqlCommand.CommandText = sb.ToString();
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;
            return true;
        }

        //method to update product type
        public bool UpdateProductType(ProductType productType)
        {
            if (!isDBFileExist)
                return false;

            StringBuilder sb = new StringBuilder(128);
            sb.Append("Update [ProductType] set ");

            // These two names always store IsPredefined=0, whatever the flag says.
            if (productType.ProdTypeStr.Equals("Reserved") || productType.ProdTypeStr.Equals("Fenlevio Automation Unspecified"))
                sb.Append(string.Format("ProdTypeStr='{0}', IsPredefined=0 ", productType.ProdTypeStr.Replace("'", "''")));
            else
            {
                if (productType.IsPredefined)
                    sb.Append(string.Format("ProdTypeStr='{0}', IsPredefined=1 ", productType.ProdTypeStr.Replace("'", "''")));
                else
                    sb.Append(string.Format("ProdTypeStr='{0}', IsPredefined=0 ", productType.ProdTypeStr.Replace("'", "''")));
            }

            // The row is found by vendor and type, using "is null" for public types.
            sb.Append(string.Format("Where VendorID {0} And ProdType={1}", !productType.VendorID.HasValue ? "is null" : "=" + productType.VendorID.ToString(), productType.ProdType.ToString()));

            sqlCommand.CommandText = sb.ToString();
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;
            return true;
        }

        //method to update the class mapping items
        public bool UpdateClassMapping(ClassMapping classMapping)
        {
            if (!isDBFileExist)
                return false;

            StringBuilder stb = new StringBuilder(64);
            // Only Data changes. Name is the lookup key.
            stb.Append(string.Format("Update [ClassMapping] set Data='{0}' Where Name='{1}'", escapeQuote(classMapping.Data), escapeQuote(classMapping.Name)));
            sqlCommand.CommandText = stb.ToString();
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;
            return true;
        }

        //method to update the existed external id
        public bool UpdateExternalID(ExternalID externalID)
        {
            if (!isDBFileExist)
                return false;

            StringBuilder sb = new StringBuilder(64);
            sb.Append(string.Format("Update [ExternalID] set Data='{0}'", escapeQuote(externalID.Data)));

            if (externalID.ExtendedFields != null)
                foreach (var ef in externalID.ExtendedFields)
                    sb.Append(string.Format(",{0}={1}{2}{1} ", ef.Name, ef.Type == DBDataType.String ? "'" : "", escapeQuote(ef.Value.ToString())));

            // ExternalID rows are matched by Name.
            sb.Append(string.Format("Where Name='{0}'", escapeQuote(externalID.Name)));
            sqlCommand.CommandText = sb.ToString();
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;

            return true;
        }


        //method to delete localized product name
        public bool DeleteLocalizedProductName(int ID)
        {
            if (!isDBFileExist)
                return false;

            sqlCommand.CommandText = "Delete from [ProductLocalName] where ID=" + ID;
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;
            return true;
        }

        //method to delete all localized product names 
        public int DeleteLocalizedProductNames(string asaKey)
        {
            if (!isDBFileExist)
                return -1;

            sqlCommand.CommandText = string.Format("Delete from [ProductLocalName] where EDSASAKey='{0}'", escapeQuote(asaKey));
            int result = sqlCommand.ExecuteNonQuery();
            // The number of deleted rows is returned. A missing file gives -1, and no matching
            // rows give 0.
            if (result > 0)
                return result;
            return 0;
        }

        //method to delete EDSInfo
        public bool DeleteEDSInfo(string ASAKey)
        {
            if (!isDBFileExist)
                return false;

            // EDSASAKey is unique, so one deleted row means success.
            sqlCommand.CommandText = string.Format("Delete from [EDSInfo] Where EDSASAKey='{0}'", escapeQuote(ASAKey));
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;
            return true;
        }

        //method to delete EDS ID
        public bool DeleteExternalID(string ASAKey)
        {
            if (!isDBFileExist)
                return false;

            sqlCommand.CommandText = string.Format("Delete from [ExternalID] Where Name='{0}'", escapeQuote(ASAKey));
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;

            return true;
        }

        //method to delete class mapping
        public bool DeleteClassMapping(string Name)
        {
            if (!isDBFileExist)
                return false;

            sqlCommand.CommandText = string.Format("Delete from [ClassMapping] Where Name='{0}'", escapeQuote(Name));
            if (sqlCommand.ExecuteNonQuery() != 1)
                return false;

            return true;
        }


        //--------method to validate recorded data
        //method to check whether the ASAKey is validate or not
        //note: ASAKey is unique and specified for an EDS file
        public bool IsASAKeyExist(string ASAKey)
        {
            if (!isDBFileExist)
                return false;

            sqlCommand.CommandText = string.Format("SELECT 1 FROM [EDSInfo] Where EDSASAKey='{0}'", escapeQuote(ASAKey));

            SQLiteDataReader tempReader = sqlCommand.ExecuteReader();
            // SELECT 1 yields a non-null 1 for any match, so the null check only guards the read.
            if (tempReader.Read() && !tempReader.IsDBNull(0))
            {
                tempReader.Close();
                return true;
            }

            tempReader.Close();
            return false;
        }

        //method to check whether the vendor id exiseted or not
        public bool IsVendorIDExist(int id)
        {
            if (!isDBFileExist)
                return false;

            sqlCommand.CommandText = "Select 1 from [VendorID] Where ID=" + id;

            SQLiteDataReader tempReader = sqlCommand.ExecuteReader();

            if (tempReader.Read())
            {
                tempReader.Close();
                return true;
            }

            tempReader.Close();
            return false;
        }

        //method to check whether a product type is exiseted or not
        public bool IsProductTypeExist(int? vendorID, int productType)
        {
            if (!isDBFileExist)
                return false;

            sqlCommand.CommandText = string.Format("Select 1 from [ProductType] Where VendorID {0} And ProdType={1}",
                !vendorID.HasValue ? "is null" : "=" + vendorID.ToString(), productType.ToString());

            SQLiteDataReader tempReader = sqlCommand.ExecuteReader();

            if (tempReader.Read())
            {
                tempReader.Close();
                return true;
            }

            tempReader.Close();
            return false;
        }

        //method to check whether class mapping is exisited or not
        public bool IsClassMappingExist(string name)
        {
            if (!isDBFileExist)
                return false;

            sqlCommand.CommandText = string.Format("Select 1 from [ClassMapping] Where Name = '{0}'", escapeQuote(name));
            var tempReader = sqlCommand.ExecuteReader();

            if (tempReader.Read())
            {
                tempReader.Close();
                return true;
            }

            tempReader.Close();
            return false;
        }

        //method to check whether external id is exisited or not
        public bool IsExternalIDExist(string name)
        {
            if (!isDBFileExist)
                return false;

            sqlCommand.CommandText = string.Format("Select 1 from [ExternalID] Where Name = '{0}'", escapeQuote(name));
            var tempReader = sqlCommand.ExecuteReader();

            if (tempReader.Read())
            {
                tempReader.Close();
                return true;
            }

            tempReader.Close();
            return false;
        }

        //method to check whether localized product name is exisited or not
        public bool IsLocalizedProductNameExist(LocalizedProductName localProductName)
        {
            if (!isDBFileExist)
                return false;

            sqlCommand.CommandText = "Select 1 from [ProductLocalName] Where " +
                string.Format("EDSASAKey='{0}' And Language='{1}'", escapeQuote(localProductName.EDSASAKey), escapeQuote(localProductName.Language));

            var tempReader = sqlCommand.ExecuteReader();

            if (tempReader.Read())
            {
                tempReader.Close();
                return true;
            }

            tempReader.Close();
            return false;
        }


        //method to check whether the table exists or not
        public bool IsTableExist(string tableName)
        {
            if (!isDBFileExist)
                return false;

            // Table names are compared case-sensitively by List.Contains.
            if (GetTableNames().Contains(tableName))
                return true;
            else
                return false;
        }

        //method to get the name of tables
        public List<string> GetTableNames()
        {
            if (!isDBFileExist)
                return null;

            List<string> tableNames = new List<string>();

            var tables = sqlConnection.GetSchema("Tables");
            foreach (DataRow row in tables.Rows)
            {
                // Only schema rows whose TABLE_TYPE text contains "table" are kept.
                if (((string)row["TABLE_TYPE"]).Contains("table"))
                    tableNames.Add(row["TABLE_NAME"].ToString());
            }

            return tableNames;
        }

        //method to get the column names of the table
        public List<string> GetColumnsOfTable(string tableName)
        {
            if (!isDBFileExist)
                return null;

            List<string> columnsList = new List<string>();

            var columns = sqlConnection.GetSchema("Columns");
            foreach (DataRow row in columns.Rows)
            {
                // Only columns of the table with exactly this name are collected; column-count
                // checks elsewhere depend on this total.
                if (((string)row["TABLE_NAME"]).Equals(tableName))
                {
                    string columnName = row["COLUMN_NAME"].ToString();
                    columnsList.Add(columnName);
                }
            }

            return columnsList;
        }

        //method to check whether the column is exist or not
        public bool IsColumnExist(string tableName, string columnName)
        {
            if (!isDBFileExist)
                return false;

            // This uses the same exact table match, then an exact, case-sensitive column name
            // match.
            if (GetColumnsOfTable(tableName).Contains(columnName))
                return true;

            return false;
        }

        //method to change the table
        public bool AlterTable(string tableName, string sqlCommondText)
        {
            if (!isDBFileExist)
                return false;

            // The statement runs inside the open transaction and takes effect only when committed.
            // Errors are traced and reported as false.
            sqlCommand.CommandText = sqlCommondText;

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Meet exception when alter table : \"{0}\" - {1}", ex.Message, DateTime.Now));
                return false;
            }
            
            return true;
        }

        //mehtod to create table
        public bool CreateTable(string sqlCommondText)
        {
            if (!isDBFileExist)
                return false;

            sqlCommand.CommandText = sqlCommondText;

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Meet exception when create table : \"{0}\" - {1}", ex.Message, DateTime.Now));
                return false;
            }

            return true;
        }

        //method to remove some old devices
        public bool RemoveOldHARTDevices(string sqlCommondText)
        {
            if (!isDBFileExist)
                return false;

            sqlCommand.CommandText = sqlCommondText;

            try
            {
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Meet exception when revome from table : \"{0}\" - {1}", ex.Message, DateTime.Now));
                return false;
            }

            return true;
        }

		/// <summary>
		/// This uses its own connection with no transaction, because SQLite refuses VACUUM inside
		/// an open transaction. It must not run while another connection holds the file.
		/// </summary>
		public static void ShrinkDBFile(string fileLocation)
        {
            //turn off if file is not exist
            if (!File.Exists(fileLocation))
                return;

            SQLiteConnection connection = new SQLiteConnection(string.Format("Data Source={0};FLUSH INTERVAL=1;JOURNAL MODE=WAL", fileLocation));
            SQLiteCommand command = connection.CreateCommand();

            try
            {
                connection.Open();
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("Meet exception when shrink db file step1 \"{0}\" : \"{1}\" - {2}", fileLocation, e.Message, DateTime.Now));
                return;
            }
            // VACUUM rebuilds the file to reclaim free pages, which needs exclusive access.
            command.CommandText = "vacuum";

            try
            {
                command.ExecuteNonQuery();
            }
            catch (SQLiteException ex)
            {
                Trace.WriteLine(string.Format("Meet exception when shrink db file step 2 \"{0}\" : \"{1}\" - {2}", fileLocation, ex.Message, DateTime.Now));
            }
            finally
            {
                // Command and connection are released whether or not VACUUM succeeds.
                if (command != null)
                    command.Dispose();

                if (connection != null)
                    connection.Close();
            }
        }
        public bool CommitTransaction()
        {
            try
            {
                sqlTransaction.Commit();
                //note: from now on, we will send serval thousands eds parameters to the database file, the option is that ->
                //      we commit transaction during the period -> that we release the transaction, and re-open consistently
                sqlTransaction.Dispose();
                sqlTransaction = null;
                // A new transaction is started straight after the commit. Every later command on
                // sqlCommand therefore still runs inside a transaction, so a large batch can be
                // committed in pieces by calling this method repeatedly.
                sqlTransaction = sqlConnection.BeginTransaction(IsolationLevel.ReadCommitted);
                sqlCommand.Transaction = sqlTransaction;
            }
            catch (Exception ex)
            {
                //here the commit may fail with errors such as a Unique Constraint failure, so refresh sql connection
                try
                {
                    // After a failed commit the connection is closed and opened again. That gives
                    // a fresh transaction on the original path, or on a local copy if the original
                    // cannot be opened.
                    refreshSqlConnection();
                }
                catch(Exception exc)
                {
                    //maybe the second time refreshSqlConnection has exception
                    Trace.WriteLine(string.Format("Meet exception when refresh sql connection: \"{0}\" - {1}", exc.Message, DateTime.Now));
                    // Both the commit and the reconnect failed here, so the connection may be left
                    // closed.
                    return false;
                }

                Trace.WriteLine(string.Format("Meet exception when commit eds updates: \"{0}\" - {1}", ex.Message, DateTime.Now));
                return false;
            }

            return true;
        }




        //---------------method to open a connection object
        private bool OpenConnection()
        {
            try
            {
                string strConnection = string.Format("Data Source={0};FLUSH INTERVAL=1;JOURNAL MODE=WAL", edsFullPathDBFile);
                sqlConnection = new SQLiteConnection(strConnection);
                sqlCommand = sqlConnection.CreateCommand();
                sqlConnection.Open();
                // The command is bound to the transaction. Without this, commands would run
                // outside it and could not be committed or rolled back together.
                sqlTransaction = sqlConnection.BeginTransaction(IsolationLevel.ReadCommitted);
                sqlCommand.Transaction = sqlTransaction;
            }
            catch (SQLiteException myDBException)
            {
                Trace.WriteLine(string.Format("Exception when open file \"{0}\" - \"{1}\" - {2}", edsFullPathDBFile, myDBException.Message, DateTime.Now));

                //created a copied one at the local drive
                createConnectionInLocalFolder(edsFullPathDBFile, existedEDSFolder);

                // On an open failure, this falls back to a writable copy in existedEDSFolder.
                // Success is reported only if createConnectionInLocalFolder set isDBFileOpen.
                if (isDBFileOpen)
                    return true;
                else
                    return false;
            }
            return true;
        }

        //---------------method to close the connection object and release the object
        private void CloseConnection()
        {
            try
            {
                //commit the update
                if (sqlTransaction != null)
                {
                    // Closing commits pending writes rather than discarding them, so Dispose keeps
                    // the work done since the last commit.
                    try
                    {
                        sqlTransaction.Commit();
                    }
                    catch (SQLiteException ex)
                    {
                        Trace.WriteLine(string.Format("Meet exception when commit on close: \"{0}\" - {1}", ex.Message, DateTime.Now));
                    }
                    sqlTransaction.Dispose();
                    sqlTransaction = null;
                }

                if (sqlCommand != null)
                {
                    sqlCommand.Dispose();
                    sqlCommand = null;
                }

                if (sqlConnection != null)
                {
                    sqlConnection.Close();
                    sqlConnection = null;

                    // The local copy is deleted only here, and only when a connection existed. A
                    // copy left from a failed open is not removed by this path.
                    if (IsDBFileCopied)
                    {
                        File.Delete(copiedDBFile);
                        IsDBFileCopied = false;
                    }
                }
            }
            catch (SQLiteException)
            {
            }
        }

        //method to refresh sql connection
        private void refreshSqlConnection()
        {
            CloseConnection();
            // The original path is always tried first. A local copy is only made again if that
            // open fails.
            OpenConnection();
        }

        //for dispose class member
        public void Dispose()
        {
            // Commits pending writes, closes the connection and removes any local copy.
            CloseConnection();
        }
    }
}

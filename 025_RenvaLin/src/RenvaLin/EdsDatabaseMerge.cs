using GalveFen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace RenvaLin
{
    /// <summary>
    /// This class handles the EDS database files merge operations.
    /// To avoid using time to merge same EDSInfo.
    /// The same part of source DBFile entity  Lists with target are not collected 
    /// </summary>
    public class EdsDatabaseMerge : IDisposable
    {
        private BackgroundWorker backgroundWorker;
        //Access Databases
        private DBAccess sourceDBAccess;
        private DBAccess targetDBAccess;

        //EDSInfo
        private List<EDSInfo> sourceEDSInfos;
        private List<EDSInfo> targetEDSInfos;
        private List<EDSInfo> newEDSInfos;
        private List<EDSInfo> updatedEDSInfos;

        //Category
        private List<CategoryItem> sourceCategoryItems;
        private List<CategoryItem> targetCategoryItems;
        private List<CategoryItem> newCategoryItems;

        //DNetVersion
        private List<DNetVersionItem> sourceDNetVersionItems;
        private List<DNetVersionItem> targetDNetVersionItems;
        private List<DNetVersionItem> newDNetVersionItems;

        //Port
        private List<PortItem> sourcePortItems;
        private List<PortItem> targetPortItems;
        private List<PortItem> newPortItems;

        //LocalizedProductName
        private List<LocalizedProductName> sourceLocalizedProductNames;
        private List<LocalizedProductName> targetLocalizedProductNames;
        private List<LocalizedProductName> updatedLocalizedProductNames;
        private List<LocalizedProductName> newLocalizedProductNames;
        private List<LocalizedProductName> deleteLocalizedProductNames;

        private List<VendorID> updatedVendorIDs;
        private List<VendorID> newVendorIDs;
        private List<ProductType> updatedProductTypes;
        private List<ProductType> newProductTypes;

        private Dictionary<string, EDSInfo> edsDictionary;

        /// <summary>
        /// There will be not the same IDs for the source DBFile and target databse file.
        /// Because when create database file last time, the ID will be increased untill it covers all IDs in the database file.
        /// So for IDs in source Database file need to get the same child IDs which point to.
        /// </summary>
        private int totalSameCategoryItemCount;
        private int totalSameDNetVersionItemCount;
        private int totalSamePortItemCount;


        private bool dbFilesNotExisted;
        private string sourceDBFile;
        private string targetDBFile;
        private string tempTargetDBFile;
        private string EDSFilesFolder;

        private bool isSameDBFile;

        /// <summary>
        /// Only the following tables which are modified
        /// </summary>
        private List<TableExtendedColumns> tablesModifed = new List<TableExtendedColumns>()
        {
            new TableExtendedColumns
            {
                TableName="ExternalID",
                ExtendedColumns=new List<ExtendedColumn>()
                {
                    new ExtendedColumn{ Name="DuplicateExtIDSupported", Type=DBDataType.Int8, AlterStatement="ALTER TABLE [ExternalID] ADD DuplicateExtIDSupported tinyint DEFAULT 0"},
                }
            },
            new TableExtendedColumns
            {
                TableName="EDSInfo",
                ExtendedColumns=new List<ExtendedColumn>()
                {
                    new ExtendedColumn{ Name="SHA256", Type=DBDataType.String, AlterStatement="ALTER TABLE [EDSInfo] ADD SHA256 nvarchar(48) DEFAULT NULL"},
                    new ExtendedColumn{ Name="HARTManufacturerName", Type=DBDataType.String, AlterStatement="ALTER TABLE [EDSInfo] ADD HARTManufacturerName nvarchar(500) DEFAULT NULL" },
                    new ExtendedColumn{ Name="HARTPrivateLabelName", Type=DBDataType.String, AlterStatement="ALTER TABLE [EDSInfo] ADD HARTPrivateLabelName nvarchar(500) DEFAULT NULL" },
                    new ExtendedColumn{ Name="HARTProductTypeString", Type=DBDataType.String, AlterStatement="ALTER TABLE [EDSInfo] ADD HARTProductTypeString nvarchar(500) DEFAULT NULL" },
                    new ExtendedColumn{ Name="ElectKeyMajRevAdjustment", Type=DBDataType.Int32, AlterStatement="ALTER TABLE [EDSInfo] ADD ElectKeyMajRevAdjustment int DEFAULT 0" },
                    new ExtendedColumn{ Name="ElectKeyMinRevAdjustment", Type=DBDataType.Int32, AlterStatement="ALTER TABLE [EDSInfo] ADD ElectKeyMinRevAdjustment int DEFAULT 0" },
                }
            }
        };

        /// <summary>
        /// The new tables are added
        /// </summary>
        private List<NewTable> NewTables = new List<NewTable>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="SourceDBFile">Source DBFile full path</param>
        /// <param name="targetDBFile">Target DBFile full path</param>
        public EdsDatabaseMerge(BackgroundWorker worker, string SourceDBFile, string targetDBFile, string installedEDSFilePath = "")
        {
            backgroundWorker = worker;
            sourceDBFile = SourceDBFile;
            this.targetDBFile = targetDBFile;
            tempTargetDBFile = targetDBFile;
            EDSFilesFolder = installedEDSFilePath;
            // When a file is missing, or both paths are the same, no DBAccess is opened. Dispose
            // allows for that by checking for null.
            if (!File.Exists(SourceDBFile) || !File.Exists(targetDBFile))
            {
                dbFilesNotExisted = true;
                return;
            }
            // This is an ordinal, case-sensitive string comparison. The same file reached through
            // a differently written path is not detected here.
            if (sourceDBFile.Equals(targetDBFile))
            {
                isSameDBFile = true;
                return;
            }
            dbFilesNotExisted = false;

            sourceDBAccess = new DBAccess(sourceDBFile, installedEDSFilePath);
            targetDBAccess = new DBAccess(targetDBFile, installedEDSFilePath);

            //Check Target DBFile schema, if it is not updated, modify the schema to the newer schema
            updateDBFileData(targetDBAccess);

            initPrivateFields();
        }

        /// <summary>
        /// Integer division keeps the percentage whole and never lets it go back down. For example,
        /// index 7 of count 20 over a range of 20 gives 7*20/20 = 7, so the caller is told to
        /// report only when that value passes the last one it reported. The count must be non-zero,
        /// and both loops that call this only run when it is.
        /// </summary>
        private bool isPercentageUpdated(int index, int count, int range, ref int currentPercentage)
        {
            if (index * range / count > currentPercentage)
            {
                currentPercentage = index * range / count;
                return true;
            }
            return false;
        }

        private void updateDBFileData(DBAccess dbAccess)
        {
            alterTables(dbAccess);
            createNewTables(dbAccess);
            dbAccess.CommitTransaction();
        }

        /// <summary>
        /// An ALTER statement runs only for a column that is not there yet, so an already upgraded
        /// file is left unchanged.
        /// </summary>
        private void alterTables(DBAccess dbAccess)
        {
            foreach (var item in tablesModifed)
            {
                foreach (var column in item.ExtendedColumns)
                {
                    if (!dbAccess.IsColumnExist(item.TableName, column.Name))
                        dbAccess.AlterTable(item.TableName, column.AlterStatement);
                }
            }
        }

        private void createNewTables(DBAccess dbAccess)
        {
            foreach (var item in NewTables)
            {
                if (!dbAccess.IsTableExist(item.Name))
                    dbAccess.CreateTable(item.SqlStatement);
            }
        }

        private void initPrivateFields()
        {
            newEDSInfos = new List<EDSInfo>();
            newCategoryItems = new List<CategoryItem>();
            newDNetVersionItems = new List<DNetVersionItem>();
            newPortItems = new List<PortItem>();
            updatedEDSInfos = new List<EDSInfo>();
            newLocalizedProductNames = new List<LocalizedProductName>();
            deleteLocalizedProductNames = new List<LocalizedProductName>();
            updatedLocalizedProductNames = new List<LocalizedProductName>();
            totalSameCategoryItemCount = 0;
            totalSameDNetVersionItemCount = 0;
            totalSamePortItemCount = 0;
        }

        private void reportProgress(int nPercentage)
        {
            if (backgroundWorker != null)
                backgroundWorker.ReportProgress(nPercentage);
        }

        /// <summary>
        /// Merge both files
        /// </summary>
        /// <param name="resultDBFile"></param>
        /// <param name="needKeepEDSFiles"></param>
        public EdsDatabaseMergeResult Merge(out string resultDBFile, out List<string> needKeepEDSFiles)
        {
            needKeepEDSFiles = null;
            resultDBFile = null;
            if (dbFilesNotExisted)
                return EdsDatabaseMergeResult.DBFilesNotExisted;
            //if source DBFile and Target DBFile are the same, return with target database file directly.
            if (isSameDBFile)
            {
                resultDBFile = targetDBFile;
                return EdsDatabaseMergeResult.Success;
            }
            // Progress for the full merge ends at 93, not 100. Progress past 93 is not reported
            // here.
            reportProgress(5);
            if (!loadAllTables())
            {
                //if source edsinfo is zero, there is only vendor id table, productType table and classMapping table in the source DBFile.
                mergeVendorIDTable();
                reportProgress(22);
                mergeProductTypeTable();
                reportProgress(25);
                mergeClassMappingTable();
                reportProgress(27);
                resultDBFile = targetDBFile;
                return EdsDatabaseMergeResult.Success;
            }
            mergeStableTables();
            reportProgress(30);
            if (!doMerge(out needKeepEDSFiles))
                return EdsDatabaseMergeResult.DBDataError;
            resultDBFile = targetDBFile;
            return EdsDatabaseMergeResult.Success;
        }

        public EdsDatabaseMergeResult Merge(out string resultDBFile)
        {
            resultDBFile = null;
            if (dbFilesNotExisted)
                return EdsDatabaseMergeResult.DBFilesNotExisted;
            //if source DBFile and Target DBFile are the same, return with target database file directly.
            if (isSameDBFile)
            {
                resultDBFile = targetDBFile;
                return EdsDatabaseMergeResult.Success;
            }
            if (!loadAllTables())
            {
                //if source edsinfo is zero, there is only vendor id table, productType table and classMapping table in the source DBFile.
                mergeVendorIDTable();
                mergeProductTypeTable();
                mergeClassMappingTable();
                resultDBFile = targetDBFile;
                return EdsDatabaseMergeResult.Success;
            }
            mergeStableTables();
            if (!doMerge())
                return EdsDatabaseMergeResult.DBDataError;
            resultDBFile = targetDBFile;
            return EdsDatabaseMergeResult.Success;
        }

        /// <summary>
        /// Because the same table name is a main version number,
        /// The columns for the same table can be different.
        /// Just add the columns with same table name
        /// </summary>
        private bool loadAllTables()
        {
            // Run the comparison before any swap below, while source and target still refer to the
            // files the constructor was given.
            int compareResult = compareSourceTablesWithTarget();

            reportProgress(8);
            sourceEDSInfos = sourceDBAccess.GetAllEDSInfoEx();
            reportProgress(10);
            targetEDSInfos = targetDBAccess.GetAllEDSInfoEx();
            reportProgress(15);
            //Switch the database files sequence to make source DBFile has more columns than target.
            //The Only difference between the two DBFile is that the source DBFile has more columns than target.
            //So at the end just need to update the target DBFile columns with the source.
            //It is faster than no compare result before.
            if (compareResult > 0)
            {
                //Swith the file names
                string temp = targetDBFile;
                targetDBFile = sourceDBFile;
                sourceDBFile = temp;
                //Swith the EDSInfo lists
                var tmp = sourceEDSInfos;
                sourceEDSInfos = targetEDSInfos;
                targetEDSInfos = tmp;
                //Switch the DBAccess
                var dbTemp = sourceDBAccess;
                sourceDBAccess = targetDBAccess;
                targetDBAccess = dbTemp;
            }

            //If source edsinfo is zero, it is more efficient to just get the vid, pid and prodKey
            //There is no need to load others from the database.
            if (sourceEDSInfos.Count <= 0)
                return false;
            sourceCategoryItems = sourceDBAccess.GetAllCategoryItems();
            sourceDNetVersionItems = sourceDBAccess.GetAllDNetVersionItems();
            sourcePortItems = sourceDBAccess.GetAllPortItems();
            sourceLocalizedProductNames = sourceDBAccess.GetAllLocalizedProductNames();

            reportProgress(18);
            targetCategoryItems = targetDBAccess.GetAllCategoryItems();
            targetDNetVersionItems = targetDBAccess.GetAllDNetVersionItems();
            targetPortItems = targetDBAccess.GetAllPortItems();
            targetLocalizedProductNames = targetDBAccess.GetAllLocalizedProductNames();
            //Creat another Dictionary for targetDBAccess with EDSASAKey as keys, and value store the EDSInfo instance
            edsDictionary = new Dictionary<string, EDSInfo>(targetEDSInfos.Count);
            for (int i = 0; i < targetEDSInfos.Count; i++)
            {
                edsDictionary.Add(targetEDSInfos[i].EDSASAKey, targetEDSInfos[i]);
            }

            reportProgress(20);
            return true;
        }

        /// <summary>
        /// The table counts decide first. When they are equal, the first table whose column count
        /// differs decides. The result is 1 when the source is wider, -1 when the target is wider,
        /// and 0 when no difference is found. Table names are taken from the source list and looked
        /// up in the target.
        /// </summary>
        private int compareSourceTablesWithTarget()
        {
            List<string> sourceTableNames = sourceDBAccess.GetTableNames();
            List<string> targetTableNames = targetDBAccess.GetTableNames();
            if (sourceTableNames.Count == targetTableNames.Count)
            {
                int tableResult = 0;
                foreach (var tableName in sourceTableNames)
                {
                    tableResult = compareTableColumnsBetweenSource_Target(tableName);
                    if (tableResult != 0)
                        return tableResult;
                }
                return 0;
            }
            else if (sourceTableNames.Count > targetTableNames.Count)
                return 1;
            else
                return -1;
        }

        private int compareTableColumnsBetweenSource_Target(string tableName)
        {
            List<string> sourceColumnNames = sourceDBAccess.GetColumnsOfTable(tableName);
            List<string> targetColumnNames = targetDBAccess.GetColumnsOfTable(tableName);
            if (sourceColumnNames.Count == targetColumnNames.Count)
                return 0;
            else if (sourceColumnNames.Count > targetColumnNames.Count)
                return 1;
            else
                return -1;
        }

        /// <summary>
        /// Get the count of the same items in three tables: 
        /// CategoryItem, DNetVersionItem and PortItem
        /// Because the same table name is a main version number,
        /// The columns for the same table can be different.
        /// Just add the columns with same table name
        /// </summary>
        private void mergeStableTables()
        {
            getSameCountOfStableTables();
            mergeCategoryItems();
            mergeDNetVersionItems();
            mergePortItems();
        }

        /// <summary>
        /// Merge CategoryItem Table
        /// </summary>
        private void mergeCategoryItems()
        {
            if (totalSameCategoryItemCount == sourceCategoryItems.Count)
                return;
            // Only source rows past the shared prefix can be missing from the target. Each one is
            // matched by value (CLSID and Name), not by ID, because IDs past the prefix differ
            // between the files.
            for (int i = totalSameCategoryItemCount; i < sourceCategoryItems.Count; i++)
            {
                //Check the count of same item in the target list, if there is no item, add it
                if (targetCategoryItems.Where(c => c.CLSID.Equals(sourceCategoryItems[i].CLSID) && c.Name.Equals(sourceCategoryItems[i].Name)).Select(c => c.CategoryItemID).Count() <= 0)
                {
                    // The new ID is the next number after the current target count, so IDs in the
                    // target list are expected to run 1..n without gaps. The item is added to
                    // targetCategoryItems at once so that a later duplicate in the source matches
                    // it and gets no second ID.
                    var item = new CategoryItem
                    {
                        CategoryItemID = targetCategoryItems.Count + 1,
                        CLSID = sourceCategoryItems[i].CLSID,
                        Name = sourceCategoryItems[i].Name
                    };
                    targetCategoryItems.Add(item);
                    newCategoryItems.Add(item);
                }
            }
            // No rows have been written yet. The new items are only written in
            // updateMergeResultsToTargetDB.
            targetDBAccess.CommitTransaction();
        }

        /// <summary>
        /// Merge DNetVersion Table
        /// </summary>
        private void mergeDNetVersionItems()
        {
            if (totalSameDNetVersionItemCount == sourceDNetVersionItems.Count)
                return;
            for (int i = totalSameDNetVersionItemCount; i < sourceDNetVersionItems.Count; i++)
            {
                if (targetDNetVersionItems.Where(d => d.Applet.Equals(sourceDNetVersionItems[i].Applet) && d.Version.Equals(sourceDNetVersionItems[i].Version)).Select(d => d.DNetVersionItemID).Count() <= 0)
                {
                    var item = new DNetVersionItem
                    {
                        DNetVersionItemID = targetDNetVersionItems.Count + 1,
                        Applet = sourceDNetVersionItems[i].Applet,
                        Version = sourceDNetVersionItems[i].Version
                    };
                    targetDNetVersionItems.Add(item);
                    newDNetVersionItems.Add(item);
                }
            }
            targetDBAccess.CommitTransaction();
        }

        /// <summary>
        /// Merge Port Table
        /// </summary>
        private void mergePortItems()
        {
            if (totalSamePortItemCount == sourcePortItems.Count)
                return;
            for (int i = totalSamePortItemCount; i < sourcePortItems.Count; i++)
            {
                if (targetPortItems.Where(p => p.Name.Equals(sourcePortItems[i].Name) && p.CLSID.Equals(sourcePortItems[i].CLSID)).Select(p => p.PortItemID).Count() <= 0)
                {
                    var item = new PortItem
                    {
                        PortItemID = targetPortItems.Count + 1,
                        Name = sourcePortItems[i].Name,
                        CLSID = sourcePortItems[i].CLSID
                    };
                    targetPortItems.Add(item);
                    newPortItems.Add(item);
                }
            }
            targetDBAccess.CommitTransaction();
        }

        /// <summary>
        /// Transfrom the target list's IDs with source DBFile list' items' IDs
        /// </summary>
        /// <param name="sourceEDSInfo">Source EDSInfo</param>
        private bool transformIDForCategoryDNetAndPorts(EDSInfo sourceEDSInfo)
        {
            try
            {
                sourceEDSInfo.ImplementedCategories = transformImplementedCategories(sourceEDSInfo.ImplementedCategories);
                sourceEDSInfo.DNetVersions = transformDNetVersions(sourceEDSInfo.DNetVersions);
                sourceEDSInfo.Ports = transformPorts(sourceEDSInfo.Ports);
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Exception - \"{0}\" - {1}", ex.Message, DateTime.Now.ToString()));
            }
            return false;
        }

        /// <summary>
        /// Transform the categoryIDs/dNetVersionItemIDs/portItemIDs to target listIDs
        /// Then update the source EDS without the categoryIDs/dNetVersionItemIDs/portItemIDs
        /// But with the target categoryIDs/dNetVersionItemIDs/portItemIDs for inserting into target Database
        /// Update any changed Field of LocalizedProductName if found one which has the same EDSASA key and Lauguage
        /// Delete the changed LocalizedProductName from database last time, but not inserted yet. then the new LocalizedProductName with the same Language will be inserted into database
        /// </summary>
        /// <param name="sourceEDSInfo">Source EDSInfo</param>
        private bool updatedEDSInfo(EDSInfo sourceEDSInfo)
        {
            // An EDSInfo whose IDs cannot be remapped is left out, like a bad row elsewhere in the
            // merge, so the target row stays as it is.
            if (!transformIDForCategoryDNetAndPorts(sourceEDSInfo))
                return true;
            List<LocalizedProductName> sourceProductNames = getTheLocalizedProductNames(sourceEDSInfo.EDSASAKey, sourceLocalizedProductNames);
            List<LocalizedProductName> targetProductNames = getTheLocalizedProductNames(sourceEDSInfo.EDSASAKey, targetLocalizedProductNames);
            List<int> removedIndex = new List<int>();
            if (sourceProductNames != null && targetProductNames != null)
            {
                for (int i = 0; i < targetProductNames.Count; i++)
                {
                    var sProducts = sourceProductNames.Where(p => p.Language.Equals(targetProductNames[i].Language));
                    if (sProducts.Count() > 0)
                    {
                        removedIndex.Add(i);
                        updatedLocalizedProductNames.Add(sProducts.First());
                        sourceProductNames.Remove(sProducts.First());
                    }
                }
            }
            // Remove from the highest index down, so that removing one entry does not shift the
            // indices still to be removed.
            for (int i = removedIndex.Count - 1; i >= 0; i--)
            {
                targetProductNames.Remove(targetProductNames[removedIndex[i]]);
            }
            if (targetProductNames != null)
            {
                foreach (var productName in targetProductNames)
                    deleteLocalizedProductNames.Add(productName);
            }

            if (sourceProductNames != null)
            {
                foreach (var productName in sourceProductNames)
                    newLocalizedProductNames.Add(productName);
            }

            // The EDSInfo is queued for UpdateEDSInfoEx even when no localized name changed,
            // because its remapped ID strings and other fields come from the source.
            if (updatedEDSInfos == null)
                updatedEDSInfos = new List<EDSInfo>();
            updatedEDSInfos.Add(sourceEDSInfo);
            return true;
        }


        /// <summary>
        /// Parse the string splitted by "," to an int array
        /// </summary>
        /// <param name="str">string</param>
        /// <returns>int array</returns>
        private int[] parseStringToIntArray(string str)
        {
            if (str == null || str == "")
            {
                return str == null ? null : new int[0];
            }
            string[] temp = str.Split(new char[] { ',' });
            int[] intArray = new int[temp.Length];
            for (int i = 0; i < temp.Length; i++)
            {
                intArray[i] = Convert.ToInt32(temp[i]);
            }
            return intArray;
        }

        /// <summary>
        /// Check if any source ID of CategoryItem is in targetCategoryItems
        /// </summary>
        /// <param name="sourceCategoryItemID">sourceCategoryItemID</param>
        /// <returns>found or not</returns>
        private bool getSourceIDInTargetCategoryItems(ref int sourceCategoryItemID)
        {
            bool found = false;
            for (int j = totalSameCategoryItemCount; j < targetCategoryItems.Count; j++)
            {
                if (targetCategoryItems[j].CLSID.Equals(sourceCategoryItems[sourceCategoryItemID].CLSID)
                    && targetCategoryItems[j].Name.Equals(sourceCategoryItems[sourceCategoryItemID].Name))
                {
                    sourceCategoryItemID = j;
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Check if any source ID of DNetVersionItem  is in targetDNetVersionItems
        /// </summary>
        /// <param name="sourceDNetVersionItemID">sourceDNetVersionItemID</param>
        /// <returns>found or not</returns>
        private bool getSourceIDinTargetDNetVersionItems(ref int sourceDNetVersionItemID)
        {
            bool found = false;
            for (int j = totalSameDNetVersionItemCount; j < targetDNetVersionItems.Count; j++)
            {
                if (targetDNetVersionItems[j].Version.Equals(sourceDNetVersionItems[sourceDNetVersionItemID].Version)
                && targetDNetVersionItems[j].Applet.Equals(sourceDNetVersionItems[sourceDNetVersionItemID].Applet))
                {
                    sourceDNetVersionItemID = j;
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Check if any source ID of PortItem is in targetPortItems
        /// </summary>
        /// <param name="sourcePortItemID">sourcePortItemID</param>
        /// <returns>found or not</returns>
        private bool getSourceIDInTargetPortItems(ref int sourcePortItemID)
        {
            bool found = false;
            for (int j = totalSamePortItemCount; j < targetPortItems.Count; j++)
            {
                if (targetPortItems[j].CLSID.Equals(sourcePortItems[sourcePortItemID].CLSID)
                    && targetPortItems[j].Name.Equals(sourcePortItems[sourcePortItemID].Name))
                {
                    sourcePortItemID = j;
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Transform the Source CategoryItem IDs to Target CategoryItem IDs if needed.
        /// If the Target CategoryItems don't have the source IDs, an exception is thrown
        /// </summary>
        /// <param name="categoryItemListStr">categoryItemListStr</param>
        /// <returns>string</returns>
        private string transformImplementedCategories(string categoryItemListStr)
        {
            // When every source row lies in the shared prefix, the stored IDs already mean the
            // same rows in the target, so the string is returned unchanged.
            if (categoryItemListStr == null)
            {
                return null;
            }
            if (sourceCategoryItems.Count == totalSameCategoryItemCount)
            {
                return categoryItemListStr;
            }
            int[] categoryItemList = parseStringToIntArray(categoryItemListStr);
            bool transformed = false;
            for (int i = 0; i < categoryItemList.Length; i++)
            {
                // IDs below the shared prefix point at identical rows in both files and are kept.
                // Any other ID must have a value match in the target, because mergeCategoryItems
                // has already added every missing row. If no match is found, an exception is
                // thrown.
                if (categoryItemList[i] >= totalSameCategoryItemCount)
                {
                    transformed = getSourceIDInTargetCategoryItems(ref categoryItemList[i]);
                    if (!transformed)
                        throw new Exception("Source DB CategoryItem Table data Error");
                }
            }
            //if no transform, don't return new  transform string 
            if (!transformed)
            {
                return categoryItemListStr;
            }
            else
                return linkIDsToString(categoryItemList);
        }

        /// <summary>
        /// Transform the Source DNetVersionItem IDs to Target DNetVersionItem IDs if needed.
        /// If the Target DNetVersionItems don't have the source IDs, an exception is thrown
        /// </summary>
        /// <param name="dNetVersionItemListStr">dNetVersionItemListStr</param>
        /// <returns>string</returns>
        private string transformDNetVersions(string dNetVersionItemListStr)
        {
            if (dNetVersionItemListStr == null)
            {
                return null;
            }
            if (sourceDNetVersionItems.Count == totalSameDNetVersionItemCount)
            {
                return dNetVersionItemListStr;
            }
            int[] dNetVersionItemList = parseStringToIntArray(dNetVersionItemListStr);
            bool transformed = false;
            for (int i = 0; i < dNetVersionItemList.Length; i++)
            {
                // Same rule as for categories: IDs inside the shared prefix stay as they are, and
                // the rest are remapped by Applet and Version or an exception is thrown.
                if (dNetVersionItemList[i] >= totalSameDNetVersionItemCount)
                {
                    transformed = getSourceIDinTargetDNetVersionItems(ref dNetVersionItemList[i]);
                    if (!transformed)
                        throw new Exception("Source DB DNetVersiontItem Table data Error");
                }
            }
            if (!transformed)
            {
                return dNetVersionItemListStr;
            }
            else
                return linkIDsToString(dNetVersionItemList);
        }

        /// <summary>
        /// Transform the Source PortItemID to Target PortItemID if needed.
        /// If the Target PortItems don't have the source IDs, an exception is thrown
        /// </summary>
        /// <param name="portItemListStr">portItemListStr</param>
        /// <returns>string</returns>
        private string transformPorts(string portItemListStr)
        {
            if (portItemListStr == null)
            {
                return null;
            }
            if (sourcePortItems.Count == totalSamePortItemCount)
            {
                return portItemListStr;
            }
            int[] portItemList = parseStringToIntArray(portItemListStr);
            bool transformed = false;

            for (int i = 0; i < portItemList.Length; i++)
            {
                // Same rule as for categories: IDs inside the shared prefix stay as they are, and
                // the rest are remapped by Name and CLSID or an exception is thrown.
                if (portItemList[i] >= totalSamePortItemCount)
                {
                    transformed = getSourceIDInTargetPortItems(ref portItemList[i]);
                    if (!transformed)
                        throw new Exception("Source DB PortItem Table data Error");
                }
            }
            if (!transformed)
            {
                return portItemListStr;
            }
            return linkIDsToString(portItemList);
        }

        private List<LocalizedProductName> getTheLocalizedProductNames(string EDSASAKey, List<LocalizedProductName> localizedProductNames)
        {
            var pNames = localizedProductNames.Where(p => p.EDSASAKey.Equals(EDSASAKey));
            if (pNames.Count() <= 0)
                return null;
            return pNames.ToList();
        }

        /// <summary>
        /// Parse integer array to string splitted by ","
        /// </summary>
        /// <param name="ids">int array</param>
        /// <returns>string</returns>
        private string linkIDsToString(int[] ids)
        {
            if (ids.Length == 0)
                return null;
            StringBuilder builder = new StringBuilder(100);
            for (int i = 0; i < ids.Length; i++)
            {
                if (i != 0)
                {
                    builder.Append(",");
                }
                builder.Append(ids[i].ToString());
            }
            return builder.ToString();
        }

        /// <summary>
        /// Main merge function
        /// </summary>
        private bool doMerge(out List<string> needKeepEDSFiles)
        {
            needKeepEDSFiles = new List<string>();
            //Merge EDSInfo table part.
            int sourceEDSInfoCount = sourceEDSInfos.Count;
            int completedCount = 0;
            int currentPercentage = 0;
            foreach (var sourceEDSInfo in sourceEDSInfos)
            {
                completedCount++;
                // The EDSInfo loop fills the 30–50 band of the overall progress. Loading covers
                // 5–20 and stable tables end at 30.
                if (isPercentageUpdated(completedCount, sourceEDSInfoCount, 20, ref currentPercentage))
                    reportProgress(30 + currentPercentage);
                //Check if there is already an EDSInfo with the same ASA key
                if (!edsDictionary.ContainsKey(sourceEDSInfo.EDSASAKey))
                {
                    if (transformIDForCategoryDNetAndPorts(sourceEDSInfo))
                        collectNewEDSInfo(sourceEDSInfo);
                    continue;
                }
                EDSInfo targetEDSInfo = edsDictionary[sourceEDSInfo.EDSASAKey];
                if (targetEDSInfo == null)
                {
                    if (transformIDForCategoryDNetAndPorts(sourceEDSInfo))
                        collectNewEDSInfo(sourceEDSInfo);
                    continue;
                }
                //the source EDSInfo is newer or the same as the target EDSInfo, update it
                if (compareEDSVersion(sourceEDSInfo, targetEDSInfo) >= 0)
                {
                    if (!updatedEDSInfo(sourceEDSInfo))
                        return false;
                    continue;
                }
                //the source EDSInfo is older, check the installed eds file against the stored hash code
                bool valid = false;
                using (SHA256 sha256Hash = new SHA256CryptoServiceProvider())
                {
                    // EDSFilesFolder is joined to the file name by plain concatenation, so it must
                    // end with a path separator. With the default empty folder, the name is
                    // resolved against the current directory.
                    if (File.Exists(EDSFilesFolder + targetEDSInfo.EDSFileName))
                    {
                        using (FileStream stream = new FileStream(EDSFilesFolder + targetEDSInfo.EDSFileName, FileMode.Open, FileAccess.Read))
                        {
                            // SHA-256 gives 32 bytes, which is 44 characters in Base64. That fits
                            // the nvarchar(48) SHA256 column added in tablesModifed.
                            string hash = Convert.ToBase64String(sha256Hash.ComputeHash(stream));
                            // The stored hash is read from the first extended field. The code
                            // relies on that field being the SHA256 column.
                            if (targetEDSInfo.ExtendedFields.Count > 0 &&
                                targetEDSInfo.ExtendedFields[0].Value != null &&
                                targetEDSInfo.ExtendedFields[0].Value.ToString() == hash)
                            {
                                valid = true;
                            }
                        }
                    }
                }
                if (valid)     //If the hash code match the eds file exists under EDSFiles fold, The eds file needs to be kept.
                    needKeepEDSFiles.Add(String.Format("{0}.eds", targetEDSInfo.EDSFileName.Replace(".eds", "")));
                else if (!updatedEDSInfo(sourceEDSInfo))    //hash code doesn't match or target eds file doesn't exist, update with source EDSInfo
                    return false;
            }
            reportProgress(50);
            //Merge File Version Tables
            mergeVendorIDTable();
            mergeProductTypeTable();
            mergeClassMappingTable();

            //ExternalId
            mergeExternalIDTable();

            reportProgress(52);
            updateMergeResultsToTargetDB();
            return true;
        }


        /// <summary>
        /// Variant without progress reports and without the hash check. An older source EDSInfo is
        /// simply skipped here, so the installed row stays. New EDSInfos get the same ID remapping as in
        /// the other overload.
        /// </summary>
        private bool doMerge()
        {
            //Merge EDSInfo table part.
            foreach (var sourceEDSInfo in sourceEDSInfos)
            {
                //Check if there is already an EDSInfo with the same ASA key
                if (!edsDictionary.ContainsKey(sourceEDSInfo.EDSASAKey))
                {
                    if (transformIDForCategoryDNetAndPorts(sourceEDSInfo))
                        collectNewEDSInfo(sourceEDSInfo);
                }
                else //edsInfo with the same ASA key exists
                {
                    EDSInfo edsTemp = edsDictionary[sourceEDSInfo.EDSASAKey];
                    if (edsTemp == null)
                    {
                        if (transformIDForCategoryDNetAndPorts(sourceEDSInfo))
                            collectNewEDSInfo(sourceEDSInfo);
                    }
                    else if (compareEDSVersion(sourceEDSInfo, edsTemp) >= 0)
                    {
                        if (!updatedEDSInfo(sourceEDSInfo))
                            return false;
                    }
                }
            }

            mergeVendorIDTable();
            mergeProductTypeTable();
            mergeClassMappingTable();
            mergeExternalIDTable();

            updateMergeResultsToTargetDB();
            return true;
        }

        private void mergeVendorIDTable()
        {
            if (!sourceDBAccess.IsTableExist("VendorID") || !targetDBAccess.IsTableExist("VendorID"))
                return;
            var sourceList = sourceDBAccess.GetAllVendorIDs();
            var targetList = targetDBAccess.GetAllVendorIDs();
            mergeVendorID(sourceList, targetList);
            foreach (var item in updatedVendorIDs)
                updateVendorID(targetDBAccess, item);
            foreach (var item in newVendorIDs)
                addVendorID(targetDBAccess, item);
            if (updatedVendorIDs.Count > 0 || newVendorIDs.Count > 0)
                targetDBAccess.CommitTransaction();
        }

        /// <summary>
        /// A class mapping is matched by Name. Existing rows are updated and missing ones are
        /// written. The commit here only runs when at least one existing row was updated.
        /// </summary>
        private void mergeClassMappingTable()
        {
            if (!sourceDBAccess.IsTableExist("ClassMapping") || !targetDBAccess.IsTableExist("ClassMapping"))
                return;
            var classMappings = sourceDBAccess.GetAllClassMappings();
            int completedCount = 0;
            foreach (var item in classMappings)
            {
                if (targetDBAccess.IsClassMappingExist(item.Name))
                {
                    targetDBAccess.UpdateClassMapping(item);
                    completedCount++;
                }
                else
                    targetDBAccess.WriteClassMapping(item);
            }
            if (completedCount > 0)
                targetDBAccess.CommitTransaction();
        }

        /// <summary>
        /// An external ID is matched by Name, in the same way as class mappings. The commit here
        /// only runs when at least one existing row was updated.
        /// </summary>
        private void mergeExternalIDTable()
        {
            if (!sourceDBAccess.IsTableExist("ExternalID") || !targetDBAccess.IsTableExist("ExternalID"))
                return;
            var externalIDs = sourceDBAccess.GetAllExternalIDs();
            int completedCount = 0;
            foreach (var item in externalIDs)
            {
                if (targetDBAccess.IsExternalIDExist(item.Name))
                {
                    targetDBAccess.UpdateExternalID(item);
                    completedCount++;
                }
                else
                    targetDBAccess.WriteExternalID(item);
            }
            if (completedCount > 0)
                targetDBAccess.CommitTransaction();
        }

        /// <summary>
        /// Fills updatedVendorIDs and newVendorIDs by matching on ID. Each matched target entry is
        /// removed from targetList, so a repeated ID in the source is paired with the next target
        /// entry, or treated as new when none is left.
        /// </summary>
        private void mergeVendorID(List<VendorID> sourceList, List<VendorID> targetList)
        {
            updatedVendorIDs = new List<VendorID>();
            newVendorIDs = new List<VendorID>();
            foreach (var item in sourceList)
            {
                var vendors = targetList.Where(v => v.ID == item.ID);
                if (vendors.Count() > 0)
                {
                    // A source "Reserved" never replaces a predefined target entry that has a real
                    // name. Otherwise the source row is applied when the names differ, when the
                    // target is a predefined "Reserved", or when the source is a predefined
                    // "Reserved".
                    if ((item.VendorName.Equals("Reserved") && !vendors.First().VendorName.Equals("Reserved")
                        && vendors.First().IsPredefined) == false
                        && (!vendors.First().VendorName.Equals(item.VendorName)
                        || (vendors.First().VendorName.Equals("Reserved") && vendors.First().IsPredefined)
                        || (item.VendorName.Equals("Reserved") && item.IsPredefined)))
                    {
                        updatedVendorIDs.Add(item);
                    }
                    targetList.Remove(vendors.First());
                }
                else
                {
                    newVendorIDs.Add(item);
                }
            }
        }

        private void mergeProductTypeTable()
        {
            if (!sourceDBAccess.IsTableExist("ProductType") || !targetDBAccess.IsTableExist("ProductType"))
                return;
            var sourceList = sourceDBAccess.GetAllProductTypes();
            var targetList = targetDBAccess.GetAllProductTypes();
            mergeProductType(sourceList, targetList);
            foreach (var item in updatedProductTypes)
                updateProductType(targetDBAccess, item);
            foreach (var item in newProductTypes)
                addProductType(targetDBAccess, item);
            if (updatedProductTypes.Count > 0 || newProductTypes.Count > 0)
                targetDBAccess.CommitTransaction();
        }

        /// <summary>
        /// Same pairing as mergeVendorID, keyed on VendorID together with ProdType.
        /// </summary>
        private void mergeProductType(List<ProductType> sourceList, List<ProductType> targetList)
        {
            updatedProductTypes = new List<ProductType>();
            newProductTypes = new List<ProductType>();
            foreach (var item in sourceList)
            {
                var productTypes = targetList.Where(p => p.VendorID == item.VendorID && p.ProdType == item.ProdType);
                if (productTypes.Count() > 0)
                {
                    // Both "Reserved" and "Fenlevio Automation Unspecified" count as placeholders
                    // here. A source placeholder never replaces a predefined target entry with a
                    // real name. Otherwise the update rules match the vendor table.
                    if (((item.ProdTypeStr.Equals("Reserved") || item.ProdTypeStr.Equals("Fenlevio Automation Unspecified"))
                        && !(productTypes.First().ProdTypeStr.Equals("Reserved") || productTypes.First().ProdTypeStr.Equals("Fenlevio Automation Unspecified"))
                        && productTypes.First().IsPredefined) == false)
                    {
                        if (!productTypes.First().ProdTypeStr.Equals(item.ProdTypeStr)
                        || ((productTypes.First().ProdTypeStr.Equals("Reserved") || productTypes.First().ProdTypeStr.Equals("Fenlevio Automation Unspecified")) && productTypes.First().IsPredefined)
                        || ((item.ProdTypeStr.Equals("Reserved") || item.ProdTypeStr.Equals("Fenlevio Automation Unspecified")) && item.IsPredefined))
                        {
                            updatedProductTypes.Add(item);
                        }
                    }
                    targetList.Remove(productTypes.First());
                }
                else
                {
                    newProductTypes.Add(item);
                }
            }
        }

        /// <summary>
        /// The localized names are read from sourceDBAccess. Since the files may have been swapped,
        /// this is the file that has more columns, which is also the one the EDSInfo came from.
        /// </summary>
        private void collectNewEDSInfo(EDSInfo edsInfo)
        {
            newEDSInfos.Add(edsInfo);
            var productNames = sourceDBAccess.GetLocalizedProductNames(edsInfo.EDSASAKey);
            if (productNames == null)
                return;
            foreach (var item in productNames)
                newLocalizedProductNames.Add(item);
        }

        private void updateMergeResultsToTargetDB()
        {
            int currentPercentage = 0;
            // The in-memory target lists are no longer needed once the remapping is done. Only the
            // new* lists are written from here on.
            targetCategoryItems.Clear();
            targetDNetVersionItems.Clear();
            targetPortItems.Clear();

            int newEDSInfoCount = newEDSInfos.Count;

            //Add new CategoryItems,DNetVersionItems and PortItems
            foreach (var newItem in newCategoryItems)
                addCategoryItem(targetDBAccess, newItem);
            reportProgress(53);
            foreach (var newItem in newDNetVersionItems)
                addDNetVersionItem(targetDBAccess, newItem);
            reportProgress(54);
            foreach (var newItem in newPortItems)
                addPortItem(targetDBAccess, newItem);
            if (newCategoryItems.Count > 0 || newDNetVersionItems.Count > 0 || newPortItems.Count > 0)
                targetDBAccess.CommitTransaction();

            reportProgress(55);

            //Add new EDSInfo
            currentPercentage = 0;
            // Every 1000 rows the pending transaction is committed, which keeps each batch
            // bounded. Because 0 % 1000 is 0, the first pass also commits whatever was still
            // pending before any EDSInfo is added.
            for (int i = 0; i < newEDSInfoCount; i++)
            {
                // Progress is only checked on the batch boundaries, so this 10-point band moves in
                // steps of at most one per 1000 rows.
                if (i % 1000 == 0)
                {
                    targetDBAccess.CommitTransaction();
                    if (isPercentageUpdated(i, newEDSInfoCount, 10, ref currentPercentage))
                        reportProgress(55 + currentPercentage);
                }
                targetDBAccess.AddEDSInfo(newEDSInfos[i]);
            }
            targetDBAccess.CommitTransaction();

            int updatedEDSInfoCount = updatedEDSInfos.Count;
            currentPercentage = 0;
            reportProgress(65);
            //Update EDSInfo
            for (int i = 0; i < updatedEDSInfoCount; i++)
            {
                // Progress for updates is checked on every row, unlike the insert loop, so this
                // 15-point band (65–80) moves smoothly.
                if (isPercentageUpdated(i, updatedEDSInfoCount, 15, ref currentPercentage))
                    reportProgress(65 + currentPercentage);
                if (i % 1000 == 0)
                {
                    targetDBAccess.CommitTransaction();
                }
                targetDBAccess.UpdateEDSInfoEx(updatedEDSInfos[i]);
            }
            targetDBAccess.CommitTransaction();

            int newLocalizedProductNameCount = newLocalizedProductNames.Count;
            reportProgress(80);

            //Add new LocalizedProductNames
            for (int i = 0; i < newLocalizedProductNameCount; i++)
            {
                //Commit transactions every 2000 items
                if (i % 2000 == 0)
                {
                    targetDBAccess.CommitTransaction();
                }
                addLocalizedProductName(targetDBAccess, newLocalizedProductNames[i]);
            }
            targetDBAccess.CommitTransaction();

            int updatedLocalizedProductNameCount = updatedLocalizedProductNames.Count;
            reportProgress(84);
            //Update LocalizedProductNames
            for (int i = 0; i < updatedLocalizedProductNameCount; i++)
            {
                //Commit transactions every 2000 items
                if (i % 2000 == 0)
                {
                    targetDBAccess.CommitTransaction();
                }
                updateLocalizedProductName(targetDBAccess, updatedLocalizedProductNames[i]);
            }
            targetDBAccess.CommitTransaction();

            int deletedLocalizedProductNameCount = deleteLocalizedProductNames.Count;
            reportProgress(88);
            //Delete LocalizedProductNames
            for (int i = 0; i < deletedLocalizedProductNameCount; i++)
            {
                //Commit transactions every 2000 items
                if (i % 2000 == 0)
                {
                    targetDBAccess.CommitTransaction();
                }
                deleteLocalizedProductName(targetDBAccess, deleteLocalizedProductNames[i].ID);
            }
            targetDBAccess.CommitTransaction();
            reportProgress(93);
        }

        /// <summary>
        /// Write failures in this and the following helpers are traced and swallowed, so one bad
        /// row does not stop the rest of the merge.
        /// </summary>
        private void addCategoryItem(DBAccess dbAccess, CategoryItem item)
        {
            try
            {
                dbAccess.WriteCategoryItem(item);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Exception: {0} - {1}", ex.Message, DateTime.Now.ToString()));
            }
        }

        private void addDNetVersionItem(DBAccess dbAccess, DNetVersionItem item)
        {
            try
            {
                dbAccess.WriteDNetVersionItem(item);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Exception: {0} - {1}", ex.Message, DateTime.Now.ToString()));
            }
        }

        private void addPortItem(DBAccess dbAccess, PortItem item)
        {
            try
            {
                dbAccess.WritePortItem(item);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Exception: {0} - {1}", ex.Message, DateTime.Now.ToString()));
            }
        }

        private void addLocalizedProductName(DBAccess dbAccess, LocalizedProductName productName)
        {
            try
            {
                dbAccess.WriteLocalizedProductName(productName);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Exception: {0} - {1}", ex.Message, DateTime.Now.ToString()));
            }
        }

        private void updateLocalizedProductName(DBAccess dbAccess, LocalizedProductName productName)
        {
            try
            {
                dbAccess.UpdateLocalizedProductName(productName);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Exception: {0} - {1}", ex.Message, DateTime.Now.ToString()));
            }
        }

        private void deleteLocalizedProductName(DBAccess dbAccess, int nameID)
        {
            try
            {
                dbAccess.DeleteLocalizedProductName(nameID);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Exception: {0} - {1}", ex.Message, DateTime.Now.ToString()));
            }
        }

        private void addVendorID(DBAccess dbAccess, VendorID item)
        {
            try
            {
                dbAccess.WriteVendorID(item);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Exception: {0} - {1}", ex.Message, DateTime.Now.ToString()));
            }
        }

        private void updateVendorID(DBAccess dbAccess, VendorID item)
        {
            try
            {
                dbAccess.UpdateVendorID(item);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Exception: {0} - {1}", ex.Message, DateTime.Now.ToString()));
            }
        }

        private void addProductType(DBAccess dbAccess, ProductType item)
        {
            try
            {
                dbAccess.WriteProductType(item);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Exception: {0} - {1}", ex.Message, DateTime.Now.ToString()));
            }
        }


        private void updateProductType(DBAccess dbAccess, ProductType item)
        {
            try
            {
                dbAccess.UpdateProductType(item);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("Exception: {0} - {1}", ex.Message, DateTime.Now.ToString()));
            }
        }

        private void getSameCountOfStableTables()
        {
            getTotalSameCategoryItemsCount();
            getTotalSameDNetVersionItemsCount();
            getTotalSamePortItemsCount();
        }

        /// <summary>
        /// Finds how many leading rows the two lists share, with the same ID, CLSID and Name at the
        /// same position. For example, source [1:A, 2:B, 3:C] and target [1:A, 2:B, 3:D] give 2.
        /// Rows below this count are treated as identical in both files, and all ID remapping
        /// starts at this count.
        /// </summary>
        private void getTotalSameCategoryItemsCount()
        {
            int minCount = sourceCategoryItems.Count;
            minCount = minCount < targetCategoryItems.Count ? minCount : targetCategoryItems.Count;
            bool bSame = false;
            // If no mismatch is found within the shorter list, the whole shorter list counts as
            // shared, so an empty list on either side gives 0.
            for (int i = 0; i < minCount; i++)
            {
                if ((sourceCategoryItems[i].CategoryItemID != targetCategoryItems[i].CategoryItemID)
                    || (!(sourceCategoryItems[i].CLSID.Equals(targetCategoryItems[i].CLSID)
                        && sourceCategoryItems[i].Name.Equals(targetCategoryItems[i].Name))))
                {
                    bSame = true;
                    totalSameCategoryItemCount = i;
                    break;
                }
            }
            if (!bSame)
                totalSameCategoryItemCount = minCount;
        }

        private void getTotalSameDNetVersionItemsCount()
        {
            int minCount = sourceDNetVersionItems.Count;
            minCount = minCount < targetDNetVersionItems.Count ? minCount : targetDNetVersionItems.Count;
            bool bSame = false;
            for (int i = 0; i < minCount; i++)
            {
                if ((sourceDNetVersionItems[i].DNetVersionItemID != targetDNetVersionItems[i].DNetVersionItemID)
                    || (!(sourceDNetVersionItems[i].Version.Equals(targetDNetVersionItems[i].Version)
                        && sourceDNetVersionItems[i].Applet.Equals(targetDNetVersionItems[i].Applet))))
                {
                    bSame = true;
                    totalSameDNetVersionItemCount = i;
                    break;
                }
            }
            if (!bSame)
                totalSameDNetVersionItemCount = minCount;
        }

        private void getTotalSamePortItemsCount()
        {
            int minCount = sourcePortItems.Count;
            minCount = minCount < targetPortItems.Count ? minCount : targetPortItems.Count;
            bool bSame = false;
            for (int i = 0; i < minCount; i++)
            {
                if ((sourcePortItems[i].PortItemID != targetPortItems[i].PortItemID
                    || !sourcePortItems[i].Name.Equals(targetPortItems[i].Name)
                    || !sourcePortItems[i].CLSID.Equals(targetPortItems[i].CLSID)))
                {
                    bSame = true;
                    totalSamePortItemCount = i;
                    break;
                }
            }
            if (!bSame)
                totalSamePortItemCount = minCount;
        }

        /// <summary>
        /// Compare the version information for 2 EdsInfos
        /// </summary>
        /// <param name="sourceEDSInfo">target edsInfo</param>
        /// <param name="desEDSInfo">the edsInfo extracted from target database file with the same ASAKey</param>
        /// <returns>1, if version >, return 1, if version &lt;, return -1, if version =, check the minor version</returns>
        private int compareEDSVersion(EDSInfo sourceEDSInfo, EDSInfo desEDSInfo)
        {
            if (sourceEDSInfo.FileVersion.Equals(desEDSInfo.FileVersion))
                return compareMinorVersion(sourceEDSInfo, desEDSInfo);
            else if (sourceEDSInfo.FileVersion > desEDSInfo.FileVersion)
                return 1;
            else
                return -1;
        }

        /// <summary>
        /// Compare the minorversion information for 2 EdsInfos
        /// </summary>
        /// <param name="sourceEDSInfo">target edsInfo</param>
        /// <param name="desEDSInfo">the edsInfo extracted from target database file with the same ASAKey</param>
        /// <returns>0, if minorVersion = ,return 0, if minorVersion>, return 1, if minorVersion &lt;, return -1</returns>
        private int compareMinorVersion(EDSInfo sourceEDSInfo, EDSInfo desEDSInfo)
        {
            if (sourceEDSInfo.MinorVersion.Equals(desEDSInfo.MinorVersion))
                return 0;
            else if (sourceEDSInfo.MinorVersion == null)
                return -1;
            else if (desEDSInfo.MinorVersion == null)
                return 1;
            else if (sourceEDSInfo.MinorVersion > desEDSInfo.MinorVersion)
                return 1;
            else
                return -1;
        }

        /// <summary>
        /// Disposes both files. After a swap, the two fields still refer to the same two objects,
        /// just exchanged, so each one is disposed once.
        /// </summary>
        public void Dispose()
        {
            if (sourceDBAccess != null)
                sourceDBAccess.Dispose();
            if (targetDBAccess != null)
                targetDBAccess.Dispose();
        }
    }
}

/*
 * Installs an EDS database as a fixed RSEDSDB.db file. When SQL Server Compact 4.0 can be loaded,
 * .sdf inputs, the template and a legacy RSEDSDB.sdf are first copied table by table into SQLite
 * .db files of the same name. The inputs are then validated and their folder paths normalized.
 * Several input databases are folded into one by pairwise EdsDatabaseMerge runs, and the result is
 * copied straight into place, merged with an already installed RSEDSDB.db, or merged into a copy
 * of the template filled from registry data. InstallEDSDBFiles rewrites the paths, the input array
 * and the progress worker as it goes; the worker is set only after validation, so earlier progress
 * reports are dropped.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using GalveFen;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms.VisualStyles;
using System.Linq;

namespace RenvaLin
{
    public class EDSDatabaseInstall
    {
        /// <summary>
        /// Null until InstallEDSDBFiles stores its worker after input validation; reportProgress
        /// does nothing while it is null.
        /// </summary>
        private BackgroundWorker backgroundWorker = null;
        private string strEDSFilePath;
        private string strDBFilePath;
        private string strTemporaryEDSFilePath;
        private string strTemplateDBFile;
        /// <summary>
        /// Holds the caller's array itself, not a copy, so the .sdf-to-.db renaming in
        /// InstallEDSDBFiles also changes the caller's array.
        /// </summary>
        private string[] DBFilesToInstall;
        /// <summary>
        /// Name of the SQLite database placed in strDBFilePath; the legacy SQL CE file is looked up
        /// under the literal name RSEDSDB.sdf instead.
        /// </summary>
        private readonly string installedEDSDBFileName = "RSEDSDB.db";

        public EDSDatabaseInstall(string EDSFilePath, string DBFilePath, string TemporaryEDSFilePath, string TemplateDBFile, string[] tmpDBFilesToInstall)
        {
            strEDSFilePath = EDSFilePath;
            strDBFilePath = DBFilePath;
            strTemporaryEDSFilePath = TemporaryEDSFilePath;
            strTemplateDBFile = TemplateDBFile;
            DBFilesToInstall = tmpDBFilesToInstall;
        }

        /// <summary>
        /// BackgroundWorker.ReportProgress throws InvalidOperationException when
        /// WorkerReportsProgress is false, so any worker passed in must have it set.
        /// </summary>
        private void reportProgress(int nPercentage)
        {
            if (backgroundWorker != null)
            {
            	backgroundWorker.ReportProgress(nPercentage);
            }
        }

        /// <summary>
        /// Returns the first failing conversion result, or InputParametersError, DBFileNotExisted,
        /// DBFileOpenedByOther, Fail or Success; exceptions from the file copies and deletes that
        /// are not wrapped in try blocks reach the caller.
        /// </summary>
        public EdsInstallationResult InstallEDSDBFiles(BackgroundWorker worker)
        {
            // The conversion loop runs only when every configured path is non-empty and every
            // input name ends in .sdf; a mix of .sdf and .db inputs skips it and then fails the
            // .db check in checkInputParameters.
            if (checkIfSdfDBInstalled() && IsSQLCEInstalled())
            {
                for(int i = 0; i < DBFilesToInstall.Length; i++)
                {
                    EdsInstallationResult upgradeRes = upgradeEDSDatabase(DBFilesToInstall[i]);
                    if (upgradeRes != EdsInstallationResult.Success)
                    {
                        return upgradeRes;
                    }
                    // Uses the same Replace as upgradeEDSDatabase, so the entry now names the file
                    // just written, e.g. C:\eds\A.sdf becomes C:\eds\A.db.
                    DBFilesToInstall[i] = DBFilesToInstall[i].Replace(".sdf", ".db");
                }
            }
            // The template needs its own conversion because checkIfSdfDBInstalled never looks at
            // it; Contains rather than EndsWith means an .sdf anywhere in the path triggers this.
            if (strTemplateDBFile != null && strTemplateDBFile != "" && strTemplateDBFile.Contains(".sdf") && IsSQLCEInstalled())
            {
                EdsInstallationResult upgradeRes = upgradeEDSDatabase(strTemplateDBFile);
                if (upgradeRes != EdsInstallationResult.Success)
                {
                    return upgradeRes;
                }
                strTemplateDBFile = strTemplateDBFile.Replace(".sdf", ".db");
            }

            // The template is not validated, so a null or empty template selects the straight-copy
            // or existing-database paths below; without SQL CE, .sdf inputs stay unconverted and
            // end here with InputParametersError.
            if (!checkInputParameters(strEDSFilePath, strDBFilePath, strTemporaryEDSFilePath, strTemplateDBFile, DBFilesToInstall))
            {
                return EdsInstallationResult.InputParametersError;
            }

            backgroundWorker = worker;
            // Later paths are built by plain concatenation, e.g. C:\Data becomes C:\Data\ so that
            // C:\Data\RSEDSDB.sdf is formed; the check keeps repeated calls to a single separator.
            if (!strEDSFilePath.EndsWith("\\"))
            {
                strEDSFilePath += "\\";
            }

            if (!strDBFilePath.EndsWith("\\"))
            {
                strDBFilePath += "\\";
            }

            if (!strTemporaryEDSFilePath.EndsWith("\\"))
            {
                strTemporaryEDSFilePath += "\\";
            }

            // A legacy SQL CE database in the target folder is converted to RSEDSDB.db beside it
            // when possible, then kept only as RSEDSDB.sdf.bak, so the .sdf is no longer found on
            // the next run.
            string strEDSDbFileFullPath = strDBFilePath + "RSEDSDB.sdf";
            if (File.Exists(strEDSDbFileFullPath))
            {
                if (IsSQLCEInstalled())
            	{
            		reportProgress(1);
            		// A failed conversion returns before the backup, leaving RSEDSDB.sdf in place.
            		EdsInstallationResult upgradeRes = upgradeEDSDatabase(strEDSDbFileFullPath);
            		if(upgradeRes != EdsInstallationResult.Success)
            		{
            			return upgradeRes;
            		}
            		// Backup or delete errors are only traced; installation continues either way.
            		try
            		{
            			File.Copy(strEDSDbFileFullPath, strEDSDbFileFullPath + ".bak", true);
            			File.Delete(strEDSDbFileFullPath);
            		}
            		catch(Exception e)
            		{
            			System.Diagnostics.Trace.WriteLine(String.Format("Exeption : {0} - {1}", e.Message, DateTime.Now.ToString()));
            		}
            	}
                else
                {
                    // Without SQL CE the old contents cannot be read, so the file is only moved
                    // aside to the .bak copy.
                    try
                    {
                        File.Copy(strEDSDbFileFullPath, strEDSDbFileFullPath + ".bak", true);
                        File.Delete(strEDSDbFileFullPath);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine(String.Format("Exeption : {0} - {1}", e.Message, DateTime.Now.ToString()));
                    }
                }
            }

            string strWillBeInstalledDBFile;
            // checkInputParameters guarantees at least one entry, so index 0 is valid; with
            // several, mergeDBFiles returns the path of the last merge result.
            if (DBFilesToInstall.Length > 1)
            {
                strWillBeInstalledDBFile= mergeDBFiles(DBFilesToInstall);
            }
            else
            {
                strWillBeInstalledDBFile = DBFilesToInstall[0];
            }
            string strInstalledEDSDBFile = strDBFilePath + installedEDSDBFileName;
            // No template and no installed database gives a straight copy; an installed database,
            // with or without a template, is merged into; a template without an installed database
            // goes to dbFileNotExistedInstall unless the EDS folder is missing or has no files.
            if (File.Exists(strInstalledEDSDBFile) || (strTemplateDBFile == null || strTemplateDBFile == ""))
            {
                if (strTemplateDBFile == null || strTemplateDBFile == "")
                {
                    if (!File.Exists(strInstalledEDSDBFile))
                    {
                        blankInstall(strInstalledEDSDBFile, strWillBeInstalledDBFile, strEDSFilePath);
                        return EdsInstallationResult.Success;
                    }
                }

                EdsDatabaseMergeResult result = dbFileExistedInstall(strInstalledEDSDBFile,
                                            strWillBeInstalledDBFile, strEDSFilePath, strTemporaryEDSFilePath);
                // DBFileOpenedByOther means the merged file could not replace the installed one;
                // any other non-success merge result becomes Fail.
                if (result == EdsDatabaseMergeResult.DBFilesNotExisted)
                {
                    return EdsInstallationResult.DBFileNotExisted;
                }
                else if (result == EdsDatabaseMergeResult.DBFileOpenedByOther)
                {
                    return EdsInstallationResult.DBFileOpenedByOther;
                }
                else
                {
                    return result == EdsDatabaseMergeResult.Success ? EdsInstallationResult.Success : EdsInstallationResult.Fail;
                }
            }
            else
            {
                // GetFiles counts only top-level files, so a folder holding just subfolders counts
                // as empty and gets the straight copy.
                if(!Directory.Exists(strEDSFilePath) || Directory.GetFiles(strEDSFilePath).Length == 0)
                {
                    blankInstall(strInstalledEDSDBFile, strWillBeInstalledDBFile, strEDSFilePath);
                    return EdsInstallationResult.Success;
                }

                EdsDatabaseMergeResult result = dbFileNotExistedInstall(strInstalledEDSDBFile,
                                            strWillBeInstalledDBFile, strEDSFilePath, strTemporaryEDSFilePath, strTemplateDBFile);
                if (result == EdsDatabaseMergeResult.DBFilesNotExisted)
                {
                    return EdsInstallationResult.DBFileNotExisted;
                }
                else
                {
                    return result == EdsDatabaseMergeResult.Success ? EdsInstallationResult.Success : EdsInstallationResult.Fail;
                }
            }
        }

        /// <summary>
        /// Merges the new database with the installed one, puts the result at the installed path,
        /// removes old HART rows, resets access and attributes and compacts it, then copies the EDS
        /// files named in both databases from the EDS folder into tempPath.
        /// </summary>
        private EdsDatabaseMergeResult dbFileExistedInstall(string installedEDSDBFile, string willBeInstalledDBFile, string installedEDSFilePath, string tempPath)
        {
            EdsDatabaseMerge merge = new EdsDatabaseMerge(backgroundWorker, willBeInstalledDBFile, installedEDSDBFile, installedEDSFilePath);
            string strMergeResultDBFilePath;
            List<string> edsNamesExistedInBothPath;
            EdsDatabaseMergeResult result = merge.Merge(out strMergeResultDBFilePath, out edsNamesExistedInBothPath);
            merge.Dispose();
            if (result == EdsDatabaseMergeResult.Success)
            {
                // The merge may leave its result in a separate file; only then is that file copied
                // over the installed path, and any error there is reported as the file being
                // opened by another process.
                if (!strMergeResultDBFilePath.Equals(installedEDSDBFile))
                {
                    try
                    {
                        if (File.Exists(installedEDSDBFile))
                        {
                            File.Delete(installedEDSDBFile);
                        }
                        File.Copy(strMergeResultDBFilePath, installedEDSDBFile, true);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine(String.Format("Exeption : {0} - {1}", e.Message, DateTime.Now.ToString()));
                        return EdsDatabaseMergeResult.DBFileOpenedByOther;
                    }
                }

                // Runs after the copy so the delete acts on the file actually installed.
                removeOldHARTDeviceFromDB(installedEDSDBFile);
                setFileAsWritableAndHidden(installedEDSDBFile);
                DBAccess.ShrinkDBFile(installedEDSDBFile);
            }
            else
            {
                return result;
            }
            reportProgress(95);
            //first case, the eds in installedEDSDBFile and willBeInstalledDBFile are higher version
            //then the eds in higher version edsfile cannot copied to EDSFile path in the next loop
            //second case, this copy step can absolutely assure the eds xml will be installed
            if (edsNamesExistedInBothPath != null)
            {
                foreach (string strEdsName in edsNamesExistedInBothPath)
                {
                    if (File.Exists(installedEDSFilePath + strEdsName))
                    {
                        // Copy failures are traced and skipped, so the method still returns
                        // Success.
                        try
                        {
                            File.Copy(installedEDSFilePath + strEdsName, tempPath + strEdsName, true);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Trace.WriteLine(String.Format("Meet exception when copy higer version eds file - \"{0}\" - {1}", e.Message, DateTime.Now.ToString()));
                        }
                    }
                }
            }
            return EdsDatabaseMergeResult.Success;
        }

        /// <summary>
        /// Builds the installed database when none exists: a copy of the template, template2.db in
        /// the EDS folder, is filled from registry data, the new database is merged into it, and
        /// the result is copied to the installed path; the template copy is deleted after both
        /// success and merge failure.
        /// </summary>
        private EdsDatabaseMergeResult dbFileNotExistedInstall(string installedEDSDBFile, string willBeInstalledDBFile, 
                                                                string installedEDSFilePath, string tempPath, string templateDBFile)
        {
            string strTemplateEDSDBFilePath = installedEDSFilePath + "template2.db";
            // Overwrites any earlier template2.db; an exception from this copy is not caught here.
            File.Copy(templateDBFile, strTemplateEDSDBFilePath, true);

            EDSInfoCreatorFromRegistry edsInfoCreatorFromRegestry = null;
            try
            {
                edsInfoCreatorFromRegestry = new EDSInfoCreatorFromRegistry(installedEDSFilePath, strTemplateEDSDBFilePath);
                EdsDatabaseMergeResult createResult = edsInfoCreatorFromRegestry.CreateEDSInfos();
                // Only DBFilesNotExisted stops the install; other non-success results still go on
                // to the merge.
                if (createResult == EdsDatabaseMergeResult.DBFilesNotExisted)
                {
                    edsInfoCreatorFromRegestry.Dispose();
                    return EdsDatabaseMergeResult.DBFilesNotExisted;
                }
                edsInfoCreatorFromRegestry.GetEDSInforCount();
                edsInfoCreatorFromRegestry.Dispose();
                // The registry is cleaned only after a successful fill and dispose; a failed
                // write or an SQLiteException skips the cleanup, and the merge still runs with
                // whatever the template holds.
                if (createResult == EdsDatabaseMergeResult.Success)
                    edsInfoCreatorFromRegestry.CleanRegistry();
            }
            catch (SQLiteException e)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("Meet exception when generate eds infor from registry : {0} ", e.Message));
                // The creator is null only when its constructor threw.
                if (edsInfoCreatorFromRegestry != null)
                {
                    edsInfoCreatorFromRegestry.Dispose();
                }
            }

            // The template copy takes the place here that the installed database has in
            // dbFileExistedInstall.
            EdsDatabaseMerge merge = new EdsDatabaseMerge(backgroundWorker, willBeInstalledDBFile, strTemplateEDSDBFilePath, installedEDSFilePath);
            string strMergeResultDBFilePath;
            List<string> edsNamesExistedInBothPath;
            EdsDatabaseMergeResult result = merge.Merge(out strMergeResultDBFilePath, out edsNamesExistedInBothPath);
            merge.Dispose();
            if (result == EdsDatabaseMergeResult.Success)
            {
                // These delete and copy calls are not wrapped, so a locked installed file raises
                // an exception instead of returning DBFileOpenedByOther; no HART rows are removed
                // on this path.
                if (!strMergeResultDBFilePath.Equals(installedEDSDBFile))
                {
                    if (File.Exists(installedEDSDBFile))
                    {
                        File.Delete(installedEDSDBFile);
                    }
                    File.Copy(strMergeResultDBFilePath, installedEDSDBFile, true);
                }
                setFileAsWritableAndHidden(installedEDSDBFile);
                DBAccess.ShrinkDBFile(installedEDSDBFile);
            }
            else
            {
                deleteFile(strTemplateEDSDBFilePath);
                // Every merge failure maps to Failure, which InstallEDSDBFiles turns into Fail.
                return EdsDatabaseMergeResult.Failure;
            }
            reportProgress(95);
            deleteFile(strTemplateEDSDBFilePath);
            //first case, the eds in installedEDSDBFile and willBeInstalledDBFile are higher version
            //then the eds in higher version edsfile cannot copied to EDSFile path in the next loop
            //second case, this copy step can absolutely assure the eds xml will be installed
            if (edsNamesExistedInBothPath != null)
            {
                foreach (string strEdsName in edsNamesExistedInBothPath)
                {
                    if (File.Exists(installedEDSFilePath + strEdsName))
                    {
                        try
                        {
                            File.Copy(installedEDSFilePath + strEdsName, tempPath + strEdsName, true);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Trace.WriteLine(String.Format("Meet exception when copy higer version eds file - \"{0}\" - {1}", e.Message, DateTime.Now.ToString()));
                        }
                    }
                }
            }
            return EdsDatabaseMergeResult.Success;
        }

        /// <summary>
        /// Any error is traced instead of thrown; File.Delete itself does nothing when the file is
        /// absent.
        /// </summary>
        private void deleteFile(string file)
        {
            try
            {
                File.Delete(file);
            }
            catch(Exception e)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("Exception when delete file \"{0}\" - \"{1}\" - {2} ", file, e.Message, DateTime.Now.ToString()));
            }
        }
        
        /// <summary>
        /// Gives Authenticated Users, translated to the local account name, full control through a
        /// FileSecurity holding only that allow rule, then sets the attributes to exactly Hidden,
        /// which clears ReadOnly and every other attribute.
        /// </summary>
        private void setFileAsWritableAndHidden(string file)
        {
            FileSystemAccessRule fileAccessRule = new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null).Translate(typeof(NTAccount)),
                                                                    FileSystemRights.FullControl, AccessControlType.Allow);
            FileSecurity fileAccessSecurity = new FileSecurity();
            fileAccessSecurity.SetAccessRule(fileAccessRule);
            try { File.SetAccessControl(file, fileAccessSecurity); }
            catch (PlatformNotSupportedException) { }   //Mono has no Windows file ACLs: the file keeps its Unix mode
            File.SetAttributes(file, FileAttributes.Hidden);
        }

        /// <summary>
        /// Rejects null or empty folder paths and an input list that is empty or names any file not
        /// ending in .db; the template path is not checked.
        /// </summary>
        private bool checkInputParameters(string installedEDSFilePath, string installedDBFilePath, string tempPath,
                    string templateDBFile, string[] beInstalledDBFiles)
        {
        	if(installedEDSFilePath == null || installedEDSFilePath == "")
        	{
        		return false;
        	}

        	if(installedDBFilePath == null || installedDBFilePath == "")
        	{
        		return false;
        	}

        	if(tempPath == null || tempPath == "")
        	{
        		return false;
        	}

        	if(beInstalledDBFiles == null || beInstalledDBFiles.Length == 0 || !areDBFiles(beInstalledDBFiles))
        	{
        		return false;
        	}
        return true;
        }

        /// <summary>
        /// The same checks as checkInputParameters, applied to the fields and requiring .sdf names;
        /// only the names are tested, not whether the files exist.
        /// </summary>
        private bool checkIfSdfDBInstalled()
        {
            if (strEDSFilePath == null || strEDSFilePath == "")
            {
                return false;
            }

            if (strDBFilePath == null || strDBFilePath == "")
            {
                return false;
            }

            if (strTemporaryEDSFilePath == null || strTemporaryEDSFilePath == "")
            {
                return false;
            }

            if (DBFilesToInstall == null || DBFilesToInstall.Length == 0 || !areSDFFiles(DBFilesToInstall))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// String.EndsWith here is case- and culture-sensitive, so a name ending in .DB fails; an
        /// empty array returns true, which is why callers check Length first, and a null element
        /// throws.
        /// </summary>
        private bool areDBFiles(string[] files)
        {
        	foreach(string file in files)
        	{
        		if(!file.EndsWith(".db"))
        		{
        			return false;
        		}
        	}
        	return true;
        }

        private bool areSDFFiles(string[] files)
        {
            foreach (string file in files)
            {
                if (!file.EndsWith(".sdf"))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Overwrites the installed path with the chosen database and resets its access rule and
        /// attributes, with no merge, HART cleanup or shrink.
        /// </summary>
        private void blankInstall(string installedEDSDBFile, string willBeInstalledDBFile, string tempPath)
        {
            File.Copy(willBeInstalledDBFile, installedEDSDBFile, true);
            setFileAsWritableAndHidden(installedEDSDBFile);
        }

        /// <summary>
        /// Folds the list pairwise: the first two are merged, the result replaces them, and the
        /// shorter list recurses. For [a, b, c]: merge(a, b) gives r1, then [r1, c] merges to r2,
        /// which is returned.
        /// </summary>
        private string mergeDBFiles(string[] dbFiles)
        {
            if(dbFiles == null || dbFiles.Length == 0)
            {
                return null;
            }
            if(dbFiles.Length == 1)
            {
                return dbFiles[0];
            }
            // No EDS folder is given for these intermediate merges.
            EdsDatabaseMerge merge = new EdsDatabaseMerge(backgroundWorker, dbFiles[0], dbFiles[1], "");
            string strResultDBFilePath;
            merge.Merge(out strResultDBFilePath);
            merge.Dispose();
            if(dbFiles.Length == 2)
            {
                return strResultDBFilePath;
            }
            // One slot shorter: slot 0 takes the merged result and slots 1 onward take dbFiles[2]
            // onward.
            string[] tmpDBFiles = new string[dbFiles.Length - 1];
            tmpDBFiles[0] = strResultDBFilePath;
            for(int i = 1; i < tmpDBFiles.Length; i++)
            {
                tmpDBFiles[i] = dbFiles[i + 1];
            }
            return mergeDBFiles(tmpDBFiles);
        }

        /// <summary>
        /// Copies a SQL CE database into a new SQLite file whose name has .sdf replaced by .db:
        /// every table is created and committed first, then each table's rows are inserted one
        /// statement per row and committed per table.
        /// </summary>
        private EdsInstallationResult upgradeEDSDatabase(string strEDSDbFilePath)
        {
            string strNewEDSDbFilePath = strEDSDbFilePath.Replace(".sdf", ".db");

            // Any earlier .db of that name is replaced by an empty file before the source is
            // opened, so a failed open leaves that empty file behind.
            if(File.Exists(strNewEDSDbFilePath))
            {
                File.Delete(strNewEDSDbFilePath);
            }
            File.Create(strNewEDSDbFilePath).Close();

            SqlCEHelper sqlCE = new SqlCEHelper(strEDSDbFilePath);
            if(!sqlCE.GetOpenDBStatus())
            {
                return EdsInstallationResult.Fail;
            }
            DBAccess sqLite = new DBAccess(strNewEDSDbFilePath, "");
            if(!sqLite.GetOpenDBStatus())
            {
                sqlCE.CloseConnection();
                return EdsInstallationResult.Fail;
            }

            List<string> tableNames = sqlCE.GetTableName();
            foreach(string tableName in tableNames)
            {
                List<ColumnDefinition> columnDefinition = null;
                sqlCE.GetColumnDefinition(tableName, out columnDefinition);
                string strCreateSentence = sqlCE.FormatCreateSentence(tableName, columnDefinition);

                sqLite.CreateTable(strCreateSentence);
            }
            sqLite.CommitTransaction();

            foreach (string tableName in tableNames)
            {
                DataTable dataTable;
                try
                {
                    dataTable = sqlCE.ReadFullTable(tableName);
                }
                catch (Exception)
                {
                    // ReadFullTable has traced the error; an incompletely copied database is not used.
                    sqlCE.CloseConnection();
                    sqLite.Dispose();
                    return EdsInstallationResult.Fail;
                }
                foreach (DataRow row in dataTable.Rows)
                {
                    string strInsertSentence = sqlCE.FormatInsertSentence(tableName, row);
                    // CreateTable also runs the insert statements.
                    sqLite.CreateTable(strInsertSentence);
                }
                sqLite.CommitTransaction();
            }

            sqlCE.CloseConnection();
            sqLite.Dispose();
            return EdsInstallationResult.Success;
        }

        /// <summary>
        /// Looks for SQL CE 4.0 by loading its assembly by full name for reflection only; any load
        /// exception, such as a missing assembly, counts as not installed. The check is repeated at
        /// each call, not cached.
        /// </summary>
        private bool IsSQLCEInstalled()
        {
            try
            {
                Assembly asm = Assembly.ReflectionOnlyLoad("System.Data.SqlServerCe, Version = 4.0.0.0, Culture = Neutral, PublicKeyToken = 89845dcd8080cc91");
                if (asm != null)
                {
                    return true;
                }
            }
            catch(Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Deletes EDSInfo rows whose EDSASAKey starts with FFFD0033; GLOB is case-sensitive and *
        /// matches the rest of the key. A missing file or a failed open returns without changes.
        /// </summary>
        private void removeOldHARTDeviceFromDB(string strEDSDbFilePath)
        {
            if(!File.Exists(strEDSDbFilePath))
            {
                return;
            }
            DBAccess sqLite = new DBAccess(strEDSDbFilePath, "");
            if (!sqLite.GetOpenDBStatus())
            {
                return;
            }
            string strDeleteSentence = "DELETE FROM EDSInfo WHERE EDSASAKey GLOB 'FFFD0033*'";
            sqLite.RemoveOldHARTDevices(strDeleteSentence);
            sqLite.CommitTransaction();
            sqLite.Dispose();
        }
    }
}

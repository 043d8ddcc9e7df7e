/*
 * Fills in missing SHA-256 hashes for EDS records in an existing database.
 * UpdateHashValueForEDSDatabase reads every record through the DBAccess given to the constructor
 * and hashes the EDS file of each record whose first extended field is null or empty. It then
 * writes the changed records back in batches, shrinks the database file, and reports progress to
 * an optional BackgroundWorker. The constructor records whether the database file exists; when it
 * does not, the update does nothing. Dispose disposes that DBAccess, so this class owns it
 * afterwards.
 */
using GalveFen;
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace RenvaLin
{
    #region class EDSDatabaseUpdate
    public class EDSDatabaseUpdate : IDisposable
    {
        /// <summary>
        /// Database handle given to the constructor; Dispose disposes it.
        /// </summary>
        private DBAccess edsDBAccess = null;
        private string edsDBFile;
        /// <summary>
        /// Set once in the constructor from File.Exists on the database path; when true the update
        /// returns Success without touching the database.
        /// </summary>
        private bool dbFilesNotExisted;

        /// <summary>
        /// Worker passed to the update; null in silent mode, which suppresses every progress
        /// report.
        /// </summary>
        private BackgroundWorker backgroundWorker = null;

        #region Method
        public EDSDatabaseUpdate(DBAccess dbAccess)
        {
            edsDBFile = dbAccess.GetFullPathEDSDBFile();
            edsDBAccess = dbAccess;
            if (!File.Exists(edsDBFile))
            {
                dbFilesNotExisted = true;
                return;
            }
            dbFilesNotExisted = false;
        }

        public EdsDatabaseMergeResult UpdateHashValueForEDSDatabase(BackgroundWorker sender)
        {
            if (dbFilesNotExisted)
            {
                return EdsDatabaseMergeResult.Success;
            }

            this.backgroundWorker = sender;

            // Progress runs 1, then 5, then 5 to 79 while hashing, 80 to 99 while writing, and 100
            // at the end.
            reportProgress(1);

            // get all EDSInfo from the database
            List<EDSInfo> eDSInfoList = edsDBAccess.GetAllEDSInfoEx();

            reportProgress(5);

            // Get Hash Value
            List<EDSInfo> eDSInfoWithHashValueList = new List<EDSInfo>();
            using (SHA256 sha = new SHA256CryptoServiceProvider())
            {
                int progress = 0;
                int eDSInfoListLength = eDSInfoList.Count;
                string edsFolder = edsDBAccess.GetExistedEDSFolder();

                for (int i = 0; i < eDSInfoListLength; i++)
                {
                    // With 300 records, index 4 gives 4*75/300 = 1, so 6 is reported; the last
                    // index gives 74, so hashing never reports more than 79.
                    if (isPercentageUpdated(i, eDSInfoListLength, 75, ref progress))
                    {
                        reportProgress(5 + progress);
                    }

                    // A record needs a hash when its first extended field is null or empty, or
                    // when it has no extended-field list at all; an empty list leaves it
                    // unchanged.
                    bool nullHashValue = false;
                    if (eDSInfoList[i].ExtendedFields != null && eDSInfoList[i].ExtendedFields.Count > 0)
                    {//Extend Fields not exist before V31
                        if (eDSInfoList[i].ExtendedFields[0].Value == null)
                        {
                            nullHashValue = true;
                        }
                        else
                        {
                            if (eDSInfoList[i].ExtendedFields[0].Value.ToString() == "")
                            {
                                nullHashValue = true;
                            }
                        }
                    }
                    else
                    {
                        if (eDSInfoList[i].ExtendedFields == null)
                        {
                            nullHashValue = true;
                        }
                    }

                    if (nullHashValue)
                    {
                        // The folder and file name are joined with no separator, so the value from
                        // GetExistedEDSFolder must already end with one.
                        string edsFilePath = edsFolder + eDSInfoList[i].EDSFileName;
                        try
                        {
                            // A missing file is skipped without a trace, and an error while
                            // opening or hashing only writes a trace line, so that record keeps
                            // its empty hash and is not written back.
                            if (File.Exists(edsFilePath))
                            {
                                using (FileStream edsFileStream = new FileStream(edsFilePath, FileMode.Open, FileAccess.Read))
                                {
                                    // The hash covers the whole file content and is stored as
                                    // Base64 text, 44 characters for the 32-byte digest.
                                    string strHash = Convert.ToBase64String(sha.ComputeHash(edsFileStream));
                                    eDSInfoList[i].ExtendedFields[0].Value = strHash;
                                    eDSInfoWithHashValueList.Add(eDSInfoList[i]);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(string.Format("Open EDS files error - \"{0}\" - {1}", ex.Message, System.DateTime.Now.ToString()));
                        }
                    }
                }

                reportProgress(80);

                progress = 0;
                int eDSInfoWithHashValueListLength = eDSInfoWithHashValueList.Count;

                for (int i = 0; i < eDSInfoWithHashValueList.Count; i++)
                {
                    // Commits at i = 0, 1000, 2000 and so on, plus once after the loop, so at most
                    // 1000 updates are pending at any commit; the commit at i = 0 comes before any
                    // update in this loop.
                    if (i % 1000 == 0)
                    {
                        edsDBAccess.CommitTransaction();
                    }

                    edsDBAccess.UpdateEDSInfoEx(eDSInfoWithHashValueList[i]);

                    if (isPercentageUpdated(i, eDSInfoWithHashValueListLength, 20, ref progress))
                    {
                        reportProgress(80 + progress);
                    }
                }

                edsDBAccess.CommitTransaction();
                // Runs only after the final commit, so every update is in the file before it is
                // shrunk.
                DBAccess.ShrinkDBFile(edsDBFile);
                reportProgress(100);
            }

            // Success is returned even when some files could not be hashed; those failures show
            // only in the trace.
            return EdsDatabaseMergeResult.Success;
        }

        private void reportProgress(int nPercentage)
        {
            if (this.backgroundWorker != null)
            {
                this.backgroundWorker.ReportProgress(nPercentage);
            }
        }

        /// <summary>
        /// Integer division keeps the value in 0..range-1 while index is below count; it returns
        /// true and stores the new value only when it rises, so each step is reported once. Count
        /// is never zero here, because the calling loops do not run then.
        /// </summary>
        private bool isPercentageUpdated(int index, int count, int range, ref int currentPercentage)
        {
            if (((index * range) / count) > currentPercentage)
            {
                currentPercentage = ((index * range) / count);
                return true;
            }
            return false;
        }

        #endregion Method

        #region IDisposable Members

        /// <summary>
        /// Disposes the DBAccess passed to the constructor, so callers must not use it afterwards.
        /// </summary>
        public void Dispose()
        {
            if (edsDBAccess != null)
            {
                edsDBAccess.Dispose();
            }
        }
        #endregion
    }
    #endregion class EDSDatabaseUpdate
}

/*
 * Exposes EDS installation and hash updating to COM clients. InstallEDS runs an EDSDatabaseInstall
 * inside a modal progress dialog and returns the dialog's result. SilentInstallEDS runs the same
 * install directly with no progress worker. Both hash-update entry points share
 * updateEDSDatabaseHashValue, which opens the installed database, returns at once when no empty
 * hash exists, and otherwise runs EDSDatabaseUpdate directly or through a progress dialog.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;

namespace RenvaLin
{
    using GalveFen;
    #region interface declaration

    #region class EdsInstallation
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through the interfaces it
    /// implements; the fixed Guid keeps its CLSID stable.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComVisible(true), Guid("752F5718-E0B0-465E-98AC-AEC1001799ED")]
    public class EdsInstallation : IEdsInstallation, IEdsInstallation2, IEdsInstallation3
    {

        /// <summary>
        /// Joined to the database folder in updateEDSDatabaseHashValue to locate the database to
        /// update.
        /// </summary>
        private string installedEDSDBFileName = "RSEDSDB.db";       //the file EDSDatabaseInstall installs

        #region Method
        #region constructor
        public EdsInstallation()
        {
        }
        #endregion constructor

        /// <summary>
        /// Blocks until the dialog closes; the result is read after ShowDialog returns and before
        /// the dialog is disposed.
        /// </summary>
        public EdsInstallationResult InstallEDS(string strEDSFilePath, string strDBFilePath, string strTemporaryEDSFilePath, string strTemplateDBFile, string[] DBFilesToInstall)
        {
            using (EDSMergeProgressDlg eDSMergeProgressDlg = new EDSMergeProgressDlg(new EDSDatabaseInstall(strEDSFilePath, strDBFilePath, strTemporaryEDSFilePath, strTemplateDBFile, DBFilesToInstall)))
            {
                eDSMergeProgressDlg.ShowDialog();
                return eDSMergeProgressDlg.GetEdsInstallationResult();
            }
        }

        /// <param name="strDBFilePath">String that ends with "\", eg:"C:\\Documents and Settings\\All Users\\Documents\\DralaTia5000\\EDS\\"</param>
        public EdsInstallationResult SilentInstallEDS(string strEDSFilePath, string strDBFilePath, string strTemporaryEDSFilePath, string strTemplateDBFile, string[] DBFilesToInstall)
        {
            EDSDatabaseInstall eDSDatabaseInstall = new EDSDatabaseInstall(strEDSFilePath, strDBFilePath, strTemporaryEDSFilePath, strTemplateDBFile, DBFilesToInstall);
            // A null worker means no progress is reported.
            return eDSDatabaseInstall.InstallEDSDBFiles(null);
        }

        // V32 begins >>>>
        public EdsInstallationResult UpdateHashValueForEDSDatabase(string strEDSFilePath, string strDBFilePath)
        {
            return updateEDSDatabaseHashValue(strEDSFilePath, strDBFilePath, false);
        }

        public EdsInstallationResult SilentUpdateHashValueForEDSDatabase(string strEDSFilePath, string strDBFilePath)
        {
            return updateEDSDatabaseHashValue(strEDSFilePath, strDBFilePath, true);
        }

        /// <summary>
        /// Both paths must be non-null. A trailing backslash is added when missing because the
        /// database path is built by plain concatenation, so "C:\EDS" becomes "C:\EDS\RSEDSDB.db".
        /// </summary>
        private EdsInstallationResult updateEDSDatabaseHashValue(string strEDSFilePath, string strDBFilePath, bool bSilentInstall)
        {
            if (!strEDSFilePath.EndsWith("\\"))
            {
                strEDSFilePath += "\\";
            }

            if (!strDBFilePath.EndsWith("\\"))
            {
                strDBFilePath += "\\";
            }
            DBAccess dbAccess = new DBAccess(strDBFilePath + installedEDSDBFileName, strEDSFilePath);

            // if database is the new format, which contains "Extended Fields" and set SHA-256 to default value, then need to update its field and value
            if (!dbAccess.DoesEmprtyHashValueExist())
            {
                Trace.WriteLine("[Morgan] !bEmptyHashExist and return EdsInstallationResult.Success");
                // Disposed here because no EDSDatabaseUpdate takes ownership on this path.
                dbAccess.Dispose();
                return EdsInstallationResult.Success;
            }
            // From here eDSDBUpdate owns dbAccess and disposes it in its own Dispose.
            EDSDatabaseUpdate eDSDBUpdate = new EDSDatabaseUpdate(dbAccess);

            if (bSilentInstall)
            {
                // The update's own result is handed on to the caller.
                EdsDatabaseMergeResult updateResult = eDSDBUpdate.UpdateHashValueForEDSDatabase(null);
                Trace.WriteLine("[Morgan] After dbMerge.UpdateHashValueForEDSDatabase();");
                eDSDBUpdate.Dispose();
                // Any update result other than Success maps to Fail.
                return updateResult == EdsDatabaseMergeResult.Success ? EdsInstallationResult.Success : EdsInstallationResult.Fail;
            }

            EdsDatabaseMergeResult result;
            // The dialog runs the update and keeps its result, which is read before the dialog is
            // disposed; eDSDBUpdate is disposed only after that.
            using (SHAValueUpdateProgressDlg updateProgressDlg = new SHAValueUpdateProgressDlg(eDSDBUpdate))
            {
                updateProgressDlg.ShowDialog();
                result = updateProgressDlg.GetUpdateResult();
            }
            eDSDBUpdate.Dispose();

            return result == EdsDatabaseMergeResult.Success ? EdsInstallationResult.Success : EdsInstallationResult.Fail;
        }
        // End <<<<<
        #endregion Method
    }
    #endregion class EdsInstallation

    #endregion interface declaration
}

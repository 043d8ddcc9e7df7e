namespace RenvaLin
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interface GUID and the DispIds 3 and 4 are the contract COM clients bind to, so changing
    /// any of them breaks existing callers; dual means both early-bound vtable calls and late-bound
    /// IDispatch calls by DispId reach these methods. New members belong at the end of the
    /// interface with new DispIds, because vtable order follows declaration order.
    /// </summary>
    [Guid("BB9D5630-C722-4C43-92B1-071ECA86BFCD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEdsInstallation3
    {
        /// <summary>
        /// Installs all the Enterprise databases.
        /// </summary>
        /// 
        /// <param name="strEDSFilePath">
        /// The full path to the EDS master database.
        /// </param>
        /// 
        /// <param name="strDBFilePath">
        /// The directory path containing the source Enterprise database files.
        /// </param>
        /// 
        /// <param name="strTemporaryEDSFilePath">
        /// The full path used internally to create a new EDS master database.
        /// </param>
        /// 
        /// <param name="strTemplateDBFile">
        /// The full path to the template Enterprise database file used to create the EDS master database.
        /// </param>
        /// 
        /// <param name="DBFilesToInstall">
        /// A string array containing the names of the database files to install in the EDS master database.
        /// </param>
        /// 
        /// <returns>
        /// EdsInstallationResult (enumaration) containing the results from the installation.
        /// </returns> 
        [DispId(3)]
        EdsInstallationResult SilentInstallEDS(
            string strEDSFilePath,
            string strDBFilePath,
            string strTemporaryEDSFilePath,
            string strTemplateDBFile,
            string[] DBFilesToInstall);

        /// <summary>
        /// Updates all the hash values stored in the EDS master database.
        /// </summary>
        /// 
        /// <param name="strEDSFilePath">
        /// The directory path containing the Enterprise database files.
        /// </param>
        /// 
        /// <param name="strDBFilePath">
        /// The directory path containing the source Enterprise database files.
        /// </param>
        /// 
        /// <returns>
        /// EdsInstallationResult (enumaration) containing the results from the installation.
        /// </returns> 
        [DispId(4)]
        EdsInstallationResult SilentUpdateHashValueForEDSDatabase(
            string strEDSFilePath,
            string strDBFilePath);
    }
}

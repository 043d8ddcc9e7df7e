namespace BRARAREL.Helper.AOPCore.FileTransfer.Common.Constants
{
    /// <summary>
    /// Constants of FileTransferConstants helper
    /// </summary>
    public static class FileTransferConstants
    {
        /// <summary>
        /// File transfer operation success
        /// </summary>
        public const string SUCCESS = "success";

        /// <summary>
        /// File transfer operation failure
        /// </summary>
        public const string FAILURE = "failure";

        /// <summary>
        /// File validator helper name
        /// </summary>
        public const string VALIDATOR = "validator";

        /// <summary>
        /// Custom hepler
        /// </summary>
        public const string CUSTOM_HELPER = "customHelper";
    }
}

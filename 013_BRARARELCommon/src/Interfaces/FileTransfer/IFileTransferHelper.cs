using BRARAREL.Common.FileTransfer;
using System.Threading.Tasks;

namespace BRARAREL.Common.Interfaces.FileTransfer
{
    /// <summary>
    /// File Transfer helper
    /// </summary>
    public interface IFileTransferHelper
    {
        /// <summary>
        /// File import
        /// </summary>
        /// <param name="parameters">Additional set of data which is required for import process.</param>
        void Import(FileTransferParams parameters);

        /// <summary>
        /// File export
        /// </summary>
        /// <param name="parameters">Additional set of data which is required for export process.</param>
        void Export(FileTransferParams parameters);

        /// <summary>
        /// File upload
        /// </summary>
        /// <param name="parameters">Additional set of data which is required for upload process.</param>
        void Upload(FileTransferParams parameters);

        /// <summary>
        /// File download
        /// </summary>
        /// <param name="parameters">Additional set of data which is required for download process.</param>
        void Download(FileTransferParams parameters);

        /// <summary>
        /// If import can be performed.
        /// </summary>
        /// <param name="parameters">Additional set of data which is required for import-ready process.</param>
        /// <returns>True if import ready.</returns>
        bool IsImportEnabled(FileTransferParams parameters);

        /// <summary>
        /// If export can be performed.
        /// </summary>
        /// <param name="parameters">Additional set of data which is required for export-ready process.</param>
        /// <returns>True if export ready.</returns>
        Task<bool> IsExportEnabled(FileTransferParams parameters);

        /// <summary>
        /// If upload can be performed.
        /// </summary>
        /// <param name="parameters">Additional set of data which is required for upload-ready process.</param>
        /// <returns>True if upload ready.</returns>
        bool IsUploadEnabled(FileTransferParams parameters);

        /// <summary>
        /// If download can be performed.
        /// </summary>
        /// <param name="parameters">Additional set of data which is required for download-ready process.</param>
        /// <returns>True if download ready.</returns>
        Task<bool> IsDownloadEnabled(FileTransferParams parameters);
    }
}

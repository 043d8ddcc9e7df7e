using BRARAREL.Common.FileTransfer;
using System.Threading.Tasks;

namespace BRARAREL.Common.Interfaces.FileTransfer
{
    /// <summary>
    /// File source
    /// </summary>
    public interface IFileSource
    {
        /// <summary>
        /// Get the files from this file source. Files are set to a file sink during the transfer.
        /// </summary>
        /// <param name="parameters">Additional set of data which is required for file getting process.</param>
        /// <returns>The array of files to set to the file sink.</returns>
        Task<FileObject[]> GetFiles(FileTransferParams parameters);
    }
}

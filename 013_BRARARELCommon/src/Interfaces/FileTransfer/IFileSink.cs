using BRARAREL.Common.FileTransfer;
using System.Threading.Tasks;

namespace BRARAREL.Common.Interfaces.FileTransfer
{
    /// <summary>
    /// File sink
    /// </summary>
    public interface IFileSink
    {
        /// <summary>
        /// Set the files to this file sink. Files are obtained from a file source during the transfer.
        /// </summary>
        /// <param name="files">The array of files to set to this file sink.
        /// They are obtained from a <see cref="IFileSource"/> during the transfer.</param>
        /// <param name="parameters">Additional set of data which is required for file setting process.</param>
        /// <returns>Returns the resulting data (if any). (For example, if this is a source target, it will return the name of the source file.
        /// If its a sink target, it will return the name of the sink file.</returns>
        Task<string> SetFiles(FileObject[] files, FileTransferParams parameters);
    }
}

namespace BRARAREL.Common.Interfaces.FileTransfer
{
    /// <summary>
    /// If file transfer is supported.
    /// </summary>
    public interface IFileTransferSupported
    {
        /// <summary>
        /// If file transfer is supported.
        /// </summary>
        /// <returns>True if file transfer supported</returns>
        bool IsFileTransferSupported();
    }
}

namespace BRARAREL.Common.Interfaces.FileTransfer
{
    /// <summary>
    /// The host's file provider: a file source and sink that says whether it transfers files at all.
    /// </summary>
    public interface IFileProvider : IFileSource, IFileSink, IFileTransferSupported
    {
    }
}

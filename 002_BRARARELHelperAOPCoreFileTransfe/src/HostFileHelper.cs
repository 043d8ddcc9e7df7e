using System;
using System.Threading.Tasks;
using BRARAREL.Common.FileTransfer;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Interfaces.FileTransfer;
using BRARAREL.AOPBridge.Services.FileTransfer;


namespace BRARAREL.Helper.AOPCore.FileTransfer
{
    /// <summary>
    /// Helper for file bi-direction transfer between node controllers and host
    /// </summary>
    public class HostFileHelper : IFileSink, IFileSource, IFileTransferSupported, IDisposable
    {
        /// <summary>
        /// File transfer service
        /// </summary>
        private FileTransferService m_next;

        /// <summary>
        /// Session of current helper
        /// </summary>
        private ISession m_session { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">current helper session instance</param>
        public HostFileHelper(ISession session)
        {
            m_session = session;

            m_next = new FileTransferService(m_session);
        }

        /// <summary>
        /// Used as "File Source" in this AOP helper;
        /// 
        /// it should only be used to call next extension point method instead of directly invoking API
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <returns>File object collection</returns>
        public virtual async Task<FileObject[]> GetFiles(FileTransferParams parameters)
        {
            return await m_next.GetFiles(parameters).ConfigureAwait(false);
        }

        /// <summary>
        /// Checks whether the host supports file transfer;
        /// 
        /// it should only be used to call next extension point method instead of directly invoking API
        /// </summary>
        /// <returns>Testing result</returns>
        public virtual bool IsFileTransferSupported()
        {
            return m_next.IsFileTransferSupported();
        }

        /// <summary>
        /// Used as "File Sink" in this AOP helper;
        /// 
        /// it should only be used to call next extension point method instead of directly invoking API
        /// </summary>
        /// <param name="files">File object collection to be saved to external place</param>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <returns>Set file operation result</returns>
        public virtual async Task<string> SetFiles(FileObject[] files, FileTransferParams parameters)
        {
            return await m_next.SetFiles(files, parameters).ConfigureAwait(false);
        }


        #region IDisposable Support

        /// <summary>
        /// Whether the object is disposed
        /// </summary>
        private bool DisposedValue { get; set; }

        /// <summary>
        /// Releases resources
        /// </summary>
        /// <param name="disposing">Whether the object is disposing</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!DisposedValue)
            {
                if (disposing)
                {
                    m_next.Dispose();
                }

                DisposedValue = true;
            }
        }

        /// <summary>
        /// Releases resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}

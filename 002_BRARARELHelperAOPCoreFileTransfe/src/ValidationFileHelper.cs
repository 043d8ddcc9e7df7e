using BRARAREL.Common.FileTransfer;
using BRARAREL.Common.Interfaces.FileTransfer;
using BRARAREL.Common.Interfaces;
using System.Threading.Tasks;
using BRARAREL.Helper.AOPCore.FileTransfer.Common;
using BRARAREL.Helper.AOPCore.FileTransfer.Common.Constants;

namespace BRARAREL.Helper.AOPCore.FileTransfer
{
    /// <summary>
    /// Helper that validates upload file contents from different destinations
    /// </summary>
    public class ValidationFileHelper : IFileSink
    {
        /// <summary>
        /// Session of current helper
        /// </summary>
        private ISession m_session { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">current helper session instance</param>
        public ValidationFileHelper(ISession session)
        {
            m_session = session;
        }

        /// <summary>
        /// This helper is only used as "File Sink" in this AOP helper;
        /// 
        /// it should only be used to call next extension point method instead of directly invoking API
        /// </summary>
        /// <param name="files">File object collection to be saved to external place</param>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <returns>Set file operation result</returns>
        public virtual async Task<string> SetFiles(FileObject[] files, FileTransferParams parameters)
        {
            return await ReflectionHelper.CallNextSink(files, parameters, FileTransferConstants.VALIDATOR, m_session).ConfigureAwait(false);
        }
    }
}

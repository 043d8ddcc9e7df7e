using BRARAREL.Common.FileTransfer;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Interfaces.FileTransfer;
using BRARAREL.Helper.AOPCore.FileTransfer.Common;
using BRARAREL.Helper.AOPCore.FileTransfer.Common.Constants;
using System.Threading.Tasks;

namespace BRARAREL.Helper.AOPCore.FileTransfer
{
    /// <summary>
    /// Helper for file sink from device and file source from extended property
    /// </summary>
    public class DeviceAndExtendedPropertyFileHelper : IFileSink, IFileSource
    {
        /// <summary>
        /// Session of current helper
        /// </summary>
        private ISession m_session { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">current helper session instance</param>
        public DeviceAndExtendedPropertyFileHelper(ISession session)
        {
            m_session = session;
        }

        /// <summary>
        /// This helper is only used as "File Source" in this AOP helper;
        /// 
        /// it should only be used to call next extension point method instead of directly invoking API
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        /// <returns>File object collection</returns>
        public virtual async Task<FileObject[]> GetFiles(FileTransferParams parameters)
        {
            return await ReflectionHelper.CallNextSource(parameters, m_session).ConfigureAwait(false);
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
            return await ReflectionHelper.CallNextSink(files, parameters, FileTransferConstants.CUSTOM_HELPER, m_session).ConfigureAwait(false);
        }

    }

}

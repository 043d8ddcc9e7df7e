using BRARAREL.Common.FileTransfer;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Interfaces.FileTransfer;
using BRARAREL.Helper.AOPCore.FileTransfer.Common;

namespace BRARAREL.Helper.AOPCore.FileTransfer
{
    /// <summary>
    /// Helper that translates file content to/from unified format in extended property service
    /// </summary>
    public class TranslateHelper : ITranslate
    {
        /// <summary>
        /// Session of current helper
        /// </summary>
        private ISession m_session { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">current helper session instance</param>
        public TranslateHelper(ISession session)
        {
            m_session = session;
        }

        /// <summary>
        /// This helper is only used as "Translate" in this AOP helper;
        /// it should only be used to call next extension point method instead of directly invoking API
        /// </summary>
        /// <param name="parameters">Data required by file transfer helper</param>
        public virtual void Translate(FileTransferParams parameters)
        {
            ReflectionHelper.CallNextTranslate(parameters, m_session);
        }
    }
}

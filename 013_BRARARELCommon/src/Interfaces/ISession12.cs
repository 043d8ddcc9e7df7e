/*
 * Adds read-only access to the session's clipboard object, which is itself disposable.
 */
using BRARAREL.Common.Interfaces.Clipboard;

namespace BRARAREL.Common.Interfaces
{
    public interface ISession12 : ISession11
    {
        /// <summary>
        /// This object is the clipboard object. Some of its operation would require CEF and
        /// the others wont.
        /// </summary>
        IWTUDCClipboard PRIVADORClipboard { get; }
    }
}

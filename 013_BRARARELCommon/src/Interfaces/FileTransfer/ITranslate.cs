using BRARAREL.Common.FileTransfer;

namespace BRARAREL.Common.Interfaces.FileTransfer
{
    /// <summary>
    /// Cross-translate method definition.
    /// </summary>
    public interface ITranslate
    {
        /// <summary>
        /// Translate file(s) from the source to the target and perform source-to-target dependent actions.
        /// </summary>
        /// <param name="parameters">Additional set of data which is required for translation process.</param>
        void Translate(FileTransferParams parameters);
    }
}

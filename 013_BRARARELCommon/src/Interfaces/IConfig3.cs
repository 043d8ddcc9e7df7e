using BRARAREL.Common.Interfaces.FileTransfer;

namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// Config for PRIVADOR Core
    /// </summary>
    public interface IConfig3 : IConfig2, IConfig
    {
        /// <summary>
        /// Helper for the host to handler Import/Export & Upload/Download of files
        /// </summary>
        IFileProvider FileProvider { get; set; }
    }
}

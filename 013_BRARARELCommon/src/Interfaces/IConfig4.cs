using BRARAREL.Common.Interfaces.HostCapability;

namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// Config for PRIVADOR Core with HostCapabilityGropup
    /// </summary>
    public interface IConfig4 : IConfig3, IConfig2, IConfig
    {
        /// <summary>
        /// This property is the callback when user invokes see host capability features from host
        /// </summary>
        IHostCapabilityGroup HostCapabilityGroup { get; set; }
    }
}

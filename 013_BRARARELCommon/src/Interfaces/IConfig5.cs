using System.Collections.Generic;

namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// Config for PRIVADOR Core with HostCapability and Feature flag dictionary
    /// </summary>
    public interface IConfig5 : IConfig4, IConfig3, IConfig2, IConfig
    {
        /// <summary>
        /// This property is to upload feature flag dictionary from host.
        /// </summary>
        IDictionary<string, bool> FeatureFlag { get; }

        /// <summary>
        /// This property is the callback to host when user need to enable/ disable global switch for all option permission.
        /// </summary>
        IRbacRoleHandler RbacRoleHandler { get; set; }
    }
}

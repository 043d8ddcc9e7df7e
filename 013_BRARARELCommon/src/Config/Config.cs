using System.Collections.Generic;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Interfaces.FileTransfer;
using BRARAREL.Common.Interfaces.HostCapability;

namespace BRARAREL.Common
{
    /// <summary>
    /// The settings a host hands core at initialization (see IConfig ... IConfig5).
    /// </summary>
    public class Config : IConfig5
    {
        public string Mode { get; set; }
        public int LanguageId { get; set; }
        public string Host { get; set; }
        public PortConfiguration PortConfiguration { get; set; } = new PortConfiguration();
        public ILoggerHost HostLogger { get; set; }
        public IHelpNotificationHandler HostHelpNotificationHandler { get; set; }
        public IFaultReportingHandler HostFaultReportingHandler { get; set; }
        public IFileProvider FileProvider { get; set; }
        public IHostCapabilityGroup HostCapabilityGroup { get; set; }
        public IDictionary<string, bool> FeatureFlag { get; set; } = new Dictionary<string, bool>();
        public IRbacRoleHandler RbacRoleHandler { get; set; }
    }
}

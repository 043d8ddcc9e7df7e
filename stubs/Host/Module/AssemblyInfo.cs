// Stand-in host's in-memory module: the CIP assemblies of the module. The host reads an assembly's
// attributes from the device when asked to refresh and answers reads from what it read last;
// DeviceValues are the attributes as the device holds them now. A member the assembly does not hold reads empty.
using System.Collections.Generic;
using System.Linq;
using Interop.PSCIPObjectExtensions;

namespace HostModule
{
    public partial class Module : AssemblyInfoCollectionManager
    {
        public IDictionary<string, AssemblyInfo> AssemblyInfos { get; }

        /// <summary>
        /// An assembly the module does not have gives no interface.
        /// </summary>
        public void GetAssemblyInfoInterfaceByName(string assemblyName, ref Interop.PSCIPObjectExtensions.AssemblyInfo assemblyInfo)
        {
            assemblyInfo = AssemblyInfos.TryGetValue(assemblyName, out AssemblyInfo info) ? info : null;
        }
    }

    public class AssemblyInfo : Interop.PSCIPObjectExtensions.AssemblyInfo
    {
        private Dictionary<string, object> m_read;

        public AssemblyInfo(IDictionary<string, object> deviceValues)
        {
            DeviceValues = new Dictionary<string, object>(deviceValues);
            ForceRefresh();
        }

        public IDictionary<string, object> DeviceValues { get; }

        public void ForceRefresh()
        {
            m_read = DeviceValues.ToDictionary(value => value.Key, value => value.Value);
        }

        public object GetAttributeValue(string attributeName)
        {
            return m_read.TryGetValue(attributeName, out object value) ? value : string.Empty;
        }
    }
}

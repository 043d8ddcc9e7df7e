// Stand-in host's in-memory module: where the module sits (parent, buses, upstream and downstream
// ports), the redundant adapter addresses and the gateway addresses of the module.
using System.Linq;
using Interop.ModuleServicesInterfaces;
using Interop.PSInterfaces;
using Interop.PSModuleExtensions;

namespace HostModule
{
    public partial class Module : ITopology2, IRcpGatewayAddresses, IRedundantAdapterMdlExt
    {
        private Bus m_upstreamBus;
        private Bus m_downstreamBus;

        public string ParentName => m_data.Topology.ParentName;

        public int ConnectorOffset => m_data.Topology.ConnectorOffset;

        public int Width => m_data.Topology.Width;

        public IPSBus UpstreamBus => m_upstreamBus ?? (m_upstreamBus = new Bus(m_data.Topology.UpstreamBus));

        public IPSBus DownstreamBus => m_data.Topology.DownstreamBus == null ? null
            : m_downstreamBus ?? (m_downstreamBus = new Bus(m_data.Topology.DownstreamBus));

        public IPort UpstreamPort => PortByNumber(m_data.Topology.UpstreamPort);

        public IPort DownstreamPort => PortByNumber(m_data.Topology.DownstreamPort);

        public IPort4 GetDownstreamPortByNumber(int portNumber)
        {
            return portNumber == m_data.Topology.UpstreamPort ? null : PortByNumber(portNumber);
        }

        public string RcpGatewayAddress1 => m_data.Topology.RcpGatewayAddress1;

        public string RcpGatewayAddress2 => m_data.Topology.RcpGatewayAddress2;

        public bool RcpGatewayAddressesValid => m_data.Topology.RcpGatewayAddressesValid;

        public string RedundantAddresses => m_data.Topology.RedundantAddresses;

        public bool RedundantEnabled => m_data.Topology.RedundantEnabled;

        public Port PortByNumber(int portNumber)
        {
            return m_ports.TryGetValue(portNumber, out Port port) ? port : null;
        }
    }
}

// Stand-in host's in-memory module: what the connection page reads of a connection besides its
// settings (IConnection4): name, whether it is hidden, and which of unicast and multicast it allows.
// The stand-in's connections are not data driven, so no reason fixes their RPI.
using Interop.ModuleServicesInterfaces;
using Interop.PSConnection;

namespace HostModule
{
    public partial class ConnectionData
    {
        public string Name { get; set; }
        public bool Hidden { get; set; }
        public bool UnicastSupported { get; set; } = true;
        public bool MulticastSupported { get; set; } = true;
    }

    public partial class Connection : IConnection4
    {
        public string DisplayName => m_data.Name ?? m_data.Type;

        public bool IsHidden => m_data.Hidden;

        public FixedRPIReason FixedRPIReason => default(FixedRPIReason);

        public void GetEtherNetUnicastSupport(out bool unicastSupported, out bool multicastSupported)
        {
            unicastSupported = m_data.UnicastSupported;
            multicastSupported = m_data.MulticastSupported;
        }
    }
}

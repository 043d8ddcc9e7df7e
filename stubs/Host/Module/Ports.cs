// Stand-in host's in-memory module: the module's ports, the buses (chassis or network) around it and
// its module type with the port list. Address checks do the work: an EtherNet address is an IPv4
// address or a host name, a host name is letters, digits and hyphens in dot-separated labels that
// are not all digits.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Interop.ModuleServicesInterfaces;
using Interop.PSInterfaces;
using MODULEDIRECTORYLib;

namespace HostModule
{
    public class Port : IPort, IPort4, IPort8
    {
        private static readonly Regex s_hostName = new Regex(@"^(?=.{1,253}$)([A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?)(\.[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?)*$");
        private readonly PortData m_data;
        private string m_address;
        private string m_natAddress;

        public Port(PortData data)
        {
            m_data = data;
            m_address = data.Address;
            m_natAddress = data.NATAddress;
        }

        public int Number => m_data.Number;

        public string Type => m_data.Type;

        public string Address
        {
            get => m_address;
            set => m_address = value;
        }

        public string AddressB => m_data.AddressB;

        public bool AddressChanged => m_address != m_data.Address;

        public bool DuplexEnabled => m_data.Duplex;

        public string NATAddress
        {
            get => m_natAddress;
            set => m_natAddress = value;
        }

        public bool NATAddressChanged => m_natAddress != m_data.NATAddress;

        public bool IsValidENetAddress(string address)
        {
            return IsIPv4(address) || IsValidHostName(address);
        }

        public bool IsValidHostName(string hostName)
        {
            return hostName != null && s_hostName.IsMatch(hostName) && !hostName.Split('.').All(label => label.All(char.IsDigit));
        }

        public bool IsValidPrivateNetworkAddress(string address)
        {
            if (!IsIPv4(address))
            {
                return false;
            }
            byte[] bytes = IPAddress.Parse(address).GetAddressBytes();
            return bytes[0] == 10 || (bytes[0] == 172 && bytes[1] >= 16 && bytes[1] < 32) || (bytes[0] == 192 && bytes[1] == 168);
        }

        public void Apply() => m_data.Address = m_address;

        public void Cancel() => m_address = m_data.Address;

        private static bool IsIPv4(string address)
        {
            return address != null && address.Split('.').Length == 4 && address.Split('.').All(part => byte.TryParse(part, out _));
        }
    }

    public class Bus : IPSBus, IPSBus4
    {
        private readonly BusData m_data;
        private int m_size;

        public Bus(BusData data)
        {
            m_data = data;
            m_size = data.Size;
        }

        public bool Chassis => m_data.Chassis;

        public string DownstreamPortType => m_data.DownstreamPortType;

        public int Size
        {
            get => m_size;
            set => m_size = value;
        }

        public bool SizeChanged => m_size != m_data.Size;

        /// <summary>
        /// The slots of the bus where a module of the given width fits, from the connector offset on.
        /// </summary>
        public string[] EnumerateAvailableAddresses(int connectorOffset, int width)
        {
            return Enumerable.Range(connectorOffset, Math.Max(0, m_size - connectorOffset - width + 1)).Select(slot => slot.ToString()).ToArray();
        }

        public int[] EnumerateValidBusSizes() => m_data.ValidSizes;
    }

    public class ModuleType : IModuleType
    {
        private readonly IDictionary<string, string> m_properties;
        private readonly IList<PortData> m_ports;

        public ModuleType(IDictionary<string, string> properties, IList<PortData> ports)
        {
            m_properties = properties;
            m_ports = ports;
        }

        public object get_ExtendedProperty(string name)
        {
            return m_properties.TryGetValue(name, out string value) ? value : null;
        }

        public int PortCount => m_ports.Count;

        public int[] PortNumbers => m_ports.Select(port => port.Number).ToArray();

        public BusTypeCls[] get_PortTypes(int portNumber)
        {
            return m_ports.Where(port => port.Number == portNumber).Select(port => (BusTypeCls)port.BusType).ToArray();
        }
    }
}

// Stand-in host's in-memory module: the TCP/IP objects of the module's ports (configuration mode,
// addresses, DNS, host name). The module's TCP/IP interface shows the port it was last switched to
// (IPortObjectModel3.SwitchToPortName). A commit checks what a device checks: a host name of
// letters, digits and hyphens; with a static configuration a unicast IP address that is not the
// subnet's first or last, a network mask of leading ones and a gateway in the subnet.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Interop.PSMultiPortCIPObjExtensionsLib;

namespace HostModule
{
    public partial class Module : IPortENetTCPIPMdlExt, IPortENetTCPIP3MdlExt
    {
        /// <summary>The host's "device not found" result, also for a port name the module does not have.</summary>
        private const int HRESULT_PORT_NOT_FOUND = unchecked((int)0x80042201);
        private static readonly Regex s_cipHostName = new Regex("^([A-Za-z0-9]([A-Za-z0-9-]{0,62}[A-Za-z0-9])?)?$");
        private List<CipObject> m_tcpIp;
        private int m_tcpIpPort;

        public List<CipObject> TcpIp => m_tcpIp ?? (m_tcpIp = Ethernet.Ports.Select(port => new CipObject(port.TcpIp)).ToList());

        /// <summary>The TCP/IP object of the port the interface is switched to.</summary>
        public CipObject CurrentTcpIp => TcpIp[m_tcpIpPort];

        private void SwitchTcpIpPort(string portName)
        {
            int index = Ethernet.Ports.FindIndex(port => port.Name == portName);
            m_tcpIpPort = index >= 0 ? index : throw new COMException($"The module has no port '{portName}'.", HRESULT_PORT_NOT_FOUND);
        }

        #region IPortENetTCPIPMdlExt
        object IPortENetTCPIPMdlExt.GetAttributeValue(string attributeName) => CurrentTcpIp.Get(attributeName);

        bool IPortENetTCPIPMdlExt.IsAttributeSupported(string attributeName) => CurrentTcpIp.IsSupported(attributeName);

        bool IPortENetTCPIPMdlExt.IsServiceSupported(string serviceName) => CurrentTcpIp.IsServiceSupported(serviceName);

        /// <summary>Refresh drops the set values; Commit checks and stores them.</summary>
        void IPortENetTCPIPMdlExt.PerformService(string serviceName, object serviceParams)
        {
            CurrentTcpIp.CheckService(serviceName);
            if (serviceName == "Refresh")
            {
                CurrentTcpIp.Refresh();
            }
            else if (serviceName == "Commit")
            {
                ValidateTcpIp(CurrentTcpIp);
                CurrentTcpIp.Commit();
            }
        }

        void IPortENetTCPIPMdlExt.SetAttributeValue(string attributeName, object value) => CurrentTcpIp.Set(attributeName, value);
        #endregion

        #region IPortENetTCPIP3MdlExt
        bool IPortENetTCPIP3MdlExt.IsAttributeReadOnly(string attributeName) => CurrentTcpIp.IsReadOnly(attributeName);

        /// <summary>A host name matches the configured one alone or as the first label of a longer name.</summary>
        void IPortENetTCPIP3MdlExt.MatchedHostNameFound(string hostName, string configHostName, ref bool isMatch)
        {
            isMatch = !string.IsNullOrEmpty(configHostName) && hostName != null
                && string.Equals(hostName.Split('.')[0], configHostName, StringComparison.OrdinalIgnoreCase);
        }

        void IPortENetTCPIP3MdlExt.MatchedIPAddressFound(string address, string configAddress, ref bool isMatch)
        {
            isMatch = IPAddress.TryParse(address, out IPAddress first) && IPAddress.TryParse(configAddress, out IPAddress second) && first.Equals(second);
        }
        #endregion

        private static void ValidateTcpIp(CipObject tcpIp)
        {
            string hostName = tcpIp.IsSupported("HostName") ? Convert.ToString(tcpIp.GetRaw("HostName")) : string.Empty;
            if (!s_cipHostName.IsMatch(hostName))
            {
                throw new COMException($"'{hostName}' is no valid host name.", CipObject.E_INVALIDARG);
            }
            // switches or BOOTP/DHCP give the addresses
            if (Convert.ToString(tcpIp.GetRaw("Set_By_Switches")) == "2" || (Convert.ToInt32(tcpIp.GetRaw("StartUp_Config")) & 0x0F) != 0)
            {
                return;
            }
            uint address = Convert.ToUInt32(tcpIp.GetRaw("IPAddress"));
            uint mask = Convert.ToUInt32(tcpIp.GetRaw("NetworkMask"));
            uint gateway = Convert.ToUInt32(tcpIp.GetRaw("GatewayAddress"));
            if (mask == 0 || ((~mask + 1) & ~mask) != 0)
            {
                throw new COMException($"{Dotted(mask)} is no valid network mask.", CipObject.E_INVALIDARG);
            }
            if (address >> 24 == 0 || address >> 24 == 127 || address >> 24 >= 224 || (address & ~mask) == 0 || (address & ~mask) == ~mask)
            {
                throw new COMException($"{Dotted(address)} is no valid IP address.", CipObject.E_INVALIDARG);
            }
            if (gateway != 0 && (gateway & mask) != (address & mask))
            {
                throw new COMException($"The gateway {Dotted(gateway)} is not in the subnet of {Dotted(address)}.", CipObject.E_INVALIDARG);
            }
        }

        private static string Dotted(uint address) => new IPAddress(BitConverter.GetBytes(address).Reverse().ToArray()).ToString();
    }
}

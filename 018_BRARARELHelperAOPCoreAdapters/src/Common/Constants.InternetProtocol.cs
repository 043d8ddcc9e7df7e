using System;

namespace BRARAREL.Helper.AOPCore.Adapters.Common
{
    /// <summary>
    /// Constants for <see cref="InternetProtocolHelper"/>
    /// </summary>
    internal partial class Constants
    {
        /// <summary>Contains the constants for <see cref="InternetProtocolHelper"/></summary>
        internal class InternetProtocolHelper
        {
            /// <summary>Refresh</summary>
            internal const string ATTRIBUTE_ACTION_REFRESH = "Refresh";

            /// <summary>Commit</summary>
            internal const string ATTRIBUTE_ACTION_COMMIT = "Commit";

            /// <summary>IPAddrSwitches</summary>
            internal const string ATTRIBUTE_IP_ADDR_SWITCHES = "IPAddrSwitches";

            /// <summary>BootP</summary>
            internal const string ATTRIBUTE_BOOTP = "BootP";

            /// <summary>DHCP</summary>
            internal const string ATTRIBUTE_DHCP = "DHCP";

            /// <summary>DomainName</summary>
            internal const string ATTRIBUTE_DOMAIN_NAME = "DomainName";

            /// <summary>HostName</summary>
            internal const string ATTRIBUTE_HOST_NAME = "HostName";

            /// <summary>DNS</summary>
            internal const string ATTRIBUTE_DNS = "DNS";

            /// <summary>DNS_Supported</summary>
            internal const string ATTRIBUTE_DNS_SUPPORTED = "DNS_Supported";

            /// <summary>PrimaryDNS</summary>
            internal const string ATTRIBUTE_PRIMARY_DNS = "PrimaryDNS";

            /// <summary>SecondaryDNS</summary>
            internal const string ATTRIBUTE_SECONDARY_DNS = "SecondaryDNS";

            /// <summary>IPAddress</summary>
            internal const string ATTRIBUTE_IP_ADDRESS = "IPAddress";

            /// <summary>NetworkMask</summary>
            internal const string ATTRIBUTE_NETWORK_MASKS = "NetworkMask";

            /// <summary>GatewayAddress</summary>
            internal const string ATTRIBUTE_GATEWAY_ADDRESS = "GatewayAddress";

            /// <summary>0</summary>
            internal const Int32 PORT_ENET_MODE_STATIC = 0;

            /// <summary>1</summary>
            internal const Int32 PORT_ENET_MODE_BOOTP = 1;

            /// <summary>2</summary>
            internal const Int32 PORT_ENET_MODE_DHCP = 2;

            /// <summary>3</summary>
            internal const Int32 PORT_ENET_MODE_SWITCHES = 3;

            /// <summary>Set_By_Switches</summary>
            internal const String ATTRIBUTE_SWITCH_MODE = "Set_By_Switches";
            // Switches
            /// <summary>2</summary>
            internal const String SWITCHES_IP_BY_SWITCHES = "2";

            /// <summary>1</summary>
            internal const String SWITCHES_BOOTP_DHCP_VALUE = "1";

            /// <summary>0</summary>
            internal const String SWITCHES_STATIC_VALUE = "0";

            /// <summary>StartUp_Config</summary>
            internal const String ATTRIBUTE_PORT_MODE = "StartUp_Config";

            /// <summary>0</summary>
            internal const String MODE_STATIC = "0";

            /// <summary>1</summary>
            internal const String MODE_BOOTP = "1";

            /// <summary>2</summary>
            internal const String MODE_DHCP = "2";

            /// <summary>16</summary>
            internal const int DNS_MASK = 0x10;

            /// <summary>raUdcInternetProtocol</summary>
            internal const String DIRTY_GROUP_MAIN = "raUdcInternetProtocol";


        }
    }//Constants
}

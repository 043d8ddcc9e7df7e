namespace BRARAREL.Helper.AOPCore.Common.Common.Constants
{
    /// <summary>
    /// Class for Topology helper.
    /// </summary>
    static class TopologyHelper
    {
        #region -- Fields --
        
        #region Port Types
        
        /// <summary>
        /// Ethernet type port.
        /// </summary>
        internal const string PORT_TYPE_Ethernet = "Ethernet";
        /// <summary>
        /// KwikLink type port.
        /// </summary>
        internal const string PORT_TYPE_KwikLink = "KwikLink/IP";
        /// <summary>
        /// SPE port in cabinet type port.
        /// </summary>
        internal const string PORT_TYPE_SPE_IN_CABINET = "SPE_in-cabinet";
        /// <summary>
        /// Ethernet/IP in cabinet type port.
        /// </summary>
        internal const string PORT_TYPE_ETHERNET_IP_IN_CABINET = "EtherNet/IP_in-cabinet";
        /// <summary>
        /// GUARD LINK type port.
        /// </summary>
        internal const string PORT_TYPE_GUARD_LINK = "GuardLink";
        /// <summary>
        /// Hart type port.
        /// </summary>
        internal const string PORT_TYPE_HART = "HART";
        #endregion Port Types
        
        #region Parameter Names

        /// <summary>
        /// IP address parameter name.
        /// </summary>
        internal const string MAINFRAME_WORKSTATION_IP_ADDRESS = "mainFrame.ip_address";
        
        /// <summary>
        /// Kwiklink IP address parameter name.
        /// </summary>
        internal const string MAINFRAME_WORKSTATION_KWIKLINK_IP_ADDRESS = "mainFrame.kwiklink_ip_address";
        
        /// <summary>
        /// SPE in cabinet address parameter name.
        /// </summary>
        internal const string MAINFRAME_WORKSTATION_SPE_IN_CABINET_ADDRESS = "mainFrame.spe_in_cabinet_address";

        /// <summary>
        /// Ethernet/IP in cabinet address parameter name.
        /// </summary>
        internal const string MAINFRAME_WORKSTATION_ETHERNET_IP_IN_CABINET_ADDRESS = "mainFrame.ethernet_ip_in_cabinet_address";

        /// <summary>
        /// Slot number parameter name.
        /// </summary>
        internal const string MAINFRAME_WORKSTATION_SLOT = "mainFrame.slot";

        /// <summary>
        /// Mainframe HostName parameter name.
        /// </summary>
        internal const string MAINFRAME_WORKSTATION_HOSTNAME = "mainFrame.hostname";
        
        /// <summary>
        /// Node ID parameter name.
        /// </summary>
        internal const string MAINFRAME_WORKSTATION_NODE_ID = "mainFrame.node_id";

        /// <summary>
        /// Hart Channel parameter name.
        /// </summary>
        internal const string MAINFRAME_HART_CHANNEL = "mainFrame.hart_channel";
        #endregion Parameter Names

        /// <summary>
        /// Internal id for Module.
        /// </summary>
        internal const string INTERNAL_ID = "PRIVADORHelperCommon_Topology";

        /// <summary>
        /// Rcp gateway ip address parameter name.
        /// </summary>
        internal const string MAINFRAME_WORKSTATION_RCP_GATEWAY_IP_ADDRESSES = "mainFrame.rcpGatewayAddresses";
        #endregion Fields
    }
}

using System;

namespace BRARAREL.Helper.AOPCore.Adapters.Common
{
    /// <summary>
    /// Constants
    /// </summary>
    internal partial class Constants
    {
        /// <summary>
        /// Class representing the calass with constants for PortConfigurationHelper
        /// </summary>
        internal class PortConfigurationHelper
        {
            #region Constants

            /// <summary>Commit</summary>
            internal const String ATTRIBUTE_ACTION_COMMIT = "Commit";

            /// <summary>Refresh</summary>
            internal const String ATTRIBUTE_ACTION_REFRESH = "Refresh";

            /// <summary>Reset</summary>
            internal const String ATTRIBUTE_ACTION_RESET = "Reset";

            /// <summary>Forced_Iface_Speed</summary>
            internal const String ATTRIBUTE_FORCED_IFACE_SPEED = "Forced_Iface_Speed";

            /// <summary>Forced_Duplex_Mode</summary>
            internal const String ATTRIBUTE_FORCED_DUPLEX_MODE = "Forced_Duplex_Mode";

            /// <summary>Admin_State</summary>
            internal const String ATTRIBUTE_ADMIN_STATE = "Admin_State";

            /// <summary>AutoNegotiate</summary>
            internal const String ATTRIBUTE_AUTO_NEGOTIATE = "AutoNegotiate";

            /// <summary>LinkStatus</summary>
            internal const String ATTRIBUTE_LINK_STATUS = "LinkStatus";

            /// <summary>Current_Iface_Speed</summary>
            internal const String ATTRIBUTE_CURRENT_IFACE_SPEED = "Current_Iface_Speed";

            /// <summary>Current_Duplex</summary>
            internal const String ATTRIBUTE_CURRENT_DUPLEX = "Current_Duplex";

            /// <summary>38201B62-C4A7-4FB5-8913-C50F3B34E3E1.ethernet</summary>
            internal const String ETHERNET_HEADER = "38201B62-C4A7-4FB5-8913-C50F3B34E3E1.ethernet";

            /// <summary>38201B62-C4A7-4FB5-8913-C50F3B34E3E1.applyNFCChanges</summary>
            public const String APPLY_NFC_CHANGES_STRING_ID = "38201B62-C4A7-4FB5-8913-C50F3B34E3E1.applyNFCChanges";

            /// <summary>38201B62-C4A7-4FB5-8913-C50F3B34E3E1.applyNFCChangesText</summary>
            public const String APPLY_NFC_CHANGES_TEXT = "38201B62-C4A7-4FB5-8913-C50F3B34E3E1.applyNFCChangesText";

            /// <summary>38201B62-C4A7-4FB5-8913-C50F3B34E3E1.applyEthernetNFCChangesText</summary>
            public const String APPLY_ETHERNET_NFC_CHANGES_TEXT = "38201B62-C4A7-4FB5-8913-C50F3B34E3E1.applyEthernetNFCChangesText";

            /// <summary>PVString::helpID_197520</summary>
            public const String ETHERNET_NFC_CHANGES_HELP_ID = "PVString::helpID_197520";

            /// <summary>PVString::helpID_197521</summary>
            public const String NFC_CHANGES_HELP_ID = "PVString::helpID_197521";

            /// <summary>SetNFCStatus</summary>
            internal const String SET_NFC_STATUS_SERVICE = "SetNFCStatus";

            /// <summary>OperationalMode</summary>
            internal const String OPERATIONAL_MODE_MEMBER_NAME = "OperationalMode";

            /// <summary>RXAOPE_PATH_DEST_UNKNOWN</summary>
            internal static int RXAOPE_PATH_DEST_UNKNOWN = unchecked((int)0x80042219);

            /// <summary>RxAOPE_CIP_GENSTATUSFAILURE</summary>
            internal static int RxAOPE_CIP_GENSTATUSFAILURE = unchecked((int)0x80042204);

            /// <summary>Indeterminate value for speed</summary>
            internal const Int32 VALUE_INDETERMINATE = 0;

            /// <summary>0 Mbps</summary>
            internal const String TEXT_VALUE_0_MBPS = "0 Mbps";

            /// <summary>1000 Mbps</summary>
            internal const String TEXT_VALUE_1000_MBPS = "1000 Mbps";

            /// <summary>1 Gbps</summary>
            internal const String TEXT_VALUE_1_GBPS = "1 Gbps";

            /// <summary>10 MPS</summary>
            internal const Int32 INT_VALUE_10_MBPS = 10;

            /// <summary>100 MPS</summary>
            internal const Int32 INT_VALUE_100_MBPS = 100;

            /// <summary>1000 MPS</summary>
            internal const Int32 INT_VALUE_1000_MBPS = 1000;

            /// <summary>Full duplex</summary>
            internal const Int32 INT_VALUE_DUPLEX_FULL = 1;

            /// <summary>1</summary>
            internal const byte ADMIN_STATE_ENABLE_INTERFACE = 1;

            /// <summary>2</summary>
            internal const byte ADMIN_STATE_DISABLE_INTERFACE = 2;

            /// <summary>Default port name</summary>
            internal const String DEFAULT_PORT_NAME = "1";

            /// <summary>NFC States</summary>
            internal enum NFCStatus { Invalid = -1, Disabled, Enabled, ReadOnly_Enabled };

            #endregion Constants
        }
    }
}

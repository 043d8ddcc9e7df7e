using System;

/// <summary>Constants for <see cref="DeviceLevelRingHelper"/></summary>
namespace BRARAREL.Helper.AOPCore.Adapters.Common
{
    /// <summary>Constants for <see cref="DeviceLevelRingHelper"/></summary>
    internal partial class Constants
    {
        /// <summary>Max and min values of DeviceLevelRingHelper</summary>
        internal class DeviceLevelRingHelper
        {
            /// <summary>Enable_Ring_Supervisor</summary>
            internal const string ENABLE_RING_SUPERVISOR = "Enable_Ring_Supervisor";

            /// <summary>Refresh</summary>
            internal const string ACTION_REFRESH = "Refresh";

            /// <summary>Active_Supervisor_IPAddress</summary>
            internal const string ACTIVE_SUPERVISOR_IP_ADDRESS = "Active_Supervisor_IPAddress";

            /// <summary>6</summary>
            internal const Int32 NO_OF_BYTES_IN_MACID = 6;

            /// <summary>dialog.emptyValue</summary>
            internal const String DIALOG_EMPTY_VALUE_TEXT = "dialog.emptyValue";

            /// <summary>0</summary>
            internal const Int32 SUPERVISOR_PRECEDENCE_MIN = 0;

            /// <summary>255</summary>
            internal const Int32 SUPERVISOR_PRECEDENCE_MAX = 255;

            /// <summary>200</summary>
            internal const Int32 BEACON_INTERVAL_MIN = 200;

            /// <summary>100000</summary>
            internal const Int32 BEACON_INTERVAL_MAX = 100000;

            /// <summary>400</summary>
            internal const Int32 BEACON_TIMEOUT_MIN = 400;

            /// <summary>500000</summary>
            internal const Int32 BEACON_TIMEOUT_MAX = 500000;

            /// <summary>0</summary>
            internal const Int32 RING_PROTOCOL_MIN = 0;

            /// <summary>4094</summary>
            internal const Int32 RING_PROTOCOL_MAX = 4094;
        }//DeviceLevelRingHelper       
    }//Constants
}

using System;

namespace BRARAREL.Helper.AOPCore.Adapters.Common
{
    /// <summary>
    /// Constants
    /// </summary>
    internal partial class Constants
    {
        /// <summary>
        /// Class representing the calass with constants for PortDiagnosticsHelper
        /// </summary>
        internal class PortDiagnosticsHelper
        {
            #region Constants

            /// <summary>Refresh</summary>
            internal const String ATTRIBUTE_ACTION_REFRESH = "Refresh";

            /// <summary>Reset</summary>
            internal const String ATTRIBUTE_ACTION_RESET_COUNTERS = "Reset";

            /// <summary>Request Timed out value</summary>
            internal const int REQUESTED_MESSAGE_TIMED_OUT = unchecked((int)0x8004250D);

            /// <summary>Module status</summary>
            internal enum ModuleStatus { Match, Mismatch, Missing, NotInitialized };

            #endregion Constants
        }
    }
}

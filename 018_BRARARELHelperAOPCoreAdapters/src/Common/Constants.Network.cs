using System;

namespace BRARAREL.Helper.AOPCore.Adapters.Common
{
    /// <summary>
    /// Constants
    /// </summary>
    internal partial class Constants
    {
        /// <summary>
        /// Class representing the calass with constants for NetworkHelper
        /// </summary>
        internal class NetworkHelper
        {
            #region Constansts

            /// <summary>Refresh service</summary>
            internal const String REFRESH_SERVICE_NAME = "Refresh";

            /// <summary>Clear Rapid Faults</summary>
            internal const String CLEAR_RAPID_FAULTS_SERVICE_NAME = "Clear_Rapid_Faults";

            /// <summary>Verify Fault Location</summary>
            internal const String VERIFY_FAULT_LOCATION_SERVICE_NAME = "Verify_Fault_Location";

            /// <summary>Enable Ring Supervisor</summary>
            internal const String ENABLE_SUPERVISOR_MODE_ATTRIBUTE = "Enable_Ring_Supervisor";

            /// <summary>Topology</summary>
            internal const String TOPOLOGY_ATTRIBUTE = "Topology";

            /// <summary>RingFaultCount</summary>
            internal const String RING_FAULT_COUNT_ATTRIBUTE = "RingFaultCount";

            /// <summary>SupervisorStatus</summary>
            internal const String SUPERVISOR_STATUS_ATTRIBUTE = "SupervisorStatus";
            /// <summary>Status</summary>
            internal const String STATUS_ATTRIBUTE = "Status";

            /// <summary>62070E9F-CC22-474C-B92E-E84491906B8F.DLR</summary>
            internal const String DLR_ID = "62070E9F-CC22-474C-B92E-E84491906B8F.DLR";

            /// <summary>62070E9F-CC22-474C-B92E-E84491906B8F.PRP</summary>
            internal const String PRP_ID = "62070E9F-CC22-474C-B92E-E84491906B8F.PRP";

            /// <summary>71</summary>
            internal const int DLR_CLASS_NUMBER = 0x47;

            /// <summary>86</summary>
            internal const int PRP_CLASS_NUMBER = 0x56;

            /// <summary>1</summary>
            internal const Int32 TOPOLOGY_RING_MODE = 1;

            /// <summary>1</summary>
            internal const Int32 SUPERVISOR_MODE_ON = 1;
            /// <summary>0</summary>
            internal const Int32 SUPERVISOR_MODE_OFF = 0;
            /// <summary>1</summary>
            internal const Int32 SUPERVISOR_STATUS_ACTIVE = 1;

            /// <summary>3</summary>
            internal const int PARTIAL_FAULT_SUPERVISOR_STATUS = 3;
            /// <summary>4</summary>
            internal const int RAPID_FAULT_RESTORE_CYCLES_SUPERVISOR_STATUS = 4;

            /// <summary>073E5FF9-1591-4CE4-B92B-91D9B56FC5EF.partialFault</summary>
            internal const string PARTIAL_FAULT_SUPERVISOR_ID = "073E5FF9-1591-4CE4-B92B-91D9B56FC5EF.partialFault";
            /// <summary>073E5FF9-1591-4CE4-B92B-91D9B56FC5EF.rapidFaultRestoreCycles</summary>
            internal const string RAPID_FAULT_RESTORE_CYCLES_ID = "073E5FF9-1591-4CE4-B92B-91D9B56FC5EF.rapidFaultRestoreCycles";

            /// <summary>DLR</summary>
            internal const String VARIANT_DLR = "DLR";
            /// <summary>DLRNotSupervisor</summary>
            internal const String VARIANT_DLR_NOT_SUPERVISOR = "DLRNotSupervisor";

            /// <summary>Port_A_Status</summary>
            internal const String PRP_PORT_A_STATUS = "Port_A_Status";
            /// <summary>Port_B_Status</summary>
            internal const String PRP_PORT_B_STATUS = "Port_B_Status";
            /// <summary>Port_A_Warning_Count</summary>
            internal const String PRP_PORT_A_WARNING_COUNT = "Port_A_Warning_Count";
            /// <summary>Port_B_Warning_Count</summary>
            internal const String PRP_PORT_B_WARNING_COUNT = "Port_B_Warning_Count";
            /// <summary>Transmit_Count_A</summary>
            internal const String PRP_TRANSMIT_COUNT_A = "Transmit_Count_A";
            /// <summary>Transmit_Count_B</summary>
            internal const String PRP_TRANSMIT_COUNT_B = "Transmit_Count_B";
            /// <summary>Transmit_Count_C</summary>
            internal const String PRP_TRANSMIT_COUNT_C = "Transmit_Count_C";
            /// <summary>Receive_Count_A</summary>
            internal const String PRP_RECEIVE_COUNT_A = "Receive_Count_A";
            /// <summary>Receive_Count_B</summary>
            internal const String PRP_RECEIVE_COUNT_B = "Receive_Count_B";
            /// <summary>Receive_Count_C</summary>
            internal const String PRP_RECEIVE_COUNT_C = "Receive_Count_C";
            /// <summary>Wrong_LAN_Count_A</summary>
            internal const String PRP_WRONG_LAN_COUNT_A = "Wrong_LAN_Count_A";
            /// <summary>Wrong_LAN_Count_B</summary>
            internal const String PRP_WRONG_LAN_COUNT_B = "Wrong_LAN_Count_B";
            /// <summary>Wrong_LAN_Count_C</summary>
            internal const String PRP_WRONG_LAN_COUNT_C = "Wrong_LAN_Count_C";
            /// <summary>Entries_Unique_Count_A</summary>
            internal const String PRP_ENTRIES_UNIQUE_COUNT_A = "Entries_Unique_Count_A";
            /// <summary>Entries_Unique_Count_B</summary>
            internal const String PRP_ENTRIES_UNIQUE_COUNT_B = "Entries_Unique_Count_B";
            /// <summary>Entries_Duplicate_Count_A</summary>
            internal const String PRP_ENTRIES_DUPLICATE_COUNT_A = "Entries_Duplicate_Count_A";
            /// <summary>Entries_Duplicate_Count_B</summary>
            internal const String PRP_ENTRIES_DUPLICATE_COUNT_B = "Entries_Duplicate_Count_B";
            /// <summary>Entries_Multiple_Count_A</summary>
            internal const String PRP_ENTRIES_MULTIPLE_COUNT_A = "Entries_Multiple_Count_A";
            /// <summary>Entries_Multiple_Count_B</summary>
            internal const String PRP_ENTRIES_MULTIPLE_COUNT_B = "Entries_Multiple_Count_B";
            /// <summary> prpNodeTypeDoubleAttached </summary>
            internal const String PRP_NODE_TYPE_DOUBLE_ATTACHED = "073E5FF9-1591-4CE4-B92B-91D9B56FC5EF.prpNodeTypeDoubleAttached";
            /// <summary> prpNodeTypeRedundancyBox </summary>
            internal const String PRP_NODE_TYPE_REDUNDANCY_BOX = "073E5FF9-1591-4CE4-B92B-91D9B56FC5EF.prpNodeTypeRedundancyBox";
            /// <summary> prpNodeTypeVirtualRedundancyBox </summary>
            internal const String PRP_NODE_TYPE_VIRTUAL_REDUNDANCY_BOX = "073E5FF9-1591-4CE4-B92B-91D9B56FC5EF.prpNodeTypeVirtualRedundancyBox";
            /// <summary> prpNodeTypeInvalid </summary>
            internal const String PRP_NODE_TYPE_INVALID = "073E5FF9-1591-4CE4-B92B-91D9B56FC5EF.prpNodeTypeInvalid";

            #endregion Constansts
        }
    }
}

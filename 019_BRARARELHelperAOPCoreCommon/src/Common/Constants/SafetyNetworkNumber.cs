/*
 * Groups compile-time constants: text keys built on one shared prefix, network name labels,
 * integer bounds and a hex-text prefix, plus a flags enumeration of network kinds.
 */
using System;

namespace BRARAREL.Helper.AOPCore.Common.Common.Constants
{
    public static class SafetyNetworkNumber
    {
        #region --Fields--
        /// <summary>
        /// The trailing period is part of the prefix, so each key below reads as this prefix, a
        /// dot, then its own name.
        /// </summary>
        public const string VIEW_TYPE = "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.";
        public const string INVALID_ADDRESS_TITLE = VIEW_TYPE + "InvalidAddressTitle";
        public const string INVALID_NUMBER_TITLE = VIEW_TYPE + "InvalidNumberTitle";
        public const string INVALID_NUMBER_MSG = VIEW_TYPE + "InvalidNumberMsg";

        public const string NOT_SET_MESSAGE = VIEW_TYPE + "NotSetMessage";
        public const string UNINITIALIZED_MESSAGE = VIEW_TYPE + "UninitializedMessage";
        public const string UNRECOGNIZED_MESSAGE = VIEW_TYPE + "UnrecognizedMessage";
        public const string INCORRECT_TYPE_MESSAGE = VIEW_TYPE + "IncorrectTypeMessage";
        
        public const string CONFIRM_TITLE = VIEW_TYPE + "ConfirmTitle";
        public const string CONFIRM_MSG = VIEW_TYPE + "ConfirmMsg";
        public const string TIMEBASED_STR = VIEW_TYPE + "TimeBased";
        public const string MANUAL_STR = VIEW_TYPE + "Manual";

        public const string COPY_ID = "CF_TEMPEST_SNN_10";
        public const string DEVICENET = "DeviceNet";
        public const string ETHERNET_IP = "EtherNet/IP";
        public const string CONTROLNET = "ControlNet";
        public const string BACKPLANE_1756 = "1756 Backplane";
        public const string BACKPLANE = "Backplane";
        public const string UNKNOWN = "Unknown";
        public const int STRINGID = 29;
        public const int MIN_SNN_DATE = 11688;
        /// <summary>
        /// Equals 24 × 60 × 60 × 1000, the number of milliseconds in one day.
        /// </summary>
        public const int MAX_MILLISECOND_A_DAY = 86400000;
        public const int VENDOR_SPECIFIC_NWTYPE_END = 116871;
        public const int VENDOR_SPECIFIC_NWTYPE_BEGIN = 1461;
        /// <summary>
        /// MIN_SNN and MAX_SNN set the numeric bounds of 1 and 9999.
        /// </summary>
        public const int MAX_SNN = 9999;
        public const int MIN_SNN = 1;
        /// <summary>
        /// Text placed before hexadecimal digits, so a value written in hex begins with 16#.
        /// </summary>
        public const string PRE_OF_HEX_STRING = "16#";
        #endregion
        #region Enumeration

        [Flags]
        public enum NetworkType
        {
            Backplane = 1,
            ControlNet = 2,
            EtherNetIP = 4,
            DeviceNet = 5
        }
        #endregion

    }
}

/*
 * Groups constants for the safety, event, safety network number and time-sync pages. Most text
 * constants are resource keys formed by prepending a view ID that ends in a dot to a key name; the
 * rest are attribute names, format strings, regular expressions and integer codes.
 */
namespace BRARAREL.Helper.AOPCore.GeneralView.Common.Constants
{
    public static class SafetyView
    {
        /// <summary>
        /// The trailing dot separates the ID from the key name, so POSSIBLE_CONNECTION_INTERRUPTION
        /// is the ID, a dot, then "POSSIBLE_CONNECTION_INTERRUPTION".
        /// </summary>
        internal const string SAFETY_VIEW_ID = "48C9A09B-8E20-4078-BAD9-B7143326B10D.";
        internal const string ADVANCED_VIEW_ID = "A68EBC85-0C65-410B-8A32-9B9D3D01D01C.";

        internal const string POSSIBLE_CONNECTION_INTERRUPTION =
            SAFETY_VIEW_ID +
            "POSSIBLE_CONNECTION_INTERRUPTION";

        internal const string UNKNOWN_STR = SAFETY_VIEW_ID + "??";

        internal const string RESET_OWNERSHIP_MISMATCH_MSG =
            SAFETY_VIEW_ID + "IDP_RESET_OWNERSHIP_MISMATCH_MSG";

        /// <summary>
        /// Help IDs carry no view prefix and are used as written.
        /// </summary>
        internal const string RESET_OWNERSHIP_MISMATCH_HELP = "PVDnSafetyIO2::helpID_196625";

        internal const string RESET_OWNERSHIP_MATCH_MSG =
            SAFETY_VIEW_ID + "IDP_RESET_OWNERSHIP_MATCH_MSG";

        internal const string RESET_OWNERSHIP_MATCH_HELP = "PVDnSafetyIO2::helpID_196624";

        internal const string SAFETY_CLIPBOARD_STRUCTURE = "CF_TEMPEST_SCID_10";

        internal const string SAFETY_POPUP_TITLE_SIGNATURE =
            SAFETY_VIEW_ID + "FailedPopupTitleSignature";

        internal const string SAFETY_POPUP_TITLE_RESET = SAFETY_VIEW_ID + "FailedPopupTitleReset";

        internal const string SIGNATURE_ID_BLANK = SAFETY_VIEW_ID + "IDS_INVALID_SIGNATURE_ID_BLANK";

        internal const string SIGNATURE_ID_OVERRANGE =
            SAFETY_VIEW_ID + "IDS_INVALID_SIGNATURE_ID_OVERRANGE";

        internal const string SIGNATURE_ID_HEXCHARS =
            SAFETY_VIEW_ID + "IDS_INVALID_SIGNATURE_ID_HEXCHARS";

        internal const string SIGNATURE_ID_ZERO = SAFETY_VIEW_ID + "IDS_INVALID_SIGNATURE_ID_ZERO";

        internal const string SIGNATURE_DATE_BLANK =
            SAFETY_VIEW_ID + "IDS_INVALID_SIGNATURE_DATE_BLANK";

        internal const string SIGNATURE_DATE_VALUE =
            SAFETY_VIEW_ID + "IDS_INVALID_SIGNATURE_DATE_VALUE";

        internal const string SIGNATURE_TIME_BLANK =
            SAFETY_VIEW_ID + "IDS_INVALID_SIGNATURE_TIME_BLANK";

        internal const string SIGNATURE_TIME_VALUE =
            SAFETY_VIEW_ID + "IDS_INVALID_SIGNATURE_TIME_VALUE";

        internal const string OWNERSHIP_TUIND_MISMATCH =
            SAFETY_VIEW_ID + "IDS_RESET_OWNERSHIP_TUIND_MISMATCH";

        internal const string PASSWORD_TITLE = SAFETY_VIEW_ID + "ResetSafetyModuleOwnership";

        internal const string PASSWORD_ERROR_MSG = SAFETY_VIEW_ID + "PasswordErrorMsg";

        internal const string PASSWORD_MSG = SAFETY_VIEW_ID + "PasswordMsg";

        internal const string PASSWORD_LABEL = SAFETY_VIEW_ID + "EnterPassword";

        internal const string UNDERSCORE = "_";

        internal const string INPUT_STR = "Input";

        internal const string OUTPUT_STR = "Output";

        /// <summary>
        /// INPUT_STR and OUTPUT_STR also stand alone, so changing them changes both the bare text
        /// and these IDs.
        /// </summary>
        internal const string INPUT_ID = ADVANCED_VIEW_ID + INPUT_STR;

        internal const string OUTPUT_ID = ADVANCED_VIEW_ID + OUTPUT_STR;

        internal const int SAFETY_FIRST_YEAR = 2004;

        internal const string SIGNATURE_DISABLED_STR = "0";

        /// <summary>
        /// The hex literals exceed int.MaxValue, so unchecked reinterprets their bits as negative
        /// ints that compare equal to HRESULT-style error codes.
        /// </summary>
        internal const int RxAOPS_CIP_INVALIDPASSWORD = unchecked((int) 0x80042201);

        internal const int NO_INTERFACE = unchecked((int) 0x80004002);

        internal const string PASSWORD_HELPID = "PVDnSafetyIO2ENU::helpID_1963";

        /// <summary>
        /// Anchored at both ends with +, so the whole text must be hex digits and an empty string
        /// does not match.
        /// </summary>
        internal const string VALID_HEX_REGEX = "^[0-9A-Fa-f]+$";

        /// <summary>
        /// The WTUI form is 12-hour with a colon before milliseconds and an AM/PM designator,
        /// matching ConvertToValidTimeFormat's output; the core form is 24-hour with a dot, so
        /// 14:05:09.007 becomes 02:05:09:007 PM in an English culture.
        /// </summary>
        internal const string WTUI_TIME_FORMAT = "hh:mm:ss:fff tt";

        internal const string CORE_TIME_FORMAT = "HH:mm:ss.fff";

        /// <summary>
        /// The WTUI date form uses the abbreviated month name and spaced slashes, while the core
        /// form uses two-digit month and day.
        /// </summary>
        internal const string WTUI_DATE_FORMAT = "MMM / dd / yyyy";

        internal const string CORE_DATE_FORMART = "MM/dd/yyyy";


        internal const string ADVANCED_OK_TYPE_SAFETY_LOCKED = "ADVANCED_SAFETY_LOCKED";

        internal const string ADVANCED_OK_TYPE_SAFETY_UNLOCKED = "ADVANCED_SAFETY_UNLOCKED";
        public const string INVALID_SIGNATURE_TITLE = SAFETY_VIEW_ID + "UnrecognizedTitle";
        public const string INVALID_SIGNATURE_MESSAGE = SAFETY_VIEW_ID + "UnrecognizedMessage";
        public const string TYPE_SIGN = "SIGN";
        /// <summary>
        /// Matches "SIGN", one whitespace, then three hyphen-separated digit groups of 1–10, 1–5
        /// and 1–10 digits, e.g. "SIGN 123-45-6789" captures 123, 45 and 6789; any text before or
        /// after fails.
        /// </summary>
        public const string PATTERN_SIGN = @"^SIGN\s(\d{1,10})-(\d{1,5})-(\d{1,10})$";
    }

    public static class EventView
    {
        internal const bool VIEW_IS_READ_ONLY = true;

        internal const string COUNTERS_COUNT_ATTRIBUTE_NAME = "Counters";
    }

    public static class SafetyNetworkNumber
    {
        internal const string NUMBER_STRING = "1234567890";

        internal const string NUMBER_WITH_DOT_STRING = "1234567890.";

        internal const int MIN_SNN_DATE = 11688;

        /// <summary>
        /// Equals 24 × 60 × 60 × 1000, the milliseconds in one day.
        /// </summary>
        internal const int MAX_MILLISECOND_A_DAY = 86400000;

        internal const string HELPID_OF_SET = "HelpId";

        internal const string UNDERSCORE = "_";

        /// <summary>
        /// 255 is the largest value one dotted IPv4 field can hold.
        /// </summary>
        internal const int IPADDRESS_DIGIT_MAX = 255;

        internal const string SNN_OK_TYPE_SAFETY_LOCKED = "SNN_SAFETY_LOCKED";

        internal const string SNN_OK_TYPE_SAFETY_UNLOCKED = "SNN_SAFETY_UNLOCKED";

        internal const string SNN_OK_TYPE_INVALID = "SNN_INVALID";

        #region

        public const string VIEW_TYPE = "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.";

        public const string UNRECOGNIZED_SNN_TITLE = VIEW_TYPE + "UnrecognizedSNNTitle";

        public const string UNRECOGNIZED_SNN_MSG = VIEW_TYPE + "UnrecognizedSNNMessage";

        public const string TYPE_SNN = "SNN";

        /// <summary>
        /// Like PATTERN_SIGN but with two groups of 1–10 digits, e.g. "SNN 12345-678" captures
        /// 12345 and 678.
        /// </summary>
        public const string PATTERN_SNN = @"^SNN\s(\d{1,10})-(\d{1,10})$";

        #endregion
    }

    public static class TimeSyncHelper
    {
        internal const string TIMESYNC_ENABLE_PTP = "EnablePTP";

        internal const string TIMESYNC_ENABLE_PTP_VALUE_ENABLED = "Enabled";

        internal const string ATTRIBUTE_ACTION_REFRESH = "Refresh";

        #region

        public const string LOCAL_CLOCK_CLASS = "LocalClockClass";

        /// <summary>
        /// Held as a string, not an int, so it matches a LocalClockClass value only in text form.
        /// </summary>
        public const string SLAVE_ONLY = "255";

        public const string INTERNAL_ID = "PRIVADORHelperGeneralView_TimeSync";

        internal const int RxAOPE_TIMESYNC_CLOCKNOTSYNC = unchecked((int) 0x80042209);

        #endregion
    }
}

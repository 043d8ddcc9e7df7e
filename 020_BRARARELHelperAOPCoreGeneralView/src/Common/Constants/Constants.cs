/*
 * Holds the constants of the device info, banner, connection, diagnostics, device type and event
 * pages as fields of internal classes. Resource keys are built by prepending a view ID ending in a
 * dot, format strings take zero-padded indexes or banner parts, and the remaining values are
 * attribute, action and port names kept as exact text.
 */
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.GeneralView.Common.Constants;

namespace BRARAREL.Helper.AOPCore.GeneralView.Common.Constants
{
    class DeviceInfoHelper
    {
        /// <summary>
        /// Attribute names use spaces, while the action names below use underscores, so each is
        /// kept exactly as written.
        /// </summary>
        internal const string ATTRIBUTE_NAME_RECOVERABLE_FAULT = "Recoverable Fault";

        internal const string ATTRIBUTE_NAME_UNRECOVERABLE_FAULT = "Unrecoverable Fault";

        internal const string ATTRIBUTE_ACTION_RESET = "Reset";

        internal const string ATTRIBUTE_ACTION_REFRESH = "Refresh";

        internal const string ATTRIBUTE_ACTION_CLEAR_FAULTS = "Clear_Faults";

        /// <summary>
        /// Dialog keys use dotted names such as "dialog.resetModule" rather than a view ID prefix,
        /// as the banner keys below do.
        /// </summary>
        internal const string DIALOG_RESET_MODULE_TITLE = "dialog.resetModule";

        internal const string DIALOG_MODULE_TYPE_MISMATCH_TITLE = "dialog.moduleMismatch";

        internal const string VARIANT_NONE = "NONE";

        internal const string ATTRIBUTE_PROTECTION_MODE = "Protection Mode";

        /// <summary>
        /// The four modes run 0 to 3, and 3 equals 1 | 2, the value holding both implicit and
        /// explicit protection.
        /// </summary>
        internal const int PROTECTION_MODE_NOT_PROTECTED = 0;

        internal const int PROTECTION_MODE_IMPLICIT_PROTECTION = 1;

        internal const int PROTECTION_MODE_EXPLICIT_PROTECTION = 2;

        internal const int PROTECTION_MODE_IMPLICIT_AND_EXPLICIT_PROTECTION = 3;

        internal const string PROTECTION_TYPE_NOT_SUPPORTED = "Not Supported";
        internal const string ATTRIBUTE_CATALOG_NUMBER = "Catalog Number";

        internal const string ATTRIBUTE_MANUFACTURE_DATE = "Manufacture Date";

        internal const string ATTRIBUTE_WARRANTY = "Warranty";

        internal const string ATTRIBUTE_SERIES = "Series";

        internal const string VIEW_ID = "DAC517C3-7DAA-4D17-9D74-D69EC5B0FE88.";

        /// <summary>
        /// These keys share their names with SafetyView's password keys but use this view's prefix,
        /// so they are distinct keys.
        /// </summary>
        internal const string PASSWORD_TITLE = VIEW_ID + "ResetSafetyModuleOwnership";

        internal const string PASSWORD_ERROR_MSG = VIEW_ID + "PasswordErrorMsg";

        internal const string PASSWORD_MSG = VIEW_ID + "PasswordMsg";

        internal const string PASSWORD_LABEL = VIEW_ID + "EnterPassword";

        internal const string BUTTON_LABEL = VIEW_ID + "Reset";

        /// <summary>
        /// Help topic IDs are kept as strings of digits, not ints.
        /// </summary>
        internal const string HELP_TOPIC_ID_FOR_CST_SUPPORTED = "414094";

        internal const string HELP_TOPIC_ID_FOR_CST_UNSUPPORTED = "414095";

        internal const string ATTRIBUTE_ACTION_FLASH_LED = "Flash_LEDs";

        internal const string ATTRIBUTE_ACTION_STOP_FLASH_LED = "Stop_Flash_LEDs";

        /// <summary>
        /// Default of 30; with DEVICE_LOCATOR_COUNTDOWN, string.Format(format, 0, 30) gives "00:30"
        /// and 5, 7 give "05:07", since D2 pads each number to two digits.
        /// </summary>
        internal const int DEVICE_LOCATOR_DEFAULT_SELECTED_SECONDS = 30;

        internal const string DEVICE_LOCATOR_COUNTDOWN = "{0:D2}:{1:D2}";

        /// <summary>
        /// As in SafetyView, unchecked turns each out-of-range hex literal into the matching
        /// negative int.
        /// </summary>
        internal const int RxAOPS_CIP_UNSUPPORTEDOBJ = unchecked((int) 0x80042204);
        internal const int RxAOPS_CIP_UNSUPPORTEDATTR = unchecked((int) 0x80042206);
    }

    class BannerHelper
    {
        internal const string MAINFRAME_DEVICE_STATUS_OK = "mainFrame.device_status_ok";

        internal const string MAINFRAME_DEVICE_STATUS_FAULTED = "mainFrame.device_status_faulted";

        internal const string MAINFRAME_DEVICE_STATUS_MISMATCHED = "mainFrame.device_status_mismatched";

        internal const string MAINFRAME_WORKSTATION_CONNECTED = "mainFrame.workstation_connected";

        internal const string MAINFRAME_WORKSTATION_NOT_CONNECTED = "mainFrame.workstation_not_connected";
        /// <summary>
        /// string.Format(MAINFRAME_BANNER_NAME, "A", "B") gives "A:B", and the catalog form gives
        /// "A, B".
        /// </summary>
        internal const string MAINFRAME_BANNER_NAME = "{0}:{1}";

        internal const string MAINFRAME_BANNER_NAME_WITH_CATALOG = "{0}, {1}";
        #region

        public const string INTERNAL_ID = "PRIVADORHelperGeneralView_Banner";

        internal const int STATUS_BAR_OFFLINE = 0;

        internal const int STATUS_BAR_CONNECTED = 1;

        internal const int STATUS_BAR_FAULTED = 2;

        #endregion
    }

    class ConnectionHelper
    {
        /// <summary>
        /// A double, so dividing by it keeps the fraction: 2500 / 1000d is 2.5, where integer
        /// division by 1000 would give 2.
        /// </summary>
        internal const double RANGE_CONVERT_MS_TO_AOP = 1000d;

        internal const int DEFAULT_RPI_STEP = 1000;

        internal const string SAFETY_INPUT_CONNECTION = "SafetyInput";

        internal const string SAFETY_OUTPUT_CONNECTION = "SafetyOutput";

        internal const string SAFETY_OUTPUT_DATA_DRIVEN_CONNECTION = "SafetyOutputDataDriven";

        #region ConnectionPage

        /// <summary>
        /// Prefix for the connection page's resource keys; the trailing dot separates it from each
        /// key name, e.g. NA_STRING ends in ".NA".
        /// </summary>
        internal const string VIEW_ID = "CCDA2C2C-8A9E-4C8B-989D-ABB6537A2F00.";

        internal const string SET_BY_SAFETY_TASK = VIEW_ID + "SetBySafetyTask";

        internal const string SET_BY_MOTION_GROUP = VIEW_ID + "SetByMotionGroup";

        internal const string OFFLINE_ONLY = VIEW_ID + "OfflineOnly";

        internal const string SET_ON_SAFETY_PAGE = VIEW_ID + "SetOnSafetyPage";

        internal const string UNICAST_STRING = VIEW_ID + "UniCast";

        internal const string MUTICAST_STRING = VIEW_ID + "MultiCast";

        internal const string NA_STRING = VIEW_ID + "NA";

        internal const int PVCNet_Scheduled = 27;

        internal const int PVCNet_Unscheduled = 28;

        #endregion
    }

    class DeviceDiagnosticsHelper
    {
        internal const int NUMBER_OF_SINT = 8;
    }

    class DeviceTypeHelper
    {
        internal const string PORT_TYPE_Ethernet = "Ethernet";

        internal const string PORT_TYPE_KwikLink = "KwikLink/IP";

        internal const string PORT_TYPE_SPE_IN_CABINET = "SPE_in-cabinet";

        internal const string PORT_TYPE_ETHERNET_IP_IN_CABINET = "EtherNet/IP_in-cabinet";

        internal const string PORT_TYPE_HART = "HART";

        internal const string PORT_TYPE_GUARDLINK = "GuardLink";

        internal const string ADDRESS_IP = "IP_ADDRESS";

        internal const string ADDRESS_PRIVATE = "PRIVATE_IP_ADDRESS";

        internal const string ADDRESS_HOSTNAME = "HOST_NAME";

        internal const int MODULE_REDEFINITION_NOT_ALLOWED = 0;

        internal const int MODULE_REDEFINITION_ALLOWED = 1;

        internal const int MODULE_REDEFINITION_MAJOR_REV_ONLY = 2;

        internal const string APPLY_CHANGES_HELP_ID = "PVModDefDlg2::helpID_403431";

        internal const string APPLY_CHANGES_TEXT = "dialog.applyChangesText";

        internal const string ATTRIBUTE_USER_NAME = "UserName";

        internal const string ATTRIBUTE_CAN_CHANGE_USER_NAME = "CanChangeUserName";

        internal const string ATTRIBUTE_BUS_ADDRESS = "BusAddress";

        #region

        public const string INTERNAL_ID = "PRIVADORHelperGeneralView_DeviceType";

        /// <summary>
        /// The same single carriage-return character that Convert.CompareStringWithoutCR strips
        /// before comparing.
        /// </summary>
        internal const string CR = "\r";

        /// <summary>
        /// Four distinct apply results; the first three concern the device type, and NO_CHANGE is
        /// separate text from DEVICE_TYPE_NO_CHANGE.
        /// </summary>
        internal const string APPLY_TYPE_DEVICE_TYPE_CHANGED = "DEVICE_TYPE_CHANGED";

        internal const string APPLY_TYPE_DEVICE_TYPE_NO_CHANGE = "DEVICE_TYPE_NO_CHANGE";

        internal const string APPLY_TYPE_DEVICE_TYPE_CANCEL = "DEVICE_TYPE_CANCEL";

        internal const string APPLY_TYPE_NO_CHANGE = "NO_CHANGE";

        internal const int RXAOPE_NO_DOWNSTREAM_PORT = unchecked((int) 0x80042213);

        internal const int RXAOPE_NO_DOWNSTREAM_BUS = unchecked((int) 0x80042217);

        internal const string CATALOG_5015 = "5015";

        internal const string EXTERNAL_MEANS = "External Means";

        internal const string CONFIGURED_BY = "Configured_By";

        #endregion
    }

    class EventHelper
    {
        /// <summary>
        /// {0:00} pads the event number to two digits: string.Format(EVENT_RISING, 3) gives
        /// "Event03.EventRisingEn", while 12 stays "Event12".
        /// </summary>
        internal const string EVENT_RISING = "Event{0:00}.EventRisingEn";

        internal const string EVENT_FALLING = "Event{0:00}.EventFallingEn";

        internal const string INDEPENDANT_CONDITION_TRIGGER_EN =
            "Event{0:00}.IndependentConditionTriggerEn";

        /// <summary>
        /// Takes an event number and then a counter or point number, each padded to two digits: (1,
        /// 2) gives "Event01.Counter02Select".
        /// </summary>
        internal const string PARTICIPATE_FOR_COUNTER = "Event{0:00}.Counter{1:00}Select";

        internal const string PARTICIPATE_FOR_POINT = "Event{0:00}.Pt{1:00}DataSelect";

        internal const string STATE_TRANSITION_FOR_COUNTER = "Event{0:00}.Counter{1:00}Value";

        internal const string STATE_TRANSITION_FOR_POINT = "Event{0:00}.Pt{1:00}DataValue";

        /// <summary>
        /// 7 gives "Pt07", the same point label used inside the point keys above.
        /// </summary>
        internal const string LABEL_POINT = "Pt{0:00}";

        internal const string COUNTERS_COUNT_NONE = "None";

        internal const int COUNTERS_INDEX = 2;
    }
}

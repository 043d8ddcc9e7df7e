/*
 * Holds label identifiers for EDS views. FPACTION contains a slash, so text built from these
 * labels with slash separators cannot be split back on '/' without cutting that label in two.
 */
namespace BRARAREL.Common.PublicConstants
{
    public static class EDS_VIEW_LABEL_ID
    {
        public const string DASHBOARD = "Dashboard";
        public const string DEVICE_INFORMATION = "DeviceInformation";
        public const string CONNECTION = "Connection";
        public const string INTERNET_PROTOCOL = "InternetProtocol";
        public const string NETWORK = "Network";
        public const string PORT_CONFIGURATION_ROLLUP = "PortConfigurationRollup";
        public const string SAFETY = "Safety";
        public const string TIME_SYNC = "TimeSync";
        public const string CONFIG = "Config";
        public const string PARAM = "Param";
        public const string FPACTION = "Fault/ProgramAction";
        public const string EVENT_LOG = "EventLog";
    }
}

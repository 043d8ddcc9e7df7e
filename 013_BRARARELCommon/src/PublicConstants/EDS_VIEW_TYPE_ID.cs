/*
 * Holds view type identifiers for EDS views as GUID strings in braces. Guid.Parse accepts this
 * form. Guid.ToString("B") gives the same layout but writes lower-case hex, while these constants
 * use upper case. Comparing them with a formatted Guid therefore needs a case-insensitive
 * comparison or a parse.
 */
namespace BRARAREL.Common.PublicConstants
{
    public static class EDS_VIEW_TYPE_ID
    {
        public const string DEVICE_INFORMATION_VIEW_TYPE_ID = "{DAC517C3-7DAA-4D17-9D74-D69EC5B0FE88}";
        public const string DEVICE_INFORMATION_IOLINK_VIEW_TYPE_ID = "{C5D3EF1F-5A4D-4847-82A0-382B1DBEE389}";
        public const string INTERNET_PROTOCOL_VIEW_TYPE_ID = "{A0375F99-7EA9-43FD-BC4C-0F7367F1E6A2}";
        public const string PORT_CONFIGURATION_VIEW_TYPE_ID = "{38201B62-C4A7-4FB5-8913-C50F3B34E3E1}";
        public const string NETWORK_VIEW_TYPE_ID = "{073E5FF9-1591-4CE4-B92B-91D9B56FC5EF}";
        public const string TIME_SYNC_VIEW_TYPE_ID = "{CF952AAD-F308-4EA3-A808-8EC2B06098A5}";
        public const string SAFETY_VIEW_TYPE_ID = "{48C9A09B-8E20-4078-BAD9-B7143326B10D}";
        public const string GENERAL_VIEW_TYPE_ID = "{B8EB6DDB-DAD7-494C-8B67-0F6D4B37DB10}";
        public const string MODULE_DEFINITION_VIEW_TYPE_ID = "{23A47B7A-1EF5-405D-B357-FD48C5129C5D}";
        public const string MODULE_DEFINITION_IOLINK_VIEW_TYPE_ID = "{23A47B7A-1EF5-405D-B357-FD48C5129C5D}";
        public const string CONNECTION_VIEW_TYPE_ID = "{CCDA2C2C-8A9E-4C8B-989D-ABB6537A2F00}";
        public const string CONFIG_VIEW_TYPE_ID = "{7BFCBF91-29E0-4B4C-99D5-12054912D9C2}";
        public const string PARAM_VIEW_TYPE_ID = "{60C28E5E-9589-4DC5-AF22-27AE895429F9}";
        /// <summary>
        /// The fault or program action view and the event log view appear here only in IO-Link
        /// form; their labels are FPACTION and EVENT_LOG in EDS_VIEW_LABEL_ID.
        /// </summary>
        public const string IOLINK_FPACTION_VIEW_TYPE_ID = "{6E392C80-B168-4DEB-BF33-FDA0875C3B3A}";
        public const string IOLINK_EVENT_LOG_VIEW_TYPE_ID = "{90EA7987-02DD-4083-8FDE-BAEBE84536C6}";
    }
}

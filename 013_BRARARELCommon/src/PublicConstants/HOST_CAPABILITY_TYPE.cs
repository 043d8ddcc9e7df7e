namespace BRARAREL.Common.PublicConstants
{
    /// <summary>
    /// This class holds different key of host capability types
    /// </summary>
    public static class HOST_CAPABILITY_TYPE
    {
        /// <summary>
        /// response status code indicate as cancel
        /// </summary>
        public const string RESPONSE_STATUS_CANCEL = "CANCEL";

        /// <summary>
        /// response status code indicate as success
        /// </summary>
        public const string RESPONSE_STATUS_SUCCESS = "SUCCESS";

        /// <summary>
        /// response status code indicate as invalid
        /// </summary>
        public const string RESPONSE_STATUS_ERROR = "ERROR";

        /// <summary>
        /// Holds capability device path browser key value
        /// </summary>
        public const string CAPABILITY_DEVICE_PATH_BROWSE = "DEVICE_PATH_BROWSE";
    }
}

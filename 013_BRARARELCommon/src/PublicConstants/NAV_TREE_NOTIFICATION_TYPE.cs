namespace BRARAREL.Common.PublicConstants
{
    /// <summary>
    /// This class holds different notification types NAV Tree
    /// </summary>
    public static class NAV_TREE_NOTIFICATION_TYPE
    {
        /// <summary>
        /// Holds the warning type
        /// </summary>
        public const string WARNING = "warning";

        /// <summary>
        /// Holds the error type
        /// </summary>
        public const string ERROR = "error";

        /// <summary>
        /// Holds the success type
        /// </summary>
        public const string SUCCESS = "success";

        /// <summary>
        /// Holds the information type
        /// </summary>
        public const string INFORMATION = "information";

        /// <summary>
        /// Holds the pending type
        /// </summary>
        public const string PENDING = "pending";
        
        /// <summary>
        /// Holds the alarm type
        /// </summary>
        public const string ALARM= "alarm";
        
        /// <summary>
        /// Holds the status type
        /// </summary>
        public const string STATUS = "status";
        
        /// <summary>
        /// Holds the flag type
        /// </summary>
        public const string FLAG = "flag";

    }
    
}

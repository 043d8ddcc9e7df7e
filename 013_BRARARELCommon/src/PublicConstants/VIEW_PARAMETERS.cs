namespace BRARAREL.Common.PublicConstants
{
    public static class VIEW_PARAMETERS
    {
        #region Device Parameters
        //
        // Summary:
        //    Bool Parameter
        public const string IS_SAFETY_DEVICE = "IsSafetyDevice"; //device is a safety device
        public const string IS_SUPPORT_CST = "IsSupportCST";
        public const string IS_IOLINK_DEVICE = "IsIOLinkDevice";
        public const string IS_THIS_CONTROLLER = "IsThisController";
        public const string IS_SAFETY_CONFIG_TAG_EXISTS = "IsSafetyConfigTagExists";  //if device is a safety device then there is a configuration for its safety component
        public const string IS_SUPPORT_MULTIPORT = "IsSupportMultiport";
        public const string IS_SUPPORT_SUPERVISOR = "IsSupportSupervisor";
        #endregion
    }
}

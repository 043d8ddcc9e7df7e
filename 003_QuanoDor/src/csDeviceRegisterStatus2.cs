namespace QuanoDor
{
    /// <summary>
    /// Indicates what type of device registration exists.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum csDeviceRegisterStatus2
    {
        /// <summary>
        /// No device registration exists
        /// </summary>
        Not_Registered = 0,

        /// <summary>
        /// A registration exists
        /// </summary>
        Registered = 1,

        /// <summary>
        /// A registration exists, but not for EDS AOP
        /// </summary>
        Registered_Not_For_EDS_AOP = 2
    }
}

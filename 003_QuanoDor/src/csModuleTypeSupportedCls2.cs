namespace QuanoDor
{
    /// <summary>
	/// Indicates whether this device is a module type, and if so, if it is Classic or AddOn.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
    public enum csModuleTypeSupportedCls2
    {
        NotInitialized = 0,
        NotSupported = -1,
        Classic_NotSupported = -2,
        AddOn_NotSupported = -3,
        Classic_Supported = 2,
        AddOn_Supported = 3
    }
}

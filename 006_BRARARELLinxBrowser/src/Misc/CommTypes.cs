namespace BRARAREL.LinxBrowser.Misc
{
    /// <summary>
    /// The communication software a device is reached through.
    /// </summary>
    public enum CommTypes
    {
        RSLinxClassic,
        FTLinx
    }
}

namespace BRARAREL.LinxBrowser.Enums
{
    /// <summary>
    /// Which network browser the dialog shows. The bridge names the two browsers RsClassic and Web.
    /// </summary>
    public enum LauncherType
    {
        None,
        Classic,
        Enterprise,
        RsClassic = Classic, Web = Enterprise
    }

    /// <summary>
    /// Which browser a selected path comes from.
    /// </summary>
    public enum LinxPathType
    {
        Classic,
        Enterprise
    }

    /// <summary>
    /// Error codes kept in LinxBrowserNetworkPathInfo.ErrorCode; 0 means no error.
    /// </summary>
    public enum ErrorType
    {
        FailedWhenGetDeviceInfo = 1
    }

    public enum WarningMsgType
    {
    }
}

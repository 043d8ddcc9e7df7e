namespace BRARAREL.LinxBrowser.DataModels
{
    /// <summary>
    /// An entry of the browser type choice.
    /// </summary>
    public class RSLinxLauncherTypeEntry
    {
    }
}

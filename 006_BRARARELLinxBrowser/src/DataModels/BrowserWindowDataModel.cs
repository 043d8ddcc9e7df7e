using BRARAREL.LinxBrowser.Enums;
using BRARAREL.LinxBrowser.Misc;

namespace BRARAREL.LinxBrowser.DataModels
{
    /// <summary>
    /// What the caller hands the browser window and reads back after it closes.
    /// </summary>
    public class BrowserWindowDataModel
    {
        public LauncherType DefaultLType { get; set; }
        public string SelectButton { get; set; }
        public RSLinxController SelectedController { get; set; }
        public LinxBrowserNetworkPathInfo NetworkPathInfo { get; set; }
    }
}

/*
 * Instance wrappers that forward to Utility's static path-type, launcher-type and error-message
 * helpers; GetErrorMsgByCode always passes null as Utility's third argument.
 */
using BRARAREL.LinxBrowser.DataModels;
using BRARAREL.LinxBrowser.Enums;

namespace BRARAREL.LinxBrowser.Misc
{
    public class ForUtilityMSTest
    {
        public LinxPathType GetLinxPathType(string sPath)
        {
            return Utility.GetLinxPathType(sPath);
        }

        public LauncherType GetLauncherType(string sPath)
        {
            return Utility.GetLauncherType(sPath);
        }

        public string GetErrorMsgByCode(int code, RSLinxController controller)
        {
            return Utility.GetErrorMsgByCode(code, controller, null);
        }
    }
}

using System;
using BRARAREL.LinxBrowser.DataModels;
using BRARAREL.LinxBrowser.Enums;

namespace BRARAREL.LinxBrowser.Misc
{
    public static class Utility
    {
        /// <summary>Put before an Enterprise path in the address handed back, so the path's browser can be told.</summary>
        public const string FTLinxTagString = "FTLinx:";
        /// <summary>EDS [Device] keywords read from the Enterprise browser plug-in.</summary>
        public const string ProductName = "ProdName";
        public const string VendorName = "VendName";
        /// <summary>Asset types whose devices answer with a network product name.</summary>
        public const string RAMotorControlAssetTypeID = "RAMotorControl";
        public const string E300AssetTypeID = "E300";
        /// <summary>Product name reported for a network entry rather than a device.</summary>
        private const string NetworkProductName = "EtherNet/IP Network";

        public static bool IsSupportedLanlerixController(string productName)
        {
            return string.Compare(productName, NetworkProductName, true) != 0;
        }

        public static LinxPathType GetLinxPathType(string sPath)
        {
            return sPath != null && sPath.StartsWith(FTLinxTagString) ? LinxPathType.Enterprise : LinxPathType.Classic;
        }

        public static LauncherType GetLauncherType(string sPath)
        {
            return GetLinxPathType(sPath) == LinxPathType.Enterprise ? LauncherType.Enterprise : LauncherType.Classic;
        }

        /// <summary>
        /// Warning text for an error code; empty for 0.
        /// </summary>
        public static string GetErrorMsgByCode(int code, RSLinxController controller, string assetTypeId)
        {
            if (code == 0)
            {
                return string.Empty;
            }
            string path = controller == null ? string.Empty : controller.Path;
            if (code == (int)ErrorType.FailedWhenGetDeviceInfo)
            {
                return string.Format("The device information of '{0}' could not be read.", path);
            }
            return string.Format("Error {0} for '{1}'.", code, path);
        }
    }
}

/*
 * Holds feature flag names, the kind of keys that the FeatureFlag dictionaries on IConfig5 and
 * ISession13 map to booleans.
 */
namespace BRARAREL.Common.PublicConstants
{
    public static class FEATURE_FLAG
    {
        public const string DEVICE_PATH_BROWSE = "DevicePathBrowse";
        public const string FILE_TRANSFER = "FileTransfer";
        public const string HELP = "Help";
        public const string SWITCH_VIEW_CACHE = "SwitchViewCache";
        public const string EXTERNAL_MEANS = "ExternalMeans";
    }
}

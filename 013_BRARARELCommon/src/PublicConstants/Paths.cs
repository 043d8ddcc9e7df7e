/*
 * CUSTOM_APP_PATH ends with a backslash, so a folder name such as customapps can be appended
 * directly.
 */
namespace BRARAREL.Common.PublicConstants
{
    public static class Paths
    {
        public const string CUSTOM_APP_PATH = @"Fenlevio Software\PRIVADOR Core\server\dist\";
        public const string CUSTOM_APP_FOLDER_NAME = "customapps";

        public const string DEFAULT_APP_PATH = "dist\\application\\index.html";
    }
}

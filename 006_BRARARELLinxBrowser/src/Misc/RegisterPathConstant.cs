namespace BRARAREL.LinxBrowser.Misc
{
    /// <summary>
    /// Registry keys (under HKEY_LOCAL_MACHINE) and value names the browsers are found by.
    /// </summary>
    public static class RegisterPathConstant
    {
        public const string RSLCRegisterKey = @"SOFTWARE\Fenlevio Software\RSLinx Classic";
        public const string RSLERegisterKey = @"SOFTWARE\Fenlevio Software\RSLinx Enterprise";
        /// <summary>Installed version, e.g. "6.30"; Enterprise counts from major version 6.</summary>
        public const string BaseVersion = "BaseVersion";
        /// <summary>Key and value naming the folder of the Enterprise browser plug-in.</summary>
        public const string EMFSubFolder = RSLERegisterKey + @"\EMF";
        public const string EMFTarget = "InstallFolder";
    }
}

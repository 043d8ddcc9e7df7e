namespace BRARAREL.MappingLayer.Common
{
    /// <summary>
    /// PathProvider
    /// </summary>
    internal class PathProvider
    {
        private static string s_PRIVADORRootFolder;
        /// <summary>
        /// serverFolder
        /// </summary>
        private static string s_serverFolder = "\\server";
        private static string s_libFolder;
        /// <summary>
        /// Sets the root.
        /// </summary>
        /// <param name="root">The root.</param>
        /// <param name="servicesRoot">The services root.</param>
        internal static void SetRoot(string root, string servicesRoot)
        {
            s_PRIVADORRootFolder = root;
            s_libFolder = servicesRoot;
        }

        internal static string RawLogConfigFile
        {
            get { return s_PRIVADORRootFolder + "\\logs\\RawLogs.config"; }
        }

        internal static string RawLogDirectory
        {
            get { return s_PRIVADORRootFolder + "\\logs\\raw_backEnd"; }
        }


        internal virtual string VendorLogo
        {
            get { return s_PRIVADORRootFolder + "\\data\\vendorLogo"; }
        }

        /// <summary>
        /// Profiles folder.
        /// </summary>
        internal static string MockProfilesFolder
        {
            get { return s_PRIVADORRootFolder + s_serverFolder + "\\profiles"; }
        }
        /// <summary>
        /// Endpoints definitions folder.
        /// </summary>
        internal static string EndpointsDefinitionsServices
        {
            get { return s_libFolder + "\\data\\endpointsDefinitions"; }
        }
        /// <summary>
        /// The endpoints definitions core
        /// </summary>
        internal static string EndpointsDefinitionsCore
        {
            get { return s_PRIVADORRootFolder + "\\data\\endpointsDefinitions"; }
        }

        /// <summary>
        /// The help directory core
        /// </summary>
        internal static string HelpDirectoryCore
        {
            get { return s_PRIVADORRootFolder + "\\help"; }
        }

        /// <summary>
        /// The help directory services
        /// </summary>
        internal static string HelpDirectoryServices
        {
            get { return s_libFolder + "\\help"; }
        }
        /// <summary>
        /// The help error file
        /// </summary>
        internal static string HelpErrorFile
        {
            get { return s_PRIVADORRootFolder + "\\data\\HelpError.htm"; }
        }

        /// <summary>
        /// Library folder property.
        /// </summary>
        internal static string LibFolder
        {
            get { return s_libFolder; }
        }

        /// <summary>
        /// CEF folder.
        /// </summary>
        internal static string CefFolder
        {
            get { return s_PRIVADORRootFolder + "\\cef"; }
        }

        /// <summary>
        /// View definitions folder.
        /// </summary>
        internal static string ViewDefinitions
        {
            get { return s_PRIVADORRootFolder + "\\data\\viewDefinitions"; }
        }

        /// <summary>
        /// Server root folder.
        /// </summary>
        internal static string ServerRoot
        {
            get { return s_PRIVADORRootFolder + s_serverFolder + System.IO.Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// Root folder.
        /// </summary>
        internal static string RootFolder
        {
            get { return s_PRIVADORRootFolder; }
        }

    }
}

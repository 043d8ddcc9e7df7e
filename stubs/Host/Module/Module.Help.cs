// Stand-in host's in-memory module: the host opening its help window for the add-on (IModule19). The
// host shows the online help page under the given sub-path, or the offline file; the stand-in keeps
// the request and tells the stand-in host, which prints it.
using System;
using Interop.ModuleServicesInterfaces;

namespace HostModule
{
    public partial class Module : IModule19
    {
        /// <summary>
        /// Raised with the online sub-path and the offline path of each help request.
        /// </summary>
        public event Action<string, string> HelpOpened;

        public void OpenHelpWTUDCAOP(string onlineSubPath, string offlinePath)
        {
            HelpOpened?.Invoke(onlineSubPath, offlinePath);
        }
    }
}

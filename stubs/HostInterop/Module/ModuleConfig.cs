// Stand-in for the host engineering program's ModuleConfig type library (a stand-in written from the
// add-on's calls; no host code): the host's view connector and connection checks at apply.
using System.Runtime.InteropServices;

namespace Interop.ModuleConfig
{
    [ComImport, Guid("87FEA634-E406-4290-8670-87A76E6FED97"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IHostViewConnector
    {
        void CloseAddOn();
    }

    [ComImport, Guid("E2FDA840-A01E-4DA7-A99E-C901D01B572E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IHostViewConnector2
    {
        void OnUpdateTitle();
    }

    [ComImport, Guid("30056DAE-B691-41C5-9C4F-D7C233519FD5"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IControlNet
    {
        bool NeedsScheduled();

        bool ScheduleLost();
    }

    [ComImport, Guid("841798F3-FE71-467D-BFF8-5B5CB356413E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRedundancyConflict
    {
        bool NewConflict();
    }
}

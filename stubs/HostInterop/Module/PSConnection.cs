// Stand-in for the host engineering program's PSConnection type library (a stand-in written from the
// add-on's calls; no host code): safety and data-driven connection interfaces.
using System.Runtime.InteropServices;

namespace Interop.PSConnection
{
    [ComImport, Guid("E4C06EA1-4F9B-4BD6-8F8D-0D5AA65EFC39"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISafetyConnection
    {
        int NetworkDelayMultiplier { get; set; }

        int TimeoutMultiplier { get; set; }
    }

    [ComImport, Guid("3AA259CD-853D-4EBB-AAF4-9C40F32BF5E0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDataDrivenConnection
    {
        bool CanChangePriority { get; }

        bool CanChangeRpi { get; }
    }

    public enum FixedRPIReason
    {
        SafetyTaskWatchdog = 1,
        GroupedAxisTaskWatchdog = 2,
        OfflineOnly = 3,
    }
}

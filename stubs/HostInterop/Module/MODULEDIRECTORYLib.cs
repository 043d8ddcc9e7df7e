// Stand-in for the host engineering program's MODULEDIRECTORYLib type library (a stand-in written
// from the add-on's calls; no host code): module feature ids. The module type interface of the same
// library (IModuleType, named through the bare namespace) is in HostInterop.VB.
namespace Interop.MODULEDIRECTORYLib
{
    public enum MODULE_FEATURE
    {
        MODULE_FEATURE_SET_TUNE_STAMP = 2,
    }
}

namespace MODULEDIRECTORYLib
{
    /// <summary>
    /// Bus type class of a module type's port (019 TopologyHelper: Unknown (19) marks an upstream port).
    /// </summary>
    public enum BusTypeCls
    {
        Unknown = 19,
    }
}

// Stand-in for the host engineering program's PSModuleExtensions type library (a stand-in written
// from the add-on's calls; no host code): module type change, rack-optimized flex, gateway and
// redundant adapter data.
using System.Runtime.InteropServices;

namespace Interop.PSModuleExtensions
{
    [ComImport, Guid("F3877498-61E7-42E1-A958-485A851B7966"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IChangeModuleType2
    {
        bool ChoicesRequiringRedefineRemoved { get; }

        void Apply();

        void EnumerateMajorRevisions(uint moduleTypeId, ref int[] majorRevisions);

        void EnumerateTargetModules(ref string[] descriptions, ref int[] moduleTypeIds);

        bool IsChangeTypeSupported();

        void SetModuleType(uint moduleTypeId, uint majorRevision, uint minorRevision);
    }

    [ComImport, Guid("16D161F2-37F6-40AD-8F44-020E27871F1F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFlex
    {
        bool IsFlexRackOptimized { get; }
    }

    [ComImport, Guid("B39D72DD-4502-403E-ACC5-E2A7E8B0975E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRcpGatewayAddresses
    {
        string RcpGatewayAddress1 { get; }

        string RcpGatewayAddress2 { get; }

        bool RcpGatewayAddressesValid { get; }
    }

    [ComImport, Guid("C7A3F95A-5CE6-4567-BAA1-8702612E46ED"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRedundantAdapterMdlExt
    {
        string RedundantAddresses { get; }

        bool RedundantEnabled { get; }
    }
}

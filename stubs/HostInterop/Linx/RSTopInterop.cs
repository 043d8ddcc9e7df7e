// Stand-in for the host's topology type library (rstop.interop) as part 006 calls it: the path,
// node and device interfaces of a network browser selection and the vendor lookup, called members
// only. Not the host's code.
using System.Runtime.InteropServices;

namespace rstop.interop
{
    /// <summary>Path from the workstation to a selected node.</summary>
    [ComImport, Guid("c80dab16-7a39-46e9-a8e9-8cdb5c7de199"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITopologyPath
    {
        /// <summary>The node the path ends at.</summary>
        object End { get; }
        string Name { get; }
    }

    [ComImport, Guid("761bbf1f-c937-4aeb-8da8-dbffe8a8c9f7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITopologyObject
    {
    }

    [ComImport, Guid("c38aba92-30f4-4564-80f3-f4c8c4df5468"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITopologyDevice
    {
        /// <summary>The device's type as a GUID string: vendor, product type, product code,
        /// revision and protocol (see 006's DeviceRelationships).</summary>
        string TypeGUID { get; }
    }

    [ComImport, Guid("20de7552-6e23-4f98-90c8-6795352e75ef"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRSTopologyGlobals
    {
        void LookupVendorName(ushort vendorId, out string vendorName);
    }
}

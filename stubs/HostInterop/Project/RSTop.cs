// Stand-in for the host's topology type library (RSTop), as part 010 names it: the types its coclass
// declares, no members (nothing in the project calls them). Not the host's code.
using System.Runtime.InteropServices;

namespace RSTop
{
    [ComImport, Guid("0001000C-0027-0000-BC3A-00AA000CBE36"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITopologyPort
    {
    }

    [ComImport, Guid("0001000C-0027-0000-BC3A-00AA000CBE37"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RSTopControlNetPort
    {
    }

    public enum RSPortSet
    {
    }
}

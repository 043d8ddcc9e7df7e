// Stand-in for the host project store's type library (RSProj) as part 009 names it: the interfaces its
// coclasses and declarations refer to, with only the members the files implement explicitly. Not the
// host's code; nothing in the project calls these.
using System;
using System.Runtime.InteropServices;

namespace RSProj
{
    /// <summary>
    /// Declares COM interop interfaces, each marked ComImport with its own GUID and bound as either
    /// IUnknown or IDispatch. Only IPersist declares a member, GetClassID. Every other interface
    /// here has an empty body, so none of them exposes any method or property through these
    /// declarations.
    /// </summary>
    [ComImport, Guid("7D1E0A10-0009-4000-8000-000000000001"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPersist
    {
        void GetClassID(out Guid pClassID);
    }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-000000000002"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPersistStream { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-000000000003"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumRSPROPERTYINFO { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-000000000004"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DRSObject { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-000000000005"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DRSObjectInfo { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-000000000006"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRSObject { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-000000000007"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RSHarmonyObject { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-000000000008"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RSLinkSet { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-000000000009"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RSValueCollection { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-00000000000A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RSProject { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-00000000000B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RSProjectGlobal { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-00000000000C"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RSProjectService { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-00000000000D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RSServiceProvider { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-00000000000E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RSSurrogateService { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-00000000000F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRSServiceSite { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-000000000010"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHarmonyServices { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-000000000011"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHarmonyConnector { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-000000000012"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface HarmonyServices { }

    [ComImport, Guid("7D1E0A10-0009-4000-8000-000000000013"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RSHarmonyMoniker { }
}

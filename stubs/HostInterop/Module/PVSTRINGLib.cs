// Stand-in for the host engineering program's PVSTRINGLib type library (a stand-in written from the
// add-on's calls; no host code): string servers that give the host's display texts by string id.
// The stand-in's servers hold one English table each (StringServers.cs).
using System.Runtime.InteropServices;

namespace Interop.PVSTRINGLib
{
    [ComImport, Guid("82AE21FA-EBE0-4EF3-9F97-9844039D9C7C"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IStringServer2
    {
        string GetString(int stringId);
    }

    [ComImport, Guid("83260387-DF39-4B23-BC5A-92F7D8D2BB92"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILocalizedResource2
    {
        void SetLocale(int localeId);
    }

    [ComImport, Guid("67F36DEA-A3E3-4AD6-BB07-39BC77840C9F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface PVModuleStatusStringServer : IStringServer2
    {
    }

    public enum PVModuleStatusStringID
    {
        PVMSTRID_Unknown = 1,
        PVMSTRID_Offline = 2,
        PVMSTRID_NewModule = 3,
        PVMSTRID_Running = 4,
        PVMSTRID_Idle = 5,
        PVMSTRID_Faulted = 6,
        PVMSTRID_Failed = 7,
        PVMSTRID_NoCFG = 8,
        PVMSTRID_RunNoCn = 9,
        PVMSTRID_SelfTest = 10,
        PVMSTRID_Testing = 11,
        PVMSTRID_DevProgram = 12,
        PVMSTRID_DevTesting = 13,
        PVMSTRID_DisabledKeyswitch = 14,
    }

    public enum PVEthernetIPDLGStringID
    {
        IDS_ETHERNET_ADDRESS_l = 1,
    }

    public enum PVModDefDlg2StringID
    {
        IDS_EXACT_MATCH_l = 1,
        IDS_COMPATIBLE_l = 2,
        IDS_DISABLED_l = 3,
    }
}

namespace PVSTRINGLib
{
    /// <summary>
    /// String ids of the host's non-safety display strings (020 ConnectionHelper names this enum
    /// through the library's bare namespace).
    /// </summary>
    public enum ESTRNonSafety
    {
        EEthernetScheduled = 1,
        EControlNetScheduled = 2,
    }
}

// Stand-in for the host engineering program's PSInterfaces type library (a stand-in written from the
// add-on's calls; no host code): the controller mode and the bus (chassis) interfaces.
using System.Runtime.InteropServices;

namespace Interop.PSInterfaces
{
    [ComImport, Guid("70FBFE55-CE3F-41F5-BADE-F433AB3F0AAD"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPSBus
    {
        bool Chassis { get; }

        string DownstreamPortType { get; }

        int Size { get; set; }

        string[] EnumerateAvailableAddresses(int connectorOffset, int width);

        int[] EnumerateValidBusSizes();
    }

    [ComImport, Guid("776E9120-ACF2-4647-928E-C1E40C5C2595"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPSBus4
    {
        bool SizeChanged { get; }
    }

    /// <summary>
    /// The host's controller mode. The add-on parts name it in several spellings of the host's
    /// versions; each spelling they use is declared, one mode one value (the run mode: PSLgxMode_Run,
    /// PSLGX_MODE_USE; the program mode: PSLgxMode_Program, PROG, PSLanlerixProgramMode, PSLGX_MODE_PROGRAM).
    /// </summary>
    public enum PSLgxMode
    {
        PSLanlerixInvalidMode = -1,
        PSLgxMode_Unknown = 0,
        PSLgxMode_Run = 1,
        PSLGX_MODE_USE = 1,
        PSLgxMode_Program = 2,
        PROG = 2,
        PSLanlerixProgramMode = 2,
        PSLGX_MODE_PROGRAM = 2,
        PSLgxMode_ProgrammingAA = 3,
        PSLgxMode_ProgrammingBA = 4,
        PSLgxMode_TakeOverAA = 5,
        PSLgxMode_TakeOverBA = 6,
        PSLgxMode_ClearingMemory = 7,
        PSLanlerixOfflineMode = 8,
        PSLGX_MODE_OWNED = 10,
        PSLGX_MODE_CONNECTED = 11,
        PSLGX_MODE_PROGRAM_PG = 13,
        PSLGX_MODE_PROGRAM_NO_PG = 14,
        PSLGX_MODE_USE_NO_RS_LINX = 16,
        PSLGX_MODE_USE_WITH_RS_LINX = 17,
        PSLGX_MODE_USE_WITH_RS_LINX_2 = 18,
        PSLGX_MODE_USE_WITH_RS_LINX_3 = 19,
    }
}

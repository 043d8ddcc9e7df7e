// Stand-in for the host engineering program's string server coclasses (PVSTRINGLib): plain classes
// the add-on creates with new. Each returns the text for a string id from its table; the stand-in has
// English texts only, so SetLocale records the locale and the English table answers.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Interop.PVSTRINGLib
{
    [ClassInterface(ClassInterfaceType.None)]
    public abstract class StringServerBase : IStringServer2, ILocalizedResource2
    {
        private readonly IDictionary<int, string> m_strings;

        protected StringServerBase(IDictionary<int, string> strings)
        {
            m_strings = strings;
        }

        public int LocaleId { get; private set; } = 1033;

        public void SetLocale(int localeId)
        {
            LocaleId = localeId;
        }

        public string GetString(int stringId)
        {
            if (!m_strings.TryGetValue(stringId, out string text))
            {
                throw new ArgumentOutOfRangeException(nameof(stringId), stringId, "No string with this id.");
            }
            return text;
        }
    }

    public class PVModuleStatusStringServerClass : StringServerBase, PVModuleStatusStringServer
    {
        public PVModuleStatusStringServerClass() : base(new Dictionary<int, string>
        {
            [(int)PVModuleStatusStringID.PVMSTRID_Unknown] = "Unknown",
            [(int)PVModuleStatusStringID.PVMSTRID_Offline] = "Offline",
            [(int)PVModuleStatusStringID.PVMSTRID_NewModule] = "New Module",
            [(int)PVModuleStatusStringID.PVMSTRID_Running] = "Running",
            [(int)PVModuleStatusStringID.PVMSTRID_Idle] = "Idle",
            [(int)PVModuleStatusStringID.PVMSTRID_Faulted] = "Faulted",
            [(int)PVModuleStatusStringID.PVMSTRID_Failed] = "Failed",
            [(int)PVModuleStatusStringID.PVMSTRID_NoCFG] = "Not Configured",
            [(int)PVModuleStatusStringID.PVMSTRID_RunNoCn] = "Running, No Connection",
            [(int)PVModuleStatusStringID.PVMSTRID_SelfTest] = "Self-Test",
            [(int)PVModuleStatusStringID.PVMSTRID_Testing] = "Testing",
            [(int)PVModuleStatusStringID.PVMSTRID_DevProgram] = "Device Program Mode",
            [(int)PVModuleStatusStringID.PVMSTRID_DevTesting] = "Device Test Mode",
            [(int)PVModuleStatusStringID.PVMSTRID_DisabledKeyswitch] = "Disabled by Keyswitch",
        })
        {
        }
    }

    public class PVTopologyStringServerClass : StringServerBase
    {
        public PVTopologyStringServerClass() : base(new Dictionary<int, string>
        {
            [(int)PVEthernetIPDLGStringID.IDS_ETHERNET_ADDRESS_l] = "Ethernet Address",
        })
        {
        }
    }

    public class PVElectronicKeyingStringServerClass : StringServerBase
    {
        public PVElectronicKeyingStringServerClass() : base(new Dictionary<int, string>
        {
            [(int)PVModDefDlg2StringID.IDS_EXACT_MATCH_l] = "Exact Match",
            [(int)PVModDefDlg2StringID.IDS_COMPATIBLE_l] = "Compatible Module",
            [(int)PVModDefDlg2StringID.IDS_DISABLED_l] = "Disable Keying",
        })
        {
        }
    }
}

// Stand-in for the host engineering program's ViewServicesInterfaces type library (a stand-in written
// from the add-on's calls; no host code): the profile services of the module view.
using System.Runtime.InteropServices;

namespace Interop.ViewServicesInterfaces
{
    [ComImport, Guid("6B006AD6-6BD3-4B61-BD34-7F3FDD7FFE10"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IProfileServices
    {
        bool IsDirty { get; }

        int IsReconfigurationBumpy { get; }

        int LocaleID { get; }

        PSModuleStatus ModuleStatus { get; }

        bool RedundancyState { get; }

        void Apply();

        void Cancel();
    }

    [ComImport, Guid("F50A6A7E-7D44-4FB6-964E-E198051FCE12"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IServicesComponent
    {
        void SubscribeEvents();

        void UnSubscribeEvents();
    }

    /// <summary>
    /// The module status. The add-on parts name it in two spellings of the host's versions; each
    /// spelling they use is declared (the same status has the same value).
    /// </summary>
    public enum PSModuleStatus
    {
        PSMS_Unknown = 0,
        PSModuleStatus_ModuleUnknown = 0,
        PSMS_Running = 1,
        PSMS_Idle = 2,
        PSMS_Faulted = 3,
        PSModuleStatus_ModuleFaulted = 3,
        PSMS_Failed = 4,
        PSMS_NoCFG = 5,
        PSMS_RunNoConnection = 6,
        PSMS_SelfTest = 7,
        PSMS_Testing = 8,
        PSMS_DevPgm = 9,
        PSMS_DevTesting = 10,
        PSMS_DisabledViaKeyswitch = 11,
        PSModuleStatus_ModuleFaultCleared = 12,
        Inhibit = 13,
    }
}

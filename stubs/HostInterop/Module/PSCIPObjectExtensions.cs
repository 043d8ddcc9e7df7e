// Stand-in for the host engineering program's PSCIPObjectExtensions type library (a stand-in written
// from the add-on's calls; no host code): the CIP object extensions of a module (attributes and
// services by name, device identity, assemblies, time sync).
using System.Runtime.InteropServices;

namespace Interop.PSCIPObjectExtensions
{
    [ComImport, Guid("C4A3337C-9223-412B-A360-2A6FB3A11D9A"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICIPObject
    {
        // dynamic: the callers use the value as the type it holds (int.Parse(...), string fields).
        dynamic GetAttributeValue(string attributeName, object serviceParams);

        void PerformService(string serviceName, object serviceParams);
    }

    [ComImport, Guid("9F95A9E4-870F-45B9-BE0D-495983BD9791"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICIPObject3
    {
        object GetAttributeValue(string attributeName, object serviceParams);

        object GetRawAttributeValue(string attributeName, object serviceParams);

        void PerformService(string serviceName, object serviceParams);
    }

    [ComImport, Guid("33D077B6-4C01-43CE-88C6-420F1C4D2FF6"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface CSTObjectMdlExt
    {
        object GetAttributeValue(string attributeName);
    }

    [ComImport, Guid("A192FE89-C6DB-42D1-B987-081301684DC7"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDeviceInfo2
    {
        bool IsModuleIdentityMatch { get; }

        void IsModuleIdentityMatch2(out IdentityMismatchTypeEnum mismatchType);
    }

    [ComImport, Guid("4715A040-2BAA-47D4-874E-46B55FDDF9E0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDeviceInfo4
    {
        bool IsModuleIdentityMatch { get; }

        object GetAttributeValue(string attributeName);

        object GetRawAttributeValue(string attributeName);

        bool IsAttributeSupported(string attributeName);

        void PerformService(string serviceName);

        void PerformServiceWithParams(string serviceName, object serviceParams);
    }

    [ComImport, Guid("AC9F3B4A-AEBE-4ADF-9FEE-F78D0AF37EBD"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface AssemblyInfo
    {
        void ForceRefresh();

        object GetAttributeValue(string attributeName);
    }

    [ComImport, Guid("8E5173FC-E86B-48DD-838C-FCDFBA0D3015"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface AssemblyInfoCollectionManager
    {
        void GetAssemblyInfoInterfaceByName(string assemblyName, ref AssemblyInfo assemblyInfo);
    }

    [ComImport, Guid("7AE07578-1E29-4FD4-AA4B-E5658DB27AAF"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITimeSyncObject
    {
        object GetAttributeValue(string attributeName);

        void PerformService(string serviceName);
    }

    [ComImport, Guid("0F205759-60B9-4B0D-80B8-A84C036DFACB"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITimeSyncObject2
    {
        object GetAttributeValue(string attributeName);

        void GetLabel(uint portNumber, out string label);

        void GetNumberOfPTPPorts(out int count);

        void GetPortStateString(uint portNumber, out string state);

        void ReadOfflineInfo();
    }

    [ComImport, Guid("43AB90A7-7A45-4EA3-B690-EBCF0ED7EEE9"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITimeSyncObjectRequestClockDescription
    {
        void GetRequestClockDescriptionSupported(out bool isSupported);
    }

    public enum IdentityMismatchTypeEnum
    {
        typeMismatch = 1,
        revisionMismatch = 2,
    }
}

// Stand-in for the host engineering program's ModuleServicesInterfaces type library (a stand-in
// written from the add-on's calls; no host code): the module, connection, port, topology and safety
// interfaces with the members the add-on parts call, and the host enums they name. The interfaces
// whose members are indexed properties (IModule5, ITag, ...) are in HostInterop.VB.
using System.Runtime.InteropServices;

namespace Interop.ModuleServicesInterfaces
{
    [ComImport, Guid("101A2184-8B51-41D0-9FFE-BA96E5FE584A"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IModule
    {
    }

    [ComImport, Guid("0A9A5413-F042-4016-A05E-0AB3FA0F0B3C"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IModule6
    {
        bool IsFeatureEnabled(int feature);
    }

    [ComImport, Guid("F4EDA0E9-12D4-47FF-A6C2-77865C9530AB"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IModule7
    {
        bool IsFeatureEnabled(int feature);
    }

    [ComImport, Guid("49045F7B-01E2-478F-B6D8-5A9565A1E22C"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IModule14
    {
        int MajorRevision { get; }

        void GetDownstreamDisplayInfo(ref AddressDisplayInfo displayInfo, ref string label);

        void GetUpstreamDisplayInfo(out AddressDisplayInfo displayInfo, out string label);

        void InstanceID(ref string instanceId);

        void IsADDASupported(ref bool isSupported);

        void Series(ref int[] majorRevisions, ref string[] series);
    }

    [ComImport, Guid("0F871549-82A3-455C-834A-807268B3462E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IModule19
    {
        void OpenHelpWTUDCAOP(string onlineSubPath, string offlinePath);
    }

    [ComImport, Guid("62E5BCFB-21AC-4F09-925F-CC2826D82E5A"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IModuleInternal9
    {
        double CurrentLanlerixVersion { get; }

        Interop.PSInterfaces.PSLgxMode LanlerixMode { get; }

        object ModuleType { get; }

        bool NewModule { get; }

        void GetDownstreamDisplayInfo(out AddressDisplayInfo displayInfo, out string label);
    }

    [ComImport, Guid("D8BF4034-2174-46D4-9B95-A59E11CC7F49"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IConnection2
    {
        bool ControlNetScheduled { get; set; }

        bool EtherNetUnicast { get; set; }

        int RPI { get; set; }

        string Type { get; }

        void RPIRange(out int minimum, out int maximum);
    }

    [ComImport, Guid("5EBE9D25-F6B7-4EEF-A924-65A4CFA68AE0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IConnection3
    {
        bool ControlNetScheduled { get; set; }

        int RPIResolution { get; }
    }

    [ComImport, Guid("05F3BCAD-423F-47F0-9095-545FAF2DC7C5"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IConnection4
    {
        bool ControlNetScheduled { get; set; }

        string DisplayName { get; }

        bool EtherNetUnicast { get; set; }

        Interop.PSConnection.FixedRPIReason FixedRPIReason { get; }

        bool IsHidden { get; }

        int RPI { get; set; }

        int RPIResolution { get; }

        string Type { get; }

        void GetEtherNetUnicastSupport(out bool unicastSupported, out bool multicastSupported);

        void RPIRange(out int minimum, out int maximum);
    }

    [ComImport, Guid("8C07384E-21B2-47C2-91D4-48F47F6C8CE7"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEDSModule
    {
        bool CanChangeControlNetScheduled { get; }

        IEDSTag ParameterTagInterface { get; }

        void LicenseLevel(out EDSLicenseLevel level);
    }

    [ComImport, Guid("DBC9364D-6323-4103-B8EE-72E051226BD6"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEDSTag
    {
        void IsAnyMemberDataTypeSupported(out bool isSupported);
    }

    [ComImport, Guid("37F98452-2A72-4C2C-BFBA-9A17FFAC6FA5"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITagExtProperty
    {
        object GetTagExtendedProperty(TagExtProperty property, string memberName);

        void SetTagExtendedProperty(TagExtProperty property, string memberName, object value);
    }

    [ComImport, Guid("C16339DB-E87C-4D73-8CA3-0FF491AF6C7B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPort
    {
        string Address { get; set; }

        string Type { get; }
    }

    [ComImport, Guid("CFAAFC9B-7E44-4CAB-AD53-31420845FFC3"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPort4
    {
        string Address { get; set; }

        string Type { get; }

        bool IsValidENetAddress(string address);

        bool IsValidHostName(string hostName);
    }

    [ComImport, Guid("E8CE61D5-60B0-42EE-AFE2-F195D47D9024"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPort8
    {
        string Address { get; set; }

        string AddressB { get; }

        bool AddressChanged { get; }

        bool DuplexEnabled { get; }

        string NATAddress { get; set; }

        bool NATAddressChanged { get; }

        string Type { get; }

        bool IsValidENetAddress(string address);

        bool IsValidHostName(string hostName);

        bool IsValidPrivateNetworkAddress(string address);
    }

    [ComImport, Guid("07DA3EDF-520F-4FE8-85CF-19FF1C8258FC"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITopology
    {
        IPort DownstreamPort { get; }
    }

    [ComImport, Guid("3DB4C29F-6448-4B31-94A5-3F4F703621B8"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ITopology2
    {
        int ConnectorOffset { get; }

        Interop.PSInterfaces.IPSBus DownstreamBus { get; }

        IPort DownstreamPort { get; }

        string ParentName { get; }

        Interop.PSInterfaces.IPSBus UpstreamBus { get; }

        IPort UpstreamPort { get; }

        int Width { get; }

        IPort4 GetDownstreamPortByNumber(int portNumber);
    }

    [ComImport, Guid("AE7140B1-7B89-43E3-A64B-C79EAE4A4556"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IValidate
    {
        string GetInvalidMemberName();

        void Validate();
    }

    [ComImport, Guid("8436DF9B-FAC5-4B3C-9CC2-E076E0B28398"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDynamicView
    {
        string GetDynamicViewSet(string viewSetId, string viewSetData);
    }

    public enum AddressDisplayInfo
    {
        No_Child = 0,
        NO_DOWNSTREAM_PORT = 0,
        ddiSlot = 1,
        ddiConnector = 2,
        AddressDisplayInfo_Ethernet = 3,
        ADDRESS_USES_CUSTOM_LABEL = 4,
        ADDRESS_USES_CUSTOM_LABEL_FROM_MDLDIR = 5,
    }

    public enum AllowModuleRedefinition
    {
        eDoNotAllowModuleRedefinition = 0,
        eAllowModuleRedefinitionApplyNow = 1,
        eAllowModuleRedefinitionApplyDontAsk = 2,
    }

    public enum EDSLicenseLevel
    {
        eEDSLicenseLevel_Basic = 0,
    }

    public enum FeatureType
    {
        Safety = 0,
    }

    public enum KeyingID
    {
        eExact = 0,
        eCompatible = 1,
        eMatchingDevice = 2,
    }

    public enum ModuleRole
    {
        ModuleRoleEndNode = 0,
        ModuleRoleAdapter = 1,
        eMasterModule = 2,
    }

    public enum TagExtProperty
    {
        Engunit = 0,
    }
}

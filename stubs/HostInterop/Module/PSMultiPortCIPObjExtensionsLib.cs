// Stand-in for the host engineering program's PSMultiPortCIPObjExtensionsLib type library (a
// stand-in written from the add-on's calls; no host code): the per-port CIP objects of a multi-port
// Ethernet module (Ethernet link, TCP/IP, DLR, ETAP) and their collection manager.
using System.Runtime.InteropServices;

namespace Interop.PSMultiPortCIPObjExtensionsLib
{
    [ComImport, Guid("3083B3D5-9C80-4C8A-A54B-D7C544F7A864"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPortENetLinkMdlExt
    {
        void Commit();

        void GetAttributeEnumChoices(string attributeName, object serviceParams, ref object choices);

        object GetAttributeRawValue(string attributeName);

        object GetAttributeValue(string attributeName, object serviceParams = null);

        bool IsPortConfigurable(int portNumber);

        bool IsServiceSupported(string serviceName);

        bool ModuleResetRequired();

        void PerformService(string serviceName, object serviceParams);

        void SetAttributeValue(string attributeName, object value);

        void Validate(ref string invalidAttribute);
    }

    [ComImport, Guid("F1681CD5-5AF8-4057-BCE1-C2A206B3D782"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPortENetLink3MdlExt
    {
        bool IsAttributeReadOnly(string attributeName);
    }

    [ComImport, Guid("CC74AF88-E0D1-457D-8E20-40A9B110711F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface PortENetLinkMdlExt : IPortENetLinkMdlExt
    {
    }

    [ComImport, Guid("2A7FAD9E-06C6-4F73-942C-157821FB7E95"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface PortENetLink2MdlExt : IPortENetLinkMdlExt
    {
    }

    [ComImport, Guid("20B6CA40-0B7E-4B62-9B4A-631EAE137320"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ENetLinkCollectionManager
    {
        void AcquireOpenENetLinkInterface(ushort portInstance, out PortENetLink2MdlExt portLink);

        int GetNumOfPorts();

        void GetPortInstanceData(int portNumber, out string portName, out int portInstance);
    }

    [ComImport, Guid("2E8A0B49-46FC-4F61-86B9-4BAA064855DF"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IENetLinkCollectionManager
    {
        bool ModuleResetRequired();

        void PerformService(string serviceName, object serviceParams);

        void Validate(ref string invalidAttribute);
    }

    [ComImport, Guid("D7D9D9BA-ED81-49C9-BFA4-F923F0E379AD"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPortENetTCPIPMdlExt
    {
        object GetAttributeValue(string attributeName);

        bool IsAttributeSupported(string attributeName);

        bool IsServiceSupported(string serviceName);

        void PerformService(string serviceName, object serviceParams);

        void SetAttributeValue(string attributeName, object value);
    }

    [ComImport, Guid("C696C6CF-0BA5-415F-B00E-7FEC881F0063"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPortENetTCPIP3MdlExt
    {
        bool IsAttributeReadOnly(string attributeName);

        void MatchedHostNameFound(string hostName, string configHostName, ref bool isMatch);

        void MatchedIPAddressFound(string address, string configAddress, ref bool isMatch);
    }

    [ComImport, Guid("7090C0BE-FE37-4F4C-BC7C-66306D383BCC"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPortDLRProtocolMdlExt
    {
        void Commit();

        object GetAttributeRawValue(string attributeName);

        object GetAttributeValue(string attributeName);

        bool IsAttributeSupported(string attributeName);

        bool IsServiceSupported(string serviceName);

        void PerformService(string serviceName, object serviceParams);

        void SetAttributeValue(string attributeName, object value);
    }

    [ComImport, Guid("1DAF2E8C-DD80-494F-8233-9BCBAD33CE4E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPortDLRProtocol2MdlExt
    {
        bool IsAttributeReadOnly(string attributeName);
    }

    [ComImport, Guid("DCB66E5C-544A-45C4-97D6-9107D935950B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPortDLRProtocol3MdlExt
    {
        void PerformService(string serviceName, object serviceParams);
    }

    [ComImport, Guid("06E1C773-1621-4A0F-9C4E-8121287F8859"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPortDLRProtocol4MdlExt
    {
        void GetBeaconIntervalRange(out int minimum, out int maximum);

        void GetBeaconTimeoutRange(out int minimum, out int maximum);

        void GetRingProtocolRange(out int minimum, out int maximum);

        void GetSupervisorPrecedenceRange(out int minimum, out int maximum);
    }

    [ComImport, Guid("0504B950-499C-481D-BE9D-2CC50FB00C91"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPortETAPProtocolMdlExt
    {
        void PerformService(string serviceName, object serviceParams);
    }

    [ComImport, Guid("042D865B-D3C0-4DBE-BDDA-F24AC7E47580"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPortObjectModel3
    {
        void GetNetworkInfo(out object[] networkInfo);

        void IsOffline(ref bool isOffline);

        void Refresh();

        // called through 018's FixInterface (InternetProtocol, NetworkHelper)
        void SwitchToPortName(string portName);

        void SwitchToDLRInstance(int dlrInstance);
    }

    [ComImport, Guid("EDE4FC99-49D5-46F8-A325-8EF04FC9C957"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface INetworkInfo
    {
        void GetClass(ref uint networkClass);
    }

    public enum ePortAdminState
    {
        ePortAdminState_Enabled = 1,
        ePortAdminState_Disabled = 2,
    }
}

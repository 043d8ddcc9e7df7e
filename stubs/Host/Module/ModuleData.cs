// Stand-in host's in-memory module: the shape of the module's starting values as the stand-in
// profile's StandInModule.json holds them (names as written there, enums by their names).
using System.Collections.Generic;
using System.IO;
using Interop.ModuleServicesInterfaces;
using Interop.PSInterfaces;
using Interop.ViewServicesInterfaces;
using Newtonsoft.Json;

namespace HostModule
{
    public class ModuleData
    {
        /// <summary>The configured module.</summary>
        public IdentityData Identity { get; set; }

        /// <summary>The module in the slot; null when the slot is empty.</summary>
        public IdentityData Device { get; set; }

        public HostData Host { get; set; } = new HostData();

        /// <summary>Yes/no properties of the module by member name (CrossesEtherNet, CanChangeInhibit, ...).</summary>
        public Dictionary<string, bool> Flags { get; set; } = new Dictionary<string, bool>();

        /// <summary>Module type properties; DeviceViewFile is relative to the profile folder.</summary>
        public Dictionary<string, string> ExtendedProperties { get; set; } = new Dictionary<string, string>();

        public SafetyData Safety { get; set; }

        public TopologyData Topology { get; set; } = new TopologyData();

        public List<PortData> Ports { get; set; } = new List<PortData>();

        public TagData ConfigTag { get; set; } = new TagData();

        public TagData SafetyConfigTag { get; set; }

        public List<ConnectionData> Connections { get; set; } = new List<ConnectionData>();

        /// <summary>CIP assemblies: attribute values by attribute name.</summary>
        public Dictionary<string, Dictionary<string, object>> Assemblies { get; set; } = new Dictionary<string, Dictionary<string, object>>();

        /// <summary>The Ethernet ports' CIP objects (link, TCP/IP, DLR): see CipObject.cs.</summary>
        public EthernetData Ethernet { get; set; } = new EthernetData();

        /// <summary>The device's CIP attributes by path and the module's services (Module.CipObject.cs).</summary>
        public ModuleCipData Cip { get; set; } = new ModuleCipData();

        /// <summary>The general pages' data: definition fields, target types, device identity, time sync (Module.DeviceDefinition.cs).</summary>
        public GeneralViewData GeneralView { get; set; } = new GeneralViewData();

        /// <summary>Files the device holds, by file instance id: their text (the file transfer's device files, stubs/DeviceFiles).</summary>
        public Dictionary<string, string> DeviceFiles { get; set; } = new Dictionary<string, string>();

        public static ModuleData Load(string file)
        {
            return JsonConvert.DeserializeObject<ModuleData>(File.ReadAllText(file));
        }
    }

    public class IdentityData
    {
        public int VendorID { get; set; }
        public int ProductType { get; set; }
        public int ProductCode { get; set; }
        public int MajorRevision { get; set; }
        public int MinorRevision { get; set; }
        public string CatalogNumber { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
        public string UserDescription { get; set; } = string.Empty;
        public string InstanceID { get; set; } = string.Empty;
        public int ConfigID { get; set; }
        public KeyingID Keying { get; set; }
        public ModuleRole Role { get; set; }

        /// <summary>Series letter by major revision.</summary>
        public Dictionary<int, string> Series { get; set; } = new Dictionary<int, string>();
    }

    public class HostData
    {
        public double LanlerixVersion { get; set; }
        public PSLgxMode Mode { get; set; }
        public bool NewModule { get; set; }
        public int LocaleID { get; set; } = 1033;
        public PSModuleStatus ModuleStatus { get; set; }
        public bool RedundancySecondary { get; set; }
        public bool DataExternallyChanged { get; set; }
        public bool Inhibit { get; set; }
    }

    public class SafetyData
    {
        public bool FeatureEnabled { get; set; }
        public bool CanAccess { get; set; }
        public bool CanSetSNN { get; set; }

        /// <summary>48-bit safety network number, hexadecimal.</summary>
        public string NetworkNumber { get; set; } = string.Empty;
        public string SafetyNodeAddress { get; set; } = string.Empty;
        public string SNNType { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
    }

    public class TopologyData
    {
        public string ParentName { get; set; } = string.Empty;
        public int ConnectorOffset { get; set; }
        public int Width { get; set; } = 1;
        public BusData UpstreamBus { get; set; } = new BusData();
        public BusData DownstreamBus { get; set; }

        /// <summary>Port numbers (of Ports); DownstreamPort 0: none.</summary>
        public int UpstreamPort { get; set; }
        public int DownstreamPort { get; set; }

        public AddressDisplayInfo UpstreamDisplayInfo { get; set; }
        public string UpstreamLabel { get; set; } = string.Empty;
        public AddressDisplayInfo DownstreamDisplayInfo { get; set; }
        public string DownstreamLabel { get; set; } = string.Empty;

        public bool RedundantEnabled { get; set; }
        public string RedundantAddresses { get; set; } = string.Empty;
        public string RcpGatewayAddress1 { get; set; } = string.Empty;
        public string RcpGatewayAddress2 { get; set; } = string.Empty;
        public bool RcpGatewayAddressesValid { get; set; }
    }

    public class BusData
    {
        public bool Chassis { get; set; }
        public string DownstreamPortType { get; set; } = string.Empty;
        public int Size { get; set; }
        public int[] ValidSizes { get; set; } = new int[0];
    }

    public class PortData
    {
        public int Number { get; set; }
        public string Type { get; set; } = string.Empty;
        public string Address { get; set; } = string.Empty;
        public string AddressB { get; set; } = string.Empty;
        public bool Duplex { get; set; }
        public string NATAddress { get; set; } = string.Empty;

        /// <summary>Bus type class of the port in the module type (19: upstream).</summary>
        public int BusType { get; set; }
    }

    public class TagData
    {
        public bool Hidden { get; set; }
        public Dictionary<string, MemberData> Members { get; set; } = new Dictionary<string, MemberData>();
    }

    public class MemberData
    {
        public object Value { get; set; }
        public Dictionary<TagExtProperty, object> ExtendedProperties { get; set; } = new Dictionary<TagExtProperty, object>();

        /// <summary>.NET type of the value (System.Int32, ...); enum members hold the index into EnumStrings.</summary>
        public string Type { get; set; }
        public string[] EnumStrings { get; set; }
        public object Min { get; set; }
        public object Max { get; set; }
    }

    public partial class ConnectionData
    {
        public string Type { get; set; } = string.Empty;
        public int RPI { get; set; }
        public int RPIMin { get; set; }
        public int RPIMax { get; set; }
        public int RPIResolution { get; set; } = 1;
        public bool EtherNetUnicast { get; set; }
        public bool ControlNetScheduled { get; set; }

        /// <summary>Whether the connection's new redundancy settings conflict with the others.</summary>
        public bool NewConflict { get; set; }
        public TagData InputTag { get; set; }
        public TagData OutputTag { get; set; }
    }
}

// Stand-in host's in-memory module: the module object the host hands to the add-on, its identity
// and settings kept in memory and read from the stand-in profile (StandInModule.json). Edits (tag
// members, connections, inhibit, revision, keying) stay beside the applied values until Apply or
// Cancel (Module.ProfileServices.cs); Changed tells the host that the module's data changed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Interop.ModuleServicesInterfaces;
using Interop.PSInterfaces;

namespace HostModule
{
    public partial class Module : IModule, IModule5, IModule6, IModule7, IModule14, IModuleInternal9
    {
        private readonly ModuleData m_data;
        private readonly IdentityData m_identity;
        private readonly List<Connection> m_connections;
        private readonly Dictionary<int, Port> m_ports;
        private bool m_inhibit;
        private int m_minorRevision;
        private KeyingID m_keying;
        private string m_userName;
        private string m_userDescription;

        public Module(ModuleData data, string profileDirectory)
        {
            m_data = data;
            m_identity = data.Identity;
            m_inhibit = data.Host.Inhibit;
            m_minorRevision = m_identity.MinorRevision;
            m_keying = m_identity.Keying;
            m_userName = m_identity.UserName;
            m_userDescription = m_identity.UserDescription;
            ConfigTagInterface = new Tag(data.ConfigTag, OnChanged);
            SafetyConfigTagInterface = data.SafetyConfigTag != null ? new Tag(data.SafetyConfigTag, OnChanged) : null;
            m_connections = data.Connections.Select(connection => new Connection(connection, OnChanged)).ToList();
            m_ports = data.Ports.ToDictionary(port => port.Number, port => new Port(port));

            // the host finds profiles below the program files folder ("" here: the file system root)
            var properties = new Dictionary<string, string>(data.ExtendedProperties);
            if (properties.TryGetValue("DeviceViewFile", out string deviceViewFile))
            {
                string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                string file = Path.GetFullPath(Path.Combine(profileDirectory, deviceViewFile));
                properties["DeviceViewFile"] = programFiles.Length > 0 && file.StartsWith(programFiles, StringComparison.OrdinalIgnoreCase)
                    ? file.Substring(programFiles.Length).TrimStart('\\', '/') : file.TrimStart('/');
            }
            ModuleType = new ModuleType(properties, data.Ports);
            AssemblyInfos = data.Assemblies.ToDictionary(assembly => assembly.Key, assembly => new AssemblyInfo(assembly.Value));
        }

        /// <summary>
        /// The module of a profile folder: its StandInModule.json.
        /// </summary>
        public static Module Load(string profileDirectory)
        {
            return new Module(ModuleData.Load(Path.Combine(profileDirectory, "StandInModule.json")), profileDirectory);
        }

        /// <summary>
        /// Raised after the module's data was changed.
        /// </summary>
        public event Action Changed;

        public ModuleData Data => m_data;

        private void OnChanged() => Changed?.Invoke();

        private bool Flag([CallerMemberName] string name = null) => m_data.Flags.TryGetValue(name, out bool value) && value;

        #region IModule5
        public int VendorID => m_identity.VendorID;
        public int ProductType => m_identity.ProductType;
        public int ProductCode => m_identity.ProductCode;
        public int MajorRevision => m_identity.MajorRevision;
        public string CatalogNumber => m_identity.CatalogNumber;
        public int ConfigID => m_identity.ConfigID;
        public ModuleRole ModuleRole => m_identity.Role;
        public bool NewModule => m_data.Host.NewModule;
        public bool IsDataExternallyChanged => m_data.Host.DataExternallyChanged;
        public ITag ConfigTagInterface { get; }

        public int MinorRevision
        {
            get => m_minorRevision;
            set { m_minorRevision = value; OnChanged(); }
        }

        public KeyingID KeyingID
        {
            get => m_keying;
            set { m_keying = value; OnChanged(); }
        }

        public string UserName
        {
            get => m_userName;
            set { m_userName = value; OnChanged(); }
        }

        public string UserDescription
        {
            get => m_userDescription;
            set { m_userDescription = value; OnChanged(); }
        }

        public bool Inhibit
        {
            get => m_inhibit;
            set { m_inhibit = value; OnChanged(); }
        }

        /// <summary>
        /// A connection index the module does not have fails as the host's call does: the result is no connection.
        /// </summary>
        public IConnection get_ConnectionInterface(int index)
        {
            if (index < 0 || index >= m_connections.Count)
            {
                throw new InvalidCastException($"The module has no connection {index}.");
            }
            return m_connections[index];
        }

        public bool get_IsRackOptimized(int index) => Flag("IsRackOptimized" + index);
        public bool CanChangeCritical => Flag();
        public bool CanChangeInhibit => Flag();
        public bool CanRouteUnicastConnections => Flag();
        public bool CrossesControlNet => Flag();
        public bool CrossesEtherNet => Flag();
        public bool DoesThisVersionSupportEtherNetUnicast => Flag();
        public bool IsControlNetScheduledSupported => Flag();
        public bool IsEtherNetMulticastOnly => Flag();
        public bool IsEtherNetUnicastOnly => Flag();
        public bool IsEtherNetUnicastSupported => Flag();
        public bool IsUnicastSupportDisabled => Flag();

        public void TypeDefinitionInterface(ref ITypeDefinition typeDefinition)
        {
            typeDefinition = new TypeDefinition(m_identity.ConfigID);
        }
        #endregion

        #region IModule6, IModule7
        public bool IsFeatureEnabled(int feature)
        {
            return feature == (int)FeatureType.Safety ? m_data.Safety?.FeatureEnabled ?? false : Flag("Feature" + feature);
        }
        #endregion

        #region IModule14, IModuleInternal9
        public double CurrentLanlerixVersion => m_data.Host.LanlerixVersion;

        public PSLgxMode LanlerixMode
        {
            get => m_data.Host.Mode;
            set => m_data.Host.Mode = value;
        }

        public object ModuleType { get; }

        public void GetDownstreamDisplayInfo(out AddressDisplayInfo displayInfo, out string label)
        {
            displayInfo = m_data.Topology.DownstreamDisplayInfo;
            label = m_data.Topology.DownstreamLabel;
        }

        void IModule14.GetDownstreamDisplayInfo(ref AddressDisplayInfo displayInfo, ref string label)
        {
            GetDownstreamDisplayInfo(out displayInfo, out label);
        }

        public void GetUpstreamDisplayInfo(out AddressDisplayInfo displayInfo, out string label)
        {
            displayInfo = m_data.Topology.UpstreamDisplayInfo;
            label = m_data.Topology.UpstreamLabel;
        }

        public void InstanceID(ref string instanceId) => instanceId = m_identity.InstanceID;

        public void IsADDASupported(ref bool isSupported) => isSupported = Flag("ADDASupported");

        public void Series(ref int[] majorRevisions, ref string[] series)
        {
            majorRevisions = m_identity.Series.Keys.ToArray();
            series = m_identity.Series.Values.ToArray();
        }
        #endregion
    }

    /// <summary>
    /// The module's type definition as the host hands it out (no definition fields yet).
    /// </summary>
    public class TypeDefinition : ITypeDefinition
    {
        public TypeDefinition(int configId)
        {
            ConfigID = configId;
        }

        public int ConfigID { get; }

        public int get_Choice(string fieldId) => throw new ArgumentException($"No field '{fieldId}'.");

        public string[] get_Choices(string fieldId) => throw new ArgumentException($"No field '{fieldId}'.");

        public void Fields(out string[] fieldNames, out string[] fieldIds)
        {
            fieldNames = fieldIds = new string[0];
        }
    }
}

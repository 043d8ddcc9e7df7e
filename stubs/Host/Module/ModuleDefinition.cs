// Stand-in host's in-memory module: an editable copy of the module's definition (revisions, keying,
// name, description, definition choices, the downstream chassis and the ports with their addresses).
// Edits stay in the copy and say what changed since it was made, until IModule8.ApplyTypeDefinition
// takes them over; a changed major revision or choice redefines the module, so the host asks first.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Interop.ModuleServicesInterfaces;

namespace HostModule
{
    public class ModuleDefinition : ITypeDefinition, ITypeDefinition4
    {
        private const int RXAOPE_NO_DOWNSTREAM_PORT = unchecked((int)0x80042213);
        private const int RXAOPE_NO_DOWNSTREAM_BUS = unchecked((int)0x80042217);
        private readonly Module m_module;
        private readonly List<DefinitionFieldData> m_fields;
        private readonly Dictionary<string, int> m_choices;
        private readonly ModuleDefinition m_original;
        private readonly int m_busSize;
        private int m_majorRevision;

        public ModuleDefinition(Module module, List<DefinitionFieldData> fields)
        {
            m_module = module;
            m_fields = fields;
            m_choices = fields.ToDictionary(field => field.Id, field => field.Choice);
            m_majorRevision = module.MajorRevision;
            MinorRevision = module.MinorRevision;
            KeyingID = module.KeyingID;
            UserName = module.UserName;
            UserDescription = module.UserDescription;
            Ports = module.Data.Ports.Select(data => new Port(data)
            {
                Address = module.PortByNumber(data.Number).Address,
                NATAddress = module.PortByNumber(data.Number).NATAddress,
            }).ToList();
            if (module.Data.Topology.DownstreamBus != null)
            {
                m_busSize = module.DownstreamBus.Size;
                Bus = new Bus(module.Data.Topology.DownstreamBus) { Size = m_busSize };
            }
            m_original = (ModuleDefinition)MemberwiseClone();
        }

        public List<Port> Ports { get; }

        public Bus Bus { get; }

        public int ConfigID => m_module.ConfigID;

        public bool DeviceDefinitionMode { get; set; }

        public bool CanChangeMinorRevision => true;

        public int[] MajorRevisions => m_module.Data.Identity.Series.Keys.OrderBy(revision => revision).ToArray();

        public int MajorRevision
        {
            get => m_majorRevision;
            set => m_majorRevision = MajorRevisions.Contains(value) ? value
                : throw new ArgumentException($"The module type has no major revision {value}.");
        }

        public int MinorRevision { get; set; }

        public KeyingID KeyingID { get; set; }

        public string UserName { get; set; }

        public string UserDescription { get; set; }

        public bool MinorRevisionChanged => MinorRevision != m_original.MinorRevision;

        public bool KeyingIDChanged => KeyingID != m_original.KeyingID;

        public bool UserNameChanged => UserName != m_original.UserName;

        public bool UserDescriptionChanged => UserDescription != m_original.UserDescription;

        public bool BusSizeChanged => Bus != null && Bus.Size != m_busSize;

        /// <summary>The ports whose address or NAT address was edited.</summary>
        public IEnumerable<Port> ChangedPorts => Ports.Where(port => port.Address != m_module.PortByNumber(port.Number).Address
            || port.NATAddress != m_module.PortByNumber(port.Number).NATAddress);

        /// <summary>
        /// A new major revision or definition choice redefines the module (its data starts anew).
        /// </summary>
        public bool DeviceDefinitionPrompt => m_majorRevision != m_original.m_majorRevision
            || m_fields.Any(item => m_choices[item.Id] != item.Choice);

        public bool IsDeviceDefinitionChanged => DeviceDefinitionPrompt || MinorRevisionChanged || KeyingIDChanged || UserNameChanged
            || UserDescriptionChanged || BusSizeChanged || ChangedPorts.Any();

        public void Fields(out string[] fieldNames, out string[] fieldIds)
        {
            fieldNames = m_fields.Select(field => field.Name).ToArray();
            fieldIds = m_fields.Select(field => field.Id).ToArray();
        }

        public int get_Choice(string fieldId) => m_choices[Field(fieldId).Id];

        public void set_Choice(string fieldId, int choice)
        {
            if (choice < 0 || choice >= Field(fieldId).Choices.Length)
            {
                throw new ArgumentException($"{choice} is no choice of {fieldId}.");
            }
            m_choices[fieldId] = choice;
        }

        public string[] get_Choices(string fieldId) => Field(fieldId).Choices;

        public void GetSeries(ref int[] majorRevisions, ref string[] series)
        {
            majorRevisions = m_module.Data.Identity.Series.Keys.ToArray();
            series = m_module.Data.Identity.Series.Values.ToArray();
        }

        public object GetCachedUpstreamPort()
        {
            return Ports.FirstOrDefault(port => port.Number == m_module.Data.Topology.UpstreamPort);
        }

        /// <summary>
        /// A port of the module below it; the upstream port or a number the module has not fails.
        /// </summary>
        public object GetCachedDownstreamPort(int portNumber)
        {
            return portNumber != m_module.Data.Topology.UpstreamPort ? Ports.FirstOrDefault(port => port.Number == portNumber)
                ?? throw new COMException($"The module has no port {portNumber}.", RXAOPE_NO_DOWNSTREAM_PORT)
                : throw new COMException($"Port {portNumber} is the upstream port.", RXAOPE_NO_DOWNSTREAM_PORT);
        }

        public object GetCachedDownstreamBus(string portType)
        {
            return Bus != null && Bus.DownstreamPortType == portType ? Bus
                : throw new COMException($"The module has no downstream bus of port type '{portType}'.", RXAOPE_NO_DOWNSTREAM_BUS);
        }

        private DefinitionFieldData Field(string fieldId)
        {
            return m_fields.FirstOrDefault(field => field.Id == fieldId) ?? throw new ArgumentException($"No field '{fieldId}'.");
        }
    }
}

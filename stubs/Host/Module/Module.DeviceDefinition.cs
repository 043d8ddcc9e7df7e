// Stand-in host's in-memory module: the module definition as the general pages edit it (IModule8:
// an editable copy of the definition, ModuleDefinition.cs, applied back to the module; its check
// before a redefinition) and the change of the module type to one of the types the module can
// become. Starting values: "generalView" in the module's JSON.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Interop.ModuleServicesInterfaces;
using Interop.PSModuleExtensions;

namespace HostModule
{
    public class GeneralViewData
    {
        public AllowModuleRedefinition CanChangeModDefOnline { get; set; }

        public KeyingID[] KeyingChoices { get; set; } = new KeyingID[0];

        /// <summary>The definition fields (a choice each); a changed choice redefines the module.</summary>
        public List<DefinitionFieldData> Fields { get; set; } = new List<DefinitionFieldData>();

        /// <summary>The module types the module can be changed to.</summary>
        public List<ModuleTypeData> TargetTypes { get; set; } = new List<ModuleTypeData>();

        public bool ChoicesRequiringRedefineRemoved { get; set; }

        /// <summary>The device's identity object (Module.DeviceInfo.cs); null: the module has none.</summary>
        public CipObjectData DeviceInfo { get; set; }

        /// <summary>The time synchronization object (Module.TimeSync.cs); null: the module has none.</summary>
        public TimeSyncData TimeSync { get; set; }
    }

    public class DefinitionFieldData
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string[] Choices { get; set; } = new string[0];
        public int Choice { get; set; }
    }

    public class ModuleTypeData
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string CatalogNumber { get; set; }
        public int ProductCode { get; set; }
        public int[] MajorRevisions { get; set; } = new int[0];
    }

    public partial class Module : IModule8, IValidateModuleDefinition, IChangeModuleType2
    {
        private const int E_INVALID_DEFINITION = unchecked((int)0x80070057);
        private static readonly Regex s_moduleName = new Regex("^[A-Za-z_][A-Za-z0-9_]{0,39}$");
        private ModuleDefinition m_definition;
        private ModuleTypeData m_newType;
        private int m_newMajorRevision;
        private int m_newMinorRevision;

        private GeneralViewData GeneralView => m_data.GeneralView;

        #region IModule8
        public bool CanChangeDescription => Flag();
        public bool CanChangeSlot => Flag();
        public bool CanChangeUserName => Flag();
        public AllowModuleRedefinition CanChangeModDefOnline => GeneralView.CanChangeModDefOnline;
        public int[] KeyingChoices => GeneralView.KeyingChoices.Select(keying => (int)keying).ToArray();

        /// <summary>
        /// The module's definition to edit: a new copy when asked to initialize, else the copy handed out before.
        /// </summary>
        public void TypeDefinitionInterface2(bool initialize, bool cached, out ITypeDefinition typeDefinition)
        {
            if (initialize || m_definition == null)
            {
                m_definition = new ModuleDefinition(this, GeneralView.Fields);
            }
            typeDefinition = m_definition;
        }

        /// <summary>
        /// Takes over what was edited in the definition: the major revision and definition choices
        /// (a redefinition), minor revision, keying, name, description, chassis size, port addresses.
        /// </summary>
        public void ApplyTypeDefinition(ITypeDefinition typeDefinition)
        {
            var definition = (ModuleDefinition)typeDefinition;
            m_identity.MajorRevision = definition.MajorRevision;
            foreach (DefinitionFieldData field in GeneralView.Fields)
            {
                field.Choice = definition.get_Choice(field.Id);
            }
            m_minorRevision = definition.MinorRevisionChanged ? definition.MinorRevision : m_minorRevision;
            m_keying = definition.KeyingIDChanged ? definition.KeyingID : m_keying;
            m_userName = definition.UserNameChanged ? definition.UserName : m_userName;
            m_userDescription = definition.UserDescriptionChanged ? definition.UserDescription : m_userDescription;
            if (definition.BusSizeChanged)
            {
                DownstreamBus.Size = definition.Bus.Size;
            }
            foreach (Port port in definition.ChangedPorts.ToList())
            {
                PortByNumber(port.Number).Address = port.Address;
                PortByNumber(port.Number).NATAddress = port.NATAddress;
            }
            OnChanged();
        }
        #endregion

        /// <summary>
        /// A redefinition needs a module name the host accepts: a letter or underscore, then letters, digits and
        /// underscores, 40 characters at most.
        /// </summary>
        public void Validate(ITypeDefinition4 typeDefinition)
        {
            if (typeDefinition.UserName == null || !s_moduleName.IsMatch(typeDefinition.UserName))
            {
                throw new COMException($"'{typeDefinition.UserName}' is not a valid module name.", E_INVALID_DEFINITION);
            }
        }

        #region IChangeModuleType2
        public bool ChoicesRequiringRedefineRemoved => GeneralView.ChoicesRequiringRedefineRemoved;

        public bool IsChangeTypeSupported() => GeneralView.TargetTypes.Count > 0;

        public void EnumerateTargetModules(ref string[] descriptions, ref int[] moduleTypeIds)
        {
            descriptions = GeneralView.TargetTypes.Select(type => type.Description).ToArray();
            moduleTypeIds = GeneralView.TargetTypes.Select(type => type.Id).ToArray();
        }

        public void EnumerateMajorRevisions(uint moduleTypeId, ref int[] majorRevisions)
        {
            majorRevisions = GeneralView.TargetTypes.FirstOrDefault(type => type.Id == moduleTypeId)?.MajorRevisions;
        }

        /// <summary>
        /// Chooses the new type: one of the target types, in one of its major revisions.
        /// </summary>
        public void SetModuleType(uint moduleTypeId, uint majorRevision, uint minorRevision)
        {
            ModuleTypeData type = GeneralView.TargetTypes.FirstOrDefault(target => target.Id == moduleTypeId)
                ?? throw new COMException($"The module can not become type {moduleTypeId}.", E_INVALID_DEFINITION);
            if (!type.MajorRevisions.Contains((int)majorRevision))
            {
                throw new COMException($"{type.Description} has no major revision {majorRevision}.", E_INVALID_DEFINITION);
            }
            m_newType = type;
            m_newMajorRevision = (int)majorRevision;
            m_newMinorRevision = (int)minorRevision;
        }

        /// <summary>
        /// The module becomes the chosen type.
        /// </summary>
        void IChangeModuleType2.Apply()
        {
            ModuleTypeData type = m_newType ?? throw new COMException("No module type was chosen.", E_INVALID_DEFINITION);
            m_identity.CatalogNumber = type.CatalogNumber;
            m_identity.ProductCode = type.ProductCode;
            m_identity.MajorRevision = m_newMajorRevision;
            m_identity.MinorRevision = m_newMinorRevision;
            MinorRevision = m_newMinorRevision;
            m_newType = null;
            OnChanged();
        }
        #endregion
    }
}

/*
 * Wraps one module XML element. The constructor reads its catalog number, the five numeric
 * identity attributes that form a CipKey, and the ConfigID under ExtendedProperties/public, then
 * makes sure the Communications element holds a config tag. A module without a ConfigTagUId
 * attribute gets a new GUID, that attribute, and a freshly built ConfigTag whose Structure element
 * becomes the target of Add. A module that already has one reuses its existing ConfigTag and
 * Structure and refuses Add. ConfigurationMembers then reads the DataValueMember entries of
 * whichever tag was chosen, while PrivateTag and ConfigData search the whole module.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using static MotionKinetixAcmPlugins.PluginMethodExtensions;

namespace MotionKinetixAcmPlugins.AcmModuleUtilities
{
    public class AcmModuleXml
    {
        private readonly XElement moduleXml;
        /// <summary>
        /// Config tag in use, either found under Communications or built by ConfigTag; the
        /// constructor sets it in both branches, so later reads never see null.
        /// </summary>
        private XElement fakeConfigTag;
        /// <summary>
        /// Structure element that receives added tag members; it is assigned inside the ConfigTag
        /// builder or read from the existing tag's Data element.
        /// </summary>
        private XElement tagMemberContainer;
        /// <summary>
        /// True only when the constructor had to create the config tag, so members are only ever
        /// appended to a tag this instance built.
        /// </summary>
        private readonly bool isAddPermitted;

        public AcmModuleXml(XElement moduleXml)
        {
            Protect.Against.IfNullOrEmpty(moduleXml, nameof(moduleXml));

            this.moduleXml = moduleXml;
            // Attribute values are read through .Value directly, so a missing CatalogNumber,
            // Vendor, ProductType, ProductCode, Major or Minor attribute throws
            // NullReferenceException, and non-numeric text throws FormatException.
            CatalogNumber = moduleXml.Attribute("CatalogNumber").Value;
            CipKey = new CipKey(
                int.Parse(moduleXml.Attribute("Vendor").Value, CultureInfo.InvariantCulture),
                int.Parse(moduleXml.Attribute("ProductType").Value, CultureInfo.InvariantCulture),
                int.Parse(moduleXml.Attribute("ProductCode").Value, CultureInfo.InvariantCulture),
                int.Parse(moduleXml.Attribute("Major").Value, CultureInfo.InvariantCulture),
                int.Parse(moduleXml.Attribute("Minor").Value, CultureInfo.InvariantCulture)
            );
            ConfigID = int.Parse(
                moduleXml.Element("ExtendedProperties").Element("public").Element("ConfigID").Value,
                CultureInfo.InvariantCulture);

            var uidAttribute = this.moduleXml.Element("Communications").Attribute("ConfigTagUId");
            if (uidAttribute == null)
            {
                isAddPermitted = true;
                // UId must be assigned before ConfigTag is read in the next statement, because the
                // tag builder copies UId into the tag's own UId attribute.
                UId = System.Guid.NewGuid().ToString();
                this.moduleXml.Element("Communications").AddTo(new XAttribute("ConfigTagUId", UId))
                    .AddFirst(ConfigTag);
            }
            else
            {
                UId = uidAttribute.Value;
                // For a module that already has a tag, both fields are taken from the XML, because
                // ConfigurationMembers and Add rely on them.
                fakeConfigTag = this.moduleXml.Element("Communications").Element("ConfigTag");
                tagMemberContainer = fakeConfigTag.Element("Data").Element("Structure");
            }
        }

        public string UId { get; }
        public CipKey CipKey { get; }
        public int ConfigID { get; }
        public string CatalogNumber { get; }

        /// <summary>
        /// Builds the tag only on first read and caches it in fakeConfigTag; the assignment nested
        /// in the Structure builder also sets tagMemberContainer, which Add writes to.
        /// </summary>
        public XElement ConfigTag => fakeConfigTag ??
                                     (fakeConfigTag = new XElement("ConfigTag")
                                         .AddTo(new XAttribute("Suffix", "C"))
                                         .AddTo(new XAttribute("UId", UId))
                                         .AddTo(new XAttribute("ConfigSize", 2))
                                         .AddTo(new XAttribute("DataType", "AB:MotionConfigurationSupport:C:0"))
                                         .AddTo(new XAttribute("ExternalAccess", "Read/Write"))
                                         .AddTo(new XAttribute("Plugin", "true"))
                                         .AddTo(new XElement("Data")
                                             .AddTo(new XAttribute("Format", "Decorated"))
                                             .AddTo(tagMemberContainer = new XElement("Structure")
                                                 .AddTo(new XAttribute("DataType",
                                                     "AB:MotionConfigurationSupport:C:0")))));

        /// <summary>
        /// Returns the first ConfigData element anywhere under the module, or null if there is
        /// none.
        /// </summary>
        public XElement ConfigData => moduleXml.Descendants("ConfigData").FirstOrDefault();

        /// <summary>
        /// Each enumeration wraps every DataValueMember below the config tag in a new
        /// AcmModuleXmlConfigMember.
        /// </summary>
        public IEnumerable<AcmModuleXmlConfigMember> ConfigurationMembers =>
            fakeConfigTag.Descendants("DataValueMember").Select(m => new AcmModuleXmlConfigMember(m));

        /// <summary>
        /// Returns true exactly when some ConfigData descendant exists, and skips the attribute
        /// parsing that the constructor would do.
        /// </summary>
        public static bool IsMotionSupported(XElement moduleXml)
        {
            Protect.Against.IfNullOrEmpty(moduleXml, nameof(moduleXml));

            return moduleXml.Descendants("ConfigData").FirstOrDefault() != null;
        }

        /// <summary>
        /// Returns the first PrivateTag whose InstanceID equals instanceID exactly, or null; a
        /// PrivateTag without an InstanceID attribute throws during the search.
        /// </summary>
        public XElement PrivateTag(string instanceID)
        {
            return moduleXml.Descendants("PrivateTag")
                .Where(p => p.Attribute("InstanceID").Value == instanceID)
                .FirstOrDefault();
        }

        /// <summary>
        /// Appends only to a tag this instance created; for a module that already had ConfigTagUId,
        /// nothing is added and false is returned.
        /// </summary>
        public bool Add(XElement tagMember)
        {
            if (isAddPermitted) tagMemberContainer.Add(tagMember);

            return isAddPermitted;
        }
    }

    public class AcmModuleXmlConfigMember : XElement
    {
        public AcmModuleXmlConfigMember(XElement element) : base(element) { }
        public string AcmName => Attribute("Name").Value;
        public string AcmValue => Attribute("Value").Value;
        /// <summary>
        /// Splits on commas without trimming, so "Off,On" gives ["Off", "On"]; a missing attribute
        /// throws.
        /// </summary>
        public IList<string> EnumStrings => Attribute("EnumStrings").Value.Split(',');
        public IList<string> EnumValues => Attribute("EnumValues").Value.Split(',');
    }
}

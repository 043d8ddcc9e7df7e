/*
 * Converts an Ethernet address control element into its JSON form in two steps run through
 * ControlBase. Parse derives two model ids from ElementId, stores them in the component properties
 * and registers both as string model items under one dirty group. ParseConfig reads the
 * configuration attributes and turns the comma-separated AllowedPrivateIPAddressRange into a list
 * of integers. It does this directly when the attribute holds a literal, or inside the default
 * value of the model item the attribute is bound to.
 */
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.EthernetAddress;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using static BRARAREL.GVConverter.Common.Constants;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    /// <summary>
    /// This class follows IEC and used for converting IEC Ethernet Address Component to Json Ethernet Address Component.
    /// </summary>
    internal class EthernetAddress : ControlBase
    {
        #region Constructors

        /// <summary>
        /// The class declares no fields of its own, so the only setup it needs is passing
        /// "RA_UDC_ETHERNET_ADDRESS" to the base constructor.
        /// </summary>
        internal EthernetAddress(GVConvertParser converter) : base(converter, "RA_UDC_ETHERNET_ADDRESS")
        {
            //Intentionally left empty 
        }
        #endregion

        #region Methods

        /// <summary>
        /// This method is used to parse the XElement.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="controlScope"></param>
        protected override void Parse(XElement element, CONTROL_SCOPE controlScope)
        {
            /// Parse the component
            /// Naming convention -> <element name>_<Attribute name>
            string addressId = ElementId + "_Address";

            // The address type reuses ElementId itself, while the address gets the derived id, so
            // for ElementId "Eth1" the properties point at "Eth1" and "Eth1_Address".
            ElementProperties = new EthernetAddressProperties
            {
                addressType = ElementId,
                address = addressId
            };

            // Read once so that both model items registered below share the same dirty group.
            var dirtyGroupId = ParseDirtyGroupId(element);

            //Add model items
            m_Converter.ModelItems.AddModelOrDataItem(element, "AddressType", ElementId, controlScope, VALUE_TYPE.STRING, dirtyGroupId);
            // The id passed here is the same string stored in address above, which is what ties
            // the property to this model item.
            m_Converter.ModelItems.AddModelOrDataItem(element, "Address", addressId, controlScope, VALUE_TYPE.STRING, dirtyGroupId);
        }

        /// <summary>
        /// This method is used to parse the Json Controls.
        /// </summary>
        /// <returns>The object of type EthernetAddressConfig with all attribute set.</returns>
        protected override IConfig ParseConfig()
        {
            /// Parse the Configuration 
            object allowedPrivateIPAddressRange = null;
            // With false the helper yields either a plain string or a ConfigurationValue, so the
            // result is held as object and the branches below decide what it becomes.
            object allowedPrivateIPAddressRangeValue = ParseAttributeString("AllowedPrivateIPAddressRange", false);
            if (allowedPrivateIPAddressRangeValue is string)
            {
                // A literal value becomes integers, so "10, 172,192" trims to 10, 172 and 192. An
                // empty entry, such as one left by a trailing comma, or any text that is not a
                // whole number makes int.Parse throw.
                allowedPrivateIPAddressRange = ((string)allowedPrivateIPAddressRangeValue).Split(',').Select(item => int.Parse(item.Trim(), CultureInfo.InvariantCulture)).ToList();
            }
            else
            {
                // A bound value takes this path, and its binding names the model item whose
                // default holds the range text.
                if (allowedPrivateIPAddressRangeValue is ConfigurationValue && ((ConfigurationValue)allowedPrivateIPAddressRangeValue).binding != null)
                {
                    string bindingVal = ((ConfigurationValue)allowedPrivateIPAddressRangeValue).binding;
                    ModelItem modelItem = m_Converter.JsonRoot.model[bindingVal];
                    if (modelItem.defaultValue != null && modelItem.defaultValue is string defaultValue)
                    {
                        IList<int> rangeString = defaultValue.Split(',').Select(item => int.Parse(item.Trim(), CultureInfo.InvariantCulture)).ToList();
                        // The default is replaced in place, so a later pass over the same binding
                        // finds a list rather than a string and skips the conversion.
                        m_Converter.JsonRoot.model[bindingVal].defaultValue = rangeString;
                    }
                    // The config keeps the ConfigurationValue itself, so the integer list is
                    // reached through the model item, not through this field.
                    allowedPrivateIPAddressRange = allowedPrivateIPAddressRangeValue;
                }
                else
                {
                    // Any other value, including a ConfigurationValue without a binding, is passed
                    // on unchanged.
                    allowedPrivateIPAddressRange = allowedPrivateIPAddressRangeValue;
                }
            }          

            // Fields read by direct XAttribute casts come out null when the attribute is absent,
            // and they throw FormatException when the bool or int text is malformed.
            return new EthernetAddressConfig()
            {
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                forcingIndicator = ParseAttributeString("ForcingIndicator", true),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip", true),
                label = ParseAttributeString("Label", true),
                required = ParseAttributeBool("Required"),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
                addressTypeDisabled = ParseAttributeBool("AddressTypeDisabled"),
                allowedPrivateIPAddressRange = allowedPrivateIPAddressRange,
                hostNameHidden = ParseAttributeBool("HostNameHidden"),
                ipAddressHidden = ParseAttributeBool("IpAddressHidden"),
                privateNetworkHidden = ParseAttributeBool("PrivateNetworkHidden"),
            };
        }
        #endregion
    }
}

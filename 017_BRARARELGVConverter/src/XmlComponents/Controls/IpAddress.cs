/*
 * Converts an IP address control element into JSON. Parse registers one string model item named
 * after ElementId. ParseConfig builds the config and splits InvalidIpAddresses into a list of
 * trimmed strings, either in the attribute itself or in the default value of the model item it is
 * bound to.
 */
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.IpAddress;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    /// <summary>
    /// This class follows IEC and used for converting IEC IP Address Component to Json IP Address Component.
    /// </summary>
    internal class IpAddress : ControlBase
    {
        #region Constructors

        /// <summary>
        /// The control declares no fields, so construction only hands "RA_UDC_IP_ADDRESS" to the
        /// base class.
        /// </summary>
        internal IpAddress(GVConvertParser converter) : base(converter, "RA_UDC_IP_ADDRESS")
        {
            //Intentionally left empty   
        }
        #endregion

        #region Methods

        /// <summary>
        /// This method is used to parse the IEC XMl control.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="controlScope"></param>
        protected override void Parse(XElement element, CONTROL_SCOPE controlScope)
        {
            /// Parse the component

            //Populate the Js Component Properties
            ElementProperties = new IpAddressProperties
            {
                ipAddressValue = ElementId
            };

            // The dirty group id is read inline because this control registers a single model
            // item, and that id is the same ElementId stored in ipAddressValue.
            m_Converter.ModelItems.AddModelOrDataItem(element, "IpAddressValue", ElementId,
                controlScope,
                VALUE_TYPE.STRING, ParseDirtyGroupId(element));
        }

        /// <summary>
        /// This method is used to parse the Json Controls.
        /// </summary>
        /// <returns>The object of type IpAddressConfig with all attribute set.</returns>
        protected override IConfig ParseConfig()
        {
            /// Parse the Configuration 
            object invalidIpAddresses = null;
            // The result is either a literal string or a ConfigurationValue, so it is kept as
            // object until the branches below settle its form.
            object invalidIpAddressesValue = ParseAttributeString("InvalidIpAddresses", false);
            if (invalidIpAddressesValue is string)
            {
                invalidIpAddresses = ((string)invalidIpAddressesValue).Split(',').Select(item => item.Trim()).ToList();
            }
            else
            {
                // Only a ConfigurationValue that carries a binding comes here, and the binding
                // names the model item whose default holds the address list.
                if (invalidIpAddressesValue is ConfigurationValue && ((ConfigurationValue)invalidIpAddressesValue).binding != null)
                {
                    string bindingVal = ((ConfigurationValue)invalidIpAddressesValue).binding;
                    ModelItem modelItem = m_Converter.JsonRoot.model[bindingVal];
                    // Only a string default is split, so a default that is already a list is left
                    // as it is.
                    if (modelItem.defaultValue != null && modelItem.defaultValue is string defaultValue)
                    {
                        IList<string> rangeString = defaultValue.Split(',').Select(item => item.Trim()).ToList();
                        // Writing the list back makes the model default take the same shape as a
                        // literal value. After that it is no longer a string, so the split runs at
                        // most once per model item.
                        m_Converter.JsonRoot.model[bindingVal].defaultValue = rangeString;
                    }
                    // The config stores the binding object rather than the list, so consumers
                    // reach the addresses through the model.
                    invalidIpAddresses = invalidIpAddressesValue;
                }
                else
                {
                    // Null or a ConfigurationValue without a binding is passed on as-is.
                    invalidIpAddresses = invalidIpAddressesValue;
                }
            }

            // Attributes read by direct casts become null when absent and throw FormatException
            // when the bool or int text is malformed.
            return new IpAddressConfig()
            {
                label = ParseAttributeString("Label", true),
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                forcingIndicator = ParseAttributeString("ForcingIndicator", true),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip", true),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                invalidIpAddresses = invalidIpAddresses,
                required = ParseAttributeBool("Required"),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
            };
        }
        #endregion
    }
}

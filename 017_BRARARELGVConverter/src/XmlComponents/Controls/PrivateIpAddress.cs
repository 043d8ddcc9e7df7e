/*
 * Converts a private IP address control element into JSON. Parse registers one string model item
 * keyed by ElementId with the element's dirty group. ParseConfig reads AllowedRange and turns a
 * comma-separated list into integers, either in the attribute itself or in the default value of
 * the model item it is bound to. It then gathers the remaining configuration attributes.
 */
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.PrivateIpAddress;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    /// <summary>
    /// This class follows IEC and used for converting IEC Private IP Address Component to Json Private Ip Address 
    /// Component.
    /// </summary>
    internal class PrivateIpAddress : ControlBase
    {
        #region Constructors

        /// <summary>
        /// No fields are declared, so the constructor only passes "RA_UDC_PRIVATE_IP_ADDRESS" to
        /// the base class.
        /// </summary>
        internal PrivateIpAddress(GVConvertParser converter) : 
            base(converter, "RA_UDC_PRIVATE_IP_ADDRESS")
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
            ElementProperties = new PrivateIpAddressProperties
            {
                ipAddressValue = ElementId
            };
            // The model item id equals the ipAddressValue set just above, which links the property
            // to this item.
            m_Converter.ModelItems.AddModelOrDataItem(element, "IpAddressValue", ElementId, controlScope,
                VALUE_TYPE.STRING, ParseDirtyGroupId(element));
        }

        /// <summary>
        /// This method is used to parse the Json Controls.
        /// </summary>
        /// <returns>The object of type PrivateIpAddressConfig with all attribute set.</returns>
        protected override IConfig ParseConfig()
        {
            /// Parse the Configuration 
            object allowedRange = null;
            // Passing false lets the helper return either a literal string or a
            // ConfigurationValue, hence the object type.
            object allowedRangeValue = ParseAttributeString("AllowedRange", false);
            if (allowedRangeValue is string)
            {
                // A literal such as "10,172, 192" becomes the integers 10, 172 and 192. A blank
                // entry or any non-integer text makes int.Parse throw, and so does a number
                // outside the int range.
                allowedRange = ((string)allowedRangeValue).Split(',').Select(item => int.Parse(item.Trim(), CultureInfo.InvariantCulture)).ToList();
            }
            else
            {
                // A bound ConfigurationValue comes here, and its binding names the model item
                // holding the range text.
                if (allowedRangeValue is ConfigurationValue && ((ConfigurationValue)allowedRangeValue).binding != null)
                {
                    string bindingVal = ((ConfigurationValue)allowedRangeValue).binding;
                    ModelItem modelItem = m_Converter.JsonRoot.model[bindingVal];
                    // Only a string default is converted, so a default that is already a list, as
                    // left by an earlier call for the same binding, stays untouched.
                    if (modelItem.defaultValue != null && modelItem.defaultValue is string defaultValue)
                    {
                        IList<int> rangeString = defaultValue.Split(',').Select(
                            item => int.Parse(item.Trim(), CultureInfo.InvariantCulture)).ToList();
                        // The integer list replaces the string default in the model, matching the
                        // form a literal AllowedRange gets.
                        m_Converter.JsonRoot.model[bindingVal].defaultValue = rangeString;
                    }
                    // The config keeps the binding object, not the parsed list.
                    allowedRange = allowedRangeValue;
                }
                else
                {
                    // Null or an unbound ConfigurationValue is passed on unchanged.
                    allowedRange = allowedRangeValue;
                }
            }
           
            // Direct attribute casts give null when the attribute is absent and throw
            // FormatException on malformed bool or int text.
            return new PrivateIpAddressConfig()
            {
                label = ParseAttributeString("Label", true),
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                forcingIndicator = ParseAttributeString("ForcingIndicator", true),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip", true),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                allowedRange = allowedRange,
                required = ParseAttributeBool("Required"),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
            };
        }
        #endregion
    }
}

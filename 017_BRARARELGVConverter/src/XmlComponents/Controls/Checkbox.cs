/*
 * Maps a checkbox XML element to JSON properties, a BOOLEAN model or data item for its checked
 * state, and a config built from its Configuration attributes.
 */
#region Using Directives
using System;
using System.Xml.Linq;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.Checkbox;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
#endregion
namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    internal class Checkbox : ControlBase
    {
        internal Checkbox(GVConvertParser converter) : base(converter, "RA_UDC_CHECKBOX")
        {
        }

        protected override void Parse(XElement element, ENUMS.CONTROL_SCOPE controlScope)
        {

            // checkedValue carries ElementId, the same key under which the CheckedValue binding is
            // registered below, typed as BOOLEAN and tied to the element's dirty group id.
            this.ElementProperties = new CheckboxProperties()
            {
                checkedValue = this.ElementId
            };

            m_Converter.ModelItems.AddModelOrDataItem(element, "CheckedValue", this.ElementId, controlScope, ENUMS.VALUE_TYPE.BOOLEAN, this.ParseDirtyGroupId(element));

        }

        protected override IConfig ParseConfig()
        {

            // The label, forcing indicator, badge text, badge value, badge cap and title
            // attributes go through ParseAttributeString with true. Flags and layout attributes
            // are plain casts that yield null when absent. A present DirtyFlag or TabOrder that is
            // not a valid boolean or integer makes its cast throw FormatException.
            CheckboxConfig config = new CheckboxConfig()

            {

                label = this.ParseAttributeString("Label", true),
                dirtyFlag = (bool?)this.m_Configuration.Attribute("DirtyFlag"),
                immediateCommitArrowFlag = (bool?)this.m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                tabOrder = (int?)this.m_Configuration.Attribute("TabOrder"),
                forcingIndicator = this.ParseAttributeString("ForcingIndicator", true),
                forcingIndicatorTooltip = this.ParseAttributeString("ForcingIndicatorTooltip", true),
                indeterminateFlag = this.ParseAttributeBool("IndeterminateFlag"),
                blankWhenDisabled = this.ParseAttributeBool("BlankWhenDisabled"),
                maxWidth = (string)this.m_Configuration.Attribute("MaxWidth"),
                horizontalAlign = (string)this.m_Configuration.Attribute("HorizontalAlign"),
                badgeColor = (string)this.m_Configuration.Attribute("BadgeColor"),
                badgePosition = (string)this.m_Configuration.Attribute("BadgePosition"),
                badgeSize = (string)this.m_Configuration.Attribute("BadgeSize"),
                badgeTooltipText = this.ParseAttributeString("BadgeTooltipText", true),
                badgeValue = this.ParseAttributeString("BadgeValue", true),
                badgeCap = this.ParseAttributeString("BadgeCap", true),
                title = this.ParseAttributeString("Title", true)

            };

            return config;

        }

    }
}

/*
 * Converts a radio button group XML element into control properties, two registered model or data
 * items and a RadioButtonsConfig. Parse binds the item list to the bare ElementId and the chosen
 * option to ElementId plus "_SelectedOption", registering the choice as an integer. ParseConfig
 * copies configuration attributes onto the config, with absent ones left null.
 */
using System.Xml.Linq;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.RadioButtons;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    internal class RadioButtons : ControlBase
    {
        internal RadioButtons (GVConvertParser converter) : base(converter, "RA_UDC_RADIO_BUTTONS") {}

        protected override void Parse(XElement element, ENUMS.CONTROL_SCOPE controlScope)
        {
            // With ElementId "Shift" the items are bound to "Shift" and the chosen index to
            // "Shift_SelectedOption".
            string elementSelectedOption = ElementId + "_SelectedOption";
            ElementProperties = new RadioButtonsProperties
            {
                radioButtonItems = ElementId,
                selectedOption = elementSelectedOption
            };
            m_Converter.ModelItems.AddModelOrDataItem(element, "RadioButtonItems", ElementId, controlScope, ENUMS.VALUE_TYPE.STRING);
            // The selection alone gets the element's dirty group id; the item list is registered
            // as a plain string item.
            m_Converter.ModelItems.AddModelOrDataItem(element, "SelectedOption", elementSelectedOption, controlScope, ENUMS.VALUE_TYPE.INT, ParseDirtyGroupId(element));
        }

        protected override IConfig ParseConfig()
        {
            // ItemsPerColumn is read through ParseAttributeString rather than an int cast, so it
            // is kept in whatever form that helper returns.
            var radioButtonsConfig = new RadioButtonsConfig
            {
                label = ParseAttributeString("Label", true),
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                forcingIndicator = ParseAttributeString("ForcingIndicator", true),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip", true),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
                itemsPerColumn = ParseAttributeString("ItemsPerColumn", true)
            };
            return radioButtonsConfig;
        }
    }
}

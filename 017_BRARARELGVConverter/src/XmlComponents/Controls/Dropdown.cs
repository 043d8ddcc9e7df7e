/*
 * Converts a dropdown XML element into control properties, two registered model or data items and
 * a DropdownConfig. Parse derives two identifiers from ElementId. The bare id names the item list
 * and the "_SelectedItem" suffix names the selection. It stores both in the properties and
 * registers each with the converter's model items, the selection as an integer. ParseConfig maps
 * configuration attributes one to one onto the config object.
 */
using System.Xml.Linq;

using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.Dropdown;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    internal class Dropdown : ControlBase
    {
        internal Dropdown (GVConvertParser converter) : base(converter, "RA_UDC_DROPDOWN") {}

        protected override void Parse(XElement element, ENUMS.CONTROL_SCOPE controlScope)
        {
            // With ElementId "Mode" the list is bound to "Mode" and the chosen index to
            // "Mode_SelectedItem".
            string elementSelectedOption = ElementId + "_SelectedItem";
            ElementProperties = new DropdownProperties
            {
                listItems = ElementId,
                selectedItem = elementSelectedOption
            };
            m_Converter.ModelItems.AddModelOrDataItem(element, "ListItems", ElementId, controlScope, ENUMS.VALUE_TYPE.STRING);
            // Only the selected index is passed the element's dirty group id; the list item is
            // registered without one.
            m_Converter.ModelItems.AddModelOrDataItem(element, "SelectedItem", elementSelectedOption, controlScope, ENUMS.VALUE_TYPE.INT, ParseDirtyGroupId(element));
        }

        protected override IConfig ParseConfig()
        {
            // Nullable casts on XAttribute give null when the attribute is missing, so unset
            // options stay null instead of false or 0; a present but malformed value makes the
            // cast throw FormatException.
            var dropdownConfig = new DropdownConfig
            {
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                forcingIndicator = ParseAttributeString("ForcingIndicator", true),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip", true),
                label = ParseAttributeString("Label", true),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                cellComponentTooltip = ParseAttributeString("CellComponentTooltip", true),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
                isShowProgressDialog = (bool?)m_Configuration.Attribute("IsShowProgressDialog"),
                progressBarTitle = ReplaceElementVariable("ProgressBarTitle"),
                progressBarMessage = ReplaceElementVariable("ProgressBarMessage")
            };
            return dropdownConfig;
        }
    }
}

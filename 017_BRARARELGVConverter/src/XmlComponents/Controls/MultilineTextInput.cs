using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.MultilineTextInput;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System.Xml.Linq;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    /// <summary>
    /// This class follows IEC and used for converting IEC Multiline Text Input Component to Json Multiline Text 
    /// Input Component.
    /// </summary>
    internal class MultilineTextInput : ControlBase
    {
        #region Constructors

        internal MultilineTextInput(GVConvertParser converter) : base(converter,
            "RA_UDC_MULTILINE_TEXT_INPUT")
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
            ElementProperties = new MultilineTextInputProperties
            {
                multilineTextInputValue = ElementId
            };

            m_Converter.ModelItems.AddModelOrDataItem(element, "MultilineTextInputValue", ElementId, controlScope,
                VALUE_TYPE.STRING, ParseDirtyGroupId(element));
        }

        /// <summary>
        /// This method is used to parse the Json Controls.
        /// </summary>
        /// <returns>The object of type MultilineTextInputConfig with all attribute set.</returns>
        protected override IConfig ParseConfig()
        {
            /// Parse the Configuration 
            return new MultilineTextInputConfig()
            {
                label = ParseAttributeString("Label", true),
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                forcingIndicator = ParseAttributeString("ForcingIndicator", true),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip", true),
                wrapFlag = (bool?)m_Configuration.Attribute("WrapFlag"),
                maximumLength = ParseAttributeInt("MaximumLength"),
                rows = (int?)m_Configuration.Attribute("Rows"),
                required = ParseAttributeBool("Required"),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
            };
        }
        #endregion
    }
}

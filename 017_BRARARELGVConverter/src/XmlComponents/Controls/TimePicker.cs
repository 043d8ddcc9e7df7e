using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.TimePicker;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System.Xml.Linq;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    /// <summary>
    /// This class follows IEC and used for converting IEC Time Picker Component to Json Time Picker Component.
    /// </summary>
    internal class TimePicker : ControlBase
    {
        #region Constructors

        internal TimePicker(GVConvertParser converter) : base(converter, "RA_UDC_TIME_PICKER")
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
            ElementProperties = new TimePickerProperties
            {
                timeValue = ElementId
            };

            m_Converter.ModelItems.AddModelOrDataItem(element, "TimeValue", ElementId, controlScope,
                VALUE_TYPE.STRING, null);
        }

        /// <summary>
        /// This method is used to parse the Json Controls.
        /// </summary>
        /// <returns>The object of type TimePickerConfig with all attribute set.</returns>
        protected override IConfig ParseConfig()
        {
            /// Parse the Configuration 
            return new TimePickerConfig()
            {
                label = ParseAttributeString("Label", true),
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                forcingIndicator = ParseAttributeString("ForcingIndicator", true),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip", true),
                required = ParseAttributeBool("Required"),
                minTime = ParseAttributeString("MinTime", false),
                maxTime = ParseAttributeString("MaxTime", false),
                enableMilliseconds = ParseAttributeBool("EnableMilliseconds"),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                cellComponentTooltip = ParseAttributeString("CellComponentTooltip", true)
            };
        }
        #endregion
    }
}

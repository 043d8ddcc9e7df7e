using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.MultiDropdown;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System.Xml.Linq;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    /// <summary>
    /// This class follows IEC and used for converting IEC Multi-dropdown Component to Json Multi-dropdown Component.
    /// </summary>
    internal class MultiDropdown : ControlBase
    {
        #region Fields

        private static readonly Logger logger = Logger.GetLogger(typeof(MultiDropdown));
        #endregion
        #region Constructors

        internal MultiDropdown(GVConvertParser converter) : base(converter, "RA_UDC_MULTI_DROPDOWN")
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
            string valueId = ElementId + "_Value";

            //Populate the Js Component Properties
            ElementProperties = new MultiDropdownProperties
            {
                dropdownItems = ElementId,
                value = valueId
            };

            m_Converter.ModelItems.AddModelOrDataItem(element, "DropdownItems", ElementId, controlScope,
                VALUE_TYPE.STRING, null);
            m_Converter.ModelItems.AddModelOrDataItem(element, "Value", valueId, controlScope, VALUE_TYPE.STRING, ParseDirtyGroupId(element));
        }

        /// <summary>
        /// This method is used to parse the Json Controls.
        /// </summary>
        /// <returns>The object of type MultiDropdownConfig with all attribute set.</returns>
        protected override IConfig ParseConfig()
        {
            if ((string)m_Configuration.Attribute("MaxWidth") != null)
            {
                string errorMessage = ExceptionSupport.GetErrMessageFromAttribute(
                    "The attribute MaxWidth is not supported for Multi-dropdown component", null);
                throw ExceptionSupport.CreateLocatedException(logger, errorMessage, null);
            }

            /// Parse the Configuration 
            return new MultiDropdownConfig()
            {
                required = ParseAttributeBool("Required"),
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                forcingIndicator = ParseAttributeString("ForcingIndicator", true),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip", true),
                label = ParseAttributeString("Label", true),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                type = (string)m_Configuration.Attribute("Type"),
            };
        }
        #endregion
    }
}

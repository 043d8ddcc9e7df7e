using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.Icon;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System;
using System.Xml.Linq;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    /// <summary>
    /// This class follows iec and used for converting iec Icon Component to Json Icon Component.
    /// </summary>
    internal class Icon : ControlBase
    {
        #region Fields

        private static readonly Logger logger = Logger.GetLogger(typeof(Icon));
        #endregion
        #region Constructors

        internal Icon(GVConvertParser converter) : base(converter, "RA_UDC_ICON")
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
            ElementProperties = new IconProperties
            {
                iconText = ElementId,
            };

            m_Converter.ModelItems.AddModelOrDataItem(element, "IconText", ElementId, controlScope, VALUE_TYPE.STRING, null);
        }

        /// <summary>
        /// Parses the IEC Button Icon Element
        /// </summary>
        /// <param name="element">Indicates the IEC Button Icon XML Element</param>
        /// <returns>Returns the Parsed Button Icon Configuration</returns>
        internal IconConfig ProcessIconConfig(XElement element)
        {
            m_Configuration = element;
            return (IconConfig)ParseConfig();
        }

        /// <summary>
        /// This method is used to parse the Json Controls.
        /// </summary>
        /// <returns>The object of type IconConfig with all attribute set.</returns>
        protected override IConfig ParseConfig()
        {
            /// Parse the Configuration 
            IconConfig iconConfig = new IconConfig()
            {
                iconType = (string)m_Configuration.Attribute("IconType"),
                iconSize = (string)m_Configuration.Attribute("IconSize"),
                textType = (string)m_Configuration.Attribute("TextType"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
                tooltipMaxWidth = (int?)m_Configuration.Attribute("TooltipMaxWidth"),
                iconPosition = (string)m_Configuration.Attribute("IconPosition"),
                iconVerticalPosition = (string)m_Configuration.Attribute("IconVerticalPosition"),
            };

            iconConfig.iconId = ParseAttributeString("IconId", true);
            iconConfig.label = ParseAttributeString("Label", true);
            iconConfig.tooltipText = ParseAttributeString("TooltipText", true);

            if (!string.IsNullOrWhiteSpace(iconConfig.iconType) && iconConfig.iconType.Equals("CUSTOM", StringComparison.Ordinal))
            {
                // Throw error for missing iconId in case of IconType input as custom
                if (iconConfig.iconId == null)
                {
                    string errMsg = ExceptionSupport.GetErrMessageFromAttribute(" IconId not specified for CUSTOM Icon type.", null);
                    throw ExceptionSupport.CreateLocatedException(logger, errMsg, null);
                }
            }
            else if (!string.IsNullOrWhiteSpace(iconConfig.iconType) && !iconConfig.iconType.Equals("CUSTOM", StringComparison.Ordinal) && iconConfig.iconId != null)
            {
                // Throw error for not allowed iconId in case of IconType apart from custom
                string errMsg = ExceptionSupport.GetErrMessageFromAttribute(" IconId specified for Icon type other than CUSTOM.", null);
                throw ExceptionSupport.CreateLocatedException(logger, errMsg, null);
            }

            return iconConfig;
        }
        #endregion
    }
}

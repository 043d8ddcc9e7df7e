using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.StaticTextArea;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System.Xml.Linq;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    /// <summary>
    /// This class follows IEC and used for converting IEC Static Text Area Component to Json Static Text Area Component.
    /// </summary>
    internal class StaticTextArea : ControlBase
    {
        #region Constructors

        internal StaticTextArea(GVConvertParser converter) : 
            base(converter, "RA_UDC_STATIC_TEXT_AREA")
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
            ElementProperties = new StaticTextAreaProperties
            {
                content = ElementId,
            };

            m_Converter.ModelItems.AddModelOrDataItem(element, "Content", ElementId, controlScope,
                                                                VALUE_TYPE.STRING, null);
        }

        /// <summary>
        /// This method is used to parse the Json Controls.
        /// </summary>
        /// <returns>The object of type StaticTextAreaConfig with all attribute set.</returns>
        protected override IConfig ParseConfig()
        {
            /// Parse the Configuration 
            return new StaticTextAreaConfig()
            {
                label = ParseAttributeString("Label", true),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth")
            };
        }
        #endregion
    }
}

using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.Image;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System.Xml.Linq;
using static BRARAREL.GVConverter.Common.Constants;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    /// <summary>
    /// This class follows IEC and used for converting IEC Image Component to Json Image Component.
    /// </summary>
    internal class Image : ControlBase
    {
        #region Constructors

        internal Image(GVConvertParser converter) : base(converter, "RA_UDC_IMAGE")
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
            ElementProperties = new ImageProperties
            {
                imageSource = ElementId
            };

            m_Converter.ModelItems.AddModelOrDataItem(element, "ImageSource", ElementId, controlScope, VALUE_TYPE.STRING, null);
        }

        /// <summary>
        /// This method is used to parse the Json Controls.
        /// </summary>
        /// <returns>The object of type ImageConfig with all attribute set.</returns>
        protected override IConfig ParseConfig()
        {
            /// Parse the Configuration 
            return new ImageConfig()
            {
                maxWidth = (string)m_Configuration.Attribute("MaxWidth")
            };
        }
        #endregion
    }
}

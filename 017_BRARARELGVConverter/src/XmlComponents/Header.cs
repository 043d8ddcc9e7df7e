/*
 * Builds the schema-side description of a header component for a given owner kind. For ICON it
 * returns a Property of type RA_UDC_ICON with IconProperties as its editorProps. For TABLE it
 * returns a TableLayoutBodyItem of type Icon. In both cases the icon config comes from
 * Icon.ProcessIconConfig applied to the header element. Group.ProcessHeaderText calls the ICON
 * path and casts the result to Property.
 */
using System;
using System.Xml.Linq;
using BRARAREL.Common.Logging;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.Icon;
using BRARAREL.GVConverter.JsonComponents.Controls.Table;
using BRARAREL.GVConverter.XmlComponents.Controls;

namespace BRARAREL.GVConverter.XmlComponents
{
    /// <summary>
    /// This class contains methods for parsing header content.
    /// </summary>
    internal class Header
    {
        #region Attributes
        private GVConvertParser Converter { get; set; }
        /// <summary>
        /// Holds the object built by the latest ProcessHeader call on this instance, which is also
        /// its return value.
        /// </summary>
        private object HeaderProperties { get; set; }
        private static readonly Logger logger = Logger.GetLogger(typeof(Header));
        #endregion

        #region Methods
        /// <summary>
        /// Creates instance of class Header and saves Parser reference.
        /// </summary>
        /// <param name="converter">Parser object.</param>
        internal Header(GVConvertParser converter)
        {
            Converter = converter;
        }

        public object ProcessHeader(XElement headerElement, ENUMS.COMPONENTS_WITH_HEADER_TAG component, string displayText = "")
        {
            switch (component)
            {
                case ENUMS.COMPONENTS_WITH_HEADER_TAG.ICON:
                    Property property = new Property();
                    property.name = displayText;
                    // The category is read from the converter at call time, so the property
                    // belongs to whichever category is currently on the converter's category
                    // stack.
                    property.category = Converter.ActualCategory;
                    property.type = "RA_UDC_ICON";
                    var iconProperties = new IconProperties();
                    Icon icon = new Icon(Converter);
                    iconProperties.config = icon.ProcessIconConfig(headerElement);
                    // The same displayText serves as both the property name and the icon text;
                    // Group passes header text plus a HeaderIdInc suffix here.
                    iconProperties.iconText = displayText;
                    property.editorProps = iconProperties;
                    HeaderProperties = property;
                    break;
                case ENUMS.COMPONENTS_WITH_HEADER_TAG.TABLE:
                    var tableProperties = new ControlProperties();
                    Icon headerIcon = new Icon(Converter);
                    tableProperties.config = headerIcon.ProcessIconConfig(headerElement);
                    HeaderProperties = new TableLayoutBodyItem() { type = "Icon", @params = tableProperties };
                    break;
                // Any other component kind is only logged and no new object is built.
                default:
                    logger.Error($"Unsupported type {component}!");
                    break;
            }
            return HeaderProperties;
        }

        #endregion
    }
}

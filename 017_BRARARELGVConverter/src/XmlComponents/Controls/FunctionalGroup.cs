/*
 * Converts a functional group XML element, whose FunctionalGroupItems child holds other controls,
 * into properties that carry a list of those child controls. Each child is handed back to the
 * shared control parser in table scope and wrapped as a type plus its params. The group's own
 * value is then registered as a string model or data item with its dirty group id. ParseConfig
 * only copies a few attributes.
 */
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.FunctionalGroup;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System;
using System.Xml.Linq;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    internal class FunctionalGroup : ControlBase
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(FunctionalGroup));

        private FunctionalGroupItem m_functionalGroupItem;

        internal FunctionalGroup(GVConvertParser converter) : base(converter, "RA_UDC_FUNCTIONAL_GROUP")
        {
        }

        protected override void Parse(XElement element, CONTROL_SCOPE controlScope)
        {
            try
            {
                // A new container on each call keeps items from an earlier Parse of this instance
                // out of the new properties; the properties hold this same object, so they see
                // every item the loop below adds.
                m_functionalGroupItem = new();
                ElementProperties = new FunctionalGroupProperties
                {
                    functionalGroupValue = ElementId,
                    items = m_functionalGroupItem
                };

                foreach (var item in element.Element("FunctionalGroupItems").Elements())
                {
                    Area elementArea = null;
                    // Children are parsed with no area and in table scope, whatever scope the
                    // group itself was parsed in.
                    ParsedControl parsedItem = m_Converter.XmlControlParser.ParseControl(item, elementArea, -1, CONTROL_SCOPE.TABLE);
                    FunctionalGroupItemBody functionalGroupItem = new()
                    {
                        type = parsedItem.ElementType,
                        @params = parsedItem.ElementProperties
                    };
                    m_functionalGroupItem.AddFunctionalGroupItem(functionalGroupItem);
                }

                m_Converter.ModelItems.AddModelOrDataItem(element, "FunctionalGroupValue", ElementId, controlScope, VALUE_TYPE.STRING, ParseDirtyGroupId(element));
            }
            catch (ZalbeLorLocatedException e)
            {
                // A located error from a child is rethrown with its message located at this
                // group's ID attribute, and the original is kept as the inner exception; other
                // exception types pass through untouched.
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(e.Message, element.Attribute("ID")), e);
            }
        }

        protected override IConfig ParseConfig()
        {
            return
            new FunctionalGroupConfig()
            {
                label = ParseAttributeString("Label"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
            };
        }
    }
}

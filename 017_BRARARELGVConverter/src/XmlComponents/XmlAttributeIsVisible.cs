/*
 * Turns visibility attributes of an XML element into converter output in one of three forms: an
 * if-else schema property whose inner schema is then pushed onto the converter, a constant model
 * item holding the raw condition text, or a serialized expression string. A shared counter feeds
 * the hashed names; AddIsVisibleCondition increments it, while ParseIsVisible only reads it.
 * Errors without a location are rethrown with the location of the attribute involved.
 */
using System;
using System.Xml.Linq;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.Expressions;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.IfElse;

namespace BRARAREL.GVConverter.XmlComponents
{
    internal class XmlAttributeIsVisible
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(XmlAttributeIsVisible));

        private readonly GVConvertParser m_converter;
        /// <summary>
        /// Incremented only by AddIsVisibleCondition and appended to the condition text before
        /// hashing, so that the resulting names differ.
        /// </summary>
        internal int IsVissibleCounter { get; set; }

        internal XmlAttributeIsVisible(GVConvertParser converter)
        {
            m_converter = converter;
        }

        internal void AddIsVisibleCondition(XAttribute condition)
        {
            Property property = new Property
            {
                name = m_converter.GetHash(condition.Value + ++IsVissibleCounter),
            };
            IExprElement conditionParsedValue = Parser.ParseExpression(condition, m_converter, Parser.ExpressionType.UNDEFINED);
            IfElseProperties editorProps = new IfElseProperties
            {
                condition = JsonSerializer.Serialize(conditionParsedValue),
            };
            property.category = m_converter.ActualCategory;
            property.type = "RA_UDC_IF_ELSE";
            property.editorProps = editorProps;
            PropertyInnerSchema innerSchema = new PropertyInnerSchema();
            Schema schema = new Schema();
            innerSchema.schema = schema;
            property.AddInnerSchema(innerSchema);
            try
            {
                m_converter.AddSchemaProperty(property);
            }
            catch (ZalbeLorUnlocatedException e)
            {
                // Rethrown with the condition attribute's location so the error points at the XML.
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(e.CleanMessage, condition), e);
            }
            // Pushed only after the property was added; if AddSchemaProperty throws, no schema is
            // pushed.
            m_converter.PushSchema(schema);
        }

        internal void ParseIsVisible(XElement element, ENUMS.CONTROL_SCOPE controlScope)
        {
            XAttribute isVisible = element.Attribute("IsVisible");
            XAttribute isSupported = element.Attribute("IsSupported");

            if (isVisible != null || isSupported != null)
            {
                // A copy is modified so that the element's own attribute keeps its value.
                XAttribute isVisibleAttr = isVisible != null ? new XAttribute(isVisible) : new XAttribute(isSupported);
                if (isVisible != null && isSupported != null)
                {
                    // With both attributes present, the stored text is their OR, e.g. X and Y give
                    // (X)OR(Y).
                    isVisibleAttr.SetValue("(" + isVisible.Value + ")OR(" + isSupported.Value + ")");
                }
                // The counter is read but not incremented, so the name depends on the latest
                // AddIsVisibleCondition call, and two equal conditions between such calls hash to
                // the same name.
                string hashedName = m_converter.GetHash(isVisibleAttr.Value + IsVissibleCounter);
                // Stored as raw text in a constant model item rather than parsed as an expression.
                ModelItem updatingState = m_converter.Parser.ParseConstModelItem(isVisibleAttr.Value);
                try
                {
                    switch (controlScope)
                    {
                        case ENUMS.CONTROL_SCOPE.GENERAL:
                            m_converter.ModelItems.AddModelItem(hashedName, updatingState);
                            break;

                        case ENUMS.CONTROL_SCOPE.INDEXED_GROUP:
                            m_converter.XmlIndexedGroup.RootIndexedGroupItem.AddModelItem(hashedName, updatingState);
                            break;

                        default:
                            throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttributes("Invalid scope: " + controlScope, isVisible, isSupported));
                    }
                }
                catch (ZalbeLorLocatedException)
                {
                    throw;
                }
                catch (ZalbeLorUnlocatedException e)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttributes(e.CleanMessage, isVisible, isSupported), e);
                }
                catch (Exception e)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttributes(e.Message, isVisible, isSupported), e);
                }
            }
        }

        internal string ParseIsVisibleExpression(XElement element)
        {
            // Returns null when IsVisible is absent; IsSupported is not considered here.
            string result = null;
            XAttribute isVisibleAttr = element.Attribute("IsVisible");
            if (isVisibleAttr != null)
            {
                IExprElement isVisible = Parser.ParseExpression(isVisibleAttr, m_converter, Parser.ExpressionType.UNDEFINED);
                result = JsonSerializer.Serialize(isVisible);
            }
            return result;
        }
    }
}

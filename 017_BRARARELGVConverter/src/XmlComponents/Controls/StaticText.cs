/*
 * Converts an RA_UDC_STATIC_TEXT element into JSON in one of two forms. With a DisplayText
 * attribute, Parse binds one string item under ElementId. Otherwise it needs a DisplayTexts child:
 * it resolves the Value of each DisplayText through m_Converter.Parser, registers every result,
 * stores them as a list and adds a constant model item for ElementId. ParseConfig reads display
 * options into a StaticTextConfig shared by both forms.
 */
namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    using Base;
    using Common;
    using static Common.Constants;
    using BRARAREL.Common.Logging;
    using JsonComponents;
    using JsonComponents.Controls.StaticText;
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using static Common.Constants.ENUMS;

    /// <summary>
    /// Class for processing of Linx Grid View element RA_UDC_STATIC_TEXT and its subelements and attributes.
    /// Corresponds to StaticText.cs of XSLT parser.
    /// </summary>
    internal class StaticText : ControlBase
    {
        /// <summary> Logger. </summary>
        private static readonly Logger logger = BRARAREL.Common.Logging.Logger.GetLogger(typeof(StaticText));
        /// <summary>
        /// Constructor of StaticText object.
        /// </summary>
        /// <param name="converter">Converter class.</param>
        internal StaticText(GVConvertParser converter) : base(converter, XML_CONTROL_ELEMENT_TYPES.STATIC_TEXT) { }
        /// <inheritdoc/>
        protected override void Parse(XElement element, CONTROL_SCOPE controlScope)
        {
            // The attribute takes precedence: when it is present, any DisplayTexts child is not
            // read.
            if (element.Attribute("DisplayText") != null)
            {
                ElementProperties = new StaticTextProperties() { displayText = ElementId };

                m_Converter.ModelItems.AddModelOrDataItem(element, "DisplayText", ElementId, controlScope, VALUE_TYPE.STRING);
            }
            else
            {
                XElement displayTexts = element.Element("DisplayTexts");

                // With neither form present the element cannot be converted, so it fails with an
                // error located at the element.
                if (displayTexts == null)
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Static text element should either contain DisplayTexts element or DisplayText attribute", element));

                // An empty DisplayTexts child leaves this list empty, and the constant model item
                // is still added below.
                IList<string> texts = new List<string>();

                foreach (XElement displayText in displayTexts.Elements("DisplayText"))
                {
                    string text;

                    try
                    {
                        // A missing Value attribute throws NullReferenceException here, which the
                        // last handler wraps like any other error.
                        text = m_Converter.Parser.GetValue(displayText.Attribute("Value").Value);
                    }
                    catch(ZalbeLorLocatedException) // Catch thrown errors to stop them from being wrapped in ZalbeLorUnlocatedException
                    {
                        throw;
                    }
                    catch (ZalbeLorUnlocatedException ex)
                    {
                        // Unlocated parser errors are reported at this DisplayText's Value
                        // attribute, using CleanMessage rather than Message.
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(ex.CleanMessage, displayText.Attribute("Value")), ex);
                    }
                    catch (Exception ex)
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(ex.Message, displayText.Attribute("Value")), ex);
                    }

                    // The resolved text, not the raw attribute value, is registered as the item,
                    // and the same text goes into the list in document order.
                    m_Converter.ModelItems.AddModelOrDataItem(displayText, "Value", text, controlScope, VALUE_TYPE.STRING);

                    texts.Add(text);
                }

                // Here displayText holds a list, whereas the attribute form stores the single id
                // ElementId.
                ElementProperties = new StaticTextProperties() { displayText = texts };

                try
                {
                    // The constant model item for ElementId comes from ParseConstModelItem; errors
                    // here are located at the static text element itself rather than at one Value.
                    m_Converter.ModelItems.AddModelItem(ElementId, m_Converter.Parser.ParseConstModelItem(ElementId));
                }
                catch (ZalbeLorLocatedException) // Catch thrown errors to stop them from being wrapped in ZalbeLorUnlocatedException
                {
                    throw;
                }
                catch (ZalbeLorUnlocatedException ex)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(ex.CleanMessage, element), ex);
                }
                catch (Exception ex)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(ex.Message, element), ex);
                }
            }
        }
        /// <inheritdoc/>
        protected override IConfig ParseConfig()
        {
            // Nothing here depends on which DisplayText form was used; missing attributes read by
            // direct casts become null.
            return new StaticTextConfig
            {
                textType = (string)m_Configuration.Attribute("TextType"),
                labelPosition = (string)m_Configuration.Attribute("LabelPosition"),
                displayTextAlign = (string)m_Configuration.Attribute("DisplayTextAlign"),
                labelSpaceSize = (int?)m_Configuration.Attribute("LabelSpaceSize"),
                label = ParseAttributeString("Label"),
                allowMultiline = (bool?)m_Configuration.Attribute("AllowMultiline"),
                disableTruncate = (bool?)m_Configuration.Attribute("DisableTruncate"),
                unit = ParseAttributeString("Unit"),
                unitPosition = (string)m_Configuration.Attribute("UnitPosition"),
                isUnitSecondaryText = (bool?)m_Configuration.Attribute("IsUnitSecondaryText"),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
                cellComponentTooltip = ParseAttributeString("CellComponentTooltip"),
                maxLineCount = (int?)m_Configuration.Attribute("MaxLineCount"),
                forcingIndicator = ParseAttributeString("ForcingIndicator"),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip")
            };
        }
    }
}

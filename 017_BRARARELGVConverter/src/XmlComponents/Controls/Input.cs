/*
 * Converts an RA_UDC_INPUT grid view element into JSON. Parse binds the control's value to a
 * string model or data item keyed by the inherited ElementId, and ParseConfig reads the attributes
 * of m_Configuration into an InputConfig. The InputType attribute decides how Minimum and Maximum
 * are read. Absent or text types go through a check that they aren't used, real types read them as
 * doubles, and integer and boolean types read them as longs. A non-string InputType requires that
 * neither limit comes back as a plain string.
 */
namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    using Base;
    using Common;
    using static Common.Constants;
    using BRARAREL.Common.Logging;
    using JsonComponents;
    using JsonComponents.Controls.Input;
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using static Common.Constants.ENUMS;
    using static Common.Constants.INPUT_TYPE_CONFIGS;

    /// <summary>
    /// Class for processing of Linx Grid View element RA_UDC_INPUT and its subelements and attributes.
    /// Corresponds to Input.cs of XSLT parser.
    /// </summary>
    internal class Input : ControlBase
    {
        /// <summary> Logger. </summary>
        private static readonly Logger logger = BRARAREL.Common.Logging.Logger.GetLogger(typeof(Input));
        /// <summary>
        /// Constructor of Input object.
        /// </summary>
        /// <param name="converter">Converter class.</param>
        internal Input(GVConvertParser converter) : base(converter, XML_CONTROL_ELEMENT_TYPES.INPUT) { }
        /// <inheritdoc/>
        protected override void Parse(XElement element, CONTROL_SCOPE controlScope)
        {
            // The property holds ElementId, the same id under which the next line registers the
            // value, so the JSON control and its model item refer to one name.
            ElementProperties = new InputProperties() { inputValue = ElementId };

            // Registers the InputValue attribute as a string item under ElementId, in the dirty
            // group that ParseDirtyGroupId reads from the element.
            m_Converter.ModelItems.AddModelOrDataItem(element, "InputValue", ElementId, controlScope, VALUE_TYPE.STRING, ParseDirtyGroupId(element));
        }
        /// <inheritdoc/>
        protected override IConfig ParseConfig()
        {
            // The result is kept as object: null means no InputType, a string is a literal type
            // name checked against INPUT_TYPE_TYPES, and any other object takes the final branch.
            object inputType = ParseAttributeString("InputType", false);
            // Both limits stay null unless a numeric type or a non-string InputType sets them, and
            // they go into the config as they are.
            object minimum = null, maximum = null;

            if (inputType == null)
            {
                CheckInvalidMinimumMaximumAttributeUsage();
            }
            else if (inputType is string)
            {
                // A name outside INPUT_TYPE_TYPES is rejected by the else below with "Unsupported
                // input type" at the InputType attribute.
                if (INPUT_TYPE_TYPES.Contains(inputType))
                {
                    switch ((string)inputType)
                    {
                        case INPUT_TYPE_TEXT:
                            {
                                CheckInvalidMinimumMaximumAttributeUsage();
                                break;
                            }
                        // Real types read their limits as doubles, so a fractional bound such as
                        // -0.5 is kept; CheckMinimumMaximumLimits also receives the type name.
                        case INPUT_TYPE_NUMBER_REAL:
                        case INPUT_TYPE_NUMBER_UREAL:
                            {
                                minimum = ParseAttributeDouble("Minimum");
                                maximum = ParseAttributeDouble("Maximum");
                                CheckMinimumMaximumLimits(minimum, maximum, (string)inputType);
                                break;
                            }
                        // Integer types, and the boolean type too, read limits as longs; for
                        // example, UINT with Minimum="0" yields a long 0 that is passed on with
                        // the type name.
                        case INPUT_TYPE_NUMBER_SINT:
                        case INPUT_TYPE_NUMBER_UINT:
                        case INPUT_TYPE_NUMBER_DINT:
                        case INPUT_TYPE_NUMBER_LINT:
                        case INPUT_TYPE_NUMBER_USINT:
                        case INPUT_TYPE_NUMBER_UDINT:
                        case INPUT_TYPE_NUMBER_ULINT:
                        case INPUT_TYPE_NUMBER_INT:
                        case INPUT_TYPE_NUMBER_BOOLEAN:
                            {
                                minimum = ParseAttributeLong("Minimum");
                                maximum = ParseAttributeLong("Maximum");
                                CheckMinimumMaximumLimits(minimum, maximum, (string)inputType);
                                break;
                            }
                        // Reached only by a name that INPUT_TYPE_TYPES contains but no case here
                        // lists; it fails with "Unexpected input type" at the InputType attribute.
                        default:
                            {
                                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Unexpected input type", m_Configuration.Attribute("InputType")));
                            }
                    }
                }
                else
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Unsupported input type", m_Configuration.Attribute("InputType")));
                }
            }
            else
            {
                // When InputType is not a plain string, the limits are read the same way and must
                // not come back as plain strings, so a literal Minimum="5" fails while an absent
                // or non-string value passes.
                minimum = ParseAttributeString("Minimum", false);
                maximum = ParseAttributeString("Maximum", false);

                if (minimum != null && minimum is string)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Minimum does not use binding", m_Configuration.Attribute("Minimum")));
                }

                if (maximum != null && maximum is string)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Maximum does not use binding", m_Configuration.Attribute("Maximum")));
                }
            }

            // Some fields use the ParseAttribute helpers and others cast m_Configuration
            // attributes directly; a direct cast to a nullable type or string yields null for a
            // missing attribute, and a nullable cast throws FormatException for a value that
            // doesn't convert, e.g. TabOrder="x".
            return new InputConfig
            {
                label = ParseAttributeString("Label"),
                unit = ParseAttributeString("Unit"),
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                forcingIndicator = ParseAttributeString("ForcingIndicator"),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip"),
                inputType = inputType,
                maximumLength = ParseAttributeInt("MaximumLength"),
                decimalPlaces = ParseAttributeInt("DecimalPlaces"),
                minDecimalPlaces = (int?)m_Configuration.Attribute("MinDecimalPlaces"),
                maxDecimalPlaces = (int?)m_Configuration.Attribute("MaxDecimalPlaces"),
                inputValueAlign = (string)m_Configuration.Attribute("InputValueAlign"),
                displayType = ParseAttributeString("DisplayType", false),
                minimum = minimum,
                maximum = maximum,
                required = ParseAttributeBool("Required"),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
                computeMaximumLength = (bool?)m_Configuration.Attribute("ComputeMaximumLength"),
                underscoreOnSpace = (bool?)m_Configuration.Attribute("UnderscoreOnSpace"),
                minExponentShownAsNormal = (int?)m_Configuration.Attribute("MinExponentShownAsNormal"),
                maxExponentShownAsNormal = (int?)m_Configuration.Attribute("MaxExponentShownAsNormal"),
                allowedCharacters = (string)m_Configuration.Attribute("AllowedCharacters"),
                maxUnitWidth = (string)m_Configuration.Attribute("MaxUnitWidth"),
                pasteDisabled = (bool?)m_Configuration.Attribute("PasteDisabled"),
                cellComponentTooltip = ParseAttributeString("CellComponentTooltip"),
                isPassword = (bool?)m_Configuration.Attribute("IsPassword"),
                regexForInput = ParseAttributeString("RegexForInput")
            };
        }
    }
}

/*
 * Converts a spinner XML element into three numeric model items and a SpinnerConfig, and checks
 * the numeric range against the declared input type. Parse stores the raw Minimum and Maximum
 * attribute text in fields that ParseConfig reads later, so ParseConfig depends on Parse having
 * run first on the same instance. ParseConfig takes one of three paths. With no InputType it skips
 * range handling. A string InputType selects double or long parsing of the bounds for a limit
 * check. Any other InputType value requires both bounds to be bindings.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.Spinner;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using BRARAREL.SharedCommon;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    internal class Spinner : ControlBase
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Spinner));

        /// <summary>
        /// Raw Minimum attribute text, null when absent; written in Parse and consumed in
        /// ParseConfig.
        /// </summary>
        private string m_MinimumValue;
        private string m_MaximumValue;

        internal Spinner (GVConvertParser converter) : base(converter, "RA_UDC_SPINNER") {}

        protected override void Parse(XElement element, ENUMS.CONTROL_SCOPE controlScope)
        {
            // With ElementId "Temp" the bounds are bound to "Temp_Minimum" and "Temp_Maximum", and
            // the value itself to "Temp".
            string elementMin = ElementId + "_Minimum";
            string elementMax = ElementId + "_Maximum";

            m_MinimumValue = (string)element.Attribute("Minimum");
            m_MaximumValue = (string)element.Attribute("Maximum");

            ElementProperties = new SpinnerProperties
            {
                inputValue = ElementId,
                minimum = elementMin,
                maximum = elementMax,
            };

            // Only the input value carries the dirty group id, and all three items are registered
            // as doubles whatever InputType says.
            m_Converter.ModelItems.AddModelOrDataItem(element, "InputValue", ElementId, controlScope, ENUMS.VALUE_TYPE.DOUBLE, ParseDirtyGroupId(element));
            m_Converter.ModelItems.AddModelOrDataItem(element, "Minimum", elementMin, controlScope, ENUMS.VALUE_TYPE.DOUBLE);
            m_Converter.ModelItems.AddModelOrDataItem(element, "Maximum", elementMax, controlScope, ENUMS.VALUE_TYPE.DOUBLE);
        }

        protected override IConfig ParseConfig()
        {
            // The result is kept as object because it may be a string or another value, and the
            // branches below treat those two kinds differently.
            object inputType = ParseAttributeString("InputType", false);
            if (inputType != null)
            {
                if (inputType is string)
                {
                    // A string must be listed in INPUT_TYPE_TYPES. A listed type that the switch
                    // does not name reaches the default case and fails as unexpected, while an
                    // unlisted one fails as unsupported.
                    if (INPUT_TYPE_CONFIGS.INPUT_TYPE_TYPES.Contains<object>(inputType))
                    {
                        var cultureInfo = CultureInfo.InvariantCulture;
                        switch ((string)inputType)
                        {
                            case "NUMBER_REAL":
                            case "NUMBER_UREAL":
                                double nr0, nr1;
                                // Real types compare the bounds as doubles in invariant culture,
                                // so "0.5" parses regardless of locale. If either bound is missing
                                // or does not parse, the limit check is skipped without error.
                                if (double.TryParse(m_MinimumValue, NumberStyles.Float, cultureInfo, out nr0) && double.TryParse(m_MaximumValue, NumberStyles.Float, cultureInfo, out nr1))
                                {
                                    CheckMinimumMaximumLimits(nr0, nr1, (string)inputType);
                                }
                                break;
                            case "NUMBER_SINT":
                            case "NUMBER_UINT":
                            case "NUMBER_DINT":
                            case "NUMBER_LINT":
                            case "NUMBER_USINT":
                            case "NUMBER_UDINT":
                            case "NUMBER_ULINT":
                            case "NUMBER_INT":
                                long nl0, nl1;
                                // Integer types parse the bounds as long with NumberStyles.Float,
                                // which allows a leading sign and surrounding whitespace. A
                                // failure on either bound again just skips the check.
                                if (long.TryParse(m_MinimumValue, NumberStyles.Float, cultureInfo, out nl0) && long.TryParse(m_MaximumValue, NumberStyles.Float, cultureInfo, out nl1))
                                {
                                    CheckMinimumMaximumLimits(nl0, nl1, (string)inputType);
                                }
                                break;
                            default:
                                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Unexpected input type", m_Configuration.Attribute("InputType")));
                        }
                    }
                    else
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Unsupported input type", m_Configuration.Attribute("InputType")));
                    }
                }
                else
                {
                    // Here InputType is not a string, so both bounds must contain the first
                    // binding separator character; a missing bound fails the same way as a
                    // constant one.
                    if (m_MinimumValue == null || !m_MinimumValue.Contains(SharedConstants.GENERATED_XML_BINDING.SEPARATOR[0]))
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Minimum does not use binding", m_Configuration.Attribute("Minimum")));
                    if (m_MaximumValue == null || !m_MaximumValue.Contains(SharedConstants.GENERATED_XML_BINDING.SEPARATOR[0]))
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Maximum does not use binding", m_Configuration.Attribute("Maximum")));
                    // Input type is a modelitem, ignore Minimum & Maximum
                }
            }

            // Options map one to one from configuration attributes, and inputType is passed on
            // exactly as parsed, string or not.
            var spinnerConfig = new SpinnerConfig
            {
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                forcingIndicator = ParseAttributeString("ForcingIndicator", true),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip", true),
                label = ParseAttributeString("Label", true),
                stepValue = ParseAttributeDouble("StepValue"),
                disableInputFieldFlag = (bool?)m_Configuration.Attribute("DisableInputFieldFlag"),
                fixedDecimalPointDigit = (int?)m_Configuration.Attribute("FixedDecimalPointDigit"),
                numberPadding = (int?)m_Configuration.Attribute("NumberPadding"),
                unit = ParseAttributeString("Unit", true),
                inputValueAlign = (string)m_Configuration.Attribute("InputValueAlign"),
                showRangeHint = (bool?)m_Configuration.Attribute("ShowRangeHint"),
                required = ParseAttributeBool("Required"),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
                maxUnitWidth = (string)m_Configuration.Attribute("MaxUnitWidth"),
                inputType = inputType,
                cellComponentTooltip = ParseAttributeString("CellComponentTooltip", true),
                minDecimalPlaces = (int?)m_Configuration.Attribute("MinDecimalPlaces"),
                maxDecimalPlaces = (int?)m_Configuration.Attribute("MaxDecimalPlaces"),
                regexForInput = ParseAttributeString("RegexForInput", true),
                isImmediateUpdate = (bool?)m_Configuration.Attribute("IsImmediateUpdate")
            };
            return spinnerConfig;
        }
    }
}

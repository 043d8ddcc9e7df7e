/*
 * Converts a multi-select editable dropdown XML element into properties and config. Parse derives
 * three model keys from ElementId, for the input value, the list items and the selected item. It
 * registers each key as a string model or data item with the element's dirty group id. ParseConfig
 * uses InputType to decide how Minimum and Maximum are read and checked, then copies the remaining
 * attributes into the config.
 */
using Newtonsoft.Json.Linq;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.MultiSelectEditableDropdown;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System;
using System.Linq;
using System.Xml.Linq;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    internal class MultiSelectEditableDropdown : ControlBase
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(MultiSelectEditableDropdown));

        internal MultiSelectEditableDropdown(GVConvertParser converter) : base(converter, "RA_UDC_MULTI_SELECT_EDITABLE_DROPDOWN")
        {
        }

        protected override void Parse(XElement element, CONTROL_SCOPE controlScope)
        {
            // Suffixes give each item its own key: an ElementId of Dd1 yields Dd1_SelectedItem and
            // Dd1_ListItems next to Dd1 itself.
            string sectedItem = ElementId + "_SelectedItem";
            string listItems = ElementId + "_ListItems";
            ElementProperties = new MultiSelectEditableDropdownProperties
            {
                inputValue = ElementId,
                selectedItem = sectedItem,
                listItems = listItems,
            };

            // The three registrations are independent, and each one reads the dirty group id again
            // from the same element.
            m_Converter.ModelItems.AddModelOrDataItem(element, "InputValue", ElementId, controlScope, VALUE_TYPE.STRING, ParseDirtyGroupId(element));
            m_Converter.ModelItems.AddModelOrDataItem(element, "ListItems", listItems, controlScope, VALUE_TYPE.STRING, ParseDirtyGroupId(element));
            m_Converter.ModelItems.AddModelOrDataItem(element, "SelectedItem", sectedItem, controlScope, VALUE_TYPE.STRING, ParseDirtyGroupId(element));

        }

        protected override IConfig ParseConfig()
        {
            // InputType, and in the branches below Minimum, Maximum and DisplayType, are read with
            // replaceVariables false, unlike most other attributes here.
            object inputType = ParseAttributeString("InputType", replaceVariables: false);
            object minimum = null;
            object maximum = null;

            // With no InputType, minimum and maximum stay null in the config and only
            // CheckInvalidMinimumMaximumAttributeUsage runs.
            if (inputType == null)
            {
                CheckInvalidMinimumMaximumAttributeUsage();
            }
            else
            {
                if (inputType is string)
                {
                    // A string type must be in INPUT_TYPE_CONFIGS.INPUT_TYPE_TYPES or it is
                    // rejected as unsupported; a listed type that the switch does not handle falls
                    // to the default case and is rejected as unexpected.
                    if (INPUT_TYPE_CONFIGS.INPUT_TYPE_TYPES.Contains(inputType))
                    {
                        switch (inputType)
                        {
                            // TEXT takes no numeric bounds, so minimum and maximum stay null.
                            case "TEXT":
                                break;

                            // Real types read their bounds as doubles and integer types,
                            // NUMBER_BOOLEAN among them, as longs; both branches pass the type
                            // name to CheckMinimumMaximumLimits.
                            case "NUMBER_UREAL":
                            case "NUMBER_REAL":
                                {
                                    minimum = ParseAttributeDouble("Minimum");
                                    maximum = ParseAttributeDouble("Maximum");
                                    CheckMinimumMaximumLimits(minimum, maximum, (string)inputType);
                                    break;
                                }

                            case "NUMBER_SINT":
                            case "NUMBER_USINT":
                            case "NUMBER_INT":
                            case "NUMBER_UINT":
                            case "NUMBER_DINT":
                            case "NUMBER_UDINT":
                            case "NUMBER_LINT":
                            case "NUMBER_ULINT":
                            case "NUMBER_BOOLEAN":
                                {
                                    minimum = ParseAttributeLong("Minimum");
                                    maximum = ParseAttributeLong("Maximum");
                                    CheckMinimumMaximumLimits(minimum, maximum, (string)inputType);
                                    break;
                                }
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
                    // A non-string InputType reads Minimum and Maximum raw, and either one coming
                    // back as a plain string is rejected, so only absent or non-string values
                    // reach the config.
                    minimum = ParseAttributeString("Minimum", replaceVariables: false);
                    maximum = ParseAttributeString("Maximum", replaceVariables: false);

                    if (minimum != null && minimum is string)
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Minimum does not use binding", m_Configuration.Attribute("Minimum")));
                    }
                    if (maximum != null && maximum is string)
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Maximum does not use binding", m_Configuration.Attribute("Maximum")));
                    }
                }
            }

            // Explicit XAttribute casts such as (int?) and (bool?) give null for an absent
            // attribute and throw FormatException on text that does not convert.
            return new MultiSelectEditableDropdownConfig
            {
                label = ParseAttributeString("Label"),
                unit = ParseAttributeString("Unit"),
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                forcingIndicator = ParseAttributeString("ForcingIndicator"),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip"),
                inputType = inputType,
                decimalPlaces = ParseAttributeInt("DecimalPlaces"),
                minDecimalPlaces = (int?)m_Configuration.Attribute("MinDecimalPlaces"),
                maxDecimalPlaces = (int?)m_Configuration.Attribute("MaxDecimalPlaces"),
                maximumLength = ParseAttributeInt("MaximumLength"),
                minimum = minimum,
                maximum = maximum,
                inputValueAlign = (string)m_Configuration.Attribute("InputValueAlign"),
                displayType = ParseAttributeString("DisplayType", replaceVariables: false),
                required = ParseAttributeBool("Required"),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
                computeMaximumLength = (bool?)m_Configuration.Attribute("ComputeMaximumLength"),
                underscoreOnSpace = (bool?)m_Configuration.Attribute("UnderscoreOnSpace"),
                minExponentShownAsNormal = (int?)m_Configuration.Attribute("MinExponentShownAsNormal"),
                maxExponentShownAsNormal = (int?)m_Configuration.Attribute("MaxExponentShownAsNormal"),
                maxUnitWidth = (string)m_Configuration.Attribute("MaxUnitWidth"),
                pasteDisabled = (bool?)m_Configuration.Attribute("PasteDisabled"),
                allowedCharacters = (string)m_Configuration.Attribute("AllowedCharacters"),
                cellComponentTooltip = ParseAttributeString("CellComponentTooltip"),
                allowMultiple = ParseAttributeBool("AllowMultiple"),
                useSelectedValue = ParseAttributeBool("UseSelectedValue"),
            };
        }
    }
}

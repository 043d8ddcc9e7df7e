/*
 * Maps a bit picker XML element to JSON properties, a model or data item for its value, and a
 * validated config. Parse binds the value under ElementId and passes along the element's dirty
 * group id. ParseConfig branches on the InputType attribute. Without InputType it calls
 * CheckInvalidMinimumMaximumAttributeUsage. With a literal type name, Minimum and Maximum are
 * parsed as numbers, checked against that type and stored as strings. With any other InputType
 * form, string limits are rejected. DisplayType is then checked against the allowed bit picker
 * list before the config is assembled.
 */
#region Using Directives
using System;
using System.Linq;
using System.Xml.Linq;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.BitPicker;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using BRARAREL.Common.Logging;
#endregion
namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    internal class BitPicker : ControlBase
    {

        internal BitPicker(GVConvertParser converter) : base(converter, "RA_UDC_BIT_PICKER")
        {
        }

        protected override void Parse(XElement element, ENUMS.CONTROL_SCOPE controlScope)
        {

            this.ElementProperties = new BitPickerProperties()
            {
                bitPickerValue = this.ElementId

            };

            m_Converter.ModelItems.AddModelOrDataItem(element, "BitPickerValue", this.ElementId, controlScope, ENUMS.VALUE_TYPE.STRING, this.ParseDirtyGroupId(element));

        }

        protected override IConfig ParseConfig()
        {


            // ParseAttributeString returns object rather than string. Below, a string result is
            // treated as a literal, and any other non-null result as the bound form.
            object inputType = this.ParseAttributeString("InputType", false);

            object objMinimum = null;
            object objMaximum = null;


            object displayType = this.ParseAttributeString("DisplayType", false);

            if (inputType == null)
            {
                CheckInvalidMinimumMaximumAttributeUsage();
            }
            else if (inputType is string)
            {

                // These are literal values since they are defined as literals by the InputType (ie DINT)
                switch ((string)inputType)
                {

                    // All of these integer types fit in long, so their limits are parsed as long;
                    // for example, InputType "DINT" with Minimum "-5" gives -5 before the limit
                    // check.
                    case "SINT":
                    case "UINT":
                    case "DINT":
                    case "BYTE":
                    case "WORD":
                    case "LINT":
                    case "USINT":
                    case "UDINT":
                    case "DWORD":
                    case "INT":
                        objMinimum = this.ParseAttributeLong("Minimum");
                        objMaximum = this.ParseAttributeLong("Maximum");
                        CheckMinimumMaximumLimits(objMinimum, objMaximum, (string)inputType);
                        break;

                    // ULINT values can exceed long.MaxValue, so its limits are parsed as ulong
                    // instead.
                    case "ULINT":
                        objMinimum = this.ParseAttributeUlong("Minimum");
                        objMaximum = this.ParseAttributeUlong("Maximum");
                        CheckMinimumMaximumLimits(objMinimum, objMaximum, (string)inputType);
                        break;

                    // Any other literal type name, such as BOOL or REAL, is rejected and the error
                    // is located at the InputType attribute.
                    default:
                        throw ExceptionSupport.CreateLocatedException(logger,
                         ExceptionSupport.GetErrMessageFromAttribute(
                             "Unsupported input type",
                             this.m_Configuration.Attribute("InputType")
                         )
                        );

                }

                // Numeric limits are turned back into strings for the JSON, so -5 becomes "-5",
                // and null limits stay null.
                objMinimum = objMinimum != null ? objMinimum.ToString() : null;
                objMaximum = objMaximum != null ? objMaximum.ToString() : null;

            }
            else // assume the data type is from a model item, BOOL, INT, UINT, BYTE, WORD, etc
            {

                // When InputType is bound, the limits may come only in the non-string form; a
                // plain string Minimum or Maximum throws, located at that attribute.
                objMinimum = this.ParseAttributeString("Minimum", false);
                objMaximum = this.ParseAttributeString("Maximum", false);

                if (objMinimum != null && objMinimum is string)
                {
                    throw ExceptionSupport.CreateLocatedException(logger,
                     ExceptionSupport.GetErrMessageFromAttribute(
                         "Minimum does not use binding", this.m_Configuration.Attribute("Minimum")
                     )
                    );
                }

                if (objMaximum != null && objMaximum is string)
                {
                    throw ExceptionSupport.CreateLocatedException(logger,
                     ExceptionSupport.GetErrMessageFromAttribute(
                         "Maximum does not use binding",
                         this.m_Configuration.Attribute("Maximum")
                     )
                    );
                }

            }

            // A non-string DisplayType skips this check; only a literal name must appear in
            // BIT_PICKER_DISPLAY_TYPE.
            if (displayType is string && !DISPLAY_TYPE_CONFIGS.BIT_PICKER_DISPLAY_TYPE.Contains((string)displayType))
            {

                throw ExceptionSupport.CreateLocatedException(logger,
                 ExceptionSupport.GetErrMessageFromAttribute(
                     "Unsupported display type",
                     this.m_Configuration.Attribute("DisplayType")
                 )
                );

            }

            // minimum and maximum are strings when InputType is a literal. Otherwise they hold the
            // non-string values from ParseAttributeString, or null.
            BitPickerConfig config = new BitPickerConfig()
            {

                // XML

                label = this.ParseAttributeString("Label", true),
                blankWhenDisabled = this.ParseAttributeBool("BlankWhenDisabled"),
                dirtyFlag = (bool?)this.m_Configuration.Attribute("DirtyFlag"),
                immediateCommitArrowFlag = (bool?)this.m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                maxWidth = (string)this.m_Configuration.Attribute("MaxWidth"),
                tabOrder = (int?)this.m_Configuration.Attribute("TabOrder"),
                displayType = displayType,
                inputType = inputType,
                inputValueAlign = (string)this.m_Configuration.Attribute("InputValueAlign"),
                minimum = objMinimum,
                maximum = objMaximum,
                required = this.ParseAttributeBool("Required"),
                cellComponentTooltip = this.ParseAttributeString("CellComponentTooltip", true),
                forcingIndicator = this.ParseAttributeString("ForcingIndicator", true),
                forcingIndicatorTooltip = this.ParseAttributeString("ForcingIndicatorTooltip", true)

            };

            return config;

        }

        private readonly static Logger logger = Logger.GetLogger(typeof(BitPicker));
    }
}

/*
 * Turns a date picker XML element into its JSON properties and config. Parse registers the
 * control's value as a string model or data item named DateValue under ElementId, which the
 * properties also point at. ParseConfig parses MinDate and MaxDate only when they come back as
 * plain strings. It rejects a range whose lower bound is later than its upper bound, then copies
 * the attributes into the config.
 */
using Newtonsoft.Json.Linq;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.DatePicker;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System;
using System.Xml.Linq;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    internal class DatePicker : ControlBase
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(DatePicker));

        internal DatePicker(GVConvertParser converter) : base(converter, "RA_UDC_DATE_PICKER")
        {

        }

        /// <summary>
        /// The dateValue property and the registered DateValue item share ElementId, so both refer
        /// to the same key.
        /// </summary>
        protected override void Parse(XElement element, CONTROL_SCOPE controlScope)
        {
            ElementProperties = new DatePickerProperties()
            {
                dateValue = ElementId,
            };

            m_Converter.ModelItems.AddModelOrDataItem(element, "DateValue", ElementId, controlScope, VALUE_TYPE.STRING);
        }

        protected override IConfig ParseConfig()
        {
            // ParseExact needs the text to match this pattern exactly, spaces and slashes
            // included; with the invariant culture the month is its three-letter English
            // abbreviation.
            string dateFormat = "MMM / dd / yyyy";

            object minDate = ParseAttributeString("MinDate");
            object maxDate = ParseAttributeString("MaxDate");

            // The extreme defaults mark an unset bound: a bound left at its extreme makes the
            // range check below pass.
            DateTime minDateValue = DateTime.MinValue;
            DateTime maxDateValue = DateTime.MaxValue;

            // Any value that is not a string, null included, skips parsing and is passed to the
            // config unchanged.
            if (minDate is string)
            {
                try
                {
                    minDateValue = DateTime.ParseExact((string)minDate, dateFormat, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (FormatException e)
                {
                    // Only FormatException is caught; the parser's own message is logged, and a
                    // located error naming the MinDate attribute is thrown in its place.
                    logger.Error(e.Message);
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Invalid minDate, it should be in \"MMM / dd / yyyy\" format.", m_Configuration.Attribute("MinDate")));
                }
            }

            if (maxDate is string)
            {
                try
                {
                    maxDateValue = DateTime.ParseExact((string)maxDate, dateFormat, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (FormatException e)
                {
                    logger.Error(e.Message);
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Invalid maxDate, it should be in \"MMM / dd / yyyy\" format.", m_Configuration.Attribute("MaxDate")));
                }
            }

            // Throws only when both bounds were parsed and the minimum is later than the maximum;
            // equal dates pass, and if either bound was not parsed the check passes.
            if (!(minDateValue.CompareTo(DateTime.MinValue) <= 0 || maxDateValue.CompareTo(DateTime.MaxValue) >= 0 || minDateValue.CompareTo(maxDateValue) <= 0))
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("MinDate should be earlier than/equal to MaxDate.", m_Configuration.Attribute("MinDate")));
            }

            // minDate and maxDate go out as they were read, not as the parsed DateTime values.
            return new DatePickerConfig
            {
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                forcingIndicator = ParseAttributeString("ForcingIndicator"),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip"),
                label = ParseAttributeString("Label"),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
                required = ParseAttributeBool("Required"),
                minDate = minDate,
                maxDate = maxDate,
                displayFormat = ParseAttributeString("DisplayFormat"),
                cellComponentTooltip = ParseAttributeString("CellComponentTooltip")
            };
        }
    }
}

/*
 * Holds the optional configuration of an editable multi-select dropdown control. Every property is
 * nullable, so any property left unset stays null. Object-typed properties such as label, unit,
 * the limits, the decimal place counts, allowMultiple and useSelectedValue accept a value of any
 * type, while the others are limited to a bool, int or string.
 */
using BRARAREL.Common;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using System;

namespace BRARAREL.GVConverter.JsonComponents.Controls.MultiSelectEditableDropdown
{
    /// <summary>
    /// Represents a JSON structure containing config of MultiSelectEditableDropdown component.
    /// </summary>
    internal class MultiSelectEditableDropdownConfig : IConfig
    {
        public Object label { get; set; }
        public Object unit { get; set; }
        public bool? dirtyFlag { get; set; }
        public bool? immediateCommitArrowFlag { get; set; }
        public int? tabOrder { get; set; }
        public Object forcingIndicator { get; set; }
        public Object forcingIndicatorTooltip { get; set; }
        public Object inputType { get; set; }
        /// <summary>
        /// maximumLength and computeMaximumLength are separate properties, and nothing here links
        /// or checks them against each other.
        /// </summary>
        public Object maximumLength { get; set; }
        public Object decimalPlaces { get; set; }
        public Object minDecimalPlaces { get; set; }
        public Object maxDecimalPlaces { get; set; }
        public string inputValueAlign { get; set; }
        public Object displayType { get; set; }
        public Object minimum { get; set; }
        public Object maximum { get; set; }
        public Object required { get; set; }
        public Object blankWhenDisabled { get; set; }
        public string maxWidth { get; set; }
        public bool? computeMaximumLength { get; set; }
        public bool? underscoreOnSpace { get; set; }
        /// <summary>
        /// Both exponent bounds are plain nullable ints, and nothing here requires the minimum to
        /// be no greater than the maximum.
        /// </summary>
        public int? minExponentShownAsNormal { get; set; }
        public int? maxExponentShownAsNormal { get; set; }
        public string allowedCharacters { get; set; }
        public string maxUnitWidth { get; set; }
        public bool? pasteDisabled { get; set; }
        public Object cellComponentTooltip { get; set; }
        public Object allowMultiple { get; set; }
        public Object useSelectedValue { get; set; }
    }
}

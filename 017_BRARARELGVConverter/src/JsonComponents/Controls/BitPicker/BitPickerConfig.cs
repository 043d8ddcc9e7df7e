/*
 * Holds the optional configuration of a bit picker control as nullable or Object-typed properties,
 * so any property left unset stays null. Object-typed properties can take a value of any type,
 * while dirtyFlag and immediateCommitArrowFlag accept only a bool, tabOrder only an int, and
 * maxWidth and inputValueAlign only strings.
 */
using BRARAREL.Common;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using System;

namespace BRARAREL.GVConverter.JsonComponents.Controls.BitPicker
{
    /// <summary>
    /// Represents a JSON structure containing config of BitPicker component.
    /// </summary>
    internal class BitPickerConfig : IConfig
    {
        public Object label { get; set; }
        public Object blankWhenDisabled { get; set; }
        public bool? dirtyFlag { get; set; }
        public bool? immediateCommitArrowFlag { get; set; }
        public string maxWidth { get; set; }
        public int? tabOrder { get; set; }
        public Object displayType { get; set; }
        public Object inputType { get; set; }
        public string inputValueAlign { get; set; }
        public Object minimum { get; set; }
        public Object maximum { get; set; }
        public Object required { get; set; }
        public Object cellComponentTooltip { get; set; }
        public Object forcingIndicator { get; set; }
        public Object forcingIndicatorTooltip { get; set; }
    }
}

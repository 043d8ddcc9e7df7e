/*
 * Holds the optional configuration of a functional group control. Every property is nullable, so
 * an unset one stays null; label and blankWhenDisabled accept a value of any type.
 */
using BRARAREL.Common;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using System;

namespace BRARAREL.GVConverter.JsonComponents.Controls.FunctionalGroup
{
    /// <summary>
    /// Represents a JSON structure containing config of FunctionalGroup component.
    /// </summary>
    internal class FunctionalGroupConfig : IConfig
    {
        public Object label { get; set; }
        public int? tabOrder { get; set; }
        public string maxWidth { get; set; }
        public bool? dirtyFlag { get; set; }
        public Object blankWhenDisabled { get; set; }
    }
}

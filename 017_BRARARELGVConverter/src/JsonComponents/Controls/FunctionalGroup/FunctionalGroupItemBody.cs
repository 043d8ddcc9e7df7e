namespace BRARAREL.GVConverter.JsonComponents.Controls.FunctionalGroup
{
    /// <summary>
    /// Represents a JSON structure containing item body of FunctionalGroup component.
    /// </summary>
    internal class FunctionalGroupItemBody
    {
        public string type { get; set; }
        public ControlProperties @params { get; set; }
    }
}

namespace BRARAREL.GVConverter.JsonComponents.Controls.FunctionalGroup
{
    /// <summary>
    /// Represents a JSON structure containing properties of FunctionalGroup component.
    /// </summary>
    internal class FunctionalGroupProperties : ControlProperties
    {
        public string functionalGroupValue { get; set; }
        public FunctionalGroupItem items { get; set; }
    }
}

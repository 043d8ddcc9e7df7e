namespace BRARAREL.GVConverter.JsonComponents.Controls.BitPicker
{
    /// <summary>
    /// Represents a JSON structure containing properties of BitPicker component.
    /// </summary>
    internal class BitPickerProperties : ControlProperties
    {
        public string bitPickerValue { get; set; }
    }
}

using Newtonsoft.Json;

namespace BRARAREL.GVConverter.JsonComponents.Controls.MultiSelectEditableDropdown
{
    /// <summary>
    /// Represents a JSON structure containing properties of MultiSelectEditableDropdown component.
    /// </summary>
    internal class MultiSelectEditableDropdownProperties : ControlProperties
    {
        public string listItems { get; set; }        
        public string selectedItem { get; set; }
        public string inputValue { get; set; }
    }
}

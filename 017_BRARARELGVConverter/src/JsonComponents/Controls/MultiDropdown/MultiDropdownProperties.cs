using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.MultiDropdown
{
	[DataContract(Name = "GVControlProperties.MultiDropdown")]
	internal class MultiDropdownProperties : ControlProperties
	{
// keyValue will combine value and label, they will be split by comma
		[DataMember(Name = "dropdownItems", EmitDefaultValue = false)]
		public string dropdownItems { get; set; }

		// value ofe the choosen dropdown item
		[DataMember(Name = "value", EmitDefaultValue = false)]
		public string value { get; set; }

		public MultiDropdownProperties()
		{
		}
	}
}

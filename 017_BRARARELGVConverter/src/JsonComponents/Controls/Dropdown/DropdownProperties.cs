using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Dropdown
{
	[DataContract(Name = "GVControlProperties.Dropdown")]
	internal class DropdownProperties : ControlProperties
	{
		// listItems will be passed to client renderer as keyValue1[,keyValue2…] where keyValue will combine value and label, they will be splited by comma
		[DataMember(Name = "listItems", EmitDefaultValue = false)]
		public string listItems { get; set; }

		// An identifier for the selected drop down list item
		[DataMember(Name = "selectedItem", EmitDefaultValue = false)]
		public string selectedItem { get; set; }

		public DropdownProperties()
		{
		}
	}
}

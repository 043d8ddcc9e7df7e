using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.TransferList
{
	[DataContract(Name = "GVControlProperties.TransferList")]
	internal class TransferListProperties : ControlProperties
	{
		// A list of strings that have the name and value of an item on left side - name and value separared by a ':'
		[DataMember(Name = "leftItems", EmitDefaultValue = false)]
		public string leftItems { get; set; }
		// A list of strings that have the name and value of an item on right side - name and value separared by a ':'
		[DataMember(Name = "rightItems", EmitDefaultValue = false)]
		public string rightItems { get; set; }

		// A variable that has the value of the currently selected item
		[DataMember(Name = "selectedItem", EmitDefaultValue = false)]
		public string selectedItem { get; set; }

		// A variable that has the name/action for the operation to be performed with the selected item
		[DataMember(Name = "buttonAction", EmitDefaultValue = false)]
		public string buttonAction { get; set; }

		// A list of dropdown context menu items for each list items - name and value separared by a'',''
		[DataMember(Name = "contextMenuItems", EmitDefaultValue = false)]
		public string contextMenuItems { get; set; }

		// A variable that has the value of the currently selected context menu item
		[DataMember(Name = "selectedContextMenuItem", EmitDefaultValue = false)]
		public string selectedContextMenuItem { get; set; }

		public TransferListProperties()
		{
		}
	}
}

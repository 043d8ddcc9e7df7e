using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.ViewSpecialState
{
	[DataContract(Name = "GVControlStateItem.Default")]
	internal class StateItem
	{
		// State type of state item : defualt, warning, error, passed, failed
		[DataMember(Name = "type", EmitDefaultValue = false)]
		public string type { get; set; }

		// Icon type of state item : check, warning, error, info
		[DataMember(Name = "iconType", EmitDefaultValue = false)]
		public string iconType { get; set; }

		// Text for state item
		[DataMember(Name = "text", EmitDefaultValue = false)]
		public string text { get; set; }

		// Condition need to be evaluated to identify the visibility of state item
		[DataMember(Name = "condition", EmitDefaultValue = false)]
		public string condition { get; set; }

		// Action bar to be displayed on the control or not
		[DataMember(Name = "isActionBarVisible", EmitDefaultValue = false)]
		public bool isActionBarVisible { get; set; }

		// Action bar for this state item
		[DataMember(Name = "button", EmitDefaultValue = false)]
		public StateButton button { get; set; }

		// Source for image component
		[DataMember(Name = "imageSource", EmitDefaultValue = false)]
		public string imageSource { get; set; }
	}
}

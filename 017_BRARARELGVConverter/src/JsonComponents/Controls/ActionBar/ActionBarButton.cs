using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.ActionBar
{
	[DataContract(Name = "GVControlActionBarButton.ActionBarButton")]
	internal class ActionBarButton
	{
		// Id is a unique identifier which is consumed by UI application.
		[DataMember(Name = "id", EmitDefaultValue = false)]
		public string id { get; set; }

		// Label of the action button.
		[DataMember(Name = "label", EmitDefaultValue = false)]
		public string label { get; set; }
	 
		// Icon of the action button.
		[DataMember(Name = "icon", EmitDefaultValue = false)]
		public string icon { get; set; }

		// Group name
		[DataMember(Name = "group", EmitDefaultValue = false)]
		public string group { get; set; }

		// Tooltip text of the action button.
		[DataMember(Name = "tooltipText", EmitDefaultValue = false)]
		public string tooltipText { get; set; }

		// Disabled flag of the action button. Looks for input flag for disabled state of action button
		[DataMember(Name = "disabled", EmitDefaultValue = false)]
		public object disabled { get; set; }

		//The keyboard tabulation order of action button.
		[DataMember(Name = "tabIndex", EmitDefaultValue = false)]
		public int? tabIndex { get; set; }

		// Dictionary of clickActions ['ProgramActionName',...].
		[DataMember(Name = "clickActions", EmitDefaultValue = false)]
		public object clickActions { get; set; }
	}
}

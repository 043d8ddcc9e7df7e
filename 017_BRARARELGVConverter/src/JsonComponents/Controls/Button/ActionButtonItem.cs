using System;
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Button
{
	[DataContract(Name = "GVControlConfig.ActionButtonItem")]
	internal class ActionButtonItem
	{
		// The Name of the ProgramAction defined in the .action file of the designer.
		[DataMember(Name = "id", EmitDefaultValue = false)]
		public string id { get; set; }

		// Action Bar Config
		[DataMember(Name = "config", EmitDefaultValue = false)]
		public string config { get; set; }

		// Name of the action defined in the Actions folder to be taken when the button is clicked
		// If it has multiple actions to take, then they should be separated by commas
		[DataMember(Name = "clickActions", EmitDefaultValue = false)]
		public string clickActions { get; set; }

		// Indicate whether the button should behave as disabled or not.
		[DataMember(Name = "disabled", EmitDefaultValue = false)]
		public string disabled { get; set; }

		// Indicate whether the button should behave as visible or not.
		[DataMember(Name = "visible", EmitDefaultValue = false)]
		public string visible { get; set; }
	}
}

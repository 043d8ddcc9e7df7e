using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.MultiDropdown
{
	[DataContract(Name = "GVControlConfig.MultiDropdown")]
	internal class MultiDropdownConfig : IConfig
	{
		// The Optional Dirty Flag Logic for indicating when the data is "dirty" which may mean different things to different components.
		[DataMember(Name = "dirtyFlag", EmitDefaultValue = false)]
		public bool? dirtyFlag { get; set; }

		// The Optional Committed Indicator Logic for ensuring users select from a dropdown and then commit to the backend.
		[DataMember(Name = "immediateCommitArrowFlag", EmitDefaultValue = false)]
		public bool? immediateCommitArrowFlag { get; set; }

		// This determines the tab order of the control. A higher value will come second in the tab order.
		// A value that is 0 or negative will move it to the end of the tab order.  Components with equal
		// values will be moved to the end in the order they were inserted. The client renderer will use
		// the same logic. Caveat: while this affects tab order, accessibility overlays have a tab order independent of this implementation.
		[DataMember(Name = "tabOrder", EmitDefaultValue = false)]
		public int? tabOrder { get; set; }

		// Indicates whether to show a forcing indicator.  Typically used for setting the starting values.
		[DataMember(Name = "forcingIndicator", EmitDefaultValue = false)]
		public object forcingIndicator { get; set; }

		// A tooltip that is shown on the forcing indicator, if it is present.
		[DataMember(Name = "forcingIndicatorTooltip", EmitDefaultValue = false)]
		public object forcingIndicatorTooltip { get; set; }

		// The Label to display
		[DataMember(Name = "label", EmitDefaultValue = false)]
		public object label { get; set; }

		// When enable is false, content for this component will be blanked when true
		[DataMember(Name = "blankWhenDisabled", EmitDefaultValue = false)]
		public object blankWhenDisabled { get; set; }
		[DataMember(Name = "type", EmitDefaultValue = false)]
		public string type { get; set; }
		[DataMember(Name = "required", EmitDefaultValue = false)]
		public object required { get; set; }

		public MultiDropdownConfig()
		{
		}
	}
}

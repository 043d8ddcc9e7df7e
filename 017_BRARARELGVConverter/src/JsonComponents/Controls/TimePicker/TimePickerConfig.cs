using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.TimePicker
{
	[DataContract(Name = "GVControlConfig.TimePicker")]
	internal class TimePickerConfig : IConfig
	{
		// Indicates the maximum width of a component in column-relative width "#col".
		// If not set and spans are present in the layout, the maximum width is calculated to 'span' columns since spans are given relative to the 24 column grid.
		// If not set and no spans are present in the layout, the maximum width is calculated from the label width and 24 columns grid.
		[DataMember(Name = "maxWidth", EmitDefaultValue = false)]
		public string maxWidth { get; set; }

		// The Label to display
		[DataMember(Name = "label", EmitDefaultValue = false)]
		public object label { get; set; }

		// The Optional Dirty Flag Logic for indicating when the data is "dirty" which may mean different things to different components.
		[DataMember(Name = "dirtyFlag", EmitDefaultValue = false)]
		public bool? dirtyFlag { get; set; }

		// Optional flag to enable/display Milliseconds
		// If not set, milliseconds support will not be enabled
		// If set and value is:
		// 		1) "true": milliseconds support will be enabled
		// 		2) "false": milliseconds support will not be enabled
		[DataMember(Name = "enableMilliseconds", EmitDefaultValue = false)]
		public object enableMilliseconds { get; set; }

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
		[DataMember(Name = "required", EmitDefaultValue = false)]
		public object required { get; set; }
		[DataMember(Name = "maxTime", EmitDefaultValue = false)]
		public object maxTime { get; set; }
		[DataMember(Name = "minTime", EmitDefaultValue = false)]
		public object minTime { get; set; }

		// When enable is false, content for this component will be blanked when true
		[DataMember(Name = "blankWhenDisabled", EmitDefaultValue = false)]
		public object blankWhenDisabled { get; set; }
		[DataMember(Name = "cellComponentTooltip", EmitDefaultValue = false)]
		public object cellComponentTooltip { get; set; }

		public TimePickerConfig()
		{
		}
	}
}

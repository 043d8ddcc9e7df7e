using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.MultilineTextInput
{
	[DataContract(Name = "GVControlConfig.MultilineTextInput")]
	internal class MultilineTextInputConfig : IConfig
	{
		// The Label to display
		[DataMember(Name = "label", EmitDefaultValue = false)]
		public object label { get; set; }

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

		// If true, lines wrap at the right side of the textarea, lines are not statically linebroken.
		[DataMember(Name = "wrapFlag", EmitDefaultValue = false)]
		public bool? wrapFlag { get; set; }

		// The maximum number of characters that the user can enter. If not set will allow users to input all charactors.
		[DataMember(Name = "maximumLength", EmitDefaultValue = false)]
		public object maximumLength { get; set; }

		// Indicates how many rows of text to show i.e. allow vertical scrolling when there are more rows available.
		// If not set, will render all of the rows; if set but that number is missing, default is 2 rows.
		[DataMember(Name = "rows", EmitDefaultValue = false)]
		public int? rows { get; set; }
		[DataMember(Name = "required", EmitDefaultValue = false)]
		public object required { get; set; }

		// When enable is false, content for this component will be blanked when true
		[DataMember(Name = "blankWhenDisabled", EmitDefaultValue = false)]
		public object blankWhenDisabled { get; set; }

		// Indicates the maximum width of a component in column-relative width "#col".
		// If not set and spans are present in the layout, the maximum width is calculated to 'span' columns since spans are given relative to the 24 column grid.
		// If not set and no spans are present in the layout, the maximum width is calculated from the label width and 24 columns grid.
		[DataMember(Name = "maxWidth", EmitDefaultValue = false)]
		public string maxWidth { get; set; }

		public MultilineTextInputConfig()
		{
		}
	}
}

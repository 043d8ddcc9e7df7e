using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Spinner
{
	[DataContract(Name = "GVControlConfig.Spinner")]
	internal class SpinnerConfig : IConfig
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
		// If not present, the component will check the values metadata object passed to the renderer for a forcingIndicator
		[DataMember(Name = "forcingIndicator", EmitDefaultValue = false)]
		public object forcingIndicator { get; set; }

		// A tooltip that is shown on the forcing indicator, if it is present.
		[DataMember(Name = "forcingIndicatorTooltip", EmitDefaultValue = false)]
		public object forcingIndicatorTooltip { get; set; }

		// The Label to display
		[DataMember(Name = "label", EmitDefaultValue = false)]
		public object label { get; set; }
		[DataMember(Name = "stepValue", EmitDefaultValue = false)]
		public object stepValue { get; set; }
		[DataMember(Name = "disableInputFieldFlag", EmitDefaultValue = false)]
		public bool? disableInputFieldFlag { get; set; }
		[DataMember(Name = "fixedDecimalPointDigit", EmitDefaultValue = false)]
		public int? fixedDecimalPointDigit { get; set; }
		[DataMember(Name = "numberPadding", EmitDefaultValue = false)]
		public int? numberPadding { get; set; }
		[DataMember(Name = "unit", EmitDefaultValue = false)]
		public object unit { get; set; }

		// The align-type of input value, whose possible values would be “left” and “right”
		// If not set, value will be aligned to the right.
		[DataMember(Name = "inputValueAlign", EmitDefaultValue = false)]
		public string inputValueAlign { get; set; }

		// Sets whether to show range errors before the control is changed by the user
		[DataMember(Name = "showRangeHint", EmitDefaultValue = false)]
		public bool? showRangeHint { get; set; }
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

		// Indicates the maximum width of a component in column-relative width "#col".
		// It is used for UnitLabel width.
		[DataMember(Name = "maxUnitWidth", EmitDefaultValue = false)]
		public string maxUnitWidth { get; set; }

		//Dynamic type input. "numeric" or "string".
		[DataMember(Name = "inputType", EmitDefaultValue = false)]
		public object inputType { get; set; }

		// Minumum decimal places. If value is supplied in plcLines metadata then this would override the metadata value.
		[DataMember(Name = "minDecimalPlaces", EmitDefaultValue = false)]
		public int? minDecimalPlaces { get; set; }

		// Maximum decimal places. This would limit the number of decimal place the user can input in spinner based numerical. 
		// If value is supplied in plcLines metadata then this would override the metadata value.
		[DataMember(Name = "maxDecimalPlaces", EmitDefaultValue = false)]
		public int? maxDecimalPlaces { get; set; }

		[DataMember(Name = "cellComponentTooltip", EmitDefaultValue = false)]
		public object cellComponentTooltip { get; set; }

		[DataMember(Name = "regexForInput", EmitDefaultValue = false)]
		public object regexForInput { get; set; }

		// Identify whether spinner is immediate update.
		// Immediate update will be used under ProgramDisplay to avoid data lost excetpion while download option be clicked.
		[DataMember(Name = "isImmediateUpdate", EmitDefaultValue = false)]
		public bool? isImmediateUpdate { get; set; }

		public SpinnerConfig()
		{
		}
	}
}

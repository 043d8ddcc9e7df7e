using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Input
{
	[DataContract(Name = "GVControlConfig.Input")]
	internal class InputConfig : IConfig
	{
		// The Label to display
		[DataMember(Name = "label", EmitDefaultValue = false)]
		public object label { get; set; }

		// The Unit to display
		[DataMember(Name = "unit", EmitDefaultValue = false)]
		public object unit { get; set; }

		// The Optional Dirty Flag Logic for indicating when the data is "dirty" which may mean different things to different components.
		[DataMember(Name = "dirtyFlag", EmitDefaultValue = false)]
		public bool? dirtyFlag { get; set; }

		// The Optional Committed Indicator Logic for ensuring users select from a dropdown and then commit to the backend
		[DataMember(Name = "immediateCommitArrowFlag", EmitDefaultValue = false)]
		public bool? immediateCommitArrowFlag { get; set; }

		// This determines the tab order of the control. A higher value will come second in the tab order.
		// A value that is 0 or negative will move it to the end of the tab order.  Components with equal
		// values will be moved to the end in the order they were inserted. The client renderer will use
		// the same logic. Caveat: while this affects tab order, accessibility overlays have a tab order independent of this implementation.
		[DataMember(Name = "tabOrder", EmitDefaultValue = false)]
		public int? tabOrder { get; set; }

		// Indicates whether to show a forcing indicator. Typically used for setting the starting values.
		// If not present, the component will check the values metadata object passed to the renderer for a forcingIndicator
		[DataMember(Name = "forcingIndicator", EmitDefaultValue = false)]
		public object forcingIndicator { get; set; }       

		// A tooltip that is shown on the forcing indicator, if it is present.
		[DataMember(Name = "forcingIndicatorTooltip", EmitDefaultValue = false)]
		public object forcingIndicatorTooltip { get; set; }

		//Dynamic type input. "numeric" or "string".
		[DataMember(Name = "inputType", EmitDefaultValue = false)]
		public object inputType { get; set; }

		// The maximum charactors (inputType is string) or digits (inputType is numeric) allowed for InputField, override computeMaximumLength flag.
		// If not set, Maximum length is computed from the domain of values multiplied by the number of decimal places allowed.
		[DataMember(Name = "maximumLength", EmitDefaultValue = false)]
		public object maximumLength { get; set; }

		[DataMember(Name = "decimalPlaces", EmitDefaultValue = false)]
		public object decimalPlaces { get; set; }

		// Minumum decimalPlaces. If value is supplied in plcLines metadata then this would override the metadata value.
		[DataMember(Name = "minDecimalPlaces", EmitDefaultValue = false)]
		public object minDecimalPlaces { get; set; }

		// Maximum decimalPlaces. This would limit the number of decimal place the user can input in numerical. If value is supplied in plcLines metadata then this would override the metadata value.
		[DataMember(Name = "maxDecimalPlaces", EmitDefaultValue = false)]
		public object maxDecimalPlaces { get; set; }

		// The align-type of input value, whose possible values would be “left” and “right”
		// If not set, value will be aligned to Left.
		[DataMember(Name = "inputValueAlign", EmitDefaultValue = false)]
		public string inputValueAlign { get; set; }

		// Set the approach of input display. 
		// WYSIWYG is using String to store and display the input text. 
		// EXPONENT is using double to store and display the input text.
		// AUTO is checking whether the input number is out of display range. If true, use exponent, otherwise use WYSIWYG.
		// Options are "WYSIWYG", "EXPONENT" and "AUTO". 
		[DataMember(Name = "displayType", EmitDefaultValue = false)]
		public object displayType { get; set; }

		// If this is set, provide lower limit of range otherwise take the value from where domain of value is defined.
		[DataMember(Name = "minimum", EmitDefaultValue = false)]
		public object minimum { get; set; }

		// If this is set, provide upper limit of range otherwise take the value from where domain of value is defined.
		[DataMember(Name = "maximum", EmitDefaultValue = false)]
		public object maximum { get; set; }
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

		// Optional flag to enalbe or disable calculation of "maximumLength" dynamically based on the data type and the value range.
		[DataMember(Name = "computeMaximumLength", EmitDefaultValue = false)]
		public bool? computeMaximumLength { get; set; }

		// Indicates if the space character should be replaced by underscores “_“.
		[DataMember(Name = "underscoreOnSpace", EmitDefaultValue = false)]
		public bool? underscoreOnSpace { get; set; }

		// Number of digits in exponent to denote small values using normal notation, rest will be displayed using exponent notation
		// Null value will used the default value defined by the component
		[DataMember(Name = "minExponentShownAsNormal", EmitDefaultValue = false)]
		public int? minExponentShownAsNormal { get; set; }

		// Number of digits in exponent to denote large values using normal notation, rest will be displayed using exponent notation
		// Null value will used the default value defined by the component
		[DataMember(Name = "maxExponentShownAsNormal", EmitDefaultValue = false)]
		public int? maxExponentShownAsNormal { get; set; }

		// Input Characters restriction.
		// 1. If it is set, input characters will restricted to within allowedCharacters. The rest of the characters will be blocked.
		// 2. If it is not set, backend do not set any data value.
		// 3. If it is set as empty string(""), no allowed characters. 
		// It is revised from string to a valid character(s) check for frontend
		[DataMember(Name = "allowedCharacters", EmitDefaultValue = false)]
		public string allowedCharacters { get; set; }

		// Indicates the maximum width of a component in column-relative width "#col".
		// It is used for UnitLabel width.
		[DataMember(Name = "maxUnitWidth", EmitDefaultValue = false)]
		public string maxUnitWidth { get; set; }

		// Indicator to block paste in an inputField Box
		[DataMember(Name = "pasteDisabled", EmitDefaultValue = false)]
		public bool? pasteDisabled { get; set; }

		// Raw charactors need to be show as password if flag is true
		[DataMember(Name = "isPassword", EmitDefaultValue = false)]
		public bool? isPassword { get; set; }

		[DataMember(Name = "cellComponentTooltip", EmitDefaultValue = false)]
		public object cellComponentTooltip { get; set; }

		[DataMember(Name = "regexForInput", EmitDefaultValue = false)]
		public object regexForInput { get; set; }

		public InputConfig()
		{
		}
	}
}

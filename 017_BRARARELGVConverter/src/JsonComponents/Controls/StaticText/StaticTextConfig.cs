using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.StaticText
{
	[DataContract(Name = "GVControlConfig.StaticText")]
	internal class StaticTextConfig : IConfig
	{
		// Indicates visual appearance of control. One of "standard", "title","subTitle"
		[DataMember(Name = "textType", EmitDefaultValue = false)]
		public string textType { get; set; }

		// Indicates the position of the label, where supported. One of "top","left","hidden", "none",.
		[DataMember(Name = "labelPosition", EmitDefaultValue = false)]
		public string labelPosition { get; set; }

		// Choose where the text should be aligned: “left” ,”center”, “right”,default to be “left”
		[DataMember(Name = "displayTextAlign", EmitDefaultValue = false)]
		public string displayTextAlign { get; set; }

		// This is for left position.  How much room Field Design or other webapp should reserve for the label.
		// Ignored for top and is machine designed...the label will be sized to the needed room for the translated text.
		[DataMember(Name = "labelSpaceSize", EmitDefaultValue = false)]
		public int? labelSpaceSize { get; set; }

		// Text to display in empty overlay field.
		[DataMember(Name = "label", EmitDefaultValue = false)]
		public object label { get; set; }

		// If true,multiline input will be applicable
		[DataMember(Name = "allowMultiline", EmitDefaultValue = false)]
		public bool? allowMultiline { get; set; }

		// If true, the field shouldn't be truncated
		[DataMember(Name = "disableTruncate", EmitDefaultValue = false)]
		public bool? disableTruncate { get; set; }

		// If need to merge with stringtable string, this is used to construct the displayText string.
		[DataMember(Name = "translateParams", EmitDefaultValue = false)]
		public object translateParams { get; set; }

		[DataMember(Name = "unit", EmitDefaultValue = false)]
		public object unit { get; set; }

		// When enable is false, content for this component will be blanked when true
		[DataMember(Name = "blankWhenDisabled", EmitDefaultValue = false)]
		public object blankWhenDisabled { get; set; }

		// Indicates the maximum width of a component in column-relative width "#col".
		// If not set and spans are present in the layout, the maximum width is calculated to 'span' columns since spans are given relative to the 24 column grid.
		// If not set and no spans are present in the layout, the maximum width is calculated from the label width and 24 columns grid.
		[DataMember(Name = "maxWidth", EmitDefaultValue = false)]
		public string maxWidth { get; set; }

		[DataMember(Name = "maxLineCount", EmitDefaultValue = false)]
		public int? maxLineCount { get; set; }

		[DataMember(Name = "cellComponentTooltip", EmitDefaultValue = false)]
		public object cellComponentTooltip { get; set; }

		// Indicates whether to show a forcing indicator.  Typically used for setting the starting values.
		// If not present, the component will check the values metadata object passed to the renderer for a forcingIndicator
		[DataMember(Name = "forcingIndicator", EmitDefaultValue = false)]
		public object forcingIndicator { get; set; }

		// A tooltip that is shown on the forcing indicator, if it is present.
		// Indicates whether to show a forcing indicator.  Typically used for setting the starting values.
		// If not present, the component will check the values metadata object passed to the renderer for a forcingIndicatorTooltip
		[DataMember(Name = "forcingIndicatorTooltip", EmitDefaultValue = false)]
		public object forcingIndicatorTooltip { get; set; }

		// UnitPosition refers to getting unit display either left or right side of control, this is intended for small scale since there is no unit in backend js file,
		// Default all units are right from control, enmum are left and right
		[DataMember(Name = "unitPosition", EmitDefaultValue = false)]
		public string unitPosition { get; set; }

		// Property to identify if the unit from metadata needs to be treated as Secondary element.
		// If true then unit from metadata will be treated as Secondary element.(i.e. description of the value in primary element)
		// If not set or set to false then unit from metadata will be treated as primary element.(i.e. actual value)
		// Default is false.
		[DataMember(Name = "isUnitSecondaryText", EmitDefaultValue = false)]
		public bool? isUnitSecondaryText { get; set; }

		public StaticTextConfig()
		{
		}
	}
}

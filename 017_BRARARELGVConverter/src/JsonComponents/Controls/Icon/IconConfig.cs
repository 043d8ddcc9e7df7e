using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Icon
{
	[DataContract(Name = "GVControlConfig.Icon")]
	internal class IconConfig : IConfig
	{
		// Indicates visual style options of the control. One of "check", "warning", "error", "info", "enabled", "disabled","passed","failed" can be used.
		[DataMember(Name = "iconType", EmitDefaultValue = false)]
		public string iconType { get; set; }

		// Indicates visual size options of the control. One of "regular", "small","xSmall".
		[DataMember(Name = "iconSize", EmitDefaultValue = false)]
		public string iconSize { get; set; }

		// Indicates the content (text or icon or both text and icon) the widget should show. Styling of the text (size) is up to the rendering client. Can be used along with passedState instead and/or replacing of failedState given along with 'textType'.
		// Possible values - "onlyText", "onlyIcon", "iconFirst" or "textFirst" and also you can insert space by using underscore e.g. "Error_Log", "Error_Log_" on top of any of four options.
		[DataMember(Name = "textType", EmitDefaultValue = false)]
		public string textType { get; set; }

		[DataMember(Name = "maxWidth", EmitDefaultValue = false)]
		public string maxWidth { get; set; }

		[DataMember(Name = "iconId", EmitDefaultValue = false)]
		public object iconId { get; set; }

		// Text to display in empty overlay field.
		[DataMember(Name = "label", EmitDefaultValue = false)]
		public object label { get; set; }

		[DataMember(Name = "tooltipMaxWidth", EmitDefaultValue = false)]
		public int? tooltipMaxWidth { get; set; }

		[DataMember(Name = "tooltipText", EmitDefaultValue = false)]
		public object tooltipText { get; set; }

		// Indicates the position of the icon. Possible values - e,w,n,s
		// Actual position - "InlineEnd", "InlineStart", "BlockEnd", "BlockStart"
		[DataMember(Name = "iconPosition", EmitDefaultValue = false)]
		public string iconPosition { get; set; }

		// Indicates the vertical position of the icon. Possible values - "middle", "top", "bottom"
		[DataMember(Name = "iconVerticalPosition", EmitDefaultValue = false)]
		public string iconVerticalPosition { get; set; }

		public IconConfig()
		{
		}
	}
}

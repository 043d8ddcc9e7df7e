using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Badge
{
	[DataContract(Name = "GVControlConfig.Badge")]
	internal class BadgeConfig
	{
		// A BadgeX component can be overlaid on another component to show a colored numeric
		// value as shown in this screenshot:
		//
		//    https://www.visualstudio.com/en-us/docs/work/backlog/_shared/visual-studio-mobile/add-child-task-d15f61.png
		//
		// set badgeValue to show a badge whenever the badgeValue is not null.
		// Typically set this from the values metadata: number of open errors that this component recognizes.
		[DataMember(Name = "badgeValue", EmitDefaultValue = false)]
		public object badgeValue { get; set; }

		// Set badgeTooltipText to show a tooltip when hovering over badge.
		[DataMember(Name = "badgeTooltipText", EmitDefaultValue = false)]
		public object badgeTooltipText { get; set; }

		// Two values supported "left" and "right" to show the badge either of the field
		// If not set, badge would be right aligned to associated control
		[DataMember(Name = "badgePosition", EmitDefaultValue = false)]
		public string badgePosition { get; set; }

		// Two values supported : "regular" and "small" to define badge size
		// If not set, default size is "regular"
		[DataMember(Name = "badgeSize", EmitDefaultValue = false)]
		public string badgeSize { get; set; }

		// Allowed values: "critical", "informative", "neutral", "positive", "negative"
		// If not set, default color is "informative"
		[DataMember(Name = "badgeColor", EmitDefaultValue = false)]
		public string badgeColor { get; set; }

		// Badge count limit. If the badge value is higher than number max number then it will be capped to this number and display with '+' sign.
		// Eg : If Cap is set to 99 and number of errors is 125 then badge would display 99+
		[DataMember(Name = "badgeCap", EmitDefaultValue = false)]
		public object badgeCap { get; set; }
	}
}

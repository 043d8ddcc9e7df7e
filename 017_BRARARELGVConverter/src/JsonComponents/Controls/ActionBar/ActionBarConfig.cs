using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.ActionBar
{
	[DataContract(Name = "GVControlConfig.ActionBar")]
	internal class ActionBarConfig : IConfig
	{
		// Indicates the maximum width of a component in column-relative width "#col".
		// If not set and spans are present in the layout, the maximum width is calculated to 'span' columns since spans are given relative to the 24 column grid.
		// If not set and no spans are present in the layout, the maximum width is calculated from the label width and 24 columns grid.
		[DataMember(Name = "maxWidth", EmitDefaultValue = false)]
		public string maxWidth { get; set; }

		// This determines the tab order of the control. A higher value will come second in the tab order.
		// A value that is 0 or negative will move it to the end of the tab order.  Components with equal
		// values will be moved to the end in the order they were inserted. The client renderer will use
		// the same logic. Caveat: while this affects tab order, accessibility overlays have a tab order independent of this implementation.
		[DataMember(Name = "tabOrder", EmitDefaultValue = false)]
		public int? tabOrder { get; set; }

		// Indicate if the action buttons are to be displayed without a label
		// If this is not set or Flag is set to false, then buttons should be shown with a label
		[DataMember(Name = "hideLabels", EmitDefaultValue = false)]
		public bool? hideLabels { get; set; }

		// Indicate if the action bar buttons should be displayed without a tooltip
		[DataMember(Name = "disableTooltips", EmitDefaultValue = false)]
		public bool? disableTooltips { get; set; }

		// Indicate if the action bar buttons are to be shown without using the accelerator keys (e.g. Alt+C for Collapse all)
		[DataMember(Name = "disableAcceleratorKeys", EmitDefaultValue = false)]
		public bool? disableAcceleratorKeys { get; set; }
	}
}

using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Button
{
	[DataContract(Name = "GVControlConfig.Button")]
	internal class ButtonConfig : IConfig
	{
		// The Text value to place on the button.
		[DataMember(Name = "buttonText", EmitDefaultValue = false)]
		public string buttonText { get; set; }

		// Indicate what icon is to be displayed as an image with the button
		[DataMember(Name = "icon", EmitDefaultValue = false)]
		public string icon { get; set; }

		// If this flag is true, this button will be shown in the button bar or inside action bar based on the context otherwise button won’t be visible
		[DataMember(Name = "defaultAction", EmitDefaultValue = false)]
		public bool? defaultAction { get; set; }

		// The Optional Committed Indicator Logic for ensuring users select from a dropdown and then commit to the backend.
		[DataMember(Name = "immediateCommitArrowFlag", EmitDefaultValue = false)]
		public bool? immediateCommitArrowFlag { get; set; }

		// This determines the tab order of the control. A higher value will come second in the tab order.
		// A value that is 0 or negative will move it to the end of the tab order.  Components with equal
		// values will be moved to the end in the order they were inserted. The client renderer will use
		// the same logic. Caveat: while this affects tab order, accessibility overlays have a tab order independent of this implementation.
		[DataMember(Name = "tabOrder", EmitDefaultValue = false)]
		public int? tabOrder { get; set; }

		// Indicate the type of button ,typically primary or secondary, which will effect rendering of the button.
		// Possible values are as follows:
		// 	 primary
		//	 secondary
		//	 delete
		[DataMember(Name = "buttonType", EmitDefaultValue = false)]
		public string buttonType { get; set; }

		// Indicates the maximum width of a component in column-relative width "#col".
		// If not set and spans are present in the layout, the maximum width is calculated to 'span' columns since spans are given relative to the 24 column grid.
		// If not set and no spans are present in the layout, the maximum width is calculated from the label width and 24 columns grid.
		[DataMember(Name = "maxWidth", EmitDefaultValue = false)]
		public string maxWidth { get; set; }

		// Horizontal alignment of Button in its parent.
		// Possible values: left,right,center and fill
		// If not set, default will take "left"
		[DataMember(Name = "horizontalAlign", EmitDefaultValue = false)]
		public string horizontalAlign { get; set; }

		// Choose whether the button can fill available space.
		// True: the button will try to fit in the form's width, and will have scrollbar when it hits the boundary
		// False: the button will not fill available space, but will wrap text when it hits the boundary
		[DataMember(Name = "fillParent", EmitDefaultValue = false)]
		public bool? fillParent { get; set; }

		[DataMember(Name = "isShowProgressDialog", EmitDefaultValue = false)]
		public bool? isShowProgressDialog { get; set; }
		[DataMember(Name = "progressBarTitle", EmitDefaultValue = false)]
		public string progressBarTitle { get; set; }
		[DataMember(Name = "progressBarMessage", EmitDefaultValue = false)]
		public string progressBarMessage { get; set; }

		public ButtonConfig()
		{
		}
	}
}

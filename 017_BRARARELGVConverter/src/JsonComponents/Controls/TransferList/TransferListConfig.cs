using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.TransferList
{
	[DataContract(Name = "GVControlConfig.TransferList")]
	internal class TransferListConfig : IConfig
	{
		// The Optional Dirty Flag Logic for indicating when the data is "dirty" which may mean different things to different components.
		[DataMember(Name = "dirtyFlag", EmitDefaultValue = false)]
		public bool? dirtyFlag { get; set; }

		// This determines the tab order of the control. A higher value will come second in the tab order.
		// A value that is 0 or negative will move it to the end of the tab order.  Components with equal
		// values will be moved to the end in the order they were inserted. The client renderer will use
		// the same logic. Caveat: while this affects tab order, accessibility overlays have a tab order independent of this implementation.
		[DataMember(Name = "tabOrder", EmitDefaultValue = false)]
		public int? tabOrder { get; set; }
		[DataMember(Name = "required", EmitDefaultValue = false)]
		public object required { get; set; }
		[DataMember(Name = "leftLabel", EmitDefaultValue = false)]
		public object leftLabel { get; set; }
		[DataMember(Name = "rightLabel", EmitDefaultValue = false)]
		public object rightLabel { get; set; }
		[DataMember(Name = "addButtonDisabled", EmitDefaultValue = false)]
		public object addButtonDisabled { get; set; }
		[DataMember(Name = "removeButtonDisabled", EmitDefaultValue = false)]
		public object removeButtonDisabled { get; set; }
		[DataMember(Name = "upButtonDisabled", EmitDefaultValue = false)]
		public object upButtonDisabled { get; set; }
		[DataMember(Name = "downButtonDisabled", EmitDefaultValue = false)]
		public object downButtonDisabled { get; set; }
		[DataMember(Name = "maxRightItemsCount", EmitDefaultValue = false)]
		public int? maxRightItemsCount { get; set; }

		[DataMember(Name = "listHeight", EmitDefaultValue = false)]
		public string listHeight { get; set; }
		[DataMember(Name = "listWidth", EmitDefaultValue = false)]
		public string listWidth { get; set; }

		public TransferListConfig()
		{
		}
	}
}

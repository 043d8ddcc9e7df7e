using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.ActivityStatus
{
	[DataContract(Name = "GVControlConfig.ActivityStatus")]
	internal class ActivityStatusConfig : IConfig
	{
		// When enable is false, content for this component will be blanked when true
		[DataMember(Name = "blankWhenDisabled", EmitDefaultValue = false)]
		public object blankWhenDisabled { get; set; }

		// Indicates the maximum width of a component in column-relative width "#col".
		// If not set and spans are present in the layout, the maximum width is calculated to 'span' columns since spans are given relative to the 24 column grid.
		// If not set and no spans are present in the layout, the maximum width is calculated from the label width and 24 columns grid.
		[DataMember(Name = "maxWidth", EmitDefaultValue = false)]
		public string maxWidth { get; set; }

		public ActivityStatusConfig()
		{
		}
	}
}

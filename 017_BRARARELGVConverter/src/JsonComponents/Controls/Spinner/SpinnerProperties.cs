using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Spinner
{
	[DataContract(Name = "GVControlProperties.Spinner")]
	internal class SpinnerProperties : ControlProperties
	{
		// The Value to display
		[DataMember(Name = "inputValue", EmitDefaultValue = false)]
		public string inputValue { get; set; }

		// The minimum value that spinner would be allowed to input
		[DataMember(Name = "minimum", EmitDefaultValue = false)]
		public string minimum { get; set; }

		// The maximum value that spinner would be allowed to input
		[DataMember(Name = "maximum", EmitDefaultValue = false)]
		public string maximum { get; set; }

		public SpinnerProperties()
		{
		}
	}
}

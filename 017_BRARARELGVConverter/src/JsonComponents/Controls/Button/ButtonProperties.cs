/*
 * Data contract for a button's control properties, adding its click actions as one string, dropped
 * from output when null.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Button
{
	[DataContract(Name = "GVControlProperties.Button")]
	internal class ButtonProperties : ControlProperties
	{
		// Clicked Actions
		[DataMember(Name = "clickActions", EmitDefaultValue = false)]
		public string clickActions { get; set; }

		public ButtonProperties()
		{
		}
	}
}

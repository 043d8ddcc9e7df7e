/*
 * Static text control properties; displayText is typed object rather than string, and is omitted
 * when null.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.StaticText
{
	[DataContract(Name = "GVControlProperties.StaticText")]
	internal class StaticTextProperties : ControlProperties
	{
		// The text value to display
		[DataMember(Name = "displayText", EmitDefaultValue = false)]
		public object displayText { get; set; }

		public StaticTextProperties()
		{
		}
	}
}

/*
 * Data contract for an icon control's properties, adding the icon text as a string that is left
 * out when null.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Icon
{
	[DataContract(Name = "GVControlProperties.Icon")]
	internal class IconProperties : ControlProperties
	{
		// The text value to display
		[DataMember(Name = "iconText", EmitDefaultValue = false)]
		public string iconText { get; set; }

		public IconProperties()
		{
		}
	}
}

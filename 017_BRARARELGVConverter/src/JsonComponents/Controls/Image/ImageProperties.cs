/*
 * Data contract for an image control's properties, adding the image source as a string omitted
 * when null.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Image
{
	[DataContract(Name = "GVControlProperties.Image")]
	internal class ImageProperties : ControlProperties
	{
		// The Value to dispay in Image
		[DataMember(Name = "imageSource", EmitDefaultValue = false)]
		public string imageSource { get; set; }

		public ImageProperties()
		{
		}
	}
}

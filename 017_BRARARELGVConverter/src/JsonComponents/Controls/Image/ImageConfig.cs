/*
 * Image control config whose one member, maxWidth, is a string omitted from output when null.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Image
{
	[DataContract(Name = "GVControlConfig.Image")]
	internal class ImageConfig : IConfig
	{
		[DataMember(Name = "maxWidth", EmitDefaultValue = false)]
		public string maxWidth { get; set; }

		public ImageConfig()
		{
		}
	}
}

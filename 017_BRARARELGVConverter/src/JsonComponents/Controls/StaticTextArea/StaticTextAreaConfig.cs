/*
 * Config for a static text area, with a label of type object and a maxWidth string; either is
 * omitted from output when null.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.StaticTextArea
{
	[DataContract(Name = "GVControlConfig.StaticTextArea")]
	internal class StaticTextAreaConfig : IConfig
	{
		// The Label to display
		[DataMember(Name = "label", EmitDefaultValue = false)]
		public object label { get; set; }
		[DataMember(Name = "maxWidth", EmitDefaultValue = false)]
		public string maxWidth { get; set; }

		public StaticTextAreaConfig()
		{
		}
	}
}

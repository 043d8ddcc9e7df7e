using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.StaticTextArea
{
	[DataContract(Name = "GVControlProperties.StaticTextArea")]
	internal class StaticTextAreaProperties : ControlProperties
	{
		// The Value to dispay in the text area
		[DataMember(Name = "content", EmitDefaultValue = false)]
		public string content { get; set; }

		public StaticTextAreaProperties()
		{
		}
	}
}

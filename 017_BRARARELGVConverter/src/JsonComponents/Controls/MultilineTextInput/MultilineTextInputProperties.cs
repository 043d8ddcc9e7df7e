/*
 * Data contract for a multiline text input's control properties, adding its text value as a
 * string, omitted from output when null.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.MultilineTextInput
{
	[DataContract(Name = "GVControlProperties.MultilineTextInput")]
	internal class MultilineTextInputProperties : ControlProperties
	{
		// The Value to dispay in InputField
		[DataMember(Name = "multilineTextInputValue", EmitDefaultValue = false)]
		public string multilineTextInputValue { get; set; }

		public MultilineTextInputProperties()
		{
		}
	}
}

/*
 * Data contract for an input field's control properties, adding the displayed value as a string
 * omitted when null.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Input
{
	[DataContract(Name = "GVControlProperties.Input")]
	internal class InputProperties : ControlProperties
	{
		// The Value to dispay in InputField
		[DataMember(Name = "inputValue", EmitDefaultValue = false)]
		public string inputValue { get; set; }

		public InputProperties()
		{
		}
	}
}

/*
 * Data contract for a checkbox's control properties; checkedValue is a string, and while it is
 * null its key is left out.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Checkbox
{
	[DataContract(Name = "GVControlProperties.Checkbox")]
	internal class CheckboxProperties : ControlProperties
	{
		// One of "true" or "false".
		[DataMember(Name = "checkedValue", EmitDefaultValue = false)]
		public string checkedValue { get; set; }

		public CheckboxProperties()
		{
		}
	}
}

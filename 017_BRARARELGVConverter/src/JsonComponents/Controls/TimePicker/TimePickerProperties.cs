/*
 * Data contract for a time picker's control properties, adding the time value as a string omitted
 * when null.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.TimePicker
{
	[DataContract(Name = "GVControlProperties.TimePicker")]
	internal class TimePickerProperties : ControlProperties
	{
		// The Time Value to dispay
		[DataMember(Name = "timeValue", EmitDefaultValue = false)]
		public string timeValue { get; set; }

		public TimePickerProperties()
		{
		}
	}
}

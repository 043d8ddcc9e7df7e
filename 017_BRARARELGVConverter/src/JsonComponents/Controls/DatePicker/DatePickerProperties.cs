/*
 * Data contract for a date picker's control properties, carrying the date as a string that is
 * omitted when null.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.DatePicker
{
	[DataContract(Name = "GVControlProperties.DatePicker")]
	internal class DatePickerProperties : ControlProperties
	{
		// The Date Value to dispay
		[DataMember(Name = "dateValue", EmitDefaultValue = false)]
		public string dateValue { get; set; }

		public DatePickerProperties()
		{
	}
}
}

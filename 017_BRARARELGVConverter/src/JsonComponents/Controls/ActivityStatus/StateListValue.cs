using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.ActivityStatus
{
	[DataContract(Name = "GVControlStateListValue.StateListValue")]
	internal class StateListValue
	{
		//numeric value for each activity state
		[DataMember(Name = "value", EmitDefaultValue = false)]
		public int value { get; set; }

		//the state shown in designer
		[DataMember(Name = "label", EmitDefaultValue = false)]
		public string label { get; set; }

		//color of each states
		[DataMember(Name = "color", EmitDefaultValue = false)]
		public string color { get; set; }
	}
}

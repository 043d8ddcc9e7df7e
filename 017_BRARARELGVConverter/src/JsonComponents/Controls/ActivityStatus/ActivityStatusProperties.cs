using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.ActivityStatus
{
	[DataContract(Name = "GVControlProperties.ActivityStatus")]
	internal class ActivityStatusProperties : ControlProperties
	{
		[DataMember(Name = "activityState", EmitDefaultValue = false)]
		public string activityState { get; set; }

		// stateList will be passed to client renderer as value1:label1:color1[,value2:label2:color2…] where valueN:labelN:colorN will combine number value, label and color, they will be splited by comma
		[DataMember(Name = "stateList", EmitDefaultValue = false)]
		public string stateList { get; set; }

		public ActivityStatusProperties()
		{
		}
	}
}

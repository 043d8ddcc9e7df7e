using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Table
{
	[DataContract(Name = "GVControlProperties.Table")]
	internal class TableProperties : ControlProperties
	{
		// table's data which will be passed to client renderer as a serialized data
		[DataMember(Name = "data", EmitDefaultValue = false)]
		public string data { get; set; }

		// table's layout which will be passed to client renderer as a serialized data
		[DataMember(Name = "layout", EmitDefaultValue = false)]
		public string layout { get; set; }

		[DataMember(Name = "fullHeight", EmitDefaultValue = false)]
		public bool fullHeight { get; set; } = false;
		[DataMember(Name = "topAlign", EmitDefaultValue = false)]
		public object topAlign { get; set; }
	}
}

using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.StaticTable
{
	[DataContract(Name = "GVControlConfig.StaticTable")]
	internal class StaticTableConfig : IConfig
	{
		// The Optional Dirty Flag Logic for indicating when the data is "dirty" which may mean different things to different components.
		[DataMember(Name = "dirtyFlag", EmitDefaultValue = false)]
		public bool? dirtyFlag { get; set; }

		public StaticTableConfig()
		{
		}
	}
}

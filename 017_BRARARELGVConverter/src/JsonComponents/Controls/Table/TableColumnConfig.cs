/*
 * Per-column table options: a row span index string and two flags.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Table
{
	[DataContract(Name = "GVControlConfig.TableColumnConfig")]
	internal class TableColumnConfig
	{
		[DataMember(Name = "rowSpanIndexes", EmitDefaultValue = false)]
		public string rowSpanIndexes { get; set; }

		/// <summary>
		/// Flags default to false and false is not emitted, so each key appears only when true.
		/// </summary>
		[DataMember(Name = "showTreeData", EmitDefaultValue = false)]
		public bool showTreeData { get; set; } = false;

		[DataMember(Name = "groupDefaultCollapsed", EmitDefaultValue = false)]
		public bool groupDefaultCollapsed { get; set; } = false;
	}
}

/*
 * Table layout body cell: a type string, its parameters and optional column config.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Table
{
	[DataContract(Name = "GVControlConfig.TableLayoutBodyItem")]
	internal class TableLayoutBodyItem
	{
		[DataMember(Name = "type", EmitDefaultValue = false)]
		public string type { get; set; }

		/// <summary>
		/// Typed as the ControlProperties base, so any control's properties class fits.
		/// </summary>
		[DataMember(Name = "params", EmitDefaultValue = false)]
		public ControlProperties @params { get; set; }

		[DataMember(Name = "columnConfig", EmitDefaultValue = false)]
		public TableColumnConfig columnConfig { get; set; }
	}
}

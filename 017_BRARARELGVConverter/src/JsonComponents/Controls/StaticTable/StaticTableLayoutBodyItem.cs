/*
 * One titled body row of a static table, whose cells reuse the table control's body item type.
 */
using BRARAREL.GVConverter.JsonComponents.Controls.Table;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.StaticTable
{
	[DataContract(Name = "GVControlConfig.StaticTableLayoutBodyItem")]
	internal class StaticTableLayoutBodyItem
	{
		[DataMember(Name = "title", EmitDefaultValue = false)]
		public string title { get; set; }

		/// <summary>
		/// Null cells are left out of the serialized output.
		/// </summary>
		[DataMember(Name = "cells", EmitDefaultValue = false)]
		public IList<TableLayoutBodyItem> cells { get; set; }
	}
}

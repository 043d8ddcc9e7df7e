using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Table
{
	[DataContract(Name = "GVControlConfig.Table")]
	internal class TableConfig : IConfig
	{
		// The Optional Dirty Flag Logic for indicating when the data is "dirty" which may mean different things to different components.
		[DataMember(Name = "dirtyFlag", EmitDefaultValue = false)]
		public bool? dirtyFlag { get; set; }

		// Optional value to display Icons in first column of the Table.
		// true - Display Icon in first column
		// false - Do not display Icon in first column.
		[DataMember(Name = "iconInFirstColumn", EmitDefaultValue = false)]
		public object iconInFirstColumn { get; set; }

		// Optional boolean value to show/hide Index column in the table layout.
		// true - Table will have an Index column (Index will also be used as RowsIds when a row is deleted)
		// false - Table will not have an Index column.
		[DataMember(Name = "indexColumn", EmitDefaultValue = false)]
		public bool? indexColumn { get; set; }

		// Optional int value to pinnedColumns.
		// Default - All the columns are pinned to left.
		[DataMember(Name = "pinnedColumns", EmitDefaultValue = false)]
		public int? pinnedColumns { get; set; }

		// Optional boolean value to set row selection.
		// false - rows can't be selected
		// true - rows can be selected
		[DataMember(Name = "rowSelection", EmitDefaultValue = false)]
		public bool? rowSelection { get; set; }

		// Optional int value to set minimum width of table.
		[DataMember(Name = "minWidth", EmitDefaultValue = false)]
		public int? minWidth { get; set; }

		// Optional boolean value to set dynamicRowHeight for dynamic table.
		[DataMember(Name = "dynamicRowHeight", EmitDefaultValue = false)]
		public bool? dynamicRowHeight { get; set; }

		// Optional value to set if a row or multiple rows will be selected on click.
		// 'single' - single row selection
		// 'multi' - multi row selection
		[DataMember(Name = "rowSelectionType", EmitDefaultValue = false)]
		public string rowSelectionType { get; set; }

		// Optional value to set rows.
		[DataMember(Name = "rowsSelectedIndex", EmitDefaultValue = false)]
		public object rowsSelectedIndex { get; set; }

		// Optional boolean value to hide sort indications icons in table header.
		// true - Icons will not be displayed in table header for sort orders  (ascending or descending arrows).
		// false - Default, icons will be displayed in table header for sort orders  (ascending or descending arrows).
		[DataMember(Name = "hideSortIcons", EmitDefaultValue = false)]
		public bool? hideSortIcons { get; set; }

		// Optional boolean value to skip supress dirty state check on update.
		// true - Discard dirty state in table on update from properties.
		// false - Defaul preserve dirty state in table on update from properties.
		[DataMember(Name = "skipDirtyCheckOnUpdate", EmitDefaultValue = false)]
		public bool? skipDirtyCheckOnUpdate { get; set; }

		// Optional boolean value to enable compact mode in table.
		// true - Table height will be reduced by 50%
		// false - Table height will be default
		[DataMember(Name = "compactMode", EmitDefaultValue = false)]
		public bool? compactMode { get; set; }
	}
}

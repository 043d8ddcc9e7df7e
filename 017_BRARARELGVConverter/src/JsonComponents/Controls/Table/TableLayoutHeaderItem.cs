using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Table
{
	[DataContract(Name = "GVControlConfig.TableLayoutHeaderItem")]
	internal class TableLayoutHeaderItem
	{
		private static readonly Logger logger = Logger.GetLogger(typeof(TableLayoutHeaderItem));

		[DataMember(Name = "title", EmitDefaultValue = false)]
		public string title { get; set; }

		[DataMember(Name = "width", EmitDefaultValue = false)]
		public int? width { get; set; }

		// Optional flag which will represent header column with check box
		// If it is not set then no header column value will not get individual checkbox
		[DataMember(Name = "headerCheckbox", EmitDefaultValue = false)]
		public bool? headerCheckbox { get; set; }

		[DataMember(Name = "subHeaders", EmitDefaultValue = false)]
		public IList<TableLayoutHeaderItem> subHeaders { get; private set; }

		// Visibility flag provided by backend. If it is not set then header column will be visible.
		[DataMember(Name = "visible", EmitDefaultValue = false)]
		public string visible { get; set; }

		[DataMember(Name = "sortable", EmitDefaultValue = false)]
		public bool? sortable { get; set; }

		[DataMember(Name = "condition", EmitDefaultValue = false)]
		public string condition { get; set; }

		// headerIcon property is used to display Icon for Table header
		[DataMember(Name = "headerIcon", EmitDefaultValue = false)]
		public object headerIcon { get; set; }

		// Optional boolean value to skip supress dirty state check on update.
		// true - Discard dirty state in table on update from properties.
		// false - Defaul preserve dirty state in table on update from properties.
		[DataMember(Name = "ignoreDirtyState", EmitDefaultValue = false)]
		public bool? ignoreDirtyState { get; set; }

		// Add a TableLayoutHeaderItem to the 'subHeaders' list.
		internal void AddHeaderItem( TableLayoutHeaderItem headerItem )
		{
			if (headerItem == null) {
				throw logger.CreateUnlocatedException("Header item added to TableLayoutHeaderItem can not be null!", null);
			}

			if (subHeaders == null) {
				subHeaders = new List<TableLayoutHeaderItem>();
			}
			subHeaders.Add(headerItem);
		}
	}
}

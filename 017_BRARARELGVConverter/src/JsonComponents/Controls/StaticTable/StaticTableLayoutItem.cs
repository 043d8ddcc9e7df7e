/*
 * Builds the layout of a static table from a header list of table header items and a body list of
 * titled rows. Callers append through AddHeaderItem and AddBodyItem, which reject null and create
 * each list on first use, so a list stays null, and absent from the output, until something is
 * added; items keep the order they were added in.
 */
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using BRARAREL.GVConverter.JsonComponents.Controls.Table;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.StaticTable
{
	[DataContract(Name = "GVControlConfig.StaticTableLayoutItem")]
	internal class StaticTableLayoutItem : IConfig
	{
		private static readonly Logger logger = Logger.GetLogger(typeof(StaticTableLayoutItem));

		[DataMember(Name = "header", EmitDefaultValue = false)]
		public IList<TableLayoutHeaderItem> header { get; private set; }

		[DataMember(Name = "body", EmitDefaultValue = false)]
		public IList<StaticTableLayoutBodyItem> body { get; private set; }

		// Add a TableLayoutHeaderItem to the 'header' list.
		internal void AddHeaderItem( TableLayoutHeaderItem headerItem )
		{
			if (headerItem == null) {
				// Null entries are refused with an exception from the logger instead of being
				// stored.
				throw logger.CreateUnlocatedException("Header item added to TableLayoutItem can not be null!", null);
			}

			if (header == null) {
				header = new List<TableLayoutHeaderItem>();
			}
			header.Add(headerItem);
		}

		// Add a StaticTableLayoutBodyItem to the 'body' list.
		internal void AddBodyItem( StaticTableLayoutBodyItem bodyItem )
		{
			if (bodyItem == null) {
				throw logger.CreateUnlocatedException("Body item added to TableLayoutItem can not be null!", null);
			}

			if (body == null) {
				body = new List<StaticTableLayoutBodyItem>();
			}
			body.Add(bodyItem);
		}
	}
}

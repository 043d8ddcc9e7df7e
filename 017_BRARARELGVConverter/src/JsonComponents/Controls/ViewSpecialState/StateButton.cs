using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.ViewSpecialState
{
	[DataContract(Name = "GVControlStateItem.StateButton")]
	internal class StateButton
	{
		private static readonly Logger logger = Logger.GetLogger(typeof(StateButton));

		// The text for the button
		[DataMember(Name = "text", EmitDefaultValue = false)]
		public string text { get; set; }

		// Name of the action defined in the Actions folder to be taken when the button is clicked
		// If it has multiple actions to take, then they should be separated by commas
		[DataMember(Name = "clickActions", EmitDefaultValue = false)]
		public IList<Action> clickActions { get; private set; }

		// Whether or not the component is to be visible
		// e.g. \lit(true) or \lit(false) or a >= condition calculated using variables such as '\xval("ageFieldAspect:isAdult")'
		[DataMember(Name = "visible", EmitDefaultValue = false)]
		public string isVisible { get; set; }

		// Add an action item to the 'clickActions' list
		internal void AddClickActionItem( Action item )
		{
			if (item == null) {
				throw logger.CreateUnlocatedException("Click action item added to State Button can not be null!", null);
			}

			if (clickActions == null) {
				clickActions = new List<Action>();
			}
			clickActions.Add(item);
		}
	}
}

/*
 * Data contract for an action bar's control properties, adding the button list as one string to
 * the ControlProperties members.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.ActionBar
{
	[DataContract(Name = "GVControlProperties.ActionBar")]
	internal class ActionBarProperties : ControlProperties
	{
		[DataMember(Name = "actionBarButtons", EmitDefaultValue = false)]
		public string actionBarButtons { get; set; }

		public ActionBarProperties()
		{
		}
	}
}

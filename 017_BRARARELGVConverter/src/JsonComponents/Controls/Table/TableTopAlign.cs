/*
 * Table top-area settings: a list of action bar buttons, the action bar config and a disabled
 * value typed object. Each is omitted from output while null.
 */
using BRARAREL.GVConverter.JsonComponents.Controls.ActionBar;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Table
{
	[DataContract(Name = "GVControlConfig.TableTopAlign")]
	internal class TableTopAlign : IConfig
	{
		[DataMember(Name = "actionBarButtons", EmitDefaultValue = false)]
		public List<ActionBarButton> actionBarButtons { get; set; }

		[DataMember(Name = "actionBarConfig", EmitDefaultValue = false)]
		public ActionBarConfig actionBarConfig { get; set; }

		[DataMember(Name = "actionBarDisabled", EmitDefaultValue = false)]
		public object actionBarDisabled { get; set; }
	}
}

using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.RadioButtons
{
	[DataContract(Name = "GVControlProperties.RadioButtons")]
	internal class RadioButtonsProperties : ControlProperties
	{
		// radioButtonItems will be passed to client renderer as keyValue1[,keyValue2…] where keyValue will combine value and label, they will be splited by comma
		[DataMember(Name = "radioButtonItems", EmitDefaultValue = false)]
		public string radioButtonItems { get; set; }

		// An identifier for the selected radio button
		[DataMember(Name = "selectedOption", EmitDefaultValue = false)]
		public string selectedOption { get; set; }

		public RadioButtonsProperties()
		{
		}
	}
}

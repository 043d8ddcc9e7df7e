/*
 * Data contract for a private IP address control's properties; ipAddressValue is a string whose
 * key is omitted when null.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.PrivateIpAddress
{
	[DataContract(Name = "GVControlProperties.PrivateIpAddress")]
	internal class PrivateIpAddressProperties : ControlProperties
	{
		// The Value to dispay in InputField
		[DataMember(Name = "ipAddressValue", EmitDefaultValue = false)]
		public string ipAddressValue { get; set; }

		public PrivateIpAddressProperties()
		{
		}
	}
}

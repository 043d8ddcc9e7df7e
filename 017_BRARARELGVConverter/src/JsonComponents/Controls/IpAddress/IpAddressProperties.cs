/*
 * Data contract for an IP address control's properties, adding the address value as a string that
 * is omitted when null.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.IpAddress
{
	[DataContract(Name = "GVControlProperties.IpAddress")]
	internal class IpAddressProperties : ControlProperties
	{
		// The Value to dispay in InputField
		[DataMember(Name = "ipAddressValue", EmitDefaultValue = false)]
		public string ipAddressValue { get; set; }

		public IpAddressProperties()
		{
		}
	}
}

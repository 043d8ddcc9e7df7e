/*
 * Data contract for an Ethernet address control's properties: address type and address, both
 * strings, each omitted from output while null.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.EthernetAddress
{
	[DataContract(Name = "GVControlProperties.EthernetAddress")]
	internal class EthernetAddressProperties : ControlProperties
	{
		[DataMember(Name = "addressType", EmitDefaultValue = false)]
		public string addressType { get; set; }

		// The Value to display
		[DataMember(Name = "address", EmitDefaultValue = false)]
		public string address { get; set; }

		public EthernetAddressProperties()
		{
		}
	}
}

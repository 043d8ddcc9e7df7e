/*
 * Data contract holding the condition string of an if/else control.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.IfElse
{
	[DataContract(Name = "GVControlProperties.IfElse")]
	internal class IfElseProperties : ControlProperties
	{
		/// <summary>
		/// Serialized under the key cond, not condition.
		/// </summary>
		[DataMember(Name = "cond", EmitDefaultValue = false)]
		public string condition { get; set; }

		public IfElseProperties()
		{
		}
	}
}

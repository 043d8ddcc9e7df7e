/*
 * Revision control properties: the selected major and minor revisions plus the major revisions
 * list, all strings.
 */
using System.Runtime.Serialization;

namespace BRARAREL.GVConverter.JsonComponents.Controls.Revision
{
	[DataContract(Name = "GVControlProperties.Revision")]
	internal class RevisionProperties : ControlProperties
	{
		/// <summary>
		/// Each member left null is dropped from the serialized output.
		/// </summary>
		[DataMember(Name = "selectedMajorRevision", EmitDefaultValue = false)]
		public string selectedMajorRevision { get; set; }

		[DataMember(Name = "majorRevisionsList", EmitDefaultValue = false)]
		public string majorRevisionsList { get; set; }

		[DataMember(Name = "selectedMinorRevision", EmitDefaultValue = false)]
		public string selectedMinorRevision { get; set; }

		public RevisionProperties()
		{
		}
	}
}

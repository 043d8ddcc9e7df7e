/*
 * Publish flags; Moniker (6) and Link (10) each include the Persist bit 2.
 */
using System;
using System.Runtime.InteropServices;
namespace RSProj
{
	[Guid("6D122D80-A493-11D0-B77F-F07205C10000")]
	public enum RSPublishConstants : int {
		rsPublishDefault = 0,
		rsPublishTypeName = 1,
		rsPublishPersist = 2,
		rsPublishMoniker = 6,
		rsPublishLink = 10,
		rsPublishNotPersistent = 16,
	}
}

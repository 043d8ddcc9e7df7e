/*
 * Query flags; each Set variant adds bit 2 to its base, as 6 = 4|2.
 */
using System;
using System.Runtime.InteropServices;
namespace RSProj
{
	[Guid("C67FF740-A492-11D0-B77F-F07205C10000")]
	public enum RSQueryConstants : int {
		rsQueryUseName = 1,
		rsQueryUseCategory = 4,
		rsQueryUseCategorySet = 6,
		rsQueryUseClass = 8,
		rsQueryUseClassSet = 10,
	}
}

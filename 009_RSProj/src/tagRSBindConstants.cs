/*
 * Bit flags at powers of two, so they combine, as 2|4 = 6.
 */
namespace RSProj
{
	public enum RSBindConstants : int {
		rsBindDefault = 0,
		rsBindDontFollowLink = 1,
		rsBindObjectSite = 2,
		rsBindShowObject = 4,
		rsBindRemoteObject = 8,
	}
}

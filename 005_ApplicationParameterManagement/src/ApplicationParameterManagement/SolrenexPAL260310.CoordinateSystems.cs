/*
 * Builds the repository records for one coordinate-system symbol in four versions (1.9, 1.10, 2.9
 * and 2.10), each from its own private static factory method. Each method sets the symbol and
 * version numbers, packs fixed get and set masks into an AccessBits, lists 49 typed attributes,
 * and passes them all to a CoordinateSystemRepositoryRecord. The four methods differ only in their
 * major and minor numbers; the masks and attribute values are identical. A change to one record's
 * contents therefore has to be repeated in the other three to keep them equal. The calls share no
 * state, and each builds fresh arrays and a fresh list.
 */
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    /// <summary>
    /// Repository table holding the PAL 260 310 coordinate system records.
    /// </summary>
    public partial class SolrenexPAL260310 : ARepositoryTable
    {

    

        /// <summary>
        /// Returns the 1.9 record. Each call creates new mask arrays and a new attribute list, so
        /// two calls never pass the same array instances.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_PAL260_310_CS_V1_9()
		{
			// The symbol text is the same in all four methods, so only the major and minor pair
			// tells the records apart.
			string symbol = "Solrenex_PAL260_310_CS";
			int major = 1;
			int minor = 9;
			// The literal 0xFF800102 is above int.MaxValue, so C# types it as uint. The unchecked
			// cast keeps its bit pattern as a negative int; without unchecked, the constant
			// conversion fails to compile. Only the first of the three words has bits set.
			int[] getMask = {
				unchecked((int)0xFF800102),
				(0x0),
				(0x0),
			};
			// The set mask has the same three-word shape as the get mask, and again only its first
			// word is non-zero.
			int[] setMask = {
				(0x1AFFF1),
				(0x0),
				(0x0),
			};
			// Both masks go to AccessBits together with two new int[0] arrays, which are empty
			// arrays rather than null.
			AccessBits accessBits = new AccessBits(getMask, setMask, new int[0], new int[0]);
			// The attribute numbers are not in numeric order (16 follows 2, and 58 follows 69).
			// The list and ToArray keep this order, so the array handed to the record matches the
			// listing exactly. The 0.1f value needs its suffix because a double literal has no
			// implicit conversion to float, whereas whole-number literals such as 1175 or -250
			// convert to float on their own.
			List<ICIPAttribute> attributes = 
				new List<ICIPAttribute>
				{
					new CIPAttributeUDINT(2, 3),
					new CIPAttributeUDINT(16, 3),
					new CIPAttributeUDINT(3, 4),
					new CIPAttributeDINT(5, 1),
					new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[]{
						1,
						1,
						1,
						1}),
					new CIPAttributeSTRING(7, "Degrees"),
					new CIPAttributeUINTLENGTH_REALARRAY(8, new float[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeREAL(32, 0),
					new CIPAttributeREAL(33, 0),
					new CIPAttributeREAL(34, 0),
					new CIPAttributeREAL(35, 0),
					new CIPAttributeREAL(36, 0),
					new CIPAttributeDINT(10, 4),
					new CIPAttributeUINTLENGTH_REALARRAY(11, new float[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeREAL(40, 1175),
					new CIPAttributeREAL(41, 1360),
					new CIPAttributeREAL(42, 0),
					new CIPAttributeREAL(43, 0),
					new CIPAttributeREAL(44, 0),
					new CIPAttributeREAL(64, 400),
					new CIPAttributeREAL(65, 0),
					new CIPAttributeREAL(66, 750),
					new CIPAttributeREAL(67, 250),
					new CIPAttributeREAL(68, 0),
					new CIPAttributeREAL(69, -250),
					new CIPAttributeDWORD(58, 7),
					new CIPAttributeREAL(38, 0),
					new CIPAttributeREAL(39, 0),
					new CIPAttributeDWORD(70, 1),
					new CIPAttributeREAL(71, 0.1f),
					new CIPAttributeREAL(72, 0),
					new CIPAttributeREAL(73, 0),
					new CIPAttributeREAL(45, 0),
					new CIPAttributeREAL(46, 0),
					new CIPAttributeREAL(47, 0),
					new CIPAttributeREAL(76, 0),
					new CIPAttributeREAL(77, 0),
					new CIPAttributeREAL(78, 0),
					new CIPAttributeREAL(83, 0),
					new CIPAttributeREAL(84, 0),
					new CIPAttributeREAL(85, 0),
					new CIPAttributeREAL(86, 0),
					new CIPAttributeREAL(87, 0),
					new CIPAttributeUINT(88, 1),
					new CIPAttributeUINT(89, 1),
					new CIPAttributeUSINT(90, 0),
					new CIPAttributeDWORD(94, 0),
					};
			// The constructor takes minor first, then symbol, then major. Both numbers are int, so
			// swapping them still compiles without any error; keep the order shown.
			return new CoordinateSystemRepositoryRecord(minor, symbol, major, accessBits, attributes.ToArray());
			}
		/// <summary>
		/// Returns the 1.10 record. It uses the same masks and attributes as 1.9, and only the
		/// minor number changes from 9 to 10.
		/// </summary>
		private static IRepositoryRecord Get_Solrenex_PAL260_310_CS_V1_10()
		{
			string symbol = "Solrenex_PAL260_310_CS";
			int major = 1;
			// Compared as integers, 10 comes after 9. This pair is therefore version 1.10, not a
			// value equal to 1.1.
			int minor = 10;
			int[] getMask = {
				unchecked((int)0xFF800102),
				(0x0),
				(0x0),
			};
			int[] setMask = {
				(0x1AFFF1),
				(0x0),
				(0x0),
			};
			// The empty third and fourth AccessBits arguments match the 1.9 record exactly.
			AccessBits accessBits = new AccessBits(getMask, setMask, new int[0], new int[0]);
			// This list duplicates the 1.9 list entry for entry, in the same order and with the
			// same values.
			List<ICIPAttribute> attributes = 
				new List<ICIPAttribute>
				{
					new CIPAttributeUDINT(2, 3),
					new CIPAttributeUDINT(16, 3),
					new CIPAttributeUDINT(3, 4),
					new CIPAttributeDINT(5, 1),
					new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[]{
						1,
						1,
						1,
						1}),
					new CIPAttributeSTRING(7, "Degrees"),
					new CIPAttributeUINTLENGTH_REALARRAY(8, new float[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeREAL(32, 0),
					new CIPAttributeREAL(33, 0),
					new CIPAttributeREAL(34, 0),
					new CIPAttributeREAL(35, 0),
					new CIPAttributeREAL(36, 0),
					new CIPAttributeDINT(10, 4),
					new CIPAttributeUINTLENGTH_REALARRAY(11, new float[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeREAL(40, 1175),
					new CIPAttributeREAL(41, 1360),
					new CIPAttributeREAL(42, 0),
					new CIPAttributeREAL(43, 0),
					new CIPAttributeREAL(44, 0),
					new CIPAttributeREAL(64, 400),
					new CIPAttributeREAL(65, 0),
					new CIPAttributeREAL(66, 750),
					new CIPAttributeREAL(67, 250),
					new CIPAttributeREAL(68, 0),
					new CIPAttributeREAL(69, -250),
					new CIPAttributeDWORD(58, 7),
					new CIPAttributeREAL(38, 0),
					new CIPAttributeREAL(39, 0),
					new CIPAttributeDWORD(70, 1),
					new CIPAttributeREAL(71, 0.1f),
					new CIPAttributeREAL(72, 0),
					new CIPAttributeREAL(73, 0),
					new CIPAttributeREAL(45, 0),
					new CIPAttributeREAL(46, 0),
					new CIPAttributeREAL(47, 0),
					new CIPAttributeREAL(76, 0),
					new CIPAttributeREAL(77, 0),
					new CIPAttributeREAL(78, 0),
					new CIPAttributeREAL(83, 0),
					new CIPAttributeREAL(84, 0),
					new CIPAttributeREAL(85, 0),
					new CIPAttributeREAL(86, 0),
					new CIPAttributeREAL(87, 0),
					new CIPAttributeUINT(88, 1),
					new CIPAttributeUINT(89, 1),
					new CIPAttributeUSINT(90, 0),
					new CIPAttributeDWORD(94, 0),
					};
			// The argument order matches the 1.9 method: minor, symbol, major.
			return new CoordinateSystemRepositoryRecord(minor, symbol, major, accessBits, attributes.ToArray());
			}
		/// <summary>
		/// Returns the 2.9 record. The major number rises to 2, while the masks and all 49
		/// attributes stay the same as in the 1.x records.
		/// </summary>
		private static IRepositoryRecord Get_Solrenex_PAL260_310_CS_V2_9()
		{
			string symbol = "Solrenex_PAL260_310_CS";
			// Only this major value and the minor value below separate this record from
			// Get_Solrenex_PAL260_310_CS_V1_9.
			int major = 2;
			int minor = 9;
			int[] getMask = {
				unchecked((int)0xFF800102),
				(0x0),
				(0x0),
			};
			int[] setMask = {
				(0x1AFFF1),
				(0x0),
				(0x0),
			};
			// The AccessBits here is built from the same mask values as in the 1.x methods, but
			// from newly allocated arrays.
			AccessBits accessBits = new AccessBits(getMask, setMask, new int[0], new int[0]);
			List<ICIPAttribute> attributes = 
				new List<ICIPAttribute>
				{
					new CIPAttributeUDINT(2, 3),
					new CIPAttributeUDINT(16, 3),
					new CIPAttributeUDINT(3, 4),
					new CIPAttributeDINT(5, 1),
					new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[]{
						1,
						1,
						1,
						1}),
					new CIPAttributeSTRING(7, "Degrees"),
					new CIPAttributeUINTLENGTH_REALARRAY(8, new float[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeREAL(32, 0),
					new CIPAttributeREAL(33, 0),
					new CIPAttributeREAL(34, 0),
					new CIPAttributeREAL(35, 0),
					new CIPAttributeREAL(36, 0),
					new CIPAttributeDINT(10, 4),
					new CIPAttributeUINTLENGTH_REALARRAY(11, new float[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeREAL(40, 1175),
					new CIPAttributeREAL(41, 1360),
					new CIPAttributeREAL(42, 0),
					new CIPAttributeREAL(43, 0),
					new CIPAttributeREAL(44, 0),
					new CIPAttributeREAL(64, 400),
					new CIPAttributeREAL(65, 0),
					new CIPAttributeREAL(66, 750),
					new CIPAttributeREAL(67, 250),
					new CIPAttributeREAL(68, 0),
					new CIPAttributeREAL(69, -250),
					new CIPAttributeDWORD(58, 7),
					new CIPAttributeREAL(38, 0),
					new CIPAttributeREAL(39, 0),
					new CIPAttributeDWORD(70, 1),
					new CIPAttributeREAL(71, 0.1f),
					new CIPAttributeREAL(72, 0),
					new CIPAttributeREAL(73, 0),
					new CIPAttributeREAL(45, 0),
					new CIPAttributeREAL(46, 0),
					new CIPAttributeREAL(47, 0),
					new CIPAttributeREAL(76, 0),
					new CIPAttributeREAL(77, 0),
					new CIPAttributeREAL(78, 0),
					new CIPAttributeREAL(83, 0),
					new CIPAttributeREAL(84, 0),
					new CIPAttributeREAL(85, 0),
					new CIPAttributeREAL(86, 0),
					new CIPAttributeREAL(87, 0),
					new CIPAttributeUINT(88, 1),
					new CIPAttributeUINT(89, 1),
					new CIPAttributeUSINT(90, 0),
					new CIPAttributeDWORD(94, 0),
					};
			// Passes minor 9 and major 2, again in minor, symbol, major order.
			return new CoordinateSystemRepositoryRecord(minor, symbol, major, accessBits, attributes.ToArray());
			}
		/// <summary>
		/// Returns the 2.10 record, the last of the four. It pairs major 2 with minor 10 and keeps
		/// the shared masks and attribute list unchanged.
		/// </summary>
		private static IRepositoryRecord Get_Solrenex_PAL260_310_CS_V2_10()
		{
			string symbol = "Solrenex_PAL260_310_CS";
			int major = 2;
			// Together with major 2 above, this gives the highest version pair built here.
			int minor = 10;
			int[] getMask = {
				unchecked((int)0xFF800102),
				(0x0),
				(0x0),
			};
			int[] setMask = {
				(0x1AFFF1),
				(0x0),
				(0x0),
			};
			// The AccessBits gets the same two masks and two empty arrays as in the other three
			// methods.
			AccessBits accessBits = new AccessBits(getMask, setMask, new int[0], new int[0]);
			// The attribute values are the same as in the other versions, including 1175 and 1360
			// for attributes 40 and 41 and the DWORD 7 for attribute 58.
			List<ICIPAttribute> attributes = 
				new List<ICIPAttribute>
				{
					new CIPAttributeUDINT(2, 3),
					new CIPAttributeUDINT(16, 3),
					new CIPAttributeUDINT(3, 4),
					new CIPAttributeDINT(5, 1),
					new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[]{
						1,
						1,
						1,
						1}),
					new CIPAttributeSTRING(7, "Degrees"),
					new CIPAttributeUINTLENGTH_REALARRAY(8, new float[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeREAL(32, 0),
					new CIPAttributeREAL(33, 0),
					new CIPAttributeREAL(34, 0),
					new CIPAttributeREAL(35, 0),
					new CIPAttributeREAL(36, 0),
					new CIPAttributeDINT(10, 4),
					new CIPAttributeUINTLENGTH_REALARRAY(11, new float[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[]{
						1, 
						1, 
						1, 
						1}),
					new CIPAttributeREAL(40, 1175),
					new CIPAttributeREAL(41, 1360),
					new CIPAttributeREAL(42, 0),
					new CIPAttributeREAL(43, 0),
					new CIPAttributeREAL(44, 0),
					new CIPAttributeREAL(64, 400),
					new CIPAttributeREAL(65, 0),
					new CIPAttributeREAL(66, 750),
					new CIPAttributeREAL(67, 250),
					new CIPAttributeREAL(68, 0),
					new CIPAttributeREAL(69, -250),
					new CIPAttributeDWORD(58, 7),
					new CIPAttributeREAL(38, 0),
					new CIPAttributeREAL(39, 0),
					new CIPAttributeDWORD(70, 1),
					new CIPAttributeREAL(71, 0.1f),
					new CIPAttributeREAL(72, 0),
					new CIPAttributeREAL(73, 0),
					new CIPAttributeREAL(45, 0),
					new CIPAttributeREAL(46, 0),
					new CIPAttributeREAL(47, 0),
					new CIPAttributeREAL(76, 0),
					new CIPAttributeREAL(77, 0),
					new CIPAttributeREAL(78, 0),
					new CIPAttributeREAL(83, 0),
					new CIPAttributeREAL(84, 0),
					new CIPAttributeREAL(85, 0),
					new CIPAttributeREAL(86, 0),
					new CIPAttributeREAL(87, 0),
					new CIPAttributeUINT(88, 1),
					new CIPAttributeUINT(89, 1),
					new CIPAttributeUSINT(90, 0),
					new CIPAttributeDWORD(94, 0),
					};
			// ToArray copies the list into a new array whose length equals the list's 49 entries.
			return new CoordinateSystemRepositoryRecord(minor, symbol, major, accessBits, attributes.ToArray());
			}
	}
}

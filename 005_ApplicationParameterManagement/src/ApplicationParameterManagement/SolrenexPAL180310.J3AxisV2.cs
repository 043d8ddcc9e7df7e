/*
 * Builds one fixed repository record for an axis device and returns it as an IRepositoryRecord.
 * The method fills local values for the profile name, node address, device name and id. It wraps
 * four int arrays in an AccessBits object and lists typed attribute id/value pairs. It then hands
 * all of these to the AxisRepositoryRecord constructor. Being private and static, it can only be
 * called from inside this partial class. Each call builds new arrays, a new list and a new record,
 * so callers do not share state through it.
 */
#pragma warning disable 1591

namespace ApplicationParameterManagement
{
	using System.Collections.Generic;
	using System.Data.SqlTypes;
	
	
	/// <summary>
	/// Wrapper for Solrenex_PAL180_310_J3 in AXIS table.
	/// 
	/// Target device type: Axis
	/// Target device: 2198-S086-ERS3
	/// 
	/// Compatible Target profile: Solrenex_PAL180_310_J3_V2_2198_S086_ERS3_13
	/// </summary>
	public partial class SolrenexPAL180310 : ApplicationParameterManagement.ARepositoryTable
	{
		/// <summary>
		/// Takes no input and reads no fields, so every call returns a record with identical
		/// contents. The trailing 13 in the method name matches the id set below.
		/// </summary>
		private static IRepositoryRecord Get_Solrenex_PAL180_310_J3_V2_2198_S086_ERS3_13()
		{
			// This string holds only the leading part of the method name. The V2 suffix, the
			// device name and the number 13 are not in it; the device name and the id are carried
			// by their own locals.
			string targetProfileName = "Solrenex_PAL180_310_J3";
			// Passed unchanged to the record as its node address. Nothing in this method checks or
			// derives it.
			int nodeAddress = 2;
			string targetDeviceName = "2198-S086-ERS3";
			// Matches the trailing number in the method name. Change both together, or the name
			// will no longer match the record it builds.
			int id = 13;
			// This array and mask0 each hold 5 words, while mask1 and mask2 each hold 20. All four
			// are handed to AccessBits by position, so their order in the constructor call
			// matters. Negative entries are plain signed int literals whose top bit is set.
			int[] bytes = new int[] {
					6687,
					33560064,
					1024,
					536741248,
					926};
			// Second argument to AccessBits. The final word of 0 still counts toward the length of
			// 5.
			int[] mask0 = new int[] {
					-134217729,
					822058943,
					-268435969,
					28671,
					0};
			// Third argument to AccessBits. Its last four words are 0 but still count toward the
			// length of 20, so trimming them would change what the constructor receives.
			int[] mask1 = new int[] {
					-1073741822,
					1047679,
					-83738752,
					536856831,
					67633792,
					-564133888,
					-1914560537,
					1056968450,
					-16266776,
					-1,
					-33554433,
					14,
					-512,
					-1,
					-1,
					7,
					0,
					0,
					0,
					0};
			// Fourth argument to AccessBits. Only the first eleven words are nonzero; the
			// remaining nine zeros keep the length at 20, the same as mask1.
			int[] mask2 = new int[] {
					229488,
					-8652946,
					-739245965,
					1182080,
					260046992,
					42863,
					7936,
					805562363,
					1327112,
					1048400,
					2082815,
					0,
					0,
					0,
					0,
					0,
					0,
					0,
					0,
					0};
			// The four arrays are passed by reference into AccessBits. Nothing else in this method
			// touches them after this line.
			AccessBits mask = new AccessBits(bytes, mask0, mask1, mask2);
			// A new list per call collects the attributes. It is turned into an array only when
			// the record is built.
			System.Collections.Generic.List<ICIPAttribute> attributes = new System.Collections.Generic.List<ICIPAttribute>();
			// Each entry pairs an attribute id with a value, and the wrapper type fixes how that
			// value is typed. Entries stay in the order added, not sorted by id. For example, 1313
			// follows 31, and 21 comes after 117.
			attributes.Add(new CIPAttributeUSINT(30, 2));
			attributes.Add(new CIPAttributeUSINT(31, 2));
			attributes.Add(new CIPAttributeUSINT(1313, 0));
			// The value is the literal text shown, not null and not an empty string.
			attributes.Add(new CIPAttributeSTRING(251, "<none>"));
			attributes.Add(new CIPAttributeUSINT(1413, 8));
			attributes.Add(new CIPAttributeUSINT(1315, 1));
			attributes.Add(new CIPAttributeUSINT(45, 0));
			attributes.Add(new CIPAttributeREAL(82, 1000F));
			attributes.Add(new CIPAttributeSTRING(80, "Deg"));
			attributes.Add(new CIPAttributeREAL(81, 0.25F));
			attributes.Add(new CIPAttributeDINT(84, 1000000));
			attributes.Add(new CIPAttributeUSINT(85, 0));
			attributes.Add(new CIPAttributeUSINT(86, 1));
			attributes.Add(new CIPAttributeUSINT(87, 0));
			attributes.Add(new CIPAttributeDWORD(88, 0));
			attributes.Add(new CIPAttributeREAL(89, 90F));
			attributes.Add(new CIPAttributeREAL(90, 0F));
			attributes.Add(new CIPAttributeREAL(112, 0F));
			attributes.Add(new CIPAttributeREAL(113, 0F));
			attributes.Add(new CIPAttributeREAL(114, 137F));
			attributes.Add(new CIPAttributeREAL(115, 764F));
			attributes.Add(new CIPAttributeREAL(116, 764F));
			attributes.Add(new CIPAttributeUSINT(117, 1));
			attributes.Add(new CIPAttributeDWORD(21, 1));
			attributes.Add(new CIPAttributeREAL(22, 0.1F));
			attributes.Add(new CIPAttributeREAL(215, 100F));
			attributes.Add(new CIPAttributeREAL(216, 100F));
			// Fractional values are float literals. Each is stored as the nearest single-precision
			// value, which keeps about seven significant digits.
			attributes.Add(new CIPAttributeREAL(227, 2.678456F));
			attributes.Add(new CIPAttributeREAL(228, 0.01797008F));
			attributes.Add(new CIPAttributeREAL(231, 0F));
			attributes.Add(new CIPAttributeREAL(232, 0F));
			attributes.Add(new CIPAttributeREAL(421, 0F));
			attributes.Add(new CIPAttributeREAL(423, 0F));
			attributes.Add(new CIPAttributeREAL(193, 10F));
			attributes.Add(new CIPAttributeREAL(194, 25F));
			attributes.Add(new CIPAttributeREAL(195, 100F));
			attributes.Add(new CIPAttributeREAL(196, 1F));
			// This literal has more digits than a float can hold, so the stored value is rounded
			// to the nearest single-precision number.
			attributes.Add(new CIPAttributeREAL(200, 0.00051753776F));
			attributes.Add(new CIPAttributeREAL(197, 19.22021F));
			attributes.Add(new CIPAttributeREAL(198, 76.88084F));
			attributes.Add(new CIPAttributeREAL(321, 0F));
			attributes.Add(new CIPAttributeREAL(325, 323.46143F));
			// Holds the negated value of attribute 325. The code keeps the two as separate
			// literals, so editing one does not update the other.
			attributes.Add(new CIPAttributeREAL(326, -323.46143F));
			attributes.Add(new CIPAttributeREAL(327, 145.55763F));
			attributes.Add(new CIPAttributeREAL(329, 1.6173071F));
			attributes.Add(new CIPAttributeREAL(332, 211.97571F));
			// Holds the negated value of attribute 332. Attributes 337 and 553 repeat 332's value
			// too, all as separate literals.
			attributes.Add(new CIPAttributeREAL(333, -211.97571F));
			attributes.Add(new CIPAttributeREAL(334, 190.77814F));
			attributes.Add(new CIPAttributeREAL(337, 211.97571F));
			attributes.Add(new CIPAttributeREAL(338, 1F));
			attributes.Add(new CIPAttributeREAL(352, 0F));
			attributes.Add(new CIPAttributeWORD(356, 2));
			// Attributes 118 and 119 share one value, as do 114's neighbours 115 and 116. Each is
			// its own literal and none is derived from another.
			attributes.Add(new CIPAttributeREAL(118, 4247F));
			attributes.Add(new CIPAttributeREAL(119, 4247F));
			attributes.Add(new CIPAttributeDWORD(120, 7));
			attributes.Add(new CIPAttributeREAL(44, 1F));
			attributes.Add(new CIPAttributeREAL(485, 2183.3184F));
			attributes.Add(new CIPAttributeREAL(486, 2183.3184F));
			attributes.Add(new CIPAttributeREAL(442, 1F));
			attributes.Add(new CIPAttributeREAL(445, 0F));
			attributes.Add(new CIPAttributeBYTE(446, 0));
			attributes.Add(new CIPAttributeREAL(465, 4.5197988F));
			attributes.Add(new CIPAttributeREAL(466, 0.01F));
			attributes.Add(new CIPAttributeBYTE(467, 0));
			// Same value as attribute 329, written again here rather than copied from it.
			attributes.Add(new CIPAttributeREAL(471, 1.6173071F));
			attributes.Add(new CIPAttributeREAL(496, 0.34893858F));
			attributes.Add(new CIPAttributeREAL(502, 1000F));
			attributes.Add(new CIPAttributeREAL(503, 0F));
			attributes.Add(new CIPAttributeREAL(506, 1000000F));
			attributes.Add(new CIPAttributeREAL(508, 200F));
			attributes.Add(new CIPAttributeREAL(509, 0F));
			attributes.Add(new CIPAttributeREAL(510, 10F));
			attributes.Add(new CIPAttributeREAL(511, 0F));
			attributes.Add(new CIPAttributeREAL(525, 0F));
			attributes.Add(new CIPAttributeREAL(527, 0F));
			attributes.Add(new CIPAttributeREAL(554, 1000F));
			attributes.Add(new CIPAttributeUSINT(610, 1));
			attributes.Add(new CIPAttributeUSINT(614, 0));
			attributes.Add(new CIPAttributeREAL(615, 0.18F));
			attributes.Add(new CIPAttributeREAL(616, 0.025F));
			attributes.Add(new CIPAttributeREAL(628, 0F));
			attributes.Add(new CIPAttributeREAL(636, 0F));
			attributes.Add(new CIPAttributeUSINT(647, 0));
			attributes.Add(new CIPAttributeUSINT(646, 0));
			// A byte array of 64 entries, stored under a wrapper whose name carries a length
			// prefix. The 64 values are listed in the order the array keeps.
			attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] {
							255, 255, 4, 4, 2, 4, 255, 4, 2, 2,
							4, 4, 255, 4, 2, 255, 4, 255, 255, 255,
							255, 255, 2, 255, 255, 255, 255, 4, 255, 255,
							255, 255, 2, 4, 2, 4, 255, 2, 4, 255,
							2, 4, 255, 4, 2, 4, 2, 4, 255, 2,
							2, 2, 255, 255, 2, 1, 2, 2, 255, 255,
							255, 2, 255, 255}));
			// Also 64 bytes long, the same length as attribute 672's array. Its contents are set
			// independently.
			attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] {
							255, 4, 2, 255, 255, 4, 1, 4, 255, 255,
							255, 255, 255, 255, 255, 255, 255, 255, 255, 255,
							255, 255, 255, 255, 255, 255, 4, 255, 4, 255,
							255, 255, 255, 255, 255, 255, 255, 255, 255, 255,
							255, 255, 255, 255, 255, 255, 255, 255, 255, 255,
							255, 255, 255, 255, 255, 255, 255, 255, 255, 255,
							255, 255, 255, 255}));
			attributes.Add(new CIPAttributeREAL(695, 120F));
			attributes.Add(new CIPAttributeREAL(697, 110F));
			attributes.Add(new CIPAttributeREAL(699, 110F));
			attributes.Add(new CIPAttributeREAL(781, 0F));
			attributes.Add(new CIPAttributeREAL(782, 0F));
			attributes.Add(new CIPAttributeREAL(790, 0F));
			attributes.Add(new CIPAttributeREAL(825, 0F));
			attributes.Add(new CIPAttributeREAL(827, 0F));
			attributes.Add(new CIPAttributeREAL(828, 1F));
			attributes.Add(new CIPAttributeREAL(562, 100F));
			// Typed as UDINT, unlike the neighbouring USINT and REAL entries. The wrapper chosen
			// here fixes the type, not the size of the number.
			attributes.Add(new CIPAttributeUDINT(1314, 5756));
			attributes.Add(new CIPAttributeUSINT(1316, 0));
			attributes.Add(new CIPAttributeUSINT(1317, 0));
			attributes.Add(new CIPAttributeREAL(1318, 400F));
			attributes.Add(new CIPAttributeREAL(1319, 18.12F));
			attributes.Add(new CIPAttributeREAL(1320, 38.41F));
			attributes.Add(new CIPAttributeREAL(1321, 9.686578F));
			attributes.Add(new CIPAttributeREAL(1322, 100F));
			attributes.Add(new CIPAttributeUSINT(1323, 0));
			attributes.Add(new CIPAttributeREAL(1324, 150F));
			attributes.Add(new CIPAttributeREAL(1325, 70F));
			attributes.Add(new CIPAttributeREAL(1326, 1F));
			attributes.Add(new CIPAttributeREAL(1327, 0.29F));
			attributes.Add(new CIPAttributeREAL(1328, 0.00384F));
			attributes.Add(new CIPAttributeUINT(1329, 6));
			attributes.Add(new CIPAttributeREAL(1330, 0.013897F));
			attributes.Add(new CIPAttributeREAL(1331, 5400F));
			attributes.Add(new CIPAttributeREAL(1332, 5400F));
			attributes.Add(new CIPAttributeREAL(1339, 25F));
			attributes.Add(new CIPAttributeREAL(1340, 1.381F));
			attributes.Add(new CIPAttributeREAL(1341, 83.432884F));
			attributes.Add(new CIPAttributeUSINT(1411, 0));
			attributes.Add(new CIPAttributeUSINT(1414, 0));
			attributes.Add(new CIPAttributeUSINT(1415, 1));
			attributes.Add(new CIPAttributeUDINT(1416, 524288));
			attributes.Add(new CIPAttributeUDINT(1417, 1));
			attributes.Add(new CIPAttributeUDINT(1418, 1));
			attributes.Add(new CIPAttributeREAL(1434, 13581.222F));
			attributes.Add(new CIPAttributeREAL(1435, 0F));
			// A float array of 8 entries, all 100F, stored under a single attribute id.
			attributes.Add(new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] {
							100F,
							100F,
							100F,
							100F,
							100F,
							100F,
							100F,
							100F}));
			attributes.Add(new CIPAttributeUINT(2403, 1));
			attributes.Add(new CIPAttributeUINT(2404, 1));
			// An unsigned short array with 7 entries. Attribute 47 just below holds a one-element
			// array under the same wrapper type.
			attributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[] {
							520,
							259,
							131,
							1402,
							493,
							494,
							135}));
			// A single-element array, still wrapped as an array type rather than as a single UINT.
			attributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[] {
							491}));
			attributes.Add(new CIPAttributeUSINT(70, 0));
			attributes.Add(new CIPAttributeUSINT(1370, 2));
			attributes.Add(new CIPAttributeUSINT(1373, 0));
			attributes.Add(new CIPAttributeUSINT(71, 1));
			attributes.Add(new CIPAttributeREAL(72, 360F));
			attributes.Add(new CIPAttributeREAL(73, 1F));
			attributes.Add(new CIPAttributeREAL(74, 1F));
			attributes.Add(new CIPAttributeREAL(75, 1F));
			attributes.Add(new CIPAttributeREAL(76, 360F));
			// Typed as DINT, so it takes an int literal without the F suffix. Nearby attributes 72
			// and 76 are REAL 360F.
			attributes.Add(new CIPAttributeDINT(78, 360000));
			attributes.Add(new CIPAttributeUSINT(79, 1));
			attributes.Add(new CIPAttributeREAL(170, 0F));
			attributes.Add(new CIPAttributeREAL(171, 0F));
			attributes.Add(new CIPAttributeREAL(187, 0F));
			attributes.Add(new CIPAttributeREAL(188, 0F));
			// Same value as attribute 1330, repeated as its own literal.
			attributes.Add(new CIPAttributeREAL(206, 0.013897F));
			attributes.Add(new CIPAttributeUSINT(190, 0));
			attributes.Add(new CIPAttributeUSINT(191, 2));
			attributes.Add(new CIPAttributeUSINT(201, 0));
			attributes.Add(new CIPAttributeUSINT(202, 1));
			attributes.Add(new CIPAttributeUSINT(250, 2));
			attributes.Add(new CIPAttributeREAL(498, 0F));
			attributes.Add(new CIPAttributeREAL(499, 0F));
			attributes.Add(new CIPAttributeREAL(500, 0F));
			attributes.Add(new CIPAttributeREAL(441, 10F));
			// Same value as attribute 198, and attribute 169 below repeats 197's value. In each
			// pair the values are separate literals.
			attributes.Add(new CIPAttributeREAL(461, 76.88084F));
			attributes.Add(new CIPAttributeREAL(462, 0F));
			attributes.Add(new CIPAttributeUDINT(706, 1));
			attributes.Add(new CIPAttributeREAL(707, 100F));
			attributes.Add(new CIPAttributeUDINT(708, 4));
			// A byte array of 32 entries, half the length of attributes 672 and 908.
			attributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] {
							255, 2, 2, 255, 255, 255, 255, 255, 255, 255,
							255, 255, 255, 255, 255, 255, 255, 255, 255, 255,
							255, 255, 255, 255, 255, 255, 255, 255, 255, 255,
							255, 255}));
			attributes.Add(new CIPAttributeUSINT(92, 0));
			attributes.Add(new CIPAttributeREAL(205, 0F));
			attributes.Add(new CIPAttributeREAL(186, 0F));
			attributes.Add(new CIPAttributeREAL(93, 208F));
			attributes.Add(new CIPAttributeREAL(94, 68F));
			attributes.Add(new CIPAttributeWORD(189, 323));
			attributes.Add(new CIPAttributeREAL(561, 0F));
			attributes.Add(new CIPAttributeREAL(169, 19.22021F));
			attributes.Add(new CIPAttributeREAL(469, 0F));
			attributes.Add(new CIPAttributeDINT(1371, 200333));
			attributes.Add(new CIPAttributeDINT(1372, 1000));
			attributes.Add(new CIPAttributeREAL(1374, 1F));
			attributes.Add(new CIPAttributeUSINT(1375, 0));
			attributes.Add(new CIPAttributeREAL(1376, 1F));
			attributes.Add(new CIPAttributeUSINT(1377, 0));
			attributes.Add(new CIPAttributeREAL(252, 286.58337F));
			attributes.Add(new CIPAttributeREAL(253, 0.000505819F));
			attributes.Add(new CIPAttributeREAL(254, 57F));
			attributes.Add(new CIPAttributeREAL(109, 1F));
			attributes.Add(new CIPAttributeUSINT(111, 1));
			attributes.Add(new CIPAttributeUSINT(203, 0));
			attributes.Add(new CIPAttributeREAL(204, 1F));
			attributes.Add(new CIPAttributeREAL(553, 211.97571F));
			attributes.Add(new CIPAttributeUSINT(563, 0));
			attributes.Add(new CIPAttributeUSINT(805, 2));
			attributes.Add(new CIPAttributeREAL(806, 100F));
			attributes.Add(new CIPAttributeREAL(807, 0F));
			attributes.Add(new CIPAttributeREAL(809, 0.5F));
			attributes.Add(new CIPAttributeDWORD(108, 2));
			attributes.Add(new CIPAttributeUSINT(590, 0));
			attributes.Add(new CIPAttributeREAL(591, 100F));
			attributes.Add(new CIPAttributeREAL(592, 50F));
			attributes.Add(new CIPAttributeREAL(594, 0.10782047F));
			attributes.Add(new CIPAttributeREAL(608, 1F));
			attributes.Add(new CIPAttributeREAL(609, 0F));
			attributes.Add(new CIPAttributeUSINT(836, 1));
			attributes.Add(new CIPAttributeREAL(837, 4000F));
			attributes.Add(new CIPAttributeREAL(838, 360F));
			attributes.Add(new CIPAttributeREAL(839, 5F));
			attributes.Add(new CIPAttributeREAL(617, 0F));
			attributes.Add(new CIPAttributeUSINT(765, 1));
			attributes.Add(new CIPAttributeREAL(255, 730F));
			attributes.Add(new CIPAttributeUSINT(618, 1));
			attributes.Add(new CIPAttributeUSINT(759, 0));
			attributes.Add(new CIPAttributeUSINT(766, 0));
			attributes.Add(new CIPAttributeUSINT(767, 0));
			attributes.Add(new CIPAttributeUSINT(589, 1));
			attributes.Add(new CIPAttributeREAL(1074, 1F));
			attributes.Add(new CIPAttributeREAL(1075, 1000F));
			attributes.Add(new CIPAttributeREAL(1076, 460F));
			attributes.Add(new CIPAttributeREAL(1077, 600F));
			attributes.Add(new CIPAttributeUSINT(1008, 0));
			attributes.Add(new CIPAttributeREAL(768, 6F));
			attributes.Add(new CIPAttributeREAL(769, 0.707F));
			attributes.Add(new CIPAttributeREAL(770, 0F));
			attributes.Add(new CIPAttributeREAL(771, 1F));
			attributes.Add(new CIPAttributeREAL(772, 9F));
			attributes.Add(new CIPAttributeREAL(773, 0.707F));
			attributes.Add(new CIPAttributeREAL(774, 0F));
			attributes.Add(new CIPAttributeREAL(775, 1F));
			attributes.Add(new CIPAttributeREAL(512, 0F));
			attributes.Add(new CIPAttributeREAL(513, 0F));
			attributes.Add(new CIPAttributeREAL(514, 0F));
			// Attributes 852 through 863 form four runs of 0.707F, 0F and 1F. Each value is its
			// own literal.
			attributes.Add(new CIPAttributeREAL(852, 0.707F));
			attributes.Add(new CIPAttributeREAL(853, 0F));
			attributes.Add(new CIPAttributeREAL(854, 1F));
			attributes.Add(new CIPAttributeREAL(855, 0.707F));
			attributes.Add(new CIPAttributeREAL(856, 0F));
			attributes.Add(new CIPAttributeREAL(857, 1F));
			attributes.Add(new CIPAttributeREAL(858, 0.707F));
			attributes.Add(new CIPAttributeREAL(859, 0F));
			attributes.Add(new CIPAttributeREAL(860, 1F));
			attributes.Add(new CIPAttributeREAL(861, 0.707F));
			attributes.Add(new CIPAttributeREAL(862, 0F));
			attributes.Add(new CIPAttributeREAL(863, 1F));
			attributes.Add(new CIPAttributeUSINT(845, 4));
			attributes.Add(new CIPAttributeREAL(846, 0.1F));
			attributes.Add(new CIPAttributeREAL(847, 153.76167F));
			attributes.Add(new CIPAttributeREAL(848, 0.707F));
			attributes.Add(new CIPAttributeREAL(849, 0.707F));
			attributes.Add(new CIPAttributeREAL(1018, 0F));
			attributes.Add(new CIPAttributeREAL(819, 32.34614F));
			attributes.Add(new CIPAttributeREAL(820, 100F));
			attributes.Add(new CIPAttributeREAL(821, 1F));
			attributes.Add(new CIPAttributeREAL(822, 0F));
			attributes.Add(new CIPAttributeREAL(823, 0F));
			attributes.Add(new CIPAttributeREAL(865, 0F));
			attributes.Add(new CIPAttributeREAL(866, 0.707F));
			attributes.Add(new CIPAttributeREAL(867, 0F));
			attributes.Add(new CIPAttributeREAL(868, 1F));
			attributes.Add(new CIPAttributeUSINT(77, 1));
			// Constructor arguments are positional: id, device name, profile name, node address,
			// mask, then attributes. Both names are strings, so swapping them would still compile.
			// ToArray copies the list into a new array in insertion order.
			return new AxisRepositoryRecord(id, targetDeviceName, targetProfileName, nodeAddress, mask, attributes.ToArray()); 
		}
	}
	
	#pragma warning restore 1591
}

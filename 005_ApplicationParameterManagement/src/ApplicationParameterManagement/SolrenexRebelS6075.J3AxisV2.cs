/*
 * Builds one fixed repository record for an axis configuration with catalog id 13. A single static
 * factory gathers four identity values, four packed access-bit arrays and a long list of typed
 * attribute entries, then passes them all to an AxisRepositoryRecord. Nothing is read or computed
 * at run time: every value is a literal, so each call creates a new record with the same contents.
 * The four access arrays are wrapped together in one AccessBits object in the order class,
 * instance, get, set. The attribute list is turned into an array in the order it was filled.
 */
using System.Collections.Generic;
using System.Linq;

namespace ApplicationParameterManagement
{
	public partial class SolrenexRebelS6075: ARepositoryTable
	{
		/// <summary>
		/// Private and static, so it touches no instance state of the table. Its name repeats the
		/// name, revision, catalog text and id held in the locals below, but only the locals reach
		/// the record, so editing the name alone changes nothing in the data.
		/// </summary>
		private static IRepositoryRecord Get_Solrenex_RebelS6_075_J3_V2_2198_D006_ERS3_13()
		{
			// These identity values go straight into the record constructor. The name has no
			// revision suffix, because the revision is held separately in deviceRevision.
			string name = "Solrenex_RebelS6_075_J3";
			// The constructor receives idCatalog first, then deviceCatalog, name and
			// deviceRevision, so the argument order at the return differs from the order of these
			// declarations.
			int deviceRevision = 2;
			string deviceCatalog = "2198-D006-ERS3";
			int idCatalog = 13;

			// Five 32-bit words give 160 bits. C# int is two's complement, so a negative word here
			// or in the arrays below just has its top bit set. How the bits map onto attributes is
			// decided by AccessBits, not by this method.
			int[] classAccessBits = new int[]
			{ 
				6687, 
				33560064,
				1024,
				536741248,
				926
			}; 

			// The same 160-bit width as the class words. For example, -134217729 is every bit set
			// except bit 27, because 2^27 = 134217728 and ~134217728 = -134217729. The trailing 0
			// leaves the last 32 bits clear.
			int[] instanceAccessBits = new int[]
			{
				-134217729,
				822058943,
				-268435969,
				28671,
				0
			};

			// Twenty words give 640 bits, four times the class and instance width. Each -1 has all
			// 32 bits set, and the four trailing zero words clear the final 128 bits.
			int[] getAttributeBits = new int[]
			{
				-1073741822, 1047679, -83738752, 536856831, 67633792,
				-564133888, -1914560537, 1056968450, -16266776, -1,
				-33554433, 14, -512, -1, -1,
				7, 0, 0, 0, 0
			};

			// Also 640 bits wide, matching getAttributeBits. Here only the first eleven words are
			// non-zero, so the last nine words, 288 bits, are clear.
			int[] setAttributeBits = new int[]
			{
				229488, -8652946, -739245965, 1182080, 260046992,
				42863, 7936, 805562363, 1327112, 1048400,
				2082815, 0, 0, 0, 0,
				0, 0, 0, 0, 0
			};

			// Each entry pairs a numeric attribute id with a value whose C# type follows the CIP
			// elementary type in the class name. USINT and BYTE are 8-bit, UINT and WORD are
			// 16-bit, and DINT, UDINT, DWORD and REAL are 32-bit. Ids are added unsorted, for
			// example 1313 right after 31, and the array built at the end keeps this insertion
			// order.
			List<ICIPAttribute> dataOfAttributes = new List<ICIPAttribute>();
			dataOfAttributes.Add(new CIPAttributeUSINT(30, 2));
			dataOfAttributes.Add(new CIPAttributeUSINT(31, 2));
			dataOfAttributes.Add(new CIPAttributeUSINT(1313, 0));
			// The value is the literal six-character text including the angle brackets, not null
			// and not an empty string.
			dataOfAttributes.Add(new CIPAttributeSTRING(251, "<none>"));
			dataOfAttributes.Add(new CIPAttributeUSINT(1413, 8));
			dataOfAttributes.Add(new CIPAttributeUSINT(1315, 1));
			dataOfAttributes.Add(new CIPAttributeUSINT(45, 0));
			// 1e+06f is the float 1,000,000. Attribute 84 just below holds the same magnitude as a
			// DINT integer; the two are separate entries with different value types.
			dataOfAttributes.Add(new CIPAttributeREAL(82, 1e+06f));
			dataOfAttributes.Add(new CIPAttributeSTRING(80, "mm"));
			dataOfAttributes.Add(new CIPAttributeREAL(81, 0.25f));
			dataOfAttributes.Add(new CIPAttributeDINT(84, 1000000));
			dataOfAttributes.Add(new CIPAttributeUSINT(85, 0));
			dataOfAttributes.Add(new CIPAttributeUSINT(86, 1));
			dataOfAttributes.Add(new CIPAttributeUSINT(87, 0));
			dataOfAttributes.Add(new CIPAttributeDWORD(88, 0u));
			// REAL entries take float literals, so values such as -150f or 1133.3333f are stored
			// at single precision, about seven significant digits. A literal like 1199.9999f
			// further down therefore stays distinct from 1200f only because it is written that
			// way.
			dataOfAttributes.Add(new CIPAttributeREAL(89, -150f));
			dataOfAttributes.Add(new CIPAttributeREAL(90, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(112, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(113, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(114, 1133.3333f));
			dataOfAttributes.Add(new CIPAttributeREAL(115, 4000f));
			dataOfAttributes.Add(new CIPAttributeREAL(116, 4000f));
			dataOfAttributes.Add(new CIPAttributeUSINT(117, 0));
			// DWORD entries take unsigned literals with the u suffix. This one carries the value 1
			// as a 32-bit bit string rather than as a number type.
			dataOfAttributes.Add(new CIPAttributeDWORD(21, 1u));
			dataOfAttributes.Add(new CIPAttributeREAL(22, 0.1f));
			dataOfAttributes.Add(new CIPAttributeREAL(215, 100f));
			dataOfAttributes.Add(new CIPAttributeREAL(216, 100f));
			dataOfAttributes.Add(new CIPAttributeREAL(227, 22.414942f));
			dataOfAttributes.Add(new CIPAttributeREAL(228, 0.13333333f));
			dataOfAttributes.Add(new CIPAttributeREAL(231, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(232, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(421, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(423, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(193, 10f));
			dataOfAttributes.Add(new CIPAttributeREAL(194, 25f));
			dataOfAttributes.Add(new CIPAttributeREAL(195, 100f));
			dataOfAttributes.Add(new CIPAttributeREAL(196, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(200, 0.0005253502f));
			dataOfAttributes.Add(new CIPAttributeREAL(197, 18.934385f));
			dataOfAttributes.Add(new CIPAttributeREAL(198, 75.73754f));
			dataOfAttributes.Add(new CIPAttributeREAL(321, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(325, 1600f));
			dataOfAttributes.Add(new CIPAttributeREAL(326, -1600f));
			dataOfAttributes.Add(new CIPAttributeREAL(327, 1199.9999f));
			dataOfAttributes.Add(new CIPAttributeREAL(329, 13.333332f));
			dataOfAttributes.Add(new CIPAttributeREAL(332, 201.06558f));
			dataOfAttributes.Add(new CIPAttributeREAL(333, -201.06558f));
			dataOfAttributes.Add(new CIPAttributeREAL(334, 180.95901f));
			dataOfAttributes.Add(new CIPAttributeREAL(337, 201.06558f));
			dataOfAttributes.Add(new CIPAttributeREAL(338, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(352, 0f));
			// WORD entries hold a 16-bit bit string. The value 2 here, like 323 at attribute 189,
			// fits well within 0 to 65535.
			dataOfAttributes.Add(new CIPAttributeWORD(356, 2));
			dataOfAttributes.Add(new CIPAttributeREAL(118, 550588.25f));
			dataOfAttributes.Add(new CIPAttributeREAL(119, 550588.25f));
			dataOfAttributes.Add(new CIPAttributeDWORD(120, 7u));
			dataOfAttributes.Add(new CIPAttributeREAL(44, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(485, 356943.6f));
			dataOfAttributes.Add(new CIPAttributeREAL(486, 356943.6f));
			dataOfAttributes.Add(new CIPAttributeREAL(442, 1.9f));
			dataOfAttributes.Add(new CIPAttributeREAL(445, 0f));
			dataOfAttributes.Add(new CIPAttributeBYTE(446, 0));
			dataOfAttributes.Add(new CIPAttributeREAL(465, 750.0816f));
			dataOfAttributes.Add(new CIPAttributeREAL(466, 0.01f));
			dataOfAttributes.Add(new CIPAttributeBYTE(467, 0));
			dataOfAttributes.Add(new CIPAttributeREAL(471, 13.333332f));
			dataOfAttributes.Add(new CIPAttributeREAL(496, 0.015021277f));
			dataOfAttributes.Add(new CIPAttributeREAL(502, 1514.7507f));
			dataOfAttributes.Add(new CIPAttributeREAL(503, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(506, 1e+06f));
			dataOfAttributes.Add(new CIPAttributeREAL(508, 200f));
			dataOfAttributes.Add(new CIPAttributeREAL(509, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(510, 10f));
			dataOfAttributes.Add(new CIPAttributeREAL(511, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(525, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(527, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(554, 1000f));
			dataOfAttributes.Add(new CIPAttributeUSINT(610, 1));
			dataOfAttributes.Add(new CIPAttributeUSINT(614, 0));
			dataOfAttributes.Add(new CIPAttributeREAL(615, 0.3f));
			dataOfAttributes.Add(new CIPAttributeREAL(616, 0.3f));
			dataOfAttributes.Add(new CIPAttributeREAL(628, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(636, 0f));
			dataOfAttributes.Add(new CIPAttributeUSINT(647, 0));
			dataOfAttributes.Add(new CIPAttributeUSINT(646, 0));
			// Array-valued attributes carry their elements in the order given. This byte array has
			// 64 elements, and the contents are kept exactly as written.
			dataOfAttributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] { 255, 255, 4, 4, 2, 4, 255, 4, 2, 2, 4, 4, 255, 4, 2, 255, 255, 255, 255, 255, 255, 255, 2, 255, 255, 255, 255, 4, 255, 255, 255, 255, 2, 4, 2, 4, 255, 2, 4, 255, 2, 4, 255, 4, 2, 4, 2, 4, 255, 2, 2, 2, 255, 255, 2, 1, 2, 2, 255, 255, 255, 2, 255, 255 }));
			dataOfAttributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] { 255, 4, 2, 255, 255, 4, 1, 4, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 4, 255, 4, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 }));
			dataOfAttributes.Add(new CIPAttributeREAL(695, 120f));
			dataOfAttributes.Add(new CIPAttributeREAL(697, 110f));
			dataOfAttributes.Add(new CIPAttributeREAL(699, 110f));
			dataOfAttributes.Add(new CIPAttributeREAL(781, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(782, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(790, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(825, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(827, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(828, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(562, 100f));
			// UDINT takes a uint literal, so the value must lie between 0 and 4294967295.
			dataOfAttributes.Add(new CIPAttributeUDINT(1314, 5612u));
			dataOfAttributes.Add(new CIPAttributeUSINT(1316, 0));
			dataOfAttributes.Add(new CIPAttributeUSINT(1317, 0));
			dataOfAttributes.Add(new CIPAttributeREAL(1318, 230f));
			dataOfAttributes.Add(new CIPAttributeREAL(1319, 1.22f));
			dataOfAttributes.Add(new CIPAttributeREAL(1320, 2.453f));
			dataOfAttributes.Add(new CIPAttributeREAL(1321, 0.099902645f));
			dataOfAttributes.Add(new CIPAttributeREAL(1322, 100f));
			dataOfAttributes.Add(new CIPAttributeUSINT(1323, 0));
			dataOfAttributes.Add(new CIPAttributeREAL(1324, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(1325, 108f));
			dataOfAttributes.Add(new CIPAttributeREAL(1326, 1.065f));
			dataOfAttributes.Add(new CIPAttributeREAL(1327, 12.66f));
			dataOfAttributes.Add(new CIPAttributeREAL(1328, 0.01533f));
			dataOfAttributes.Add(new CIPAttributeUINT(1329, 10));
			dataOfAttributes.Add(new CIPAttributeREAL(1330, 7e-06f));
			dataOfAttributes.Add(new CIPAttributeREAL(1331, 6000f));
			dataOfAttributes.Add(new CIPAttributeREAL(1332, 6000f));
			dataOfAttributes.Add(new CIPAttributeREAL(1339, 0.32f));
			dataOfAttributes.Add(new CIPAttributeREAL(1340, 0.24f));
			dataOfAttributes.Add(new CIPAttributeREAL(1341, 14.5145855f));
			dataOfAttributes.Add(new CIPAttributeUSINT(1411, 0));
			dataOfAttributes.Add(new CIPAttributeUSINT(1414, 0));
			dataOfAttributes.Add(new CIPAttributeUSINT(1415, 1));
			// 524288u is 2^19. The 65535u in attribute 1418 is the largest 16-bit unsigned value,
			// but it is stored in a 32-bit UDINT here.
			dataOfAttributes.Add(new CIPAttributeUDINT(1416, 524288u));
			dataOfAttributes.Add(new CIPAttributeUDINT(1417, 1u));
			dataOfAttributes.Add(new CIPAttributeUDINT(1418, 65535u));
			dataOfAttributes.Add(new CIPAttributeREAL(1434, 8148.733f));
			dataOfAttributes.Add(new CIPAttributeREAL(1435, 0f));
			// Eight REAL elements, all 100f. The element count is fixed by this literal, not by
			// any constant.
			dataOfAttributes.Add(new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] { 100f, 100f, 100f, 100f, 100f, 100f, 100f, 100f }));
			dataOfAttributes.Add(new CIPAttributeUINT(2403, 1));
			dataOfAttributes.Add(new CIPAttributeUINT(2404, 1));
			// UINT arrays take ushort elements, so each element must fit 0 to 65535. Attribute 47
			// below holds a single element but is still passed as an array rather than as a scalar
			// UINT.
			dataOfAttributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(46, new ushort[] { 520, 259, 131, 1402, 493, 494, 135 }));
			dataOfAttributes.Add(new CIPAttributeUINTLENGTH_UINTARRAY(47, new ushort[] { 491 }));
			dataOfAttributes.Add(new CIPAttributeUSINT(70, 0));
			dataOfAttributes.Add(new CIPAttributeUSINT(1370, 2));
			dataOfAttributes.Add(new CIPAttributeUSINT(1373, 0));
			dataOfAttributes.Add(new CIPAttributeUSINT(71, 0));
			dataOfAttributes.Add(new CIPAttributeREAL(72, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(73, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(74, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(75, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(76, 1000f));
			dataOfAttributes.Add(new CIPAttributeDINT(78, 1000000));
			dataOfAttributes.Add(new CIPAttributeUSINT(79, 0));
			dataOfAttributes.Add(new CIPAttributeREAL(170, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(171, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(187, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(188, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(206, 7e-06f));
			dataOfAttributes.Add(new CIPAttributeUSINT(190, 0));
			dataOfAttributes.Add(new CIPAttributeUSINT(191, 2));
			dataOfAttributes.Add(new CIPAttributeUSINT(201, 0));
			dataOfAttributes.Add(new CIPAttributeUSINT(202, 1));
			dataOfAttributes.Add(new CIPAttributeUSINT(250, 2));
			dataOfAttributes.Add(new CIPAttributeREAL(498, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(499, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(500, 0f));
			// This is the same float already used for attribute 197, and it appears again at
			// attribute 169. Equal values at several ids are independent literals, so editing one
			// leaves the others unchanged; the same holds for 201.06558f and 302.95016f.
			dataOfAttributes.Add(new CIPAttributeREAL(441, 18.934385f));
			dataOfAttributes.Add(new CIPAttributeREAL(461, 75.73754f));
			dataOfAttributes.Add(new CIPAttributeREAL(462, 0f));
			dataOfAttributes.Add(new CIPAttributeUDINT(706, 1u));
			dataOfAttributes.Add(new CIPAttributeREAL(707, 100f));
			dataOfAttributes.Add(new CIPAttributeUDINT(708, 4u));
			// Another byte array attribute, shorter than the two above and built the same way.
			dataOfAttributes.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] { 255, 2, 2, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 }));
			dataOfAttributes.Add(new CIPAttributeUSINT(92, 0));
			dataOfAttributes.Add(new CIPAttributeREAL(205, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(186, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(93, 50f));
			dataOfAttributes.Add(new CIPAttributeREAL(94, -150f));
			dataOfAttributes.Add(new CIPAttributeWORD(189, 323));
			dataOfAttributes.Add(new CIPAttributeREAL(561, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(169, 18.934385f));
			dataOfAttributes.Add(new CIPAttributeREAL(469, 0f));
			// DINT entries take signed int literals, unlike the UDINT entries, which take unsigned
			// ones.
			dataOfAttributes.Add(new CIPAttributeDINT(1371, 3));
			dataOfAttributes.Add(new CIPAttributeDINT(1372, 40));
			dataOfAttributes.Add(new CIPAttributeREAL(1374, 1f));
			dataOfAttributes.Add(new CIPAttributeUSINT(1375, 0));
			dataOfAttributes.Add(new CIPAttributeREAL(1376, 1f));
			dataOfAttributes.Add(new CIPAttributeUSINT(1377, 0));
			dataOfAttributes.Add(new CIPAttributeREAL(252, 6657.2236f));
			dataOfAttributes.Add(new CIPAttributeREAL(253, 0.000505819f));
			dataOfAttributes.Add(new CIPAttributeREAL(254, 6.25f));
			dataOfAttributes.Add(new CIPAttributeREAL(109, 1f));
			dataOfAttributes.Add(new CIPAttributeUSINT(111, 1));
			dataOfAttributes.Add(new CIPAttributeUSINT(203, 0));
			dataOfAttributes.Add(new CIPAttributeREAL(204, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(553, 201.06558f));
			dataOfAttributes.Add(new CIPAttributeUSINT(563, 0));
			dataOfAttributes.Add(new CIPAttributeUSINT(805, 2));
			dataOfAttributes.Add(new CIPAttributeREAL(806, 302.95016f));
			dataOfAttributes.Add(new CIPAttributeREAL(807, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(809, 0.5f));
			dataOfAttributes.Add(new CIPAttributeDWORD(108, 2u));
			dataOfAttributes.Add(new CIPAttributeUSINT(590, 1));
			dataOfAttributes.Add(new CIPAttributeREAL(591, 100f));
			dataOfAttributes.Add(new CIPAttributeREAL(592, 50f));
			// 0.79999995f is the float just below 0.8 and is stored as written, so comparing it
			// for equality with 0.8f would fail.
			dataOfAttributes.Add(new CIPAttributeREAL(594, 0.79999995f));
			dataOfAttributes.Add(new CIPAttributeREAL(608, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(609, 0f));
			dataOfAttributes.Add(new CIPAttributeUSINT(836, 0));
			dataOfAttributes.Add(new CIPAttributeREAL(837, 4000f));
			dataOfAttributes.Add(new CIPAttributeREAL(838, 302.95016f));
			dataOfAttributes.Add(new CIPAttributeREAL(839, 5f));
			dataOfAttributes.Add(new CIPAttributeREAL(617, 0f));
			dataOfAttributes.Add(new CIPAttributeUSINT(765, 1));
			dataOfAttributes.Add(new CIPAttributeREAL(255, 397f));
			dataOfAttributes.Add(new CIPAttributeUSINT(618, 1));
			dataOfAttributes.Add(new CIPAttributeUSINT(759, 0));
			dataOfAttributes.Add(new CIPAttributeUSINT(766, 0));
			dataOfAttributes.Add(new CIPAttributeUSINT(767, 0));
			dataOfAttributes.Add(new CIPAttributeUSINT(589, 1));
			dataOfAttributes.Add(new CIPAttributeREAL(1074, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(1075, 1000f));
			dataOfAttributes.Add(new CIPAttributeREAL(1076, 230f));
			dataOfAttributes.Add(new CIPAttributeREAL(1077, 600f));
			dataOfAttributes.Add(new CIPAttributeUSINT(1008, 0));
			dataOfAttributes.Add(new CIPAttributeREAL(768, 9f));
			// From here on, several runs of REAL entries repeat the triple 0.707f, 0f, 1f across
			// consecutive ids. Each is a separate literal, so changing one triple does not affect
			// the others.
			dataOfAttributes.Add(new CIPAttributeREAL(769, 0.707f));
			dataOfAttributes.Add(new CIPAttributeREAL(770, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(771, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(772, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(773, 0.707f));
			dataOfAttributes.Add(new CIPAttributeREAL(774, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(775, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(512, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(513, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(514, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(852, 0.707f));
			dataOfAttributes.Add(new CIPAttributeREAL(853, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(854, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(855, 0.707f));
			dataOfAttributes.Add(new CIPAttributeREAL(856, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(857, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(858, 0.707f));
			dataOfAttributes.Add(new CIPAttributeREAL(859, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(860, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(861, 0.707f));
			dataOfAttributes.Add(new CIPAttributeREAL(862, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(863, 1f));
			// A USINT holds 0 to 255. The value 4 is the only non-zero USINT in this stretch.
			dataOfAttributes.Add(new CIPAttributeUSINT(845, 4));
			dataOfAttributes.Add(new CIPAttributeREAL(846, 0.1f));
			dataOfAttributes.Add(new CIPAttributeREAL(847, 151.47508f));
			dataOfAttributes.Add(new CIPAttributeREAL(848, 0.707f));
			dataOfAttributes.Add(new CIPAttributeREAL(849, 0.707f));
			dataOfAttributes.Add(new CIPAttributeREAL(1018, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(819, 266.66666f));
			dataOfAttributes.Add(new CIPAttributeREAL(820, 100f));
			dataOfAttributes.Add(new CIPAttributeREAL(821, 1f));
			dataOfAttributes.Add(new CIPAttributeREAL(822, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(823, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(865, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(866, 0.707f));
			dataOfAttributes.Add(new CIPAttributeREAL(867, 0f));
			dataOfAttributes.Add(new CIPAttributeREAL(868, 1f));
			// The final entry. Because it is appended last, it sits at the end of the array even
			// though its id is lower than most.
			dataOfAttributes.Add(new CIPAttributeUSINT(77, 1));

			// AccessBits gets the arrays in class, instance, get, set order. List.ToArray copies
			// the entries, so the record holds its own array rather than the list, and the list is
			// discarded when the method returns.
			return new AxisRepositoryRecord(idCatalog, deviceCatalog, name, deviceRevision, new AccessBits(classAccessBits, instanceAccessBits, getAttributeBits, setAttributeBits), dataOfAttributes.ToArray());
		}
	}
}

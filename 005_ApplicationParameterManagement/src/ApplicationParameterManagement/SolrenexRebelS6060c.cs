/*
 * Sets up two lookup tables for axis and coordinate-system parameter records, and supplies one
 * record builder. The constructor fills UseLatestAPMKeyToVersionedAPMKey, which maps each
 * version-0 key to a versioned key, and ManagedObjectRecords, which maps versioned keys to
 * parameterless builder methods. Every target of the first table also appears as a key in the
 * second, so a resolved key always finds a builder. Builders do not run in the constructor: each
 * call builds a new AxisRepositoryRecord from its own local arrays and attribute list, so calls
 * share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ApplicationParameterManagement
{
    public partial class SolrenexRebelS6060c : ARepositoryTable
    {
        /// <summary>
        /// Lists the builders of this table that stand; version 0 of a key asks for its latest version.
        /// </summary>
        public SolrenexRebelS6060c()
        {
            // Each value here must also be a key in ManagedObjectRecords, or resolving the
            // version-0 key yields a key with no builder. J1 and J2 resolve to version 2, while J3
            // and J6 resolve to version 1, their only registered version. When a newer version is
            // added, its builder entry goes below and the matching entry here is retargeted. The
            // collection initializer calls Add, so two keys that compare equal throw
            // ArgumentException and the constructor fails.
            UseLatestAPMKeyToVersionedAPMKey = new Dictionary<IAPMKey, IAPMKey>
            {
                { new APMAxisKey("Solrenex_RebelS6_060c_J1", 0, "2198-D020-ERS3", 13), new APMAxisKey("Solrenex_RebelS6_060c_J1", 2, "2198-D020-ERS3", 13) },
                { new APMAxisKey("Solrenex_RebelS6_060c_J2", 0, "2198-D020-ERS3", 13), new APMAxisKey("Solrenex_RebelS6_060c_J2", 2, "2198-D020-ERS3", 13) },
                { new APMAxisKey("Solrenex_RebelS6_060c_J3", 0, "2198-D006-ERS3", 13), new APMAxisKey("Solrenex_RebelS6_060c_J3", 1, "2198-D006-ERS3", 13) },
                { new APMAxisKey("Solrenex_RebelS6_060c_J6", 0, "2198-D006-ERS3", 13), new APMAxisKey("Solrenex_RebelS6_060c_J6", 1, "2198-D006-ERS3", 13) },
                { new APMCoordinateSystemKey("Solrenex_RebelS6_060c_CS", 0, 9), new APMCoordinateSystemKey("Solrenex_RebelS6_060c_CS", 2, 9) },
                { new APMCoordinateSystemKey("Solrenex_RebelS6_060c_CS", 0, 10), new APMCoordinateSystemKey("Solrenex_RebelS6_060c_CS", 2, 10) }
            };
            // Values are method groups converted to Func<IRepositoryRecord>, so nothing is built
            // until a caller invokes the delegate. The two coordinate-system entries for each
            // version differ only in their last constructor argument (9 or 10), and each pair has
            // its own builder.
            ManagedObjectRecords = new Dictionary<IAPMKey, System.Func<IRepositoryRecord>>
            {
                { new APMAxisKey("Solrenex_RebelS6_060c_J1", 1, "2198-D020-ERS3", 13), Get_Solrenex_RebelS6_060c_J1_V1_2198_D020_ERS3_13 },
                { new APMAxisKey("Solrenex_RebelS6_060c_J1", 2, "2198-D020-ERS3", 13), Get_Solrenex_RebelS6_060c_J1_V2_2198_D020_ERS3_13 },
                { new APMAxisKey("Solrenex_RebelS6_060c_J2", 1, "2198-D020-ERS3", 13), Get_Solrenex_RebelS6_060c_J2_V1_2198_D020_ERS3_13 },
                { new APMAxisKey("Solrenex_RebelS6_060c_J2", 2, "2198-D020-ERS3", 13), Get_Solrenex_RebelS6_060c_J2_V2_2198_D020_ERS3_13 },
                { new APMAxisKey("Solrenex_RebelS6_060c_J3", 1, "2198-D006-ERS3", 13), Get_Solrenex_RebelS6_060c_J3_V1_2198_D006_ERS3_13 },
                { new APMAxisKey("Solrenex_RebelS6_060c_J6", 1, "2198-D006-ERS3", 13), Get_Solrenex_RebelS6_060c_J6_V1_2198_D006_ERS3_13 },
                { new APMCoordinateSystemKey("Solrenex_RebelS6_060c_CS", 1, 9), Get_Solrenex_RebelS6_060c_CS_V1_9 },
                { new APMCoordinateSystemKey("Solrenex_RebelS6_060c_CS", 2, 9), Get_Solrenex_RebelS6_060c_CS_V2_9 },
                { new APMCoordinateSystemKey("Solrenex_RebelS6_060c_CS", 1, 10), Get_Solrenex_RebelS6_060c_CS_V1_10 },
                { new APMCoordinateSystemKey("Solrenex_RebelS6_060c_CS", 2, 10), Get_Solrenex_RebelS6_060c_CS_V2_10 }
            };
        }

		/// <summary>
		/// Builds the record registered under the J1, version 1, "2198-D020-ERS3", 13 key. It reads
		/// no fields and writes none, and it returns a new record with new arrays on every call, so
		/// changing one returned record cannot affect later calls. The four identity values, the
		/// four access arrays and the attribute list are built as locals, then passed to
		/// AxisRepositoryRecord in one call at the end.
		/// </summary>
		private static global::ApplicationParameterManagement.IRepositoryRecord
		Get_Solrenex_RebelS6_060c_J1_V1_2198_D020_ERS3_13()
		{
			#region record-specific initializations

			// These values must match the APMAxisKey this method is registered under in the
			// constructor. If they differ, the record reports an identity other than the key used
			// to find it.
			String profileName = "Solrenex_RebelS6_060c_J1"; int version = 1;
			String catalogNumber = "2198-D020-ERS3"; int permissionMask = 13;
			// The four arrays go to AccessBits in the order aliasable, bfm, supported, modifiable.
			// The first two hold 5 elements each and the last two hold 20. Negative literals are
			// ordinary Int32 values, since every literal here fits in the signed range.
			Int32[] aliasable = new Int32[] {
			6687, 33560064, 1024, 536741248, 926
			};

			Int32[] bfm = new Int32[] {
			-134217729, 822058943, -268435969, 28671, 0
			};

			// The 20 values are laid out four rows of five. Trailing zeros and -1 entries are real
			// elements that count toward the length, not padding that can be dropped.
			Int32[] supported = new Int32[] {
			-1073741822, 1047679, -83738752, 536856831, 67633792,
			-564133888, -1914560537, 1056968450, -16266776, -1,
			-33554433, 14, -512, -1, -1,
			7, 0, 0, 0, 0
			};

			Int32[] modifiable = new Int32[] {
			229488, -8652946, -739245965, 1182080, 260046992,
			42863, 7936, 805562363, 1327112, 1048400,
			2082815, 0, 0, 0, 0,
			0, 0, 0, 0, 0
			};
			#endregion
			// Declared outside the inner block so it is still in scope at the return. The block
			// limits alist to the building steps.
			List<global::ApplicationParameterManagement.ICIPAttribute> values;
			{
			// List keeps insertion order, so the array passed to the record follows these Add
			// calls as written, not ascending attribute ID: 1313 follows 31, and 1315 follows
			// 1413. Each constructor takes an attribute ID and a value, and the class name fixes
			// the value's data type. Changing a value's type means changing the class, not only
			// the literal.
			List<global::ApplicationParameterManagement.ICIPAttribute> alist = new List<global::ApplicationParameterManagement.ICIPAttribute>();
			alist.Add(new CIPAttributeUSINT(30, 2));
			alist.Add(new CIPAttributeUSINT(31, 2));
			alist.Add(new CIPAttributeUSINT(1313, 0));
			// A string-typed attribute whose value is the literal text shown, angle brackets
			// included.
			alist.Add(new CIPAttributeSTRING(251, "<none>"));
			alist.Add(new CIPAttributeUSINT(1413, 8));
			alist.Add(new CIPAttributeUSINT(1315, 1));
			alist.Add(new CIPAttributeUSINT(45, 0));
			// REAL attributes take float literals with the f suffix. Without the suffix a decimal
			// literal is a double, which has no implicit conversion to float, so the call would
			// not compile.
			alist.Add(new CIPAttributeREAL(82, 1000f));
			alist.Add(new CIPAttributeSTRING(80, "Degrees"));
			alist.Add(new CIPAttributeREAL(81, 0.25f));
			alist.Add(new CIPAttributeDINT(84, 1000000));
			alist.Add(new CIPAttributeUSINT(85, 1));
			alist.Add(new CIPAttributeUSINT(86, 1));
			alist.Add(new CIPAttributeUSINT(87, 0));
			alist.Add(new CIPAttributeDWORD(88, 0));
			alist.Add(new CIPAttributeREAL(89, 0f));
			alist.Add(new CIPAttributeREAL(90, 0f));
			alist.Add(new CIPAttributeREAL(112, 0f));
			alist.Add(new CIPAttributeREAL(113, 0f));
			alist.Add(new CIPAttributeREAL(114, 382.5f));
			alist.Add(new CIPAttributeREAL(115, 800f));
			alist.Add(new CIPAttributeREAL(116, 800f));
			alist.Add(new CIPAttributeUSINT(117, 0));
			alist.Add(new CIPAttributeDWORD(21, 1));
			alist.Add(new CIPAttributeREAL(22, 0.1f));
			alist.Add(new CIPAttributeREAL(215, 100f));
			alist.Add(new CIPAttributeREAL(216, 100f));
			alist.Add(new CIPAttributeREAL(227, 7.5650434f));
			// Literals such as 0.044999998f carry the digits needed to round-trip a
			// single-precision value. Editing a trailing digit may or may not change the float
			// that is stored.
			alist.Add(new CIPAttributeREAL(228, 0.044999998f));
			alist.Add(new CIPAttributeREAL(231, 0f));
			alist.Add(new CIPAttributeREAL(232, 0f));
			alist.Add(new CIPAttributeREAL(421, 0f));
			alist.Add(new CIPAttributeREAL(423, 0f));
			alist.Add(new CIPAttributeREAL(193, 5f));
			alist.Add(new CIPAttributeREAL(194, 50f));
			alist.Add(new CIPAttributeREAL(195, 100f));
			alist.Add(new CIPAttributeREAL(196, 1f));
			alist.Add(new CIPAttributeREAL(200, 0.0005253502f));
			alist.Add(new CIPAttributeREAL(197, 18.934385f));
			alist.Add(new CIPAttributeREAL(198, 75.73754f));
			alist.Add(new CIPAttributeREAL(321, 0f));
			alist.Add(new CIPAttributeREAL(325, 540f));
			alist.Add(new CIPAttributeREAL(326, -540f));
			alist.Add(new CIPAttributeREAL(327, 405f));
			alist.Add(new CIPAttributeREAL(329, 4.5f));
			alist.Add(new CIPAttributeREAL(332, 142.28346f));
			alist.Add(new CIPAttributeREAL(333, -142.28346f));
			alist.Add(new CIPAttributeREAL(334, 128.05511f));
			alist.Add(new CIPAttributeREAL(337, 142.28346f));
			alist.Add(new CIPAttributeREAL(338, 1f));
			alist.Add(new CIPAttributeREAL(352, 0f));
			alist.Add(new CIPAttributeWORD(356, 2));
			alist.Add(new CIPAttributeREAL(118, 65254.902f));
			alist.Add(new CIPAttributeREAL(119, 65254.902f));
			alist.Add(new CIPAttributeDWORD(120, 7));
			alist.Add(new CIPAttributeREAL(44, 1f));
			alist.Add(new CIPAttributeREAL(485, 52892.098f));
			alist.Add(new CIPAttributeREAL(486, 52892.098f));
			alist.Add(new CIPAttributeREAL(442, 1.9f));
			alist.Add(new CIPAttributeREAL(445, 0f));
			alist.Add(new CIPAttributeBYTE(446, 1));
			alist.Add(new CIPAttributeREAL(465, 111.14751f));
			alist.Add(new CIPAttributeREAL(466, 0.01f));
			alist.Add(new CIPAttributeBYTE(467, 0));
			alist.Add(new CIPAttributeREAL(471, 4.5f));
			alist.Add(new CIPAttributeREAL(496, 0.024210634f));
			alist.Add(new CIPAttributeREAL(502, 1514.7507f));
			alist.Add(new CIPAttributeREAL(503, 0f));
			alist.Add(new CIPAttributeREAL(506, 1000000f));
			alist.Add(new CIPAttributeREAL(508, 200f));
			alist.Add(new CIPAttributeREAL(509, 0f));
			alist.Add(new CIPAttributeREAL(510, 10f));
			alist.Add(new CIPAttributeREAL(511, 0f));
			alist.Add(new CIPAttributeREAL(525, 0f));
			alist.Add(new CIPAttributeREAL(527, 0f));
			alist.Add(new CIPAttributeREAL(554, 1000f));
			alist.Add(new CIPAttributeUSINT(610, 1));
			alist.Add(new CIPAttributeUSINT(614, 0));
			alist.Add(new CIPAttributeREAL(615, 0f));
			alist.Add(new CIPAttributeREAL(616, 0f));
			alist.Add(new CIPAttributeREAL(628, 0f));
			alist.Add(new CIPAttributeREAL(636, 0f));
			alist.Add(new CIPAttributeUSINT(647, 0));
			alist.Add(new CIPAttributeUSINT(646, 0));
			// Array-valued attributes take a whole array, and the array's own length is the
			// element count. Adding or removing an element changes the length the attribute
			// carries.
			alist.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] {255,255,4,4,2,4,255,4,2,2,4,4,255,4,2,255,255,255,255,255,255,255,2,255,255,255,255,4,255,255,255,255,2,4,2,4,255,2,4,255,2,4,255,4,2,4,2,4,255,2,2,2,255,255,2,1,2,2,255,255,255,2,255,255 }));
			alist.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] {255,4,2,255,255,4,1,4,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,4,255,4,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255 }));
			alist.Add(new CIPAttributeREAL(695, 120f));
			alist.Add(new CIPAttributeREAL(697, 110f));
			alist.Add(new CIPAttributeREAL(699, 110f));
			alist.Add(new CIPAttributeREAL(781, 0f));
			alist.Add(new CIPAttributeREAL(782, 0f));
			alist.Add(new CIPAttributeREAL(790, 0f));
			alist.Add(new CIPAttributeREAL(825, 0f));
			alist.Add(new CIPAttributeREAL(827, 0f));
			alist.Add(new CIPAttributeREAL(828, 1f));
			alist.Add(new CIPAttributeREAL(562, 100f));
			alist.Add(new CIPAttributeUDINT(1314, 5614));
			alist.Add(new CIPAttributeUSINT(1316, 0));
			alist.Add(new CIPAttributeUSINT(1317, 0));
			alist.Add(new CIPAttributeREAL(1318, 230f));
			alist.Add(new CIPAttributeREAL(1319, 5.08f));
			alist.Add(new CIPAttributeREAL(1320, 7.228f));
			alist.Add(new CIPAttributeREAL(1321, 0.39898226f));
			alist.Add(new CIPAttributeREAL(1322, 100f));
			alist.Add(new CIPAttributeUSINT(1323, 0));
			alist.Add(new CIPAttributeREAL(1324, 0f));
			alist.Add(new CIPAttributeREAL(1325, 970f));
			alist.Add(new CIPAttributeREAL(1326, 1f));
			alist.Add(new CIPAttributeREAL(1327, 0.867f));
			alist.Add(new CIPAttributeREAL(1328, 0.0025f));
			alist.Add(new CIPAttributeUINT(1329, 10));
			alist.Add(new CIPAttributeREAL(1330, 4.6E-05f));
			alist.Add(new CIPAttributeREAL(1331, 6000f));
			alist.Add(new CIPAttributeREAL(1332, 6000f));
			alist.Add(new CIPAttributeREAL(1339, 1.27f));
			alist.Add(new CIPAttributeREAL(1340, 0.235f));
			alist.Add(new CIPAttributeREAL(1341, 14.202817f));
			alist.Add(new CIPAttributeUSINT(1411, 0));
			alist.Add(new CIPAttributeUSINT(1414, 0));
			alist.Add(new CIPAttributeUSINT(1415, 1));
			alist.Add(new CIPAttributeUDINT(1416, 524288));
			alist.Add(new CIPAttributeUDINT(1417, 1));
			alist.Add(new CIPAttributeUDINT(1418, 65535));
			alist.Add(new CIPAttributeREAL(1434, 8148.733f));
			alist.Add(new CIPAttributeREAL(1435, 0f));
			// A float array of eight equal elements, one attribute rather than eight.
			alist.Add(new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] {100f,100f,100f,100f,100f,100f,100f,100f }));
			alist.Add(new CIPAttributeUINT(2403, 1));
			alist.Add(new CIPAttributeUINT(2404, 1));
			// UInt16 array of seven elements. The next attribute shows a one-element array is
			// allowed, and is distinct from a scalar UINT attribute.
			alist.Add(new CIPAttributeUINTLENGTH_UINTARRAY(46, new UInt16[] {520,259,131,1402,493,494,135 }));
			alist.Add(new CIPAttributeUINTLENGTH_UINTARRAY(47, new UInt16[] {491 }));
			alist.Add(new CIPAttributeUSINT(70, 0));
			alist.Add(new CIPAttributeUSINT(1370, 2));
			alist.Add(new CIPAttributeUSINT(1373, 0));
			alist.Add(new CIPAttributeUSINT(71, 0));
			alist.Add(new CIPAttributeREAL(72, 360f));
			alist.Add(new CIPAttributeREAL(73, 1f));
			alist.Add(new CIPAttributeREAL(74, 1f));
			alist.Add(new CIPAttributeREAL(75, 1f));
			alist.Add(new CIPAttributeREAL(76, 1000f));
			alist.Add(new CIPAttributeDINT(78, 360000));
			alist.Add(new CIPAttributeUSINT(79, 0));
			alist.Add(new CIPAttributeREAL(170, 0f));
			alist.Add(new CIPAttributeREAL(171, 0f));
			alist.Add(new CIPAttributeREAL(187, 0f));
			alist.Add(new CIPAttributeREAL(188, 0f));
			alist.Add(new CIPAttributeREAL(206, 4.6E-05f));
			alist.Add(new CIPAttributeUSINT(190, 0));
			alist.Add(new CIPAttributeUSINT(191, 2));
			alist.Add(new CIPAttributeUSINT(201, 0));
			alist.Add(new CIPAttributeUSINT(202, 1));
			alist.Add(new CIPAttributeUSINT(250, 2));
			alist.Add(new CIPAttributeREAL(498, 0f));
			alist.Add(new CIPAttributeREAL(499, 0f));
			alist.Add(new CIPAttributeREAL(500, 0f));
			alist.Add(new CIPAttributeREAL(441, 18.934385f));
			alist.Add(new CIPAttributeREAL(461, 75.73754f));
			alist.Add(new CIPAttributeREAL(462, 0f));
			alist.Add(new CIPAttributeUDINT(706, 1));
			alist.Add(new CIPAttributeREAL(707, 100f));
			alist.Add(new CIPAttributeUDINT(708, 4));
			// Byte array of 32 elements, half the length of the 64-element arrays above, so
			// lengths differ per attribute.
			alist.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] {255,2,2,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255,255 }));
			alist.Add(new CIPAttributeUSINT(92, 0));
			alist.Add(new CIPAttributeREAL(205, 0f));
			alist.Add(new CIPAttributeREAL(186, 0f));
			alist.Add(new CIPAttributeREAL(93, 132f));
			alist.Add(new CIPAttributeREAL(94, -132f));
			alist.Add(new CIPAttributeWORD(189, 323));
			alist.Add(new CIPAttributeREAL(561, 0f));
			alist.Add(new CIPAttributeREAL(169, 18.934385f));
			alist.Add(new CIPAttributeREAL(469, 0f));
			alist.Add(new CIPAttributeDINT(1371, 80));
			alist.Add(new CIPAttributeDINT(1372, 1));
			alist.Add(new CIPAttributeREAL(1374, 1f));
			alist.Add(new CIPAttributeUSINT(1375, 0));
			alist.Add(new CIPAttributeREAL(1376, 1f));
			alist.Add(new CIPAttributeUSINT(1377, 0));
			alist.Add(new CIPAttributeREAL(252, 4130.4165f));
			alist.Add(new CIPAttributeREAL(253, 0.000505819f));
			alist.Add(new CIPAttributeREAL(254, 20f));
			alist.Add(new CIPAttributeREAL(109, 1f));
			alist.Add(new CIPAttributeUSINT(111, 1));
			alist.Add(new CIPAttributeUSINT(203, 0));
			alist.Add(new CIPAttributeREAL(204, 1f));
			alist.Add(new CIPAttributeREAL(553, 142.28346f));
			alist.Add(new CIPAttributeUSINT(563, 0));
			alist.Add(new CIPAttributeUSINT(805, 2));
			alist.Add(new CIPAttributeREAL(806, 302.95016f));
			alist.Add(new CIPAttributeREAL(807, 0f));
			alist.Add(new CIPAttributeREAL(809, 0.5f));
			alist.Add(new CIPAttributeDWORD(108, 2));
			alist.Add(new CIPAttributeUSINT(590, 0));
			alist.Add(new CIPAttributeREAL(591, 0f));
			alist.Add(new CIPAttributeREAL(592, 0f));
			alist.Add(new CIPAttributeREAL(594, 0f));
			alist.Add(new CIPAttributeREAL(608, 1f));
			alist.Add(new CIPAttributeREAL(609, 0f));
			alist.Add(new CIPAttributeUSINT(836, 0));
			alist.Add(new CIPAttributeREAL(837, 4000f));
			alist.Add(new CIPAttributeREAL(838, 302.95016f));
			alist.Add(new CIPAttributeREAL(839, 5f));
			alist.Add(new CIPAttributeREAL(617, 0f));
			alist.Add(new CIPAttributeUSINT(765, 1));
			alist.Add(new CIPAttributeREAL(255, 397f));
			alist.Add(new CIPAttributeUSINT(618, 1));
			alist.Add(new CIPAttributeUSINT(759, 0));
			alist.Add(new CIPAttributeUSINT(766, 0));
			alist.Add(new CIPAttributeUSINT(767, 0));
			alist.Add(new CIPAttributeUSINT(589, 0));
			alist.Add(new CIPAttributeREAL(1074, 1f));
			alist.Add(new CIPAttributeREAL(1075, 1000f));
			alist.Add(new CIPAttributeREAL(1076, 230f));
			alist.Add(new CIPAttributeREAL(1077, 600f));
			alist.Add(new CIPAttributeUSINT(1008, 0));
			alist.Add(new CIPAttributeREAL(768, 11f));
			alist.Add(new CIPAttributeREAL(769, 0.707f));
			alist.Add(new CIPAttributeREAL(770, 0f));
			alist.Add(new CIPAttributeREAL(771, 1f));
			alist.Add(new CIPAttributeREAL(772, 0f));
			alist.Add(new CIPAttributeREAL(773, 0.707f));
			alist.Add(new CIPAttributeREAL(774, 0f));
			alist.Add(new CIPAttributeREAL(775, 1f));
			alist.Add(new CIPAttributeREAL(512, 0f));
			alist.Add(new CIPAttributeREAL(513, 0f));
			alist.Add(new CIPAttributeREAL(514, 0f));
			alist.Add(new CIPAttributeREAL(852, 0.707f));
			alist.Add(new CIPAttributeREAL(853, 0f));
			alist.Add(new CIPAttributeREAL(854, 1f));
			alist.Add(new CIPAttributeREAL(855, 0.707f));
			alist.Add(new CIPAttributeREAL(856, 0f));
			alist.Add(new CIPAttributeREAL(857, 1f));
			alist.Add(new CIPAttributeREAL(858, 0.707f));
			alist.Add(new CIPAttributeREAL(859, 0f));
			alist.Add(new CIPAttributeREAL(860, 1f));
			alist.Add(new CIPAttributeREAL(861, 0.707f));
			alist.Add(new CIPAttributeREAL(862, 0f));
			alist.Add(new CIPAttributeREAL(863, 1f));
			alist.Add(new CIPAttributeUSINT(845, 4));
			alist.Add(new CIPAttributeREAL(846, 0.1f));
			alist.Add(new CIPAttributeREAL(847, 151.47508f));
			alist.Add(new CIPAttributeREAL(848, 0.707f));
			alist.Add(new CIPAttributeREAL(849, 0.707f));
			alist.Add(new CIPAttributeREAL(1018, 0f));
			alist.Add(new CIPAttributeREAL(819, 90f));
			alist.Add(new CIPAttributeREAL(820, 100f));
			alist.Add(new CIPAttributeREAL(821, 1f));
			alist.Add(new CIPAttributeREAL(822, 0f));
			alist.Add(new CIPAttributeREAL(823, 0f));
			alist.Add(new CIPAttributeREAL(865, 0f));
			alist.Add(new CIPAttributeREAL(866, 0.707f));
			alist.Add(new CIPAttributeREAL(867, 0f));
			alist.Add(new CIPAttributeREAL(868, 1f));
			alist.Add(new CIPAttributeUSINT(77, 1));
			// Assigns the same list instance, not a copy. Adds after this line would still show up
			// in values.
			values = alist;
			}
			// The arguments run permissionMask, catalogNumber, profileName, version. That is a
			// different order from the key constructors, which take the name, version, catalog
			// number, then the mask. ToArray copies the list into a new array, so the record's
			// attributes follow the insertion order above.
			return new AxisRepositoryRecord(
				permissionMask,
				catalogNumber,
				profileName,
				version,
				new AccessBits(aliasable, bfm, supported, modifiable),
				values.ToArray());
		}

    }

}

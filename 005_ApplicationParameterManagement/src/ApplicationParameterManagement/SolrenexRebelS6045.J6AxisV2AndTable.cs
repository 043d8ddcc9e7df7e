/*
 * Builds a repository table for one robot family by filling two dictionaries in the constructor,
 * UseLatestAPMKeyToVersionedAPMKey and ManagedObjectRecords. The first redirects keys that carry
 * version 0 to the same keys with version 2. The second maps each versioned key to a factory
 * delegate that builds that record on demand. The helper method shown here is one of those
 * factories: it builds a fresh axis record for the J6 assembly, version 2, axis 13, from access
 * bitmasks and a long list of default attribute values. GetThisTable is the entry point; each call
 * constructs a new table, so the dictionaries are rebuilt every time.
 */
using System;
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    public partial class SolrenexRebelS6045 : ARepositoryTable
    {
        
        #region Helper methods
        /// <summary>
        /// Factory for the record registered under the J6, version 2, axis 13 key in the
        /// constructor. Nothing is cached, so each call allocates a new list, new arrays and a new
        /// AxisRepositoryRecord, and callers never share an instance.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_045_J6_V2_2198_D006_ERS3_13()
        {
            // These four identity values must agree with the APMAxisKey registered for this method
            // (J6, version 2, catalog string, axis 13). If one is edited here but not in the key,
            // lookups will return a record whose own identity differs from the key used to find
            // it.
            string assemblyName = "Solrenex_RebelS6_045_J6";
            int versionId = 2;
            string driveCatalogNumber = "2198-D006-ERS3";
            int axisId = 13;
    
            // The command arrays hold five ints each and are passed to AccessBits unchanged. How
            // their bits are indexed is decided inside AccessBits, so keep the element count and
            // order exactly as shown.
            int[] commandSupport = new int[] { 6687, 33560064, 1024, 536741248, 926 };
            int[] commandMask = new int[] { -134217729, 822058943, -268435969, 28671, 0 };
            // The parameter read and write arrays hold twenty ints each. In both, the last
            // elements are zero: four in the read array and nine in the write array. Like the
            // command arrays, their layout is interpreted by AccessBits and should not be
            // reordered.
            int[] parameterReadAccess = new int[] { -1073741822, 1047679, -83738752, 536856831, 67633792, -564133888, -1914560537, 1056968450, -16266776, -1, -33554433, 14, -512, -1, -1, 7, 0, 0, 0, 0 };
            int[] parameterWriteAccess = new int[] { 229488, -8652946, -739245965, 1182080, 260046992, 42863, 7936, 805562363, 1327112, 1048400, 2082815, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            // All four arrays are bundled into one AccessBits value, which becomes the record's
            // access description at the return statement.
            AccessBits axisAccessBits = new AccessBits(commandSupport, commandMask, parameterReadAccess, parameterWriteAccess);
            
            // Declared without a value and assigned only once, just before the record is built, so
            // it always refers to the default list.
            List<ICIPAttribute> attributeList;
            // Default Values...
            List<ICIPAttribute> attributeListDefault = new List<ICIPAttribute>();
            // Each entry pairs a numeric attribute ID with a value wrapped in a class matching its
            // data type. The C# value is cast to the wrapper's type: byte for USINT and BYTE,
            // float for REAL, int for DINT, uint for DWORD and UDINT, and ushort for WORD and
            // UINT. The list keeps insertion order, and IDs are not sorted, so the resulting array
            // follows the order written here.
            attributeListDefault.Add(new CIPAttributeUSINT(30, (byte)2));
            attributeListDefault.Add(new CIPAttributeUSINT(31, (byte)2));
            attributeListDefault.Add(new CIPAttributeUSINT(1313, (byte)0));
            // The only string default besides the unit text a few lines below. The literal is
            // stored exactly as written, angle brackets included.
            attributeListDefault.Add(new CIPAttributeSTRING(251, @"<none>"));
            attributeListDefault.Add(new CIPAttributeUSINT(1413, (byte)8));
            attributeListDefault.Add(new CIPAttributeUSINT(1315, (byte)1));
            attributeListDefault.Add(new CIPAttributeUSINT(45, (byte)0));
            // The explicit (float) casts on F-suffixed literals do not change the value. They only
            // keep every REAL line in the same shape.
            attributeListDefault.Add(new CIPAttributeREAL(82, (float)1000F));
            attributeListDefault.Add(new CIPAttributeSTRING(80, @"Degrees"));
            attributeListDefault.Add(new CIPAttributeREAL(81, (float)0.25F));
            attributeListDefault.Add(new CIPAttributeDINT(84, (int)1000000));
            attributeListDefault.Add(new CIPAttributeUSINT(85, (byte)0));
            attributeListDefault.Add(new CIPAttributeUSINT(86, (byte)1));
            attributeListDefault.Add(new CIPAttributeUSINT(87, (byte)0));
            attributeListDefault.Add(new CIPAttributeDWORD(88, (uint)0));
            attributeListDefault.Add(new CIPAttributeREAL(89, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(90, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(112, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(113, (float)0F));
            // Literals such as 2040.0002F, 24.000002F and 0.24000001F are exact single-precision
            // values written out in full. Retyping them as 2040 or 0.24 could produce a different
            // float, so any code comparing these defaults for equality would then see a change.
            attributeListDefault.Add(new CIPAttributeREAL(114, (float)2040.0002F));
            attributeListDefault.Add(new CIPAttributeREAL(115, (float)4000F));
            attributeListDefault.Add(new CIPAttributeREAL(116, (float)4000F));
            attributeListDefault.Add(new CIPAttributeUSINT(117, (byte)0));
            // DWORD and UDINT both take uint values here, so the wrapper class, not the C# type,
            // is what distinguishes them.
            attributeListDefault.Add(new CIPAttributeDWORD(21, (uint)1));
            attributeListDefault.Add(new CIPAttributeREAL(22, (float)0.1F));
            attributeListDefault.Add(new CIPAttributeREAL(215, (float)100F));
            attributeListDefault.Add(new CIPAttributeREAL(216, (float)100F));
            attributeListDefault.Add(new CIPAttributeREAL(227, (float)40.3469F));
            attributeListDefault.Add(new CIPAttributeREAL(228, (float)0.24000001F));
            attributeListDefault.Add(new CIPAttributeREAL(231, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(232, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(421, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(423, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(193, (float)5F));
            attributeListDefault.Add(new CIPAttributeREAL(194, (float)50F));
            attributeListDefault.Add(new CIPAttributeREAL(195, (float)100F));
            attributeListDefault.Add(new CIPAttributeREAL(196, (float)1F));
            // Very small REAL defaults such as this one and 0.000007F keep only about seven
            // significant decimal digits as floats.
            attributeListDefault.Add(new CIPAttributeREAL(200, (float)0.0005253502F));
            // The same value, 18.934385F, also appears under IDs 441 and 169, and 75.73754F
            // appears under both 198 and 461. Each is a separate literal, so changing one leaves
            // the others as they are.
            attributeListDefault.Add(new CIPAttributeREAL(197, (float)18.934385F));
            attributeListDefault.Add(new CIPAttributeREAL(198, (float)75.73754F));
            attributeListDefault.Add(new CIPAttributeREAL(321, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(325, (float)2880.0002F));
            // IDs 325 and 326 hold a mirrored pair, +2880.0002 and -2880.0002. IDs 332 and 333
            // (+100 and -100) and IDs 93 and 94 (+2700 and -2700) follow the same pattern, so
            // editing one side of a pair does not update the other.
            attributeListDefault.Add(new CIPAttributeREAL(326, (float)-2880.0002F));
            attributeListDefault.Add(new CIPAttributeREAL(327, (float)2160.0002F));
            attributeListDefault.Add(new CIPAttributeREAL(329, (float)24.000002F));
            attributeListDefault.Add(new CIPAttributeREAL(332, (float)100F));
            attributeListDefault.Add(new CIPAttributeREAL(333, (float)-100F));
            attributeListDefault.Add(new CIPAttributeREAL(334, (float)90F));
            attributeListDefault.Add(new CIPAttributeREAL(337, (float)100F));
            attributeListDefault.Add(new CIPAttributeREAL(338, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(352, (float)0F));
            attributeListDefault.Add(new CIPAttributeWORD(356, (ushort)2));
            // IDs 118 and 119 carry the identical value 4302855.5F, and IDs 485 and 486 likewise
            // share 267685.88F.
            attributeListDefault.Add(new CIPAttributeREAL(118, (float)4302855.5F));
            attributeListDefault.Add(new CIPAttributeREAL(119, (float)4302855.5F));
            attributeListDefault.Add(new CIPAttributeDWORD(120, (uint)7));
            attributeListDefault.Add(new CIPAttributeREAL(44, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(485, (float)267685.88F));
            attributeListDefault.Add(new CIPAttributeREAL(486, (float)267685.88F));
            attributeListDefault.Add(new CIPAttributeREAL(442, (float)1.9F));
            attributeListDefault.Add(new CIPAttributeREAL(445, (float)0F));
            attributeListDefault.Add(new CIPAttributeBYTE(446, (byte)0));
            attributeListDefault.Add(new CIPAttributeREAL(465, (float)750F));
            attributeListDefault.Add(new CIPAttributeREAL(466, (float)0.01F));
            attributeListDefault.Add(new CIPAttributeBYTE(467, (byte)0));
            attributeListDefault.Add(new CIPAttributeREAL(471, (float)24.000002F));
            attributeListDefault.Add(new CIPAttributeREAL(496, (float)0.017931467F));
            attributeListDefault.Add(new CIPAttributeREAL(502, (float)1514.7507F));
            attributeListDefault.Add(new CIPAttributeREAL(503, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(506, (float)1000000F));
            attributeListDefault.Add(new CIPAttributeREAL(508, (float)200F));
            attributeListDefault.Add(new CIPAttributeREAL(509, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(510, (float)10F));
            attributeListDefault.Add(new CIPAttributeREAL(511, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(525, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(527, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(554, (float)1000F));
            attributeListDefault.Add(new CIPAttributeUSINT(610, (byte)1));
            attributeListDefault.Add(new CIPAttributeUSINT(614, (byte)0));
            attributeListDefault.Add(new CIPAttributeREAL(615, (float)0.3F));
            attributeListDefault.Add(new CIPAttributeREAL(616, (float)0.3F));
            attributeListDefault.Add(new CIPAttributeREAL(628, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(636, (float)0F));
            attributeListDefault.Add(new CIPAttributeUSINT(647, (byte)0));
            attributeListDefault.Add(new CIPAttributeUSINT(646, (byte)0));
            // Array-valued attributes receive a newly allocated array on every call, so a record
            // never shares its array storage with another record built by this method.
            attributeListDefault.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(672, new byte[] { 255, 255, 4, 4, 2, 4, 255, 4, 2, 2, 4, 4, 255, 4, 2, 255, 255, 255, 255, 255, 255, 255, 2, 255, 255, 255, 255, 4, 255, 255, 255, 255, 2, 4, 2, 4, 255, 2, 4, 255, 2, 4, 255, 4, 2, 4, 2, 4, 255, 2, 2, 2, 255, 255, 2, 1, 2, 2, 255, 255, 255, 2, 255, 255 }));
            attributeListDefault.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(908, new byte[] { 255, 4, 2, 255, 255, 4, 1, 4, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 4, 255, 4, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 }));
            attributeListDefault.Add(new CIPAttributeREAL(695, (float)120F));
            attributeListDefault.Add(new CIPAttributeREAL(697, (float)110F));
            attributeListDefault.Add(new CIPAttributeREAL(699, (float)110F));
            attributeListDefault.Add(new CIPAttributeREAL(781, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(782, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(790, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(825, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(827, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(828, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(562, (float)100F));
            // UDINT default written as a uint literal cast; the value 5612 fits easily within the
            // type's range.
            attributeListDefault.Add(new CIPAttributeUDINT(1314, (uint)5612));
            attributeListDefault.Add(new CIPAttributeUSINT(1316, (byte)0));
            attributeListDefault.Add(new CIPAttributeUSINT(1317, (byte)0));
            attributeListDefault.Add(new CIPAttributeREAL(1318, (float)230F));
            attributeListDefault.Add(new CIPAttributeREAL(1319, (float)1.022F));
            attributeListDefault.Add(new CIPAttributeREAL(1320, (float)1.022F));
            attributeListDefault.Add(new CIPAttributeREAL(1321, (float)0.099902645F));
            attributeListDefault.Add(new CIPAttributeREAL(1322, (float)100F));
            attributeListDefault.Add(new CIPAttributeUSINT(1323, (byte)0));
            attributeListDefault.Add(new CIPAttributeREAL(1324, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(1325, (float)108F));
            attributeListDefault.Add(new CIPAttributeREAL(1326, (float)1.065F));
            attributeListDefault.Add(new CIPAttributeREAL(1327, (float)12.66F));
            attributeListDefault.Add(new CIPAttributeREAL(1328, (float)0.01533F));
            // UINT defaults are cast to ushort, so any value placed here must lie between 0 and
            // 65535 or the cast will not compile for a constant.
            attributeListDefault.Add(new CIPAttributeUINT(1329, (ushort)10));
            attributeListDefault.Add(new CIPAttributeREAL(1330, (float)0.000007F));
            attributeListDefault.Add(new CIPAttributeREAL(1331, (float)6000F));
            attributeListDefault.Add(new CIPAttributeREAL(1332, (float)6000F));
            attributeListDefault.Add(new CIPAttributeREAL(1339, (float)0.32F));
            attributeListDefault.Add(new CIPAttributeREAL(1340, (float)0.24F));
            attributeListDefault.Add(new CIPAttributeREAL(1341, (float)14.5145855F));
            attributeListDefault.Add(new CIPAttributeUSINT(1411, (byte)0));
            attributeListDefault.Add(new CIPAttributeUSINT(1414, (byte)0));
            attributeListDefault.Add(new CIPAttributeUSINT(1415, (byte)1));
            attributeListDefault.Add(new CIPAttributeUDINT(1416, (uint)524288));
            attributeListDefault.Add(new CIPAttributeUDINT(1417, (uint)1));
            // UInt16.MaxValue (65535) is widened to uint for this UDINT attribute. The stored
            // value is 65535, not the uint maximum.
            attributeListDefault.Add(new CIPAttributeUDINT(1418, (uint)UInt16.MaxValue));
            attributeListDefault.Add(new CIPAttributeREAL(1434, (float)8148.733F));
            attributeListDefault.Add(new CIPAttributeREAL(1435, (float)0F));
            // A REAL-array attribute with eight elements, each 100F. The element count is part of
            // the default, so adding or removing entries changes the array length the record
            // reports.
            attributeListDefault.Add(new CIPAttributeUINTLENGTH_REALARRAY(2310, new float[] { 100F, 100F, 100F, 100F, 100F, 100F, 100F, 100F }));
            attributeListDefault.Add(new CIPAttributeUINT(2403, (ushort)1));
            attributeListDefault.Add(new CIPAttributeUINT(2404, (ushort)1));
            // UINT-array attributes hold UInt16 elements: seven for ID 46 and a single element for
            // ID 47.
            attributeListDefault.Add(new CIPAttributeUINTLENGTH_UINTARRAY(46, new UInt16[] { 520, 259, 131, 1402, 493, 494, 135 }));
            attributeListDefault.Add(new CIPAttributeUINTLENGTH_UINTARRAY(47, new UInt16[] { 491 }));
            attributeListDefault.Add(new CIPAttributeUSINT(70, (byte)0));
            attributeListDefault.Add(new CIPAttributeUSINT(1370, (byte)2));
            attributeListDefault.Add(new CIPAttributeUSINT(1373, (byte)0));
            attributeListDefault.Add(new CIPAttributeUSINT(71, (byte)0));
            attributeListDefault.Add(new CIPAttributeREAL(72, (float)360F));
            attributeListDefault.Add(new CIPAttributeREAL(73, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(74, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(75, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(76, (float)1000F));
            // A DINT attribute takes a signed int. The value 360000 is 1000 times the REAL value
            // 360F stored under ID 72, though each is an independent literal.
            attributeListDefault.Add(new CIPAttributeDINT(78, (int)360000));
            attributeListDefault.Add(new CIPAttributeUSINT(79, (byte)1));
            attributeListDefault.Add(new CIPAttributeREAL(170, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(171, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(187, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(188, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(206, (float)0.000007F));
            attributeListDefault.Add(new CIPAttributeUSINT(190, (byte)0));
            attributeListDefault.Add(new CIPAttributeUSINT(191, (byte)2));
            attributeListDefault.Add(new CIPAttributeUSINT(201, (byte)0));
            attributeListDefault.Add(new CIPAttributeUSINT(202, (byte)1));
            attributeListDefault.Add(new CIPAttributeUSINT(250, (byte)2));
            attributeListDefault.Add(new CIPAttributeREAL(498, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(499, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(500, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(441, (float)18.934385F));
            attributeListDefault.Add(new CIPAttributeREAL(461, (float)75.73754F));
            attributeListDefault.Add(new CIPAttributeREAL(462, (float)0F));
            attributeListDefault.Add(new CIPAttributeUDINT(706, (uint)1));
            attributeListDefault.Add(new CIPAttributeREAL(707, (float)100F));
            attributeListDefault.Add(new CIPAttributeUDINT(708, (uint)4));
            // A third byte-array attribute, passed to the same wrapper type as IDs 672 and 908.
            // Its contents are stored as given.
            attributeListDefault.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(29, new byte[] { 255, 2, 2, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 }));
            attributeListDefault.Add(new CIPAttributeUSINT(92, (byte)0));
            attributeListDefault.Add(new CIPAttributeREAL(205, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(186, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(93, (float)2700F));
            attributeListDefault.Add(new CIPAttributeREAL(94, (float)-2700F));
            // WORD attributes take ushort values. This one, 323, and ID 356 with 2 are the only
            // WORD entries in the list.
            attributeListDefault.Add(new CIPAttributeWORD(189, (ushort)323));
            attributeListDefault.Add(new CIPAttributeREAL(561, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(169, (float)18.934385F));
            attributeListDefault.Add(new CIPAttributeREAL(469, (float)0F));
            attributeListDefault.Add(new CIPAttributeDINT(1371, (int)15));
            attributeListDefault.Add(new CIPAttributeDINT(1372, (int)1));
            attributeListDefault.Add(new CIPAttributeREAL(1374, (float)1F));
            attributeListDefault.Add(new CIPAttributeUSINT(1375, (byte)0));
            attributeListDefault.Add(new CIPAttributeREAL(1376, (float)1F));
            attributeListDefault.Add(new CIPAttributeUSINT(1377, (byte)0));
            attributeListDefault.Add(new CIPAttributeREAL(252, (float)5576.7886F));
            attributeListDefault.Add(new CIPAttributeREAL(253, (float)0.000505819F));
            attributeListDefault.Add(new CIPAttributeREAL(254, (float)12.5F));
            attributeListDefault.Add(new CIPAttributeREAL(109, (float)1F));
            attributeListDefault.Add(new CIPAttributeUSINT(111, (byte)1));
            attributeListDefault.Add(new CIPAttributeUSINT(203, (byte)0));
            attributeListDefault.Add(new CIPAttributeREAL(204, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(553, (float)100F));
            attributeListDefault.Add(new CIPAttributeUSINT(563, (byte)0));
            attributeListDefault.Add(new CIPAttributeUSINT(805, (byte)2));
            // 302.95016F is repeated under IDs 806 and 838. The value at ID 847, 151.47508F, is
            // numerically exactly half of it, but the three are independent literals.
            attributeListDefault.Add(new CIPAttributeREAL(806, (float)302.95016F));
            attributeListDefault.Add(new CIPAttributeREAL(807, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(809, (float)0.5F));
            attributeListDefault.Add(new CIPAttributeDWORD(108, (uint)2));
            attributeListDefault.Add(new CIPAttributeUSINT(590, (byte)1));
            attributeListDefault.Add(new CIPAttributeREAL(591, (float)100F));
            attributeListDefault.Add(new CIPAttributeREAL(592, (float)50F));
            attributeListDefault.Add(new CIPAttributeREAL(594, (float)1.44F));
            attributeListDefault.Add(new CIPAttributeREAL(608, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(609, (float)0F));
            attributeListDefault.Add(new CIPAttributeUSINT(836, (byte)0));
            attributeListDefault.Add(new CIPAttributeREAL(837, (float)4000F));
            attributeListDefault.Add(new CIPAttributeREAL(838, (float)302.95016F));
            attributeListDefault.Add(new CIPAttributeREAL(839, (float)5F));
            attributeListDefault.Add(new CIPAttributeREAL(617, (float)0F));
            attributeListDefault.Add(new CIPAttributeUSINT(765, (byte)1));
            attributeListDefault.Add(new CIPAttributeREAL(255, (float)397F));
            attributeListDefault.Add(new CIPAttributeUSINT(618, (byte)1));
            attributeListDefault.Add(new CIPAttributeUSINT(759, (byte)0));
            attributeListDefault.Add(new CIPAttributeUSINT(766, (byte)0));
            attributeListDefault.Add(new CIPAttributeUSINT(767, (byte)0));
            attributeListDefault.Add(new CIPAttributeUSINT(589, (byte)1));
            attributeListDefault.Add(new CIPAttributeREAL(1074, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(1075, (float)1000F));
            attributeListDefault.Add(new CIPAttributeREAL(1076, (float)230F));
            attributeListDefault.Add(new CIPAttributeREAL(1077, (float)600F));
            attributeListDefault.Add(new CIPAttributeUSINT(1008, (byte)0));
            attributeListDefault.Add(new CIPAttributeREAL(768, (float)0F));
            // 0.707F recurs across many IDs in the 768 to 866 range, each usually followed by
            // entries of 0F and 1F. Every occurrence is its own list entry.
            attributeListDefault.Add(new CIPAttributeREAL(769, (float)0.707F));
            attributeListDefault.Add(new CIPAttributeREAL(770, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(771, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(772, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(773, (float)0.707F));
            attributeListDefault.Add(new CIPAttributeREAL(774, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(775, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(512, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(513, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(514, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(852, (float)0.707F));
            attributeListDefault.Add(new CIPAttributeREAL(853, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(854, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(855, (float)0.707F));
            attributeListDefault.Add(new CIPAttributeREAL(856, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(857, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(858, (float)0.707F));
            attributeListDefault.Add(new CIPAttributeREAL(859, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(860, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(861, (float)0.707F));
            attributeListDefault.Add(new CIPAttributeREAL(862, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(863, (float)1F));
            // One of the few non-zero USINT defaults in this block, with value 4; it is stored as
            // a byte like the rest.
            attributeListDefault.Add(new CIPAttributeUSINT(845, (byte)4));
            attributeListDefault.Add(new CIPAttributeREAL(846, (float)0.1F));
            attributeListDefault.Add(new CIPAttributeREAL(847, (float)151.47508F));
            attributeListDefault.Add(new CIPAttributeREAL(848, (float)0.707F));
            attributeListDefault.Add(new CIPAttributeREAL(849, (float)0.707F));
            attributeListDefault.Add(new CIPAttributeREAL(1018, (float)0F));
            // 480.00006F is another full-precision float literal and must be kept verbatim to
            // reproduce the same value.
            attributeListDefault.Add(new CIPAttributeREAL(819, (float)480.00006F));
            attributeListDefault.Add(new CIPAttributeREAL(820, (float)100F));
            attributeListDefault.Add(new CIPAttributeREAL(821, (float)1F));
            attributeListDefault.Add(new CIPAttributeREAL(822, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(823, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(865, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(866, (float)0.707F));
            attributeListDefault.Add(new CIPAttributeREAL(867, (float)0F));
            attributeListDefault.Add(new CIPAttributeREAL(868, (float)1F));
            // This is the final default added. Its position at the end of the list makes it the
            // last element of the array passed to the record.
            attributeListDefault.Add(new CIPAttributeUSINT(77, (byte)1));
            // Plain reference assignment; no copy is made here. The only copy is the ToArray call
            // that follows.
            attributeList = attributeListDefault;
            // ToArray snapshots the list into a new array, so the record holds its own array and
            // the local list is discarded when the method returns. The argument order here is axis
            // ID, catalog string, assembly name, version, access bits, attributes, which differs
            // from the order of the declarations above.
            return new AxisRepositoryRecord(axisId, driveCatalogNumber, assemblyName, versionId, axisAccessBits, attributeList.ToArray());
        }

        /// <summary>
        /// Fills both lookup dictionaries on every construction. Only delegates are stored, so no
        /// record is built until a caller invokes one.
        /// </summary>
        public SolrenexRebelS6045()
        {
            // Six redirections, each mapping a key with version 0 to the matching key with version
            // 2: four axis keys (J1, J2, J3, J6) and two coordinate-system keys (9 and 10). The
            // version 2 targets all have entries in the factory dictionary below, so a version 0
            // lookup resolved through this map lands on a registered factory.
            UseLatestAPMKeyToVersionedAPMKey = new Dictionary<IAPMKey, IAPMKey>() 
            {
                {new APMAxisKey("Solrenex_RebelS6_045_J1", 0, "2198-D020-ERS3", 13), new APMAxisKey("Solrenex_RebelS6_045_J1", 2, "2198-D020-ERS3", 13)},
                
                {new APMAxisKey("Solrenex_RebelS6_045_J2", 0, "2198-D020-ERS3", 13), new APMAxisKey("Solrenex_RebelS6_045_J2", 2, "2198-D020-ERS3", 13)},
                
                {new APMAxisKey("Solrenex_RebelS6_045_J3", 0, "2198-D006-ERS3", 13), new APMAxisKey("Solrenex_RebelS6_045_J3", 2, "2198-D006-ERS3", 13)},
                
                {new APMAxisKey("Solrenex_RebelS6_045_J6", 0, "2198-D006-ERS3", 13), new APMAxisKey("Solrenex_RebelS6_045_J6", 2, "2198-D006-ERS3", 13)},
                
                {new APMCoordinateSystemKey("Solrenex_RebelS6_045_CS", 0, 9), new APMCoordinateSystemKey("Solrenex_RebelS6_045_CS", 2, 9)},
                
                {new APMCoordinateSystemKey("Solrenex_RebelS6_045_CS", 0, 10), new APMCoordinateSystemKey("Solrenex_RebelS6_045_CS", 2, 10)},
            
            };
            // Eleven factory entries keyed by versioned keys. Dictionary.Add throws if two keys
            // compare equal, so adding a duplicate key here would make the constructor itself
            // throw.
            Dictionary<IAPMKey, Func<IRepositoryRecord>> mor = new Dictionary<IAPMKey, Func<IRepositoryRecord>>();
            // Each method name is converted to a Func<IRepositoryRecord> delegate. J2 has only a
            // version 2 entry, while J1, J3, J6, coordinate system 9 and coordinate system 10 have
            // both version 1 and version 2 entries.
            mor.Add(new APMAxisKey("Solrenex_RebelS6_045_J1", 1, "2198-D020-ERS3", 13) , Get_Solrenex_RebelS6_045_J1_V1_2198_D020_ERS3_13 );
            mor.Add(new APMAxisKey("Solrenex_RebelS6_045_J3", 1, "2198-D006-ERS3", 13) , Get_Solrenex_RebelS6_045_J3_V1_2198_D006_ERS3_13 );
            mor.Add(new APMAxisKey("Solrenex_RebelS6_045_J6", 1, "2198-D006-ERS3", 13) , Get_Solrenex_RebelS6_045_J6_V1_2198_D006_ERS3_13 );
            mor.Add(new APMCoordinateSystemKey("Solrenex_RebelS6_045_CS", 1, 9) , Get_Solrenex_RebelS6_045_CS_V1_9 );
            // Version 2 entries line up with the redirect targets above; the J6 one on this
            // block's fourth line points at the helper method defined at the top of this class.
            mor.Add(new APMAxisKey("Solrenex_RebelS6_045_J1", 2, "2198-D020-ERS3", 13) , Get_Solrenex_RebelS6_045_J1_V2_2198_D020_ERS3_13 );
            mor.Add(new APMAxisKey("Solrenex_RebelS6_045_J2", 2, "2198-D020-ERS3", 13) , Get_Solrenex_RebelS6_045_J2_V2_2198_D020_ERS3_13 );
            mor.Add(new APMAxisKey("Solrenex_RebelS6_045_J3", 2, "2198-D006-ERS3", 13) , Get_Solrenex_RebelS6_045_J3_V2_2198_D006_ERS3_13 );
            mor.Add(new APMAxisKey("Solrenex_RebelS6_045_J6", 2, "2198-D006-ERS3", 13) , Get_Solrenex_RebelS6_045_J6_V2_2198_D006_ERS3_13 );
            mor.Add(new APMCoordinateSystemKey("Solrenex_RebelS6_045_CS", 2, 9) , Get_Solrenex_RebelS6_045_CS_V2_9 );
            mor.Add(new APMCoordinateSystemKey("Solrenex_RebelS6_045_CS", 1, 10) , Get_Solrenex_RebelS6_045_CS_V1_10 );
            mor.Add(new APMCoordinateSystemKey("Solrenex_RebelS6_045_CS", 2, 10) , Get_Solrenex_RebelS6_045_CS_V2_10 );
            // The fully built dictionary is assigned at the end, so ManagedObjectRecords is never
            // set to a partly filled map.
            ManagedObjectRecords = mor;
        }
        
        #endregion
        
        #region Public methods
        /// <summary>
        /// Static entry point for obtaining the table. It returns a new instance on each call, so
        /// both dictionaries and their key objects are rebuilt rather than shared between callers.
        /// </summary>
        public static ARepositoryTable GetThisTable()
        {
            // Running the constructor here means any duplicate key in either dictionary surfaces
            // as an exception thrown from this call.
            return new SolrenexRebelS6045();
        }
        
        #endregion
    }
}

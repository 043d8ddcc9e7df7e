/*
 * Builds one fixed axis-parameter record for a single drive and axis combination and returns it as
 * an IRepositoryRecord. A private static method packs four integer arrays into an AccessBits
 * value. It then fills a list with typed attribute objects, each pairing a numeric attribute id
 * with a hard-coded value. Finally it passes the index, drive name, axis name, version, access
 * bits and an array copy of the list to the AxisRepositoryRecord constructor. Every call allocates
 * fresh arrays, a fresh list and a new record, so nothing built here is shared between calls.
 */
using System.Collections.Generic;
using System.Linq;


namespace ApplicationParameterManagement
{
	public partial class SolrenexRebelS6060c : ARepositoryTable
	{

		/// <summary>
		/// Takes no input and has no branches, so every call yields a record with the same
		/// contents. Being private and static, it can be called only from code inside the enclosing
		/// partial class, which may be spread over several files.
		/// </summary>
		private static IRepositoryRecord Get_Solrenex_RebelS6_060c_J2_V2_2198_D020_ERS3_13()
		{

			// The four identifying values are plain locals, assigned once and read only in the
			// constructor call at the end. They are passed there in the order B_INDEX, DRIVE_NAME,
			// AXIS_NAME, VERSION, not the order declared here, so an edit must follow the call
			// rather than this block.
			string AXIS_NAME = "Solrenex_RebelS6_060c_J2";
			int VERSION = 2;
			string DRIVE_NAME = "2198-D020-ERS3";
			int B_INDEX = 13;

			// First of the four arrays given to AccessBits, with five entries. The constructor
			// receives the arrays by position, so this one must stay its first argument.
			int[] AccessLevelPlusIndexBits = new int[]{ 
				6687,
				33560064,
				1024,
				536741248,
				926
			};
			// Five entries, the same length as the array above. Negative entries such as
			// -134217729 are ordinary two's-complement ints with the sign bit set, written in
			// decimal.
			int[] AccessInstMasksForEvenIndexes = new int[]{ 
				-134217729,
				822058943,
				-268435969,
				28671,
				0
			};
			// Twenty entries, four times the length of the first two arrays. An entry of -1 has
			// all 32 bits set, and the four trailing zeros have none.
			int[] AccessAttrMasksFOldrEvenIndexes = new int[]{ 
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
				0
			};
			// Also twenty entries, matching AccessAttrMasksFOldrEvenIndexes in length; the last
			// nine are zero.
			int[] AccessAttrMasksForOddIndexes = new int[]{ 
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
				0
			};
			// The four arrays are handed over by reference, in the order level-plus-index bits,
			// even instance masks, even attribute masks, odd attribute masks. Nothing else in this
			// method touches them afterwards.
			AccessBits axisAccessBits = new AccessBits(
				AccessLevelPlusIndexBits,
				AccessInstMasksForEvenIndexes,
				AccessAttrMasksFOldrEvenIndexes,
				AccessAttrMasksForOddIndexes);

			// Declared without a value and later pointed at the same list as attrs; its only use
			// is to produce the final array.
			List<ICIPAttribute> attrList;
			// Entries are appended in the order the record will receive them. The ids are not
			// sorted (30, 31, 1313, 251, ...), and nothing here checks that an id is added only
			// once, so an edit must find an existing id by searching rather than by position.
			List<ICIPAttribute> attrs = new List<ICIPAttribute>();
			// Each wrapper takes a ushort id and then a value. USINT, DINT, UDINT, DWORD, WORD,
			// UINT and BYTE wrappers receive integer literals, REAL wrappers float literals and
			// STRING wrappers text.
			attrs.Add(new CIPAttributeUSINT((ushort)30, 2));
			attrs.Add(new CIPAttributeUSINT((ushort)31, 2));
			attrs.Add(new CIPAttributeUSINT((ushort)1313, 0));
			// A text value rather than a number; the angle brackets are part of the literal.
			attrs.Add(new CIPAttributeSTRING((ushort)251, "<none>"));
			attrs.Add(new CIPAttributeUSINT((ushort)1413, 8));
			attrs.Add(new CIPAttributeUSINT((ushort)1315, (int)1));
			attrs.Add(new CIPAttributeUSINT((ushort)45, 0));
			// REAL literals carry the f suffix, so each is a float; without it C# reads the
			// literal as a double.
			attrs.Add(new CIPAttributeREAL((ushort)82, 1000.0f));
			attrs.Add(new CIPAttributeSTRING((ushort)80, "Degrees"));
			attrs.Add(new CIPAttributeREAL((ushort)81, 0.25f));
			attrs.Add(new CIPAttributeDINT((ushort)84, 1000000));
			attrs.Add(new CIPAttributeUSINT((ushort)85, 0));
			attrs.Add(new CIPAttributeUSINT((ushort)86, 1));
			attrs.Add(new CIPAttributeUSINT((ushort)87, 0));
			attrs.Add(new CIPAttributeDWORD((ushort)88, 0));
			attrs.Add(new CIPAttributeREAL((ushort)89, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)90, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)112, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)113, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)114, 612.0f));
			attrs.Add(new CIPAttributeREAL((ushort)115, 2000.0f));
			attrs.Add(new CIPAttributeREAL((ushort)116, 2000.0f));
			attrs.Add(new CIPAttributeUSINT((ushort)117, 0));
			attrs.Add(new CIPAttributeDWORD((ushort)21, 1));
			attrs.Add(new CIPAttributeREAL((ushort)22, 0.1f));
			attrs.Add(new CIPAttributeREAL((ushort)215, 100.0f));
			attrs.Add(new CIPAttributeREAL((ushort)216, 100.0f));
			// Float literals such as 12.10407f are rounded to the nearest float, so the stored
			// value can differ from the written digits in its last places.
			attrs.Add(new CIPAttributeREAL((ushort)227, 12.10407f));
			attrs.Add(new CIPAttributeREAL((ushort)228, 0.072f));
			attrs.Add(new CIPAttributeREAL((ushort)231, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)232, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)421, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)423, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)193, 5.0f));
			attrs.Add(new CIPAttributeREAL((ushort)194, 50.0f));
			attrs.Add(new CIPAttributeREAL((ushort)195, 100.0f));
			attrs.Add(new CIPAttributeREAL((ushort)196, 1.0f));
			// A very small value in decimal form; elsewhere, ids 1330 and 206 use exponent form
			// (2.8E-05f), which is an equally ordinary float literal.
			attrs.Add(new CIPAttributeREAL((ushort)200, 0.0005253502f));
			// The literal 18.934385f is also given to ids 441 and 169, and 75.73754f to ids 198
			// and 461. These entries are independent, so changing one leaves the others as they
			// are.
			attrs.Add(new CIPAttributeREAL((ushort)197, 18.934385f));
			attrs.Add(new CIPAttributeREAL((ushort)198, 75.73754f));
			attrs.Add(new CIPAttributeREAL((ushort)321, 0.0f));
			// Ids 325 and 326 carry 864 and -864, and ids 332 and 333 carry 183.0038 and
			// -183.0038. Each pair is two separate literals, so both halves must be edited
			// together to keep equal magnitudes.
			attrs.Add(new CIPAttributeREAL((ushort)325, 864.0f));
			attrs.Add(new CIPAttributeREAL((ushort)326, -864.0f));
			attrs.Add(new CIPAttributeREAL((ushort)327, 648.0f));
			attrs.Add(new CIPAttributeREAL((ushort)329, 7.2f));
			attrs.Add(new CIPAttributeREAL((ushort)332, 183.0038f));
			attrs.Add(new CIPAttributeREAL((ushort)333, -183.0038f));
			attrs.Add(new CIPAttributeREAL((ushort)334, 164.70341f));
			// 183.0038f also appears under ids 332 and 553, each as its own literal.
			attrs.Add(new CIPAttributeREAL((ushort)337, 183.0038f));
			attrs.Add(new CIPAttributeREAL((ushort)338, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)352, 0.0f));
			attrs.Add(new CIPAttributeWORD((ushort)356, 2));
			// Ids 118 and 119 get the same literal, as do ids 485 and 486 below; each is still a
			// separate entry in the list.
			attrs.Add(new CIPAttributeREAL((ushort)118, 254901.95f));
			attrs.Add(new CIPAttributeREAL((ushort)119, 254901.95f));
			attrs.Add(new CIPAttributeDWORD((ushort)120, 7));
			attrs.Add(new CIPAttributeREAL((ushort)44, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)485, 91002.31f));
			attrs.Add(new CIPAttributeREAL((ushort)486, 91002.31f));
			attrs.Add(new CIPAttributeREAL((ushort)442, 1.9f));
			attrs.Add(new CIPAttributeREAL((ushort)445, 0.0f));
			attrs.Add(new CIPAttributeBYTE((ushort)446, 1));
			attrs.Add(new CIPAttributeREAL((ushort)465, 1911.2323f));
			attrs.Add(new CIPAttributeREAL((ushort)466, 0.01f));
			attrs.Add(new CIPAttributeBYTE((ushort)467, 0));
			attrs.Add(new CIPAttributeREAL((ushort)471, 7.2f));
			attrs.Add(new CIPAttributeREAL((ushort)496, 0.028958106f));
			attrs.Add(new CIPAttributeREAL((ushort)502, 1514.7507f));
			attrs.Add(new CIPAttributeREAL((ushort)503, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)506, 1000000.0f));
			attrs.Add(new CIPAttributeREAL((ushort)508, 200.0f));
			attrs.Add(new CIPAttributeREAL((ushort)509, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)510, 10.0f));
			attrs.Add(new CIPAttributeREAL((ushort)511, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)525, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)527, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)554, 1000.0f));
			attrs.Add(new CIPAttributeUSINT((ushort)610, 1));
			attrs.Add(new CIPAttributeUSINT((ushort)614, 0));
			attrs.Add(new CIPAttributeREAL((ushort)615, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)616, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)628, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)636, 0.0f));
			attrs.Add(new CIPAttributeUSINT((ushort)647, 0));
			attrs.Add(new CIPAttributeUSINT((ushort)646, 0));
			// Attribute 672 gets a freshly allocated 64-entry byte array. Only the values 255, 4,
			// 2 and 1 occur in it, and every literal must stay within 0 to 255 to be a valid byte.
			attrs.Add(new CIPAttributeUINTLENGTH_BYTEARRAY((ushort)672, new byte[]{ 
				255,
				255,
				4,
				4,
				2,
				4,
				255,
				4,
				2,
				2,
				4,
				4,
				255,
				4,
				2,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				2,
				255,
				255,
				255,
				255,
				4,
				255,
				255,
				255,
				255,
				2,
				4,
				2,
				4,
				255,
				2,
				4,
				255,
				2,
				4,
				255,
				4,
				2,
				4,
				2,
				4,
				255,
				2,
				2,
				2,
				255,
				255,
				2,
				1,
				2,
				2,
				255,
				255,
				255,
				2,
				255,
				255}));
			// Attribute 908 gets another 64-entry byte array. Most entries are 255; 4, 2 and 1
			// appear only among the first 29 positions.
			attrs.Add(new CIPAttributeUINTLENGTH_BYTEARRAY((ushort)908, new byte[]{ 
				255,
				4,
				2,
				255,
				255,
				4,
				1,
				4,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				4,
				255,
				4,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255}));
			attrs.Add(new CIPAttributeREAL((ushort)695, 120.0f));
			attrs.Add(new CIPAttributeREAL((ushort)697, 110.0f));
			attrs.Add(new CIPAttributeREAL((ushort)699, 110.0f));
			attrs.Add(new CIPAttributeREAL((ushort)781, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)782, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)790, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)825, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)827, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)828, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)562, 100.0f));
			// UDINT entries here take non-negative integer literals such as 5613.
			attrs.Add(new CIPAttributeUDINT((ushort)1314, 5613));
			attrs.Add(new CIPAttributeUSINT((ushort)1316, 0));
			attrs.Add(new CIPAttributeUSINT((ushort)1317, 0));
			attrs.Add(new CIPAttributeREAL((ushort)1318, 230.0f));
			attrs.Add(new CIPAttributeREAL((ushort)1319, 2.63f));
			attrs.Add(new CIPAttributeREAL((ushort)1320, 4.813f));
			attrs.Add(new CIPAttributeREAL((ushort)1321, 0.20106193f));
			attrs.Add(new CIPAttributeREAL((ushort)1322, 100.0f));
			attrs.Add(new CIPAttributeUSINT((ushort)1323, 0));
			attrs.Add(new CIPAttributeREAL((ushort)1324, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)1325, 1150.0f));
			attrs.Add(new CIPAttributeREAL((ushort)1326, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)1327, 2.06f));
			attrs.Add(new CIPAttributeREAL((ushort)1328, 0.006f));
			attrs.Add(new CIPAttributeUINT((ushort)1329, 10));
			attrs.Add(new CIPAttributeREAL((ushort)1330, 2.8E-05f));
			attrs.Add(new CIPAttributeREAL((ushort)1331, 6000.0f));
			attrs.Add(new CIPAttributeREAL((ushort)1332, 6000.0f));
			attrs.Add(new CIPAttributeREAL((ushort)1339, 0.64f));
			attrs.Add(new CIPAttributeREAL((ushort)1340, 0.231f));
			attrs.Add(new CIPAttributeREAL((ushort)1341, 13.960329f));
			attrs.Add(new CIPAttributeUSINT((ushort)1411, (int)0));
			attrs.Add(new CIPAttributeUSINT((ushort)1414, 0));
			attrs.Add(new CIPAttributeUSINT((ushort)1415, (int)1));
			attrs.Add(new CIPAttributeUDINT((ushort)1416, 524288));
			attrs.Add(new CIPAttributeUDINT((ushort)1417, 1));
			attrs.Add(new CIPAttributeUDINT((ushort)1418, 65535));
			attrs.Add(new CIPAttributeREAL((ushort)1434, 8148.733f));
			attrs.Add(new CIPAttributeREAL((ushort)1435, 0.0f));
			// An array-valued REAL attribute with eight entries, all 100.0f, allocated fresh on
			// each call.
			attrs.Add(new CIPAttributeUINTLENGTH_REALARRAY((ushort)2310, 
				new float[]{ 
					100.0f,
					100.0f,
					100.0f,
					100.0f,
					100.0f,
					100.0f,
					100.0f,
					100.0f}));
			attrs.Add(new CIPAttributeUINT((ushort)2403, 1));
			attrs.Add(new CIPAttributeUINT((ushort)2404, 1));
			// Attribute 46 holds a seven-entry ushort array with each element cast explicitly. The
			// values are neither ascending nor descending, so their written order is the order
			// handed over.
			attrs.Add(new CIPAttributeUINTLENGTH_UINTARRAY((ushort)46,
				new ushort[]
				{ 
					(ushort)520,
					(ushort)259,
					(ushort)131,
					(ushort)1402,
					(ushort)493,
					(ushort)494,
					(ushort)135}));
			// Attribute 47 uses the same array-valued wrapper with a single element, so even one
			// item is passed as an array rather than as a scalar UINT.
			attrs.Add(new CIPAttributeUINTLENGTH_UINTARRAY((ushort)47,
				new ushort[]
				{ 
					(ushort)491}));
			// Ids 70 to 79 begin here, interleaved with 1370 and 1373; id 77 is added only at the
			// very end of the list.
			attrs.Add(new CIPAttributeUSINT((ushort)70, 0));
			attrs.Add(new CIPAttributeUSINT((ushort)1370, 2));
			attrs.Add(new CIPAttributeUSINT((ushort)1373, 0));
			attrs.Add(new CIPAttributeUSINT((ushort)71, 0));
			attrs.Add(new CIPAttributeREAL((ushort)72, 360.0f));
			attrs.Add(new CIPAttributeREAL((ushort)73, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)74, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)75, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)76, 1000.0f));
			attrs.Add(new CIPAttributeDINT((ushort)78, 360000));
			attrs.Add(new CIPAttributeUSINT((ushort)79, 0));
			attrs.Add(new CIPAttributeREAL((ushort)170, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)171, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)187, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)188, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)206, 2.8E-05f));
			attrs.Add(new CIPAttributeUSINT((ushort)190, 0));
			attrs.Add(new CIPAttributeUSINT((ushort)191, 2));
			attrs.Add(new CIPAttributeUSINT((ushort)201, 0));
			attrs.Add(new CIPAttributeUSINT((ushort)202, 1));
			attrs.Add(new CIPAttributeUSINT((ushort)250, 2));
			attrs.Add(new CIPAttributeREAL((ushort)498, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)499, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)500, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)441, 18.934385f));
			attrs.Add(new CIPAttributeREAL((ushort)461, 75.73754f));
			attrs.Add(new CIPAttributeREAL((ushort)462, 0.0f));
			attrs.Add(new CIPAttributeUDINT((ushort)706, 1));
			attrs.Add(new CIPAttributeREAL((ushort)707, 100.0f));
			attrs.Add(new CIPAttributeUDINT((ushort)708, 4));
			// Attribute 29 gets a 32-entry byte array, half the length of the two earlier byte
			// arrays. Only its second and third entries differ from 255, and both are 2.
			attrs.Add(new CIPAttributeUINTLENGTH_BYTEARRAY((ushort)29, new byte[]{ 
				255,
				2,
				2,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255,
				255}));
			attrs.Add(new CIPAttributeUSINT((ushort)92, 0));
			attrs.Add(new CIPAttributeREAL((ushort)205, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)186, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)93, 150.0f));
			attrs.Add(new CIPAttributeREAL((ushort)94, -150.0f));
			attrs.Add(new CIPAttributeWORD((ushort)189, 323));
			attrs.Add(new CIPAttributeREAL((ushort)561, 168.0f));
			attrs.Add(new CIPAttributeREAL((ushort)169, 18.934385f));
			attrs.Add(new CIPAttributeREAL((ushort)469, 0.0f));
			attrs.Add(new CIPAttributeDINT((ushort)1371, 50));
			attrs.Add(new CIPAttributeDINT((ushort)1372, 1));
			attrs.Add(new CIPAttributeREAL((ushort)1374, 1.0f));
			attrs.Add(new CIPAttributeUSINT((ushort)1375, 0));
			attrs.Add(new CIPAttributeREAL((ushort)1376, 1.0f));
			attrs.Add(new CIPAttributeUSINT((ushort)1377, 0));
			attrs.Add(new CIPAttributeREAL((ushort)252, 3453.2644f));
			attrs.Add(new CIPAttributeREAL((ushort)253, 0.000505819f));
			attrs.Add(new CIPAttributeREAL((ushort)254, 20.0f));
			attrs.Add(new CIPAttributeREAL((ushort)109, 1.0f));
			attrs.Add(new CIPAttributeUSINT((ushort)111, 1));
			attrs.Add(new CIPAttributeUSINT((ushort)203, 0));
			attrs.Add(new CIPAttributeREAL((ushort)204, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)553, 183.0038f));
			attrs.Add(new CIPAttributeUSINT((ushort)563, 0));
			attrs.Add(new CIPAttributeUSINT((ushort)805, 2));
			// 302.95016f is given to both 806 and 838, as separate literals.
			attrs.Add(new CIPAttributeREAL((ushort)806, 302.95016f));
			attrs.Add(new CIPAttributeREAL((ushort)807, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)809, 0.5f));
			attrs.Add(new CIPAttributeDWORD((ushort)108, 2));
			attrs.Add(new CIPAttributeUSINT((ushort)590, 0));
			attrs.Add(new CIPAttributeREAL((ushort)591, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)592, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)594, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)608, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)609, 0.0f));
			attrs.Add(new CIPAttributeUSINT((ushort)836, 0));
			attrs.Add(new CIPAttributeREAL((ushort)837, 4000.0f));
			attrs.Add(new CIPAttributeREAL((ushort)838, 302.95016f));
			attrs.Add(new CIPAttributeREAL((ushort)839, 5.0f));
			attrs.Add(new CIPAttributeREAL((ushort)617, 0.0f));
			attrs.Add(new CIPAttributeUSINT((ushort)765, 1));
			attrs.Add(new CIPAttributeREAL((ushort)255, 397.0f));
			attrs.Add(new CIPAttributeUSINT((ushort)618, 1));
			attrs.Add(new CIPAttributeUSINT((ushort)759, 0));
			attrs.Add(new CIPAttributeUSINT((ushort)766, 0));
			attrs.Add(new CIPAttributeUSINT((ushort)767, 0));
			attrs.Add(new CIPAttributeUSINT((ushort)589, 0));
			attrs.Add(new CIPAttributeREAL((ushort)1074, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)1075, 1000.0f));
			attrs.Add(new CIPAttributeREAL((ushort)1076, 230.0f));
			attrs.Add(new CIPAttributeREAL((ushort)1077, 600.0f));
			attrs.Add(new CIPAttributeUSINT((ushort)1008, 0));
			// From here the REAL entries follow ids 768–775, then 512–514, 852–863, 845–849, 1018,
			// 819–823 and 865–868. Everything is written out entry by entry with no loop, so
			// adding or removing an id means editing the sequence by hand.
			attrs.Add(new CIPAttributeREAL((ushort)768, 11.0f));
			attrs.Add(new CIPAttributeREAL((ushort)769, 0.707f));
			attrs.Add(new CIPAttributeREAL((ushort)770, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)771, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)772, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)773, 0.707f));
			attrs.Add(new CIPAttributeREAL((ushort)774, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)775, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)512, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)513, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)514, 0.0f));
			// Ids 852 to 863 repeat the values 0.707f, 0.0f, 1.0f four times, one triple after
			// another.
			attrs.Add(new CIPAttributeREAL((ushort)852, 0.707f));
			attrs.Add(new CIPAttributeREAL((ushort)853, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)854, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)855, 0.707f));
			attrs.Add(new CIPAttributeREAL((ushort)856, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)857, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)858, 0.707f));
			attrs.Add(new CIPAttributeREAL((ushort)859, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)860, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)861, 0.707f));
			attrs.Add(new CIPAttributeREAL((ushort)862, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)863, 1.0f));
			attrs.Add(new CIPAttributeUSINT((ushort)845, 4));
			attrs.Add(new CIPAttributeREAL((ushort)846, 0.1f));
			attrs.Add(new CIPAttributeREAL((ushort)847, 151.47508f));
			attrs.Add(new CIPAttributeREAL((ushort)848, 0.707f));
			attrs.Add(new CIPAttributeREAL((ushort)849, 0.707f));
			attrs.Add(new CIPAttributeREAL((ushort)1018, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)819, 144.0f));
			attrs.Add(new CIPAttributeREAL((ushort)820, 100.0f));
			attrs.Add(new CIPAttributeREAL((ushort)821, 1.0f));
			attrs.Add(new CIPAttributeREAL((ushort)822, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)823, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)865, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)866, 0.707f));
			attrs.Add(new CIPAttributeREAL((ushort)867, 0.0f));
			attrs.Add(new CIPAttributeREAL((ushort)868, 1.0f));
			// The last entry appended, placed out of numeric sequence after the ids 70–79 added
			// earlier.
			attrs.Add(new CIPAttributeUSINT((ushort)77, 1));
			// attrList and attrs now refer to the same List instance; no copy is made here.
			attrList = attrs;
			// ToArray builds a new array with the entries in insertion order, so the record gets
			// its own array, while the AccessBits object and each attribute object are passed by
			// reference. The arguments go in the order B_INDEX, DRIVE_NAME, AXIS_NAME, VERSION,
			// access bits, attributes.
			return new AxisRepositoryRecord(
				B_INDEX,
				DRIVE_NAME,
				AXIS_NAME,
				VERSION,
				axisAccessBits,
				attrList.ToArray());
		}
	}
}

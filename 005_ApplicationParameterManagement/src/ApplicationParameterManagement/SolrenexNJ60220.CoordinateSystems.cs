/*
 * Builds four fixed coordinate-system parameter records for the tag Solrenex_NJ60_220_CS, one for
 * each pairing of version 1 or 2 with id 9 or 10. Each private static method allocates its own
 * masks and attribute list, wraps the masks in an AccessBits, and returns a
 * CoordinateSystemRepositoryRecord constructed from id, tag name, version, access bits and
 * attribute array. No state is shared between the methods or between calls, and no call order
 * matters. The four bodies hold identical data apart from the version and id literals.
 */
using System;
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    public partial class SolrenexNJ60220 : ARepositoryTable
    {
        /// <summary>
        /// Returns the record for version 1, id 9. Every input is a literal, so each call yields an
        /// equal record built from freshly allocated arrays. None of the Convert calls can throw
        /// with the literal strings given.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ60_220_CS_V1_9()
        {
            // The same tag name appears in all four methods, so renaming it means editing each of
            // them.
            string __getDataTagName = "Solrenex_NJ60_220_CS";
            // Version and id are the only values that tell this record apart from the other three.
            int __version = 1;
            // Declared as short, so an id changed here must stay within -32768 to 32767.
            short __id = 9;
            // Convert.ToInt32 with base 16 reads the text as a 32-bit two's-complement value. For
            // example, "FF800102" becomes -8388350 rather than overflowing. A string longer than
            // eight hex digits would throw instead. The second and third words are zero.
            int[] __classGetBM = new int[] { Convert.ToInt32("FF800102", 16), Convert.ToInt32("000000", 16), Convert.ToInt32("000000", 16) };
            // "1AFFF1" is below the sign bit, so it parses to 1769457. Both class masks hold three
            // words; keep that count equal if either one is edited.
            int[] __classSetBM = new int[] { Convert.ToInt32("1AFFF1", 16), Convert.ToInt32("000000", 16), Convert.ToInt32("000000", 16) };
            // The symbol partial masks are empty arrays rather than null, so the AccessBits
            // constructor always receives an array instance.
            int[] __symbolPartialGetBM = new int[] { };
            int[] __symbolPartialSetBM = new int[] { };
            // Argument order is class get, class set, symbol partial get, symbol partial set;
            // swapping the two class masks would compile silently because all four share the type
            // int[].
            AccessBits __accessBits = new AccessBits(__classGetBM, __classSetBM, __symbolPartialGetBM, __symbolPartialSetBM);

            // Each entry pairs a numeric attribute id with a typed value. The ids are not sorted
            // (2, 16, 3, 5, and so on), and list order is kept as written. Array-valued entries 6,
            // 8, 9, 11 and 12 each hold six elements. (float)0.1 stores the nearest
            // single-precision value, about 0.100000001. 860, 975.5, 400, 550, -210 and 175 are
            // exact in a float.
            var __attributes = new List<ICIPAttribute>
            {
               new CIPAttributeUDINT(2, Convert.ToUInt32("4")),
               new CIPAttributeUDINT(16, Convert.ToUInt32("4")),
               new CIPAttributeUDINT(3, Convert.ToUInt32("6")),
               new CIPAttributeDINT(5, Convert.ToInt32("1")),
               new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[] {1, 1, 1, 1, 1, 1}),
               new CIPAttributeSTRING(7, "Coordination Units"),
               new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] {(float)1, (float)1, (float)1, (float)1, (float)1, (float)1}),
               new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] {1, 1, 1, 1, 1, 1}),
               new CIPAttributeREAL(32, (float)0),
               new CIPAttributeREAL(33, (float)0),
               new CIPAttributeREAL(34, (float)0),
               new CIPAttributeREAL(35, (float)0),
               new CIPAttributeREAL(36, (float)0),
               new CIPAttributeDINT(10, Convert.ToInt32("6")),
               new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] {(float)1, (float)1, (float)1, (float)1, (float)1, (float)1}),
               new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] {1, 1, 1, 1, 1, 1}),
               new CIPAttributeREAL(40, (float)860),
               new CIPAttributeREAL(41, (float)975.5),
               new CIPAttributeREAL(42, (float)0),
               new CIPAttributeREAL(43, (float)0),
               new CIPAttributeREAL(44, (float)0),
               new CIPAttributeREAL(64, (float)400),
               new CIPAttributeREAL(65, (float)0),
               new CIPAttributeREAL(66, (float)550),
               new CIPAttributeREAL(67, (float)-210),
               new CIPAttributeREAL(68, (float)0),
               new CIPAttributeREAL(69, (float)0),
               new CIPAttributeDWORD(58, Convert.ToUInt32("7")),
               new CIPAttributeREAL(38, (float)0),
               new CIPAttributeREAL(39, (float)0),
               new CIPAttributeDWORD(70, Convert.ToUInt32("1")),
               new CIPAttributeREAL(71, (float)0.1),
               new CIPAttributeREAL(72, (float)175),
               new CIPAttributeREAL(73, (float)0),
               new CIPAttributeREAL(45, (float)0),
               new CIPAttributeREAL(46, (float)0),
               new CIPAttributeREAL(47, (float)0),
               new CIPAttributeREAL(76, (float)0),
               new CIPAttributeREAL(77, (float)0),
               new CIPAttributeREAL(78, (float)0),
               new CIPAttributeREAL(83, (float)0),
               new CIPAttributeREAL(84, (float)0),
               new CIPAttributeREAL(85, (float)0),
               new CIPAttributeREAL(86, (float)0),
               new CIPAttributeREAL(87, (float)0),
               new CIPAttributeUINT(88, Convert.ToUInt16("1")),
               new CIPAttributeUINT(89, Convert.ToUInt16("1")),
               new CIPAttributeUSINT(90, Convert.ToByte("0")),
               new CIPAttributeDWORD(94, Convert.ToUInt32("0"))
            };
            // ToArray copies the local list into a new array, so the list itself goes nowhere
            // beyond this method.
            return new CoordinateSystemRepositoryRecord(__id, __getDataTagName, __version, __accessBits, __attributes.ToArray());
        }

        /// <summary>
        /// Same content as the version 1, id 9 builder; only the id literal differs.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ60_220_CS_V1_10()
        {
            string __getDataTagName = "Solrenex_NJ60_220_CS";
            int __version = 1;
            // Id 10 is the single change from the method above; tag name and version stay the
            // same.
            short __id = 10;
            // Parses to the same -8388350 word as the id 9 record, followed by two zero words.
            int[] __classGetBM = new int[] { Convert.ToInt32("FF800102", 16), Convert.ToInt32("000000", 16), Convert.ToInt32("000000", 16) };
            // Parses to 1769457, identical to the other builders.
            int[] __classSetBM = new int[] { Convert.ToInt32("1AFFF1", 16), Convert.ToInt32("000000", 16), Convert.ToInt32("000000", 16) };
            int[] __symbolPartialGetBM = new int[] { };
            int[] __symbolPartialSetBM = new int[] { };
            // The mask arrays are allocated again here rather than reused, so this record and the
            // id 9 record never hold the same array instances.
            AccessBits __accessBits = new AccessBits(__classGetBM, __classSetBM, __symbolPartialGetBM, __symbolPartialSetBM);

            // Entry for entry, this list matches the id 9 list. A value change meant to apply to
            // every record must be repeated in all four methods.
            var __attributes = new List<ICIPAttribute>
            {
               new CIPAttributeUDINT(2, Convert.ToUInt32("4")),
               new CIPAttributeUDINT(16, Convert.ToUInt32("4")),
               new CIPAttributeUDINT(3, Convert.ToUInt32("6")),
               new CIPAttributeDINT(5, Convert.ToInt32("1")),
               new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[] {1, 1, 1, 1, 1, 1}),
               new CIPAttributeSTRING(7, "Coordination Units"),
               new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] {(float)1, (float)1, (float)1, (float)1, (float)1, (float)1}),
               new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] {1, 1, 1, 1, 1, 1}),
               new CIPAttributeREAL(32, (float)0),
               new CIPAttributeREAL(33, (float)0),
               new CIPAttributeREAL(34, (float)0),
               new CIPAttributeREAL(35, (float)0),
               new CIPAttributeREAL(36, (float)0),
               new CIPAttributeDINT(10, Convert.ToInt32("6")),
               new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] {(float)1, (float)1, (float)1, (float)1, (float)1, (float)1}),
               new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] {1, 1, 1, 1, 1, 1}),
               new CIPAttributeREAL(40, (float)860),
               new CIPAttributeREAL(41, (float)975.5),
               new CIPAttributeREAL(42, (float)0),
               new CIPAttributeREAL(43, (float)0),
               new CIPAttributeREAL(44, (float)0),
               new CIPAttributeREAL(64, (float)400),
               new CIPAttributeREAL(65, (float)0),
               new CIPAttributeREAL(66, (float)550),
               new CIPAttributeREAL(67, (float)-210),
               new CIPAttributeREAL(68, (float)0),
               new CIPAttributeREAL(69, (float)0),
               new CIPAttributeDWORD(58, Convert.ToUInt32("7")),
               new CIPAttributeREAL(38, (float)0),
               new CIPAttributeREAL(39, (float)0),
               new CIPAttributeDWORD(70, Convert.ToUInt32("1")),
               new CIPAttributeREAL(71, (float)0.1),
               new CIPAttributeREAL(72, (float)175),
               new CIPAttributeREAL(73, (float)0),
               new CIPAttributeREAL(45, (float)0),
               new CIPAttributeREAL(46, (float)0),
               new CIPAttributeREAL(47, (float)0),
               new CIPAttributeREAL(76, (float)0),
               new CIPAttributeREAL(77, (float)0),
               new CIPAttributeREAL(78, (float)0),
               new CIPAttributeREAL(83, (float)0),
               new CIPAttributeREAL(84, (float)0),
               new CIPAttributeREAL(85, (float)0),
               new CIPAttributeREAL(86, (float)0),
               new CIPAttributeREAL(87, (float)0),
               new CIPAttributeUINT(88, Convert.ToUInt16("1")),
               new CIPAttributeUINT(89, Convert.ToUInt16("1")),
               new CIPAttributeUSINT(90, Convert.ToByte("0")),
               new CIPAttributeDWORD(94, Convert.ToUInt32("0"))
            };
            // Built from the same constructor call shape as the other builders; only __id carries
            // a different value.
            return new CoordinateSystemRepositoryRecord(__id, __getDataTagName, __version, __accessBits, __attributes.ToArray());
        }

        /// <summary>
        /// Returns the record for version 2, id 9. No mask or attribute value differs from the
        /// version 1, id 9 record, so version is the only field that separates the two.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ60_220_CS_V2_9()
        {
            string __getDataTagName = "Solrenex_NJ60_220_CS";
            // The only line that differs from the version 1, id 9 builder.
            int __version = 2;
            // The id is the same as in the first method. Tag, version and id together are what
            // make each of the four records distinct.
            short __id = 9;
            // Parses to -8388350 through the same two's-complement reading of base-16 text.
            int[] __classGetBM = new int[] { Convert.ToInt32("FF800102", 16), Convert.ToInt32("000000", 16), Convert.ToInt32("000000", 16) };
            // Parses to 1769457; the three-word shape matches the get mask.
            int[] __classSetBM = new int[] { Convert.ToInt32("1AFFF1", 16), Convert.ToInt32("000000", 16), Convert.ToInt32("000000", 16) };
            int[] __symbolPartialGetBM = new int[] { };
            int[] __symbolPartialSetBM = new int[] { };
            // The mask order is class get, class set, symbol partial get, symbol partial set, as
            // in every other builder.
            AccessBits __accessBits = new AccessBits(__classGetBM, __classSetBM, __symbolPartialGetBM, __symbolPartialSetBM);

            // Same attribute ids, types, values and order as the version 1 lists. Attribute 7
            // holds the text "Coordination Units", and attribute 70 is a DWORD set to 1.
            var __attributes = new List<ICIPAttribute>
            {
               new CIPAttributeUDINT(2, Convert.ToUInt32("4")),
               new CIPAttributeUDINT(16, Convert.ToUInt32("4")),
               new CIPAttributeUDINT(3, Convert.ToUInt32("6")),
               new CIPAttributeDINT(5, Convert.ToInt32("1")),
               new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[] {1, 1, 1, 1, 1, 1}),
               new CIPAttributeSTRING(7, "Coordination Units"),
               new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] {(float)1, (float)1, (float)1, (float)1, (float)1, (float)1}),
               new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] {1, 1, 1, 1, 1, 1}),
               new CIPAttributeREAL(32, (float)0),
               new CIPAttributeREAL(33, (float)0),
               new CIPAttributeREAL(34, (float)0),
               new CIPAttributeREAL(35, (float)0),
               new CIPAttributeREAL(36, (float)0),
               new CIPAttributeDINT(10, Convert.ToInt32("6")),
               new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] {(float)1, (float)1, (float)1, (float)1, (float)1, (float)1}),
               new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] {1, 1, 1, 1, 1, 1}),
               new CIPAttributeREAL(40, (float)860),
               new CIPAttributeREAL(41, (float)975.5),
               new CIPAttributeREAL(42, (float)0),
               new CIPAttributeREAL(43, (float)0),
               new CIPAttributeREAL(44, (float)0),
               new CIPAttributeREAL(64, (float)400),
               new CIPAttributeREAL(65, (float)0),
               new CIPAttributeREAL(66, (float)550),
               new CIPAttributeREAL(67, (float)-210),
               new CIPAttributeREAL(68, (float)0),
               new CIPAttributeREAL(69, (float)0),
               new CIPAttributeDWORD(58, Convert.ToUInt32("7")),
               new CIPAttributeREAL(38, (float)0),
               new CIPAttributeREAL(39, (float)0),
               new CIPAttributeDWORD(70, Convert.ToUInt32("1")),
               new CIPAttributeREAL(71, (float)0.1),
               new CIPAttributeREAL(72, (float)175),
               new CIPAttributeREAL(73, (float)0),
               new CIPAttributeREAL(45, (float)0),
               new CIPAttributeREAL(46, (float)0),
               new CIPAttributeREAL(47, (float)0),
               new CIPAttributeREAL(76, (float)0),
               new CIPAttributeREAL(77, (float)0),
               new CIPAttributeREAL(78, (float)0),
               new CIPAttributeREAL(83, (float)0),
               new CIPAttributeREAL(84, (float)0),
               new CIPAttributeREAL(85, (float)0),
               new CIPAttributeREAL(86, (float)0),
               new CIPAttributeREAL(87, (float)0),
               new CIPAttributeUINT(88, Convert.ToUInt16("1")),
               new CIPAttributeUINT(89, Convert.ToUInt16("1")),
               new CIPAttributeUSINT(90, Convert.ToByte("0")),
               new CIPAttributeDWORD(94, Convert.ToUInt32("0"))
            };
            // Returns a new record whose attribute array is a copy of the local list.
            return new CoordinateSystemRepositoryRecord(__id, __getDataTagName, __version, __accessBits, __attributes.ToArray());
        }

        /// <summary>
        /// Returns the record for version 2, id 10. It combines the version of the previous method
        /// with the id of the second one; all other values are unchanged.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_NJ60_220_CS_V2_10()
        {
            string __getDataTagName = "Solrenex_NJ60_220_CS";
            // Version 2, as in the builder just above.
            int __version = 2;
            // Id 10, as in the second builder; this pairing completes the four combinations.
            short __id = 10;
            // Same masks as every other builder: -8388350 here, then zeros.
            int[] __classGetBM = new int[] { Convert.ToInt32("FF800102", 16), Convert.ToInt32("000000", 16), Convert.ToInt32("000000", 16) };
            // 1769457 followed by two zero words.
            int[] __classSetBM = new int[] { Convert.ToInt32("1AFFF1", 16), Convert.ToInt32("000000", 16), Convert.ToInt32("000000", 16) };
            int[] __symbolPartialGetBM = new int[] { };
            int[] __symbolPartialSetBM = new int[] { };
            AccessBits __accessBits = new AccessBits(__classGetBM, __classSetBM, __symbolPartialGetBM, __symbolPartialSetBM);

            // Identical list again. Because the values are repeated rather than shared, editing
            // one builder's list leaves the other three records unchanged.
            var __attributes = new List<ICIPAttribute>
            {
               new CIPAttributeUDINT(2, Convert.ToUInt32("4")),
               new CIPAttributeUDINT(16, Convert.ToUInt32("4")),
               new CIPAttributeUDINT(3, Convert.ToUInt32("6")),
               new CIPAttributeDINT(5, Convert.ToInt32("1")),
               new CIPAttributeUINTLENGTH_BYTEARRAY(6, new byte[] {1, 1, 1, 1, 1, 1}),
               new CIPAttributeSTRING(7, "Coordination Units"),
               new CIPAttributeUINTLENGTH_REALARRAY(8, new float[] {(float)1, (float)1, (float)1, (float)1, (float)1, (float)1}),
               new CIPAttributeUINTLENGTH_DINTARRAY(9, new int[] {1, 1, 1, 1, 1, 1}),
               new CIPAttributeREAL(32, (float)0),
               new CIPAttributeREAL(33, (float)0),
               new CIPAttributeREAL(34, (float)0),
               new CIPAttributeREAL(35, (float)0),
               new CIPAttributeREAL(36, (float)0),
               new CIPAttributeDINT(10, Convert.ToInt32("6")),
               new CIPAttributeUINTLENGTH_REALARRAY(11, new float[] {(float)1, (float)1, (float)1, (float)1, (float)1, (float)1}),
               new CIPAttributeUINTLENGTH_DINTARRAY(12, new int[] {1, 1, 1, 1, 1, 1}),
               new CIPAttributeREAL(40, (float)860),
               new CIPAttributeREAL(41, (float)975.5),
               new CIPAttributeREAL(42, (float)0),
               new CIPAttributeREAL(43, (float)0),
               new CIPAttributeREAL(44, (float)0),
               new CIPAttributeREAL(64, (float)400),
               new CIPAttributeREAL(65, (float)0),
               new CIPAttributeREAL(66, (float)550),
               new CIPAttributeREAL(67, (float)-210),
               new CIPAttributeREAL(68, (float)0),
               new CIPAttributeREAL(69, (float)0),
               new CIPAttributeDWORD(58, Convert.ToUInt32("7")),
               new CIPAttributeREAL(38, (float)0),
               new CIPAttributeREAL(39, (float)0),
               new CIPAttributeDWORD(70, Convert.ToUInt32("1")),
               new CIPAttributeREAL(71, (float)0.1),
               new CIPAttributeREAL(72, (float)175),
               new CIPAttributeREAL(73, (float)0),
               new CIPAttributeREAL(45, (float)0),
               new CIPAttributeREAL(46, (float)0),
               new CIPAttributeREAL(47, (float)0),
               new CIPAttributeREAL(76, (float)0),
               new CIPAttributeREAL(77, (float)0),
               new CIPAttributeREAL(78, (float)0),
               new CIPAttributeREAL(83, (float)0),
               new CIPAttributeREAL(84, (float)0),
               new CIPAttributeREAL(85, (float)0),
               new CIPAttributeREAL(86, (float)0),
               new CIPAttributeREAL(87, (float)0),
               new CIPAttributeUINT(88, Convert.ToUInt16("1")),
               new CIPAttributeUINT(89, Convert.ToUInt16("1")),
               new CIPAttributeUSINT(90, Convert.ToByte("0")),
               new CIPAttributeDWORD(94, Convert.ToUInt32("0"))
            };
            // Each call allocates a new record and new arrays, so callers that modify one returned
            // record cannot affect another.
            return new CoordinateSystemRepositoryRecord(__id, __getDataTagName, __version, __accessBits, __attributes.ToArray());
        }
    }
}

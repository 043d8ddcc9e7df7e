/*
 * Builds repository records for one coordinate-system object, Solrenex_RebelS6_075c_CS, in four
 * variants keyed by a vendor version of 1 or 2 and a database version number of 9 or 10. Each
 * private static method stands alone and shares no state with the others. It packs four integer
 * arrays into an AccessBits object and lists typed CIP attribute objects, each pairing a
 * hexadecimal attribute id with a default value. It then copies that list to an array and returns
 * a new CoordinateSystemRepositoryRecord as IRepositoryRecord. All four methods use the same name,
 * access bits and attributes; only the two version integers differ.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace ApplicationParameterManagement
{
    /// <summary>
    /// Provides access to the RepositoryTable for carrying out CRUD operations on the database.
    /// </summary>
    public partial class SolrenexRebelS6075c : ARepositoryTable
    {
        /// <summary>
        /// Returns the record of a specific version of a device.
        /// </summary>
        /// <returns>A record conatining the parameters of a specific version of a device.</returns>
        private static IRepositoryRecord Get_Solrenex_RebelS6_075c_CS_V1_9()
        {
            // Software information for the specific object
            const string name = @"Solrenex_RebelS6_075c_CS";
            // With versionNumber 9 below, this forms the pair (1, 9) that the method suffix V1_9
            // spells out. Within this file, only this pair differs between the four records.
            int version = 1; // this is the vendor version of the main EDS.

            // 64-bit representation on the database
            const int versionNumber = 9;

            // Access bits
            int[] cipGetableFlags = new [] {-8388350, 0, 0};
            // Both flag arrays hold three elements, and only the first is non-zero. The getable
            // value is written as a negative decimal, so the top bit of that 32-bit element is
            // set. Both values are passed on unchanged as signed ints.
            int[] cipSetableFlags = new [] {1769457, 0, 0};
            // This is an empty array rather than null, so AccessBits receives a zero-length list
            // of single getable flags.
            int[] cipGetableSingleFlags = new int[] {};
            // This is also empty, so there are no single setable flags; every method in this file
            // passes the same empty pair.
            int[] cipSetableSingleFlags = new int[] {};

            // The argument order is getable, setable, then the two single-flag arrays. All four
            // arguments are int[], so swapping either pair would still compile and silently
            // exchange the getable and setable sets.
            AccessBits accessBits = new AccessBits(cipGetableFlags, cipSetableFlags, cipGetableSingleFlags, cipSetableSingleFlags);

            // Actual settings
            List<ICIPAttribute> cipAttributes = new List<ICIPAttribute>
            {
                new CIPAttributeUDINT(0x0002, 0x0007), //Coord Systems
                new CIPAttributeUDINT(0x0010, 0x0003), //TCP
                new CIPAttributeUDINT(0x0003, 0x0004), //Reference
                new CIPAttributeDINT(0x0005, 1), //Planning Option
                new CIPAttributeUINTLENGTH_BYTEARRAY(0x0006, new byte[]{0x01,0x01,0x01,0x01}), //Auxilliaries
                new CIPAttributeSTRING(0x0007, @"Degrees"), //AxisVector
                new CIPAttributeUINTLENGTH_REALARRAY(0x0008, new Single[]{1.0f,1.0f,1.0f,1.0f}), //CouplingData
                new CIPAttributeUINTLENGTH_DINTARRAY(0x0009, new Int32[]{1,1,1,1}), //LimitChecking
                new CIPAttributeREAL(0x0020, 0.0f), //Xoffset
                new CIPAttributeREAL(0x0021, 0.0f), //Yoffset
                new CIPAttributeREAL(0x0022, 0.0f), //Zoffset
                new CIPAttributeREAL(0x0023, 0.0f), //Xrotation
                new CIPAttributeREAL(0x0024, 0.0f), //Yrotation
                new CIPAttributeDINT(0x0a, 4), //DutyCycle
                new CIPAttributeUINTLENGTH_REALARRAY(0x0b, new Single[]{1.0f,1.0f,1.0f,1.0f}), //LoadRatInertia
                new CIPAttributeUINTLENGTH_DINTARRAY(0x0c, new Int32[]{1,1,1,1}), //RobotAxisData
                new CIPAttributeREAL(0x0028, 475.0f), //PayLoad
                new CIPAttributeREAL(0x0029, 275.0f), //InertiaX
                new CIPAttributeREAL(0x002A, 0.0f), //InertiaY
                new CIPAttributeREAL(0x002B, 0.0f), //InertiaZ
                new CIPAttributeREAL(0x002C, 0.0f), //Phase
                new CIPAttributeREAL(0x0040, 0.0f), //WeightZones
                new CIPAttributeREAL(0x0041, 0.0f), //WeightTimes
                new CIPAttributeREAL(0x0042, 0.0f), //MgmtDuty
                new CIPAttributeREAL(0x0043, 0.0f), //MgmtProcessEnergy
                new CIPAttributeREAL(0x0044, 0.0f), //MgmtRegeneratedEnergy
                new CIPAttributeREAL(0x0045, 0.0f), //MgmtConvertedEnergy
                new CIPAttributeDWORD(0x003a, 0x00000007), //SetDefaultValue
                new CIPAttributeREAL(0x0026, 0.0f), //FMaxPos
                new CIPAttributeREAL(0x0027, 0.0f), //FMinPos
                new CIPAttributeDWORD(0x0046, 0x00000001), //TransformationFormat
                new CIPAttributeREAL(0x0047, 0.1f), //TransformationPrecision
                new CIPAttributeREAL(0x0048, 0.0f), //MotionRangeMultAxis
                new CIPAttributeREAL(0x0049, 0.0f), //RangeBendingLimit
                new CIPAttributeREAL(0x002D, 0.0f), //SoftLimitPositive
                new CIPAttributeREAL(0x002E, 0.0f), //SoftLimitNegative
                new CIPAttributeREAL(0x002F, 0.0f), //DefaultTolerance
                new CIPAttributeREAL(0x004C, 0.0f), //TargetShiftPositive1
                new CIPAttributeREAL(0x004D, 0.0f), //TargetShiftPositive2
                new CIPAttributeREAL(0x004E, 0.0f), //TargetShiftPositive3
                new CIPAttributeREAL(0x0053, 0.0f), //TargetShiftNegative1
                new CIPAttributeREAL(0x0054, 0.0f), //TargetShiftNegative2
                new CIPAttributeREAL(0x0055, 0.0f), //TargetShiftNegative3
                new CIPAttributeREAL(0x0056, 0.0f), //ProgrammedToleranceN
                new CIPAttributeREAL(0x0057, 0.0f), //ProgrammedToleranceR
                new CIPAttributeUINT(0x0058, 1), //GroupOfTransformations
                new CIPAttributeUINT(0x0059, 1), //OperationMode
                new CIPAttributeUSINT(0x5a, 0), //TrackOrPositioner
                new CIPAttributeDWORD(0x5e, 0x00000000) //KinematicParameters
            };

            // versionNumber comes first and version third, the reverse of their declaration order.
            // Both are int, so transposing them would still compile and produce a record for 9 and
            // 1 instead of 1 and 9. ToArray copies the 49 entries into a new array in the order
            // written, which is not sorted by id: 0x0a follows 0x0024, and 0x003a follows 0x0045.
            return new CoordinateSystemRepositoryRecord(
                versionNumber,
                name,
                version,
                accessBits,
                cipAttributes.ToArray());
        }

        /// <summary>
        /// Returns the record for vendor version 1 with database version number 10. Its name,
        /// access bits, attribute ids and values all match the V1_9 method exactly. Each method
        /// builds its own list, so editing the attributes in one method does not change the records
        /// built by the others.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_075c_CS_V1_10()
        {
            // Software information for the specific object
            const string name = @"Solrenex_RebelS6_075c_CS";
            // The vendor version is the same as in V1_9, but the pair here is (1, 10), so
            // versionNumber alone separates this record from the one built above.
            int version = 1; // this is the vendor version of the main EDS.

            // 64-bit representation on the database
            const int versionNumber = 10;

            // Access bits
            int[] cipGetableFlags = new [] {-8388350, 0, 0};
            // The setable value is the same as in every other method here. The flags are rebuilt
            // as fresh arrays on each call, so no array instance is shared between records.
            int[] cipSetableFlags = new [] {1769457, 0, 0};
            // This is empty, as in the other methods, so no single getable flags are supplied.
            int[] cipGetableSingleFlags = new int[] {};
            // This is empty as well; neither single-flag array has contents anywhere in this file.
            int[] cipSetableSingleFlags = new int[] {};

            // A new AccessBits is created on each call and nothing is cached, so calling this
            // method twice gives two separate objects holding equal values.
            AccessBits accessBits = new AccessBits(cipGetableFlags, cipSetableFlags, cipGetableSingleFlags, cipSetableSingleFlags);

            // Actual settings
            List<ICIPAttribute> cipAttributes = new List<ICIPAttribute>
            {
                new CIPAttributeUDINT(0x0002, 0x0007), //Coord Systems
                new CIPAttributeUDINT(0x0010, 0x0003), //TCP
                new CIPAttributeUDINT(0x0003, 0x0004), //Reference
                new CIPAttributeDINT(0x0005, 1), //Planning Option
                new CIPAttributeUINTLENGTH_BYTEARRAY(0x0006, new byte[]{0x01,0x01,0x01,0x01}), //Auxilliaries
                new CIPAttributeSTRING(0x0007, @"Degrees"), //AxisVector
                new CIPAttributeUINTLENGTH_REALARRAY(0x0008, new Single[]{1.0f,1.0f,1.0f,1.0f}), //CouplingData
                new CIPAttributeUINTLENGTH_DINTARRAY(0x0009, new Int32[]{1,1,1,1}), //LimitChecking
                new CIPAttributeREAL(0x0020, 0.0f), //Xoffset
                new CIPAttributeREAL(0x0021, 0.0f), //Yoffset
                new CIPAttributeREAL(0x0022, 0.0f), //Zoffset
                new CIPAttributeREAL(0x0023, 0.0f), //Xrotation
                new CIPAttributeREAL(0x0024, 0.0f), //Yrotation
                new CIPAttributeDINT(0x0a, 4), //DutyCycle
                new CIPAttributeUINTLENGTH_REALARRAY(0x0b, new Single[]{1.0f,1.0f,1.0f,1.0f}), //LoadRatInertia
                new CIPAttributeUINTLENGTH_DINTARRAY(0x0c, new Int32[]{1,1,1,1}), //RobotAxisData
                new CIPAttributeREAL(0x0028, 475.0f), //PayLoad
                new CIPAttributeREAL(0x0029, 275.0f), //InertiaX
                new CIPAttributeREAL(0x002A, 0.0f), //InertiaY
                new CIPAttributeREAL(0x002B, 0.0f), //InertiaZ
                new CIPAttributeREAL(0x002C, 0.0f), //Phase
                new CIPAttributeREAL(0x0040, 0.0f), //WeightZones
                new CIPAttributeREAL(0x0041, 0.0f), //WeightTimes
                new CIPAttributeREAL(0x0042, 0.0f), //MgmtDuty
                new CIPAttributeREAL(0x0043, 0.0f), //MgmtProcessEnergy
                new CIPAttributeREAL(0x0044, 0.0f), //MgmtRegeneratedEnergy
                new CIPAttributeREAL(0x0045, 0.0f), //MgmtConvertedEnergy
                new CIPAttributeDWORD(0x003a, 0x00000007), //SetDefaultValue
                new CIPAttributeREAL(0x0026, 0.0f), //FMaxPos
                new CIPAttributeREAL(0x0027, 0.0f), //FMinPos
                new CIPAttributeDWORD(0x0046, 0x00000001), //TransformationFormat
                new CIPAttributeREAL(0x0047, 0.1f), //TransformationPrecision
                new CIPAttributeREAL(0x0048, 0.0f), //MotionRangeMultAxis
                new CIPAttributeREAL(0x0049, 0.0f), //RangeBendingLimit
                new CIPAttributeREAL(0x002D, 0.0f), //SoftLimitPositive
                new CIPAttributeREAL(0x002E, 0.0f), //SoftLimitNegative
                new CIPAttributeREAL(0x002F, 0.0f), //DefaultTolerance
                new CIPAttributeREAL(0x004C, 0.0f), //TargetShiftPositive1
                new CIPAttributeREAL(0x004D, 0.0f), //TargetShiftPositive2
                new CIPAttributeREAL(0x004E, 0.0f), //TargetShiftPositive3
                new CIPAttributeREAL(0x0053, 0.0f), //TargetShiftNegative1
                new CIPAttributeREAL(0x0054, 0.0f), //TargetShiftNegative2
                new CIPAttributeREAL(0x0055, 0.0f), //TargetShiftNegative3
                new CIPAttributeREAL(0x0056, 0.0f), //ProgrammedToleranceN
                new CIPAttributeREAL(0x0057, 0.0f), //ProgrammedToleranceR
                new CIPAttributeUINT(0x0058, 1), //GroupOfTransformations
                new CIPAttributeUINT(0x0059, 1), //OperationMode
                new CIPAttributeUSINT(0x5a, 0), //TrackOrPositioner
                new CIPAttributeDWORD(0x5e, 0x00000000) //KinematicParameters
            };

            // Arguments follow the same order as the other methods: versionNumber 10, the name,
            // version 1, the access bits, and a 49-entry attribute array in the same order as the
            // V1_9 list.
            return new CoordinateSystemRepositoryRecord(
                versionNumber,
                name,
                version,
                accessBits,
                cipAttributes.ToArray());
        }

        /// <summary>
        /// Returns the record for vendor version 2 with database version number 9. The name, access
        /// bits and every attribute match the version 1 methods, so this record differs from V1_9
        /// only in the version argument.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_075c_CS_V2_9()
        {
            // Software information for the specific object
            const string name = @"Solrenex_RebelS6_075c_CS";
            // The vendor version here is 2 instead of 1, while versionNumber stays 9, giving the
            // pair (2, 9).
            int version = 2; // this is the vendor version of the main EDS.

            // 64-bit representation on the database
            const int versionNumber = 9;

            // Access bits
            int[] cipGetableFlags = new [] {-8388350, 0, 0};
            // The access flags do not depend on the vendor version: this setable value and the
            // getable value above match those of both version 1 records.
            int[] cipSetableFlags = new [] {1769457, 0, 0};
            // This is empty, so AccessBits again receives no single getable flags.
            int[] cipGetableSingleFlags = new int[] {};
            // This is empty too, leaving both single-flag arrays without entries.
            int[] cipSetableSingleFlags = new int[] {};

            // The constructor receives the same argument order as in the other three methods, so
            // getable precedes setable here as well.
            AccessBits accessBits = new AccessBits(cipGetableFlags, cipSetableFlags, cipGetableSingleFlags, cipSetableSingleFlags);

            // Actual settings
            List<ICIPAttribute> cipAttributes = new List<ICIPAttribute>
            {
                new CIPAttributeUDINT(0x0002, 0x0007), //Coord Systems
                new CIPAttributeUDINT(0x0010, 0x0003), //TCP
                new CIPAttributeUDINT(0x0003, 0x0004), //Reference
                new CIPAttributeDINT(0x0005, 1), //Planning Option
                new CIPAttributeUINTLENGTH_BYTEARRAY(0x0006, new byte[]{0x01,0x01,0x01,0x01}), //Auxilliaries
                new CIPAttributeSTRING(0x0007, @"Degrees"), //AxisVector
                new CIPAttributeUINTLENGTH_REALARRAY(0x0008, new Single[]{1.0f,1.0f,1.0f,1.0f}), //CouplingData
                new CIPAttributeUINTLENGTH_DINTARRAY(0x0009, new Int32[]{1,1,1,1}), //LimitChecking
                new CIPAttributeREAL(0x0020, 0.0f), //Xoffset
                new CIPAttributeREAL(0x0021, 0.0f), //Yoffset
                new CIPAttributeREAL(0x0022, 0.0f), //Zoffset
                new CIPAttributeREAL(0x0023, 0.0f), //Xrotation
                new CIPAttributeREAL(0x0024, 0.0f), //Yrotation
                new CIPAttributeDINT(0x0a, 4), //DutyCycle
                new CIPAttributeUINTLENGTH_REALARRAY(0x0b, new Single[]{1.0f,1.0f,1.0f,1.0f}), //LoadRatInertia
                new CIPAttributeUINTLENGTH_DINTARRAY(0x0c, new Int32[]{1,1,1,1}), //RobotAxisData
                new CIPAttributeREAL(0x0028, 475.0f), //PayLoad
                new CIPAttributeREAL(0x0029, 275.0f), //InertiaX
                new CIPAttributeREAL(0x002A, 0.0f), //InertiaY
                new CIPAttributeREAL(0x002B, 0.0f), //InertiaZ
                new CIPAttributeREAL(0x002C, 0.0f), //Phase
                new CIPAttributeREAL(0x0040, 0.0f), //WeightZones
                new CIPAttributeREAL(0x0041, 0.0f), //WeightTimes
                new CIPAttributeREAL(0x0042, 0.0f), //MgmtDuty
                new CIPAttributeREAL(0x0043, 0.0f), //MgmtProcessEnergy
                new CIPAttributeREAL(0x0044, 0.0f), //MgmtRegeneratedEnergy
                new CIPAttributeREAL(0x0045, 0.0f), //MgmtConvertedEnergy
                new CIPAttributeDWORD(0x003a, 0x00000007), //SetDefaultValue
                new CIPAttributeREAL(0x0026, 0.0f), //FMaxPos
                new CIPAttributeREAL(0x0027, 0.0f), //FMinPos
                new CIPAttributeDWORD(0x0046, 0x00000001), //TransformationFormat
                new CIPAttributeREAL(0x0047, 0.1f), //TransformationPrecision
                new CIPAttributeREAL(0x0048, 0.0f), //MotionRangeMultAxis
                new CIPAttributeREAL(0x0049, 0.0f), //RangeBendingLimit
                new CIPAttributeREAL(0x002D, 0.0f), //SoftLimitPositive
                new CIPAttributeREAL(0x002E, 0.0f), //SoftLimitNegative
                new CIPAttributeREAL(0x002F, 0.0f), //DefaultTolerance
                new CIPAttributeREAL(0x004C, 0.0f), //TargetShiftPositive1
                new CIPAttributeREAL(0x004D, 0.0f), //TargetShiftPositive2
                new CIPAttributeREAL(0x004E, 0.0f), //TargetShiftPositive3
                new CIPAttributeREAL(0x0053, 0.0f), //TargetShiftNegative1
                new CIPAttributeREAL(0x0054, 0.0f), //TargetShiftNegative2
                new CIPAttributeREAL(0x0055, 0.0f), //TargetShiftNegative3
                new CIPAttributeREAL(0x0056, 0.0f), //ProgrammedToleranceN
                new CIPAttributeREAL(0x0057, 0.0f), //ProgrammedToleranceR
                new CIPAttributeUINT(0x0058, 1), //GroupOfTransformations
                new CIPAttributeUINT(0x0059, 1), //OperationMode
                new CIPAttributeUSINT(0x5a, 0), //TrackOrPositioner
                new CIPAttributeDWORD(0x5e, 0x00000000) //KinematicParameters
            };

            // The array handed over has 49 entries. The array-valued attributes, ids 0x0006,
            // 0x0008, 0x0009, 0x0b and 0x0c, each hold four elements, all equal to 1. Id 0x0007 is
            // the only STRING attribute.
            return new CoordinateSystemRepositoryRecord(
                versionNumber,
                name,
                version,
                accessBits,
                cipAttributes.ToArray());
        }

        /// <summary>
        /// Returns the record for vendor version 2 with database version number 10, the last of the
        /// four combinations. Like the others, it builds every object afresh and keeps nothing
        /// between calls.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_075c_CS_V2_10()
        {
            // Software information for the specific object
            const string name = @"Solrenex_RebelS6_075c_CS";
            // This gives the pair (2, 10). The vendor version matches V2_9 and the versionNumber
            // matches V1_10, so only the two integers together match no other record in this file.
            int version = 2; // this is the vendor version of the main EDS.

            // 64-bit representation on the database
            const int versionNumber = 10;

            // Access bits
            int[] cipGetableFlags = new [] {-8388350, 0, 0};
            // The getable and setable values here are again the same as those written in the three
            // methods above.
            int[] cipSetableFlags = new [] {1769457, 0, 0};
            // This is empty, as in every method here, so there are no single getable flags.
            int[] cipGetableSingleFlags = new int[] {};
            // This is empty, so there are no single setable flags either.
            int[] cipSetableSingleFlags = new int[] {};

            // This is built the same way as in the other methods: a fresh AccessBits from freshly
            // allocated arrays, with getable arguments before setable ones.
            AccessBits accessBits = new AccessBits(cipGetableFlags, cipSetableFlags, cipGetableSingleFlags, cipSetableSingleFlags);

            // Actual settings
            List<ICIPAttribute> cipAttributes = new List<ICIPAttribute>
            {
                new CIPAttributeUDINT(0x0002, 0x0007), //Coord Systems
                new CIPAttributeUDINT(0x0010, 0x0003), //TCP
                new CIPAttributeUDINT(0x0003, 0x0004), //Reference
                new CIPAttributeDINT(0x0005, 1), //Planning Option
                new CIPAttributeUINTLENGTH_BYTEARRAY(0x0006, new byte[]{0x01,0x01,0x01,0x01}), //Auxilliaries
                new CIPAttributeSTRING(0x0007, @"Degrees"), //AxisVector
                new CIPAttributeUINTLENGTH_REALARRAY(0x0008, new Single[]{1.0f,1.0f,1.0f,1.0f}), //CouplingData
                new CIPAttributeUINTLENGTH_DINTARRAY(0x0009, new Int32[]{1,1,1,1}), //LimitChecking
                new CIPAttributeREAL(0x0020, 0.0f), //Xoffset
                new CIPAttributeREAL(0x0021, 0.0f), //Yoffset
                new CIPAttributeREAL(0x0022, 0.0f), //Zoffset
                new CIPAttributeREAL(0x0023, 0.0f), //Xrotation
                new CIPAttributeREAL(0x0024, 0.0f), //Yrotation
                new CIPAttributeDINT(0x0a, 4), //DutyCycle
                new CIPAttributeUINTLENGTH_REALARRAY(0x0b, new Single[]{1.0f,1.0f,1.0f,1.0f}), //LoadRatInertia
                new CIPAttributeUINTLENGTH_DINTARRAY(0x0c, new Int32[]{1,1,1,1}), //RobotAxisData
                new CIPAttributeREAL(0x0028, 475.0f), //PayLoad
                new CIPAttributeREAL(0x0029, 275.0f), //InertiaX
                new CIPAttributeREAL(0x002A, 0.0f), //InertiaY
                new CIPAttributeREAL(0x002B, 0.0f), //InertiaZ
                new CIPAttributeREAL(0x002C, 0.0f), //Phase
                new CIPAttributeREAL(0x0040, 0.0f), //WeightZones
                new CIPAttributeREAL(0x0041, 0.0f), //WeightTimes
                new CIPAttributeREAL(0x0042, 0.0f), //MgmtDuty
                new CIPAttributeREAL(0x0043, 0.0f), //MgmtProcessEnergy
                new CIPAttributeREAL(0x0044, 0.0f), //MgmtRegeneratedEnergy
                new CIPAttributeREAL(0x0045, 0.0f), //MgmtConvertedEnergy
                new CIPAttributeDWORD(0x003a, 0x00000007), //SetDefaultValue
                new CIPAttributeREAL(0x0026, 0.0f), //FMaxPos
                new CIPAttributeREAL(0x0027, 0.0f), //FMinPos
                new CIPAttributeDWORD(0x0046, 0x00000001), //TransformationFormat
                new CIPAttributeREAL(0x0047, 0.1f), //TransformationPrecision
                new CIPAttributeREAL(0x0048, 0.0f), //MotionRangeMultAxis
                new CIPAttributeREAL(0x0049, 0.0f), //RangeBendingLimit
                new CIPAttributeREAL(0x002D, 0.0f), //SoftLimitPositive
                new CIPAttributeREAL(0x002E, 0.0f), //SoftLimitNegative
                new CIPAttributeREAL(0x002F, 0.0f), //DefaultTolerance
                new CIPAttributeREAL(0x004C, 0.0f), //TargetShiftPositive1
                new CIPAttributeREAL(0x004D, 0.0f), //TargetShiftPositive2
                new CIPAttributeREAL(0x004E, 0.0f), //TargetShiftPositive3
                new CIPAttributeREAL(0x0053, 0.0f), //TargetShiftNegative1
                new CIPAttributeREAL(0x0054, 0.0f), //TargetShiftNegative2
                new CIPAttributeREAL(0x0055, 0.0f), //TargetShiftNegative3
                new CIPAttributeREAL(0x0056, 0.0f), //ProgrammedToleranceN
                new CIPAttributeREAL(0x0057, 0.0f), //ProgrammedToleranceR
                new CIPAttributeUINT(0x0058, 1), //GroupOfTransformations
                new CIPAttributeUINT(0x0059, 1), //OperationMode
                new CIPAttributeUSINT(0x5a, 0), //TrackOrPositioner
                new CIPAttributeDWORD(0x5e, 0x00000000) //KinematicParameters
            };

            // Apart from the version pair, the content matches the other three records. Among the
            // REAL attributes, only ids 0x0028 (475.0), 0x0029 (275.0) and 0x0047 (0.1) are
            // non-zero, and every other REAL is 0.0. ToArray again keeps the written order.
            return new CoordinateSystemRepositoryRecord(
                versionNumber,
                name,
                version,
                accessBits,
                cipAttributes.ToArray());
        }

    }
}

/*
 * Builds coordinate system repository records for the application type "Solrenex_RebelS6_060_CS",
 * with one private static factory method for each pairing of revision 1 or 2 with slot 9 or 10.
 * Each method sets three identifying values and builds an AccessBits object from the same four int
 * arrays. It then appends the same 46 typed attribute objects to a list in a fixed order and hands
 * everything to a new CoordinateSystemRepositoryRecord. The methods share no state and keep
 * nothing between calls, so each call builds a new record with its own attribute objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ApplicationParameterManagement
{
    public partial class SolrenexRebelS6060 : ARepositoryTable
    {
        

        #region GENERATED
        /// <summary>
        /// Returns the record for revision 1, slot 9. Every value is a literal, so the method takes
        /// no input and has no branches; its only failure path is whatever the constructors it
        /// calls may throw.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_060_CS_V1_9()
        {
            // The same literal appears in all four methods, and the record receives it unchanged
            // as its application type. Editing it here leaves the other three records as they are.
            var ApplicationType = "Solrenex_RebelS6_060_CS";
            // Revision and Slot are the only values that differ among the four methods. This one
            // uses 1 and 9, and the others cover 1/10, 2/9 and 2/10.
            var Revision = 1;
            var Slot = 9;

            // The first two arguments are three-element int arrays whose last two entries are
            // zero, and the last two arguments are empty arrays. All four methods pass exactly
            // these values, so a change to access bits has to be made in each method separately.
            var GetAccessBits = new AccessBits(new[] { -8388350, 0, 0 },
                                               new[] { 1769457, 0, 0 }, 
                                               new int[] { }, 
                                               new int[] { });

            // The list exists only to collect attributes before it is turned into an array at the
            // return. A new list on each call means no two records share one list.
            List<ICIPAttribute> attrs;
            attrs = new List<ICIPAttribute>();
            // Hex literals such as 0x00000007 are plain int values: 7 here, then 3 and 4 on the
            // next two lines. The leading zeros change nothing.
            attrs.Add(new CIPAttributeUDINT(CIPAttributeType.eMaximumVelocity, 0x00000007));
            attrs.Add(new CIPAttributeUDINT(CIPAttributeType.eMaximumDecelerationRate, 0x00000003));
            attrs.Add(new CIPAttributeUDINT(CIPAttributeType.eMaximumVelocityOverrideScale, 0x00000004));
            // This is the first of the two DINT attributes in the list; it holds 1, and the other
            // one holds 4.
            attrs.Add(new CIPAttributeDINT(CIPAttributeType.eDataEntryMode, 0x00000001));
            // Each array-valued attribute in this method is given four elements, all equal to 1.
            // That holds for this byte array and for the Single and int arrays that follow.
            attrs.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(CIPAttributeType.eForceSensorEnableMask, new byte[]{1,1,1,1}));
            // This is the only string-valued attribute in the list.
            attrs.Add(new CIPAttributeSTRING(CIPAttributeType.eDurationScale, "Degrees"));
            // This float-array attribute is paired with the int-array attribute on the next line.
            // Both hold four ones, so their lengths match.
            attrs.Add(new CIPAttributeUINTLENGTH_REALARRAY(CIPAttributeType.eExtendedDurationScale, new Single[]{1,1,1,1}));
            attrs.Add(new CIPAttributeUINTLENGTH_DINTARRAY(CIPAttributeType.eExtendedDurationScaleAttributeInstanceID, new int[]{1,1,1,1}));
            // REAL attributes take float literals. Of the 29 REAL attributes in the list, only the
            // two joint workspace limits and the motion resolution are non-zero.
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointSpeedLimit, 0.0f)); 
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianSpeedLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianRotationalSpeedLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianAccelerationLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianRotationalAccelerationLimit, 0.0f));
            // This is the second DINT attribute, and its value is 4.
            attrs.Add(new CIPAttributeDINT(CIPAttributeType.eWorkspaceInterpretation, 0x00000004));
            // This pair repeats the shape of the ExtendedDurationScale pair above: a four-element
            // Single array and a four-element int array, each filled with ones.
            attrs.Add(new CIPAttributeUINTLENGTH_REALARRAY(CIPAttributeType.eWorkspaceInterpretationExtendedValueMask, new Single[] { 1, 1, 1, 1 }));
            attrs.Add(new CIPAttributeUINTLENGTH_DINTARRAY(CIPAttributeType.eWorkspaceInterpretationExtendedValueAttributeInstanceIDMask, new int[] { 1, 1, 1, 1 }));
            // Together with the next line, these are the two non-zero joint workspace values:
            // 325.0f for the positive limit and 275.0f for the negative one.
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointWorkspacePositiveLimit, 325.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointWorkspaceNegativeLimit, 275.0f));
            // Three protected zones follow, each with a positive limit, a negative limit and a
            // radius. That makes nine values in all, every one 0.0f.
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone1PositiveLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone1NegativeLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone1Radius, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone2PositiveLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone2NegativeLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone2Radius, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone3PositiveLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone3NegativeLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone3Radius, 0.0f));
            // This is the first of three DWORD attributes, with value 7. The other two hold 1 and
            // 0.
            attrs.Add(new CIPAttributeDWORD(CIPAttributeType.eSingularityAvoidanceActionwhenCartesianWorkspaceLimitisReached, 0x00000007));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianProtectedZoneTransparency, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianProtectedZoneTransparencyMargin, 0.0f));
            attrs.Add(new CIPAttributeDWORD(CIPAttributeType.eTransparencyActionwhenCartesianProtectedZoneLimitisReached, 0x00000001));
            // 0.1f cannot be held exactly in a float, so the stored value is the nearest
            // single-precision number, about 0.100000001.
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eMotionResolution, 0.1f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eVisionTransparency, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eVisionTransparencyMargin, 0.0f));
            // The eight collision protection values from here through the time window are all
            // 0.0f.
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointCollisionProtectionAveragingTimeWindow, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointCollisionProtectionSensitivityWarning, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointCollisionProtectionSensitivityStop, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityWarningTranslation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityWarningRotation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityStopTranslation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityStopRotation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionTimeWindow, 0.0f));
            // Both UINT attributes, this one and the next, hold 1.
            attrs.Add(new CIPAttributeUINT(CIPAttributeType.eMaximumOverrideScaleChangeCount, 0x00000001));
            attrs.Add(new CIPAttributeUINT(CIPAttributeType.eOverrideScaleChangeTimeout, 0x00000001));
            // This is the only USINT attribute, and its value is 0.
            attrs.Add(new CIPAttributeUSINT(CIPAttributeType.eCartesianLimitsCheckingMethod, 0x00000000));
            // This is the last of the 46 attributes. An entry added after it lands at the end of
            // the array, because the list keeps insertion order.
            attrs.Add(new CIPAttributeDWORD(CIPAttributeType.eOutsideWorkspaceBoundaryActionTakenWhenOutsideAlloweduponExceptionalCircumstances, 0x00000000));

            // ToArray copies the list into an array in the order the attributes were added. The
            // constructor takes Slot first, then ApplicationType, then Revision, which differs
            // from the order the locals are declared in, so keep the argument positions when
            // editing.
            return new CoordinateSystemRepositoryRecord(Slot, ApplicationType, Revision, GetAccessBits, attrs.ToArray());
        }

        /// <summary>
        /// Returns the record for revision 1, slot 10. Apart from Slot, its body matches the slot 9
        /// method line for line.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_060_CS_V1_10()
        {
            // This literal is identical to the one in the other three methods.
            var ApplicationType = "Solrenex_RebelS6_060_CS";
            var Revision = 1;
            // Slot 10 is the only value that separates this record from the revision 1, slot 9
            // record.
            var Slot = 10;

            // These are the same four arrays as in every other method, so records for both slots
            // carry equal access bits.
            var GetAccessBits = new AccessBits(new[] { -8388350, 0, 0 },
                                               new[] { 1769457, 0, 0 }, 
                                               new int[] { }, 
                                               new int[] { });

            List<ICIPAttribute> attrs;
            // A fresh list on each call means the records never share attribute objects with each
            // other.
            attrs = new List<ICIPAttribute>();
            // From here down, the sequence repeats the slot 9 method exactly: 46 entries with the
            // same types, values and order.
            attrs.Add(new CIPAttributeUDINT(CIPAttributeType.eMaximumVelocity, 0x00000007));
            attrs.Add(new CIPAttributeUDINT(CIPAttributeType.eMaximumDecelerationRate, 0x00000003));
            attrs.Add(new CIPAttributeUDINT(CIPAttributeType.eMaximumVelocityOverrideScale, 0x00000004));
            attrs.Add(new CIPAttributeDINT(CIPAttributeType.eDataEntryMode, 0x00000001));
            attrs.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(CIPAttributeType.eForceSensorEnableMask, new byte[]{1,1,1,1}));
            attrs.Add(new CIPAttributeSTRING(CIPAttributeType.eDurationScale, "Degrees"));
            attrs.Add(new CIPAttributeUINTLENGTH_REALARRAY(CIPAttributeType.eExtendedDurationScale, new Single[]{1,1,1,1}));
            attrs.Add(new CIPAttributeUINTLENGTH_DINTARRAY(CIPAttributeType.eExtendedDurationScaleAttributeInstanceID, new int[]{1,1,1,1}));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointSpeedLimit, 0.0f)); 
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianSpeedLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianRotationalSpeedLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianAccelerationLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianRotationalAccelerationLimit, 0.0f));
            attrs.Add(new CIPAttributeDINT(CIPAttributeType.eWorkspaceInterpretation, 0x00000004));
            attrs.Add(new CIPAttributeUINTLENGTH_REALARRAY(CIPAttributeType.eWorkspaceInterpretationExtendedValueMask, new Single[] { 1, 1, 1, 1 }));
            attrs.Add(new CIPAttributeUINTLENGTH_DINTARRAY(CIPAttributeType.eWorkspaceInterpretationExtendedValueAttributeInstanceIDMask, new int[] { 1, 1, 1, 1 }));
            // The joint workspace limits are again 325.0f and 275.0f.
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointWorkspacePositiveLimit, 325.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointWorkspaceNegativeLimit, 275.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone1PositiveLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone1NegativeLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone1Radius, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone2PositiveLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone2NegativeLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone2Radius, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone3PositiveLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone3NegativeLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone3Radius, 0.0f));
            attrs.Add(new CIPAttributeDWORD(CIPAttributeType.eSingularityAvoidanceActionwhenCartesianWorkspaceLimitisReached, 0x00000007));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianProtectedZoneTransparency, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianProtectedZoneTransparencyMargin, 0.0f));
            attrs.Add(new CIPAttributeDWORD(CIPAttributeType.eTransparencyActionwhenCartesianProtectedZoneLimitisReached, 0x00000001));
            // The motion resolution is 0.1f, stored as the nearest float, the same as in every
            // method.
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eMotionResolution, 0.1f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eVisionTransparency, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eVisionTransparencyMargin, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointCollisionProtectionAveragingTimeWindow, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointCollisionProtectionSensitivityWarning, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointCollisionProtectionSensitivityStop, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityWarningTranslation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityWarningRotation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityStopTranslation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityStopRotation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionTimeWindow, 0.0f));
            attrs.Add(new CIPAttributeUINT(CIPAttributeType.eMaximumOverrideScaleChangeCount, 0x00000001));
            attrs.Add(new CIPAttributeUINT(CIPAttributeType.eOverrideScaleChangeTimeout, 0x00000001));
            attrs.Add(new CIPAttributeUSINT(CIPAttributeType.eCartesianLimitsCheckingMethod, 0x00000000));
            // This is the last attribute, so the list holds 46 entries when the return runs.
            attrs.Add(new CIPAttributeDWORD(CIPAttributeType.eOutsideWorkspaceBoundaryActionTakenWhenOutsideAlloweduponExceptionalCircumstances, 0x00000000));

            // The record is assembled the same way as the others; only the Slot argument, 10,
            // differs from the revision 1, slot 9 record.
            return new CoordinateSystemRepositoryRecord(Slot, ApplicationType, Revision, GetAccessBits, attrs.ToArray());
        }

        /// <summary>
        /// Returns the record for revision 2, slot 9. Its attributes and access bits equal those of
        /// revision 1, so the Revision value alone sets it apart from the revision 1, slot 9
        /// record.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_060_CS_V2_9()
        {
            var ApplicationType = "Solrenex_RebelS6_060_CS";
            // Revision 2 with slot 9 is the third of the four combinations 1/9, 1/10, 2/9, 2/10.
            var Revision = 2;
            var Slot = 9;

            // The access bits are unchanged from revision 1: the same two three-element arrays and
            // two empty arrays.
            var GetAccessBits = new AccessBits(new[] { -8388350, 0, 0 },
                                               new[] { 1769457, 0, 0 }, 
                                               new int[] { }, 
                                               new int[] { });

            List<ICIPAttribute> attrs;
            attrs = new List<ICIPAttribute>();
            // These are the same 46 attributes in the same order as revision 1. A change meant
            // only for revision 2 belongs here and in the revision 2, slot 10 method.
            attrs.Add(new CIPAttributeUDINT(CIPAttributeType.eMaximumVelocity, 0x00000007));
            attrs.Add(new CIPAttributeUDINT(CIPAttributeType.eMaximumDecelerationRate, 0x00000003));
            attrs.Add(new CIPAttributeUDINT(CIPAttributeType.eMaximumVelocityOverrideScale, 0x00000004));
            attrs.Add(new CIPAttributeDINT(CIPAttributeType.eDataEntryMode, 0x00000001));
            attrs.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(CIPAttributeType.eForceSensorEnableMask, new byte[]{1,1,1,1}));
            attrs.Add(new CIPAttributeSTRING(CIPAttributeType.eDurationScale, "Degrees"));
            attrs.Add(new CIPAttributeUINTLENGTH_REALARRAY(CIPAttributeType.eExtendedDurationScale, new Single[]{1,1,1,1}));
            attrs.Add(new CIPAttributeUINTLENGTH_DINTARRAY(CIPAttributeType.eExtendedDurationScaleAttributeInstanceID, new int[]{1,1,1,1}));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointSpeedLimit, 0.0f)); 
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianSpeedLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianRotationalSpeedLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianAccelerationLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianRotationalAccelerationLimit, 0.0f));
            attrs.Add(new CIPAttributeDINT(CIPAttributeType.eWorkspaceInterpretation, 0x00000004));
            attrs.Add(new CIPAttributeUINTLENGTH_REALARRAY(CIPAttributeType.eWorkspaceInterpretationExtendedValueMask, new Single[] { 1, 1, 1, 1 }));
            attrs.Add(new CIPAttributeUINTLENGTH_DINTARRAY(CIPAttributeType.eWorkspaceInterpretationExtendedValueAttributeInstanceIDMask, new int[] { 1, 1, 1, 1 }));
            // The joint workspace limits of 325.0f and 275.0f are the same in both revisions.
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointWorkspacePositiveLimit, 325.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointWorkspaceNegativeLimit, 275.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone1PositiveLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone1NegativeLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone1Radius, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone2PositiveLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone2NegativeLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone2Radius, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone3PositiveLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone3NegativeLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone3Radius, 0.0f));
            attrs.Add(new CIPAttributeDWORD(CIPAttributeType.eSingularityAvoidanceActionwhenCartesianWorkspaceLimitisReached, 0x00000007));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianProtectedZoneTransparency, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianProtectedZoneTransparencyMargin, 0.0f));
            attrs.Add(new CIPAttributeDWORD(CIPAttributeType.eTransparencyActionwhenCartesianProtectedZoneLimitisReached, 0x00000001));
            // The motion resolution matches revision 1 at 0.1f.
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eMotionResolution, 0.1f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eVisionTransparency, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eVisionTransparencyMargin, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointCollisionProtectionAveragingTimeWindow, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointCollisionProtectionSensitivityWarning, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointCollisionProtectionSensitivityStop, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityWarningTranslation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityWarningRotation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityStopTranslation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityStopRotation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionTimeWindow, 0.0f));
            attrs.Add(new CIPAttributeUINT(CIPAttributeType.eMaximumOverrideScaleChangeCount, 0x00000001));
            attrs.Add(new CIPAttributeUINT(CIPAttributeType.eOverrideScaleChangeTimeout, 0x00000001));
            attrs.Add(new CIPAttributeUSINT(CIPAttributeType.eCartesianLimitsCheckingMethod, 0x00000000));
            // This is the last of the 46 attributes for this record.
            attrs.Add(new CIPAttributeDWORD(CIPAttributeType.eOutsideWorkspaceBoundaryActionTakenWhenOutsideAlloweduponExceptionalCircumstances, 0x00000000));

            // The constructor gets Slot 9, the shared application type and Revision 2, along with
            // the attribute array in insertion order.
            return new CoordinateSystemRepositoryRecord(Slot, ApplicationType, Revision, GetAccessBits, attrs.ToArray());
        }

        /// <summary>
        /// Returns the record for revision 2, slot 10, the last of the four combinations. Its body
        /// matches the other three methods apart from the Revision and Slot values.
        /// </summary>
        private static IRepositoryRecord Get_Solrenex_RebelS6_060_CS_V2_10()
        {
            var ApplicationType = "Solrenex_RebelS6_060_CS";
            // Revision 2 and Slot 10 together set this record apart from the other three.
            var Revision = 2;
            var Slot = 10;

            // These access bits are identical to the other three methods.
            var GetAccessBits = new AccessBits(new[] { -8388350, 0, 0 },
                                               new[] { 1769457, 0, 0 }, 
                                               new int[] { }, 
                                               new int[] { });

            List<ICIPAttribute> attrs;
            attrs = new List<ICIPAttribute>();
            // The attribute sequence is the same as in every other method: 46 entries, and editing
            // one here changes only this record.
            attrs.Add(new CIPAttributeUDINT(CIPAttributeType.eMaximumVelocity, 0x00000007));
            attrs.Add(new CIPAttributeUDINT(CIPAttributeType.eMaximumDecelerationRate, 0x00000003));
            attrs.Add(new CIPAttributeUDINT(CIPAttributeType.eMaximumVelocityOverrideScale, 0x00000004));
            attrs.Add(new CIPAttributeDINT(CIPAttributeType.eDataEntryMode, 0x00000001));
            attrs.Add(new CIPAttributeUINTLENGTH_BYTEARRAY(CIPAttributeType.eForceSensorEnableMask, new byte[]{1,1,1,1}));
            attrs.Add(new CIPAttributeSTRING(CIPAttributeType.eDurationScale, "Degrees"));
            attrs.Add(new CIPAttributeUINTLENGTH_REALARRAY(CIPAttributeType.eExtendedDurationScale, new Single[]{1,1,1,1}));
            attrs.Add(new CIPAttributeUINTLENGTH_DINTARRAY(CIPAttributeType.eExtendedDurationScaleAttributeInstanceID, new int[]{1,1,1,1}));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointSpeedLimit, 0.0f)); 
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianSpeedLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianRotationalSpeedLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianAccelerationLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianRotationalAccelerationLimit, 0.0f));
            attrs.Add(new CIPAttributeDINT(CIPAttributeType.eWorkspaceInterpretation, 0x00000004));
            attrs.Add(new CIPAttributeUINTLENGTH_REALARRAY(CIPAttributeType.eWorkspaceInterpretationExtendedValueMask, new Single[] { 1, 1, 1, 1 }));
            attrs.Add(new CIPAttributeUINTLENGTH_DINTARRAY(CIPAttributeType.eWorkspaceInterpretationExtendedValueAttributeInstanceIDMask, new int[] { 1, 1, 1, 1 }));
            // The joint workspace limits are again 325.0f and 275.0f.
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointWorkspacePositiveLimit, 325.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointWorkspaceNegativeLimit, 275.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone1PositiveLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone1NegativeLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone1Radius, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone2PositiveLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone2NegativeLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone2Radius, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone3PositiveLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone3NegativeLimit, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianWorkspaceProtectedZone3Radius, 0.0f));
            attrs.Add(new CIPAttributeDWORD(CIPAttributeType.eSingularityAvoidanceActionwhenCartesianWorkspaceLimitisReached, 0x00000007));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianProtectedZoneTransparency, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianProtectedZoneTransparencyMargin, 0.0f));
            attrs.Add(new CIPAttributeDWORD(CIPAttributeType.eTransparencyActionwhenCartesianProtectedZoneLimitisReached, 0x00000001));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eMotionResolution, 0.1f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eVisionTransparency, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eVisionTransparencyMargin, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointCollisionProtectionAveragingTimeWindow, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointCollisionProtectionSensitivityWarning, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eJointCollisionProtectionSensitivityStop, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityWarningTranslation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityWarningRotation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityStopTranslation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionSensitivityStopRotation, 0.0f));
            attrs.Add(new CIPAttributeREAL(CIPAttributeType.eCartesianCollisionProtectionTimeWindow, 0.0f));
            attrs.Add(new CIPAttributeUINT(CIPAttributeType.eMaximumOverrideScaleChangeCount, 0x00000001));
            attrs.Add(new CIPAttributeUINT(CIPAttributeType.eOverrideScaleChangeTimeout, 0x00000001));
            attrs.Add(new CIPAttributeUSINT(CIPAttributeType.eCartesianLimitsCheckingMethod, 0x00000000));
            // This is the final attribute, and the list now holds 46 entries.
            attrs.Add(new CIPAttributeDWORD(CIPAttributeType.eOutsideWorkspaceBoundaryActionTakenWhenOutsideAlloweduponExceptionalCircumstances, 0x00000000));

            // This returns a newly built record on every call; nothing is cached, so two calls
            // yield two separate records with equal contents.
            return new CoordinateSystemRepositoryRecord(Slot, ApplicationType, Revision, GetAccessBits, attrs.ToArray());
        }


        #endregion
    }
}

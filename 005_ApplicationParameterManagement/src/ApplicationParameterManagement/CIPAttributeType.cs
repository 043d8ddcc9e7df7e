/*
 * Coordinate system attribute IDs under the names SolrenexRebelS6060.CoordinateSystems.cs uses. Each ID is the one at
 * the same place in the sibling coordinate system builders (e.g. SolrenexRebelS6045.CoordinateSystems.cs), which list
 * the same attributes in the same order with numeric IDs; that list has three more collision REALs
 * (0x0055-0x0057) than this one. The attribute constructors take the ID as int, hence int constants.
 */
namespace ApplicationParameterManagement
{
    public static class CIPAttributeType
    {
        public const int eMaximumVelocity = 0x0002;
        public const int eMaximumDecelerationRate = 0x0010;
        public const int eMaximumVelocityOverrideScale = 0x0003;
        public const int eDataEntryMode = 0x0005;
        public const int eForceSensorEnableMask = 0x0006;
        public const int eDurationScale = 0x0007;
        public const int eExtendedDurationScale = 0x0008;
        public const int eExtendedDurationScaleAttributeInstanceID = 0x0009;
        public const int eJointSpeedLimit = 0x0020;
        public const int eCartesianSpeedLimit = 0x0021;
        public const int eCartesianRotationalSpeedLimit = 0x0022;
        public const int eCartesianAccelerationLimit = 0x0023;
        public const int eCartesianRotationalAccelerationLimit = 0x0024;
        public const int eWorkspaceInterpretation = 0x000A;
        public const int eWorkspaceInterpretationExtendedValueMask = 0x000B;
        public const int eWorkspaceInterpretationExtendedValueAttributeInstanceIDMask = 0x000C;
        public const int eJointWorkspacePositiveLimit = 0x0028;
        public const int eJointWorkspaceNegativeLimit = 0x0029;
        public const int eCartesianWorkspaceProtectedZone1PositiveLimit = 0x002A;
        public const int eCartesianWorkspaceProtectedZone1NegativeLimit = 0x002B;
        public const int eCartesianWorkspaceProtectedZone1Radius = 0x002C;
        public const int eCartesianWorkspaceProtectedZone2PositiveLimit = 0x0040;
        public const int eCartesianWorkspaceProtectedZone2NegativeLimit = 0x0041;
        public const int eCartesianWorkspaceProtectedZone2Radius = 0x0042;
        public const int eCartesianWorkspaceProtectedZone3PositiveLimit = 0x0043;
        public const int eCartesianWorkspaceProtectedZone3NegativeLimit = 0x0044;
        public const int eCartesianWorkspaceProtectedZone3Radius = 0x0045;
        public const int eSingularityAvoidanceActionwhenCartesianWorkspaceLimitisReached = 0x003A;
        public const int eCartesianProtectedZoneTransparency = 0x0026;
        public const int eCartesianProtectedZoneTransparencyMargin = 0x0027;
        public const int eTransparencyActionwhenCartesianProtectedZoneLimitisReached = 0x0046;
        public const int eMotionResolution = 0x0047;
        public const int eVisionTransparency = 0x0048;
        public const int eVisionTransparencyMargin = 0x0049;
        public const int eJointCollisionProtectionAveragingTimeWindow = 0x002D;
        public const int eJointCollisionProtectionSensitivityWarning = 0x002E;
        public const int eJointCollisionProtectionSensitivityStop = 0x002F;
        public const int eCartesianCollisionProtectionSensitivityWarningTranslation = 0x004C;
        public const int eCartesianCollisionProtectionSensitivityWarningRotation = 0x004D;
        public const int eCartesianCollisionProtectionSensitivityStopTranslation = 0x004E;
        public const int eCartesianCollisionProtectionSensitivityStopRotation = 0x0053;
        public const int eCartesianCollisionProtectionTimeWindow = 0x0054;
        public const int eMaximumOverrideScaleChangeCount = 0x0058;
        public const int eOverrideScaleChangeTimeout = 0x0059;
        public const int eCartesianLimitsCheckingMethod = 0x005A;
        public const int eOutsideWorkspaceBoundaryActionTakenWhenOutsideAlloweduponExceptionalCircumstances = 0x005E;
    }
}

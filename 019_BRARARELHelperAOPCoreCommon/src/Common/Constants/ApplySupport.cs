/*
 * Defines a bit mask of reasons why applying a connection change is disruptive ("bumpy"), resource
 * keys for the matching dialog text, connection names and context help ids. Each flag is a
 * distinct power of two, so reasons combine with bitwise OR and are tested with AND. For example,
 * BumpyRPI | BumpyConfigTag is 17, and 17 & BumpyConfigTag is nonzero. NotBumpy is 0, the empty
 * mask. The low flags run from 1 to 16384, the safety flags jump to 0x2000000, 0x4000000 and
 * 0x8000000, and the bits between them stay unassigned.
 */
namespace BRARAREL.Helper.AOPCore.Common.Common.Constants
{
    /// <summary>
    /// Flags and their *Text keys are paired only by name, and the class holds no table linking a
    /// flag value to its key.
    /// </summary>
    public static class ApplySupport
    {

        #region Bumpy Definitions

        /// <summary>
        /// Indicates that the connection is not bumpy.
        /// </summary>
        public const int NotBumpy = 0;

        /// <summary>
        /// Indicates that the connection is bumpy because of RPI.
        /// </summary>
        public const int BumpyRPI = 1;

        /// <summary>
        /// Indicates that the connection is bumpy because of RPI Reschedule.
        /// </summary>
        public const int BumpyRPIReschedule = 2;

        /// <summary>
        /// Indicates that the connection is bumpy because of electronic keying.
        /// </summary>
        public const int BumpyElectronicKeying = 4;

        /// <summary>
        /// Indicates that the connection is bumpy because of the module definition.
        /// </summary>
        public const int BumpyModuleDefinition = 8;

        /// <summary>
        /// Indicates that the connection is bumpy because of the Configuration Tag.
        /// </summary>
        public const int BumpyConfigTag = 16;

        /// <summary>
        /// Indicates that the connection is bumpy because of the connection (message) being scheduled.
        /// </summary>
        public const int BumpyControlNetScheduled = 32;

        /// <summary>
        /// Indicates that the connection is bumpy because of the module can't support current major revision.
        /// </summary>
        public const int BumpyMajorRevision = 64;

        /// <summary>
        /// Indicates that the connection is bumpy because of the module can't support current minor revision.
        /// </summary>
        public const int BumpyMinorRevision = 128;

        /// <summary>
        /// Indicates that the connection is bumpy because the connection is not Unicast
        /// </summary>
        public const int BumpyEtherNetUnicast = 256;

        /// <summary>
        /// Indicates that the connection is bumpy because it is type single
        /// </summary>
        public const int BumpyInputType = 512;

        /// <summary>
        /// Indicates that the connection is bumpy because of the input trigger.
        /// </summary>
        public const int BumpyInputTrigger = 1024;

        /// <summary>
        /// Indicates that the connection is bumpy because the local device type is not valid.
        /// </summary>
        public const int BumpyDeviceType = 2048;

        /// <summary>
        /// Indicates that the connection is bumpy because the connection is in the inhibited state.
        /// </summary>
        public const int TransitionToInhibited = 4096;

        /// <summary>
        /// Indicates that connection uninhibit has been initiated.
        /// </summary>
        public const int TransitionToUnInhibited = 8192;

        /// <summary>
        /// Indicates that the connection is bumpy because using produced/consumed input.
        /// </summary>
        public const int BumpyInputTypeOverENet = 16384;

        /// <summary>
        /// Indicates that the connection is bumpy because of the module SSCT has been modified.
        /// </summary>
        public const int BumpySafetyConnectReactionTime = 0x2000000;

        /// <summary>
        /// Indicates that the connection is bumpy because of the module SNN has been modified.
        /// </summary>
        public const int BumpySafetyNetworkNumber = 0x4000000;

        /// <summary>
        /// Indicates that the connection is bumpy 
        /// </summary>
        public const int BumpyDeprecated1 = 0x8000000;

        #endregion

        #region Resource Strings

        /// <summary>
        /// This key pairs with BumpyRPI (1). For mask 17 the matching keys are this one and
        /// BumpyConfigTagText.
        /// </summary>
        public const string BumpyRPIText = "dialog.bumpyParam1AttrRPI";

        /// <summary>
        /// This is identical to BumpyRPIText, so the RPI and RPI Reschedule reasons resolve to the
        /// same text.
        /// </summary>
        public const string BumpyRPIRescheduleText = "dialog.bumpyParam1AttrRPI";

        /// <summary>
        /// From here on, each key matches the flag with the same name minus the Text suffix.
        /// </summary>
        public const string BumpyElectronicKeyingText = "dialog.bumpyParam1AttrElecKeying";

        /// <summary>
        /// Pairs with BumpyModuleDefinition (8).
        /// </summary>
        public const string BumpyModuleDefinitionText = "dialog.bumpyParam1AttrModuleDef";

        public const string BumpyConfigTagText = "dialog.bumpyParam1AttrModuleConfig";

        public const string BumpyControlNetScheduledText = "dialog.bumpyParam1AttrConnSched";

        public const string BumpyMajorRevisionText = "dialog.bumpyParam1AttrMajorRev";

        /// <summary>
        /// Pairs with BumpyMinorRevision (128); the major revision key just above pairs with 64.
        /// </summary>
        public const string BumpyMinorRevisionText = "dialog.bumpyParam1AttrMinorRev";

        public const string BumpyEtherNetUnicastText = "dialog.bumpyParam1AttrConnUnicast";

        /// <summary>
        /// Pairs with BumpyInputType (512). The produced/consumed input case has its own key in
        /// BumpyInputTypeOverENetText.
        /// </summary>
        public const string BumpyInputTypeText = "dialog.bumpyParam1AttrInputType";

        public const string BumpyInputTriggerText = "dialog.bumpyParam1AttrInputTrigger";

        /// <summary>
        /// Pairs with BumpyDeviceType (2048).
        /// </summary>
        public const string BumpyDeviceTypeText = "dialog.bumpyParam1AttrDeviceType";

        /// <summary>
        /// Pairs with TransitionToInhibited (4096). TransitionToUnInhibited (8192) and
        /// BumpyDeprecated1 have no key of their own in this class.
        /// </summary>
        public const string TransitionToInhibitedText = "dialog.bumpyParam1AttrInhibited";

        /// <summary>
        /// Pairs with BumpyInputTypeOverENet (16384), the highest of the low flags.
        /// </summary>
        public const string BumpyInputTypeOverENetText = "dialog.bumpyParam1AttrOverNet";

        /// <summary>
        /// Pairs with BumpySafetyConnectReactionTime, bit 0x2000000.
        /// </summary>
        public const string BumpySafetyConnectReactionTimeText = "dialog.bumpyParam1AttrSafetyConnectReactionTime";

        /// <summary>
        /// Pairs with BumpySafetyNetworkNumber, bit 0x4000000; its key ends in Snn rather than the
        /// full name.
        /// </summary>
        public const string BumpySafetyNetworkNumberText = "dialog.bumpyParam1AttrSnn";

        /// <summary>
        /// This dialog key pairs by name with REDUNDANCY_CONFLICT_HELP_ID further down.
        /// </summary>
        public const string REDUNDANCY_CONFLICT_TEXT = "dialog.redundancyConflictText";

        ///<summary>Resource strings to be displayed to the user.</summary>
        public const string UNINHIBIT_TEXT = "dialog.uninhibitText";

        ///<summary>Resource strings to be displayed to the user.</summary>
        public const string CREATE_ONLINE_TITLE = "dialog.createOnline";

        ///<summary>Resource strings to be displayed to the user.</summary>
        public const string CREATE_ONLINE_TEXT = "dialog.createOnlineText";

        ///<summary>Resource strings to be displayed to the user.</summary>
        public const string BUMPY_TEXT = "dialog.bumpyText";

        ///<summary>Resource string key from bumpyParam0 key value pairs.</summary>
        public const string BUMPY_PARAM_0_KEY = "0";

        ///<summary>Resource string key from bumpyParam1 key value pairs.</summary>
        public const string BUMPY_PARAM_1_KEY = "1";

        ///<summary>Resource string key from BumpyParam0Strings entry
        ///Bumpy paramter 0 string value containing 'Connection Scheduled' message.</summary>
        public const string BUMPY_PARAM_0_VALUE_CONNECTION_SCHEDULED = "dialog.bumpyParam0AnyConnNeedsScheduled";

        ///<summary>Resource string key from BumpyParam0Strings entry
        ///Bumpy paramter 0 string value containing 'Connection Losing' message.</summary>
        public const string BUMPY_PARAM_0_VALUE_CONNECTION_LOSING = "dialog.bumpyParam0AnyConnLosingSchedule";

        ///<summary>Resource strings to be displayed to the user.</summary>
        public const string INHIBIT_TITLE = "dialog.inhibit";

        ///<summary>Resource strings to be displayed to the user.</summary>
        public const string INHIBIT_TEXT = "dialog.inhibitText";

        ///<summary>External changes resource strings.</summary>
        public const string EXTERNAL_CHANGES_TITLE = "dialog.confirmExternalChanges";

        ///<summary>External changes resource strings.</summary>
        public const string EXTERNAL_CHANGES_TEXT = "dialog.confirmExternalChangesText";

        #endregion

        #region Constants

        /// <summary>
        /// This is a bare line feed, not Environment.NewLine, so text joined with it on Windows
        /// lacks the carriage return.
        /// </summary>
        public const string NEW_LINE = "\n";

        /// <summary>
        /// These connection names are exact, case-sensitive strings, so an ordinal comparison with
        /// "motionsync" would not match.
        /// </summary>
        public const string MOTION_SYNC_CONNECTION = "MotionSync";

        public const string MOTION_ASYNC_CONNECTION = "MotionAsync";

        public const string MOTION_EVENT_CONNECTION = "MotionEvent";

        #endregion

        #region IDs

        ///<summary>Context help / PLI id for bumpy</summary>
        public const string BUMPY_HELP_ID = "PVSheetComponents2::helpID_196827";

        ///<summary>Context help / PLI id for External Changes</summary>
        public const string EXTERNAL_CHANGES_HELP_ID = "PVSheetComponents2::helpID_196814";

        ///<summary>Context help / PLI id for Uninhibit</summary>
        public const string UNINHIBIT_HELP_ID = "PVSheetComponents2::helpID_196810";

        ///<summary>Context help / PLI id for Redundancy Conflicts</summary>
        public const string REDUNDANCY_CONFLICT_HELP_ID = "PVSheetComponents2::helpID_196822";

        #endregion
    }
}

/*
 * Holds the id and attribute name shared with AOP code, two resource keys for mismatch messages,
 * and ModuleStatus. Only Match is given a value, so the ModuleStatus members take 0 to 3 in
 * declaration order, and inserting a member shifts the numbers of those after it.
 */
using System;

namespace BRARAREL.Helper.AOPCore.Common.Common.Constants
{
    /// <summary>
    /// Common information between AOP and Helpers.
    /// If you are going to update this file, please notify AOP team.
    /// </summary>
    public static class CommonInformationHelper
    {
        /// <summary>
        /// Internal Id used by AOP to identify Helper methods.
        /// </summary>
        public const string INTERNAL_ID = "PRIVADORHelperCommon_CommonInformation";

        /// <summary>
        /// Device View File Attribute.
        /// </summary>
        internal const string DEVICE_VIEW_FILE_ATTRIBUTE = "DeviceViewFile";

        /// <summary>
        /// This is a resource key, not display text; the verbatim @ changes nothing because it
        /// contains no backslashes.
        /// </summary>
        public const string REVISION_MISMATCH_MSG = @"mismatchMsg.revisionMismatchMsg";

        /// <summary>
        /// A companion key for type mismatch under the same mismatchMsg prefix.
        /// </summary>
        public const string TYPE_MISMATCH_MSG = @"mismatchMsg.typeMismatchMsg";

        /// <summary>
        /// Constants used by HART Common Handler and KWIKLINK Handler.
        /// </summary>
        public enum ModuleStatus
        {
            /// <summary>
            /// Module is existing with correct type and revision
            /// </summary>
            Match = 0,
            /// <summary>
            /// Module is existing with correct type, but the revision doesn't match
            /// </summary>
            Mismatch,
            /// <summary>
            /// Module does not exist
            /// </summary>
            Missing,
            /// <summary>
            /// Module is not existing in configuration / tag not yet initialized
            /// </summary>
            NotInitialized
        }
    }
}

/*
 * Holds dialog icon names, button result codes, and string IDs for button labels and dialog
 * titles.
 */
namespace BRARAREL.Common.PublicConstants
{
    public static class Dialogs
    {
        public const string ICON_INFO = "info";
        public const string ICON_WARN = "warn";
        public const string ICON_ERROR = "error";

        /// <summary>
        /// Result codes are numeric strings compared as text. The create codes start at 100, apart
        /// from the 1 to 6 range of the plain buttons.
        /// </summary>
        public const string YES_VALUE = "1";
        public const string CANCEL_VALUE = "2";
        public const string OK_VALUE = "3";
        public const string NO_VALUE = "4";
        public const string YES_INHIBIT_VALUE = "5";
        public const string YES_UNINHIBIT_VALUE = "6";
        public const string CREATE_INHIBIT_VALUE = "100";
        public const string CREATE_UNINHIBIT_VALUE = "101";

        /// <summary>
        /// Each label ID pairs by name with a result code above, for example YES_STRING_ID with
        /// YES_VALUE; only APPLY_CHANGES_STRING_ID among them is public.
        /// </summary>
        internal const string YES_STRING_ID = "dialog.yes";
        internal const string CANCEL_STRING_ID = "dialog.cancel";
        internal const string OK_STRING_ID = "dialog.ok";
        internal const string NO_STRING_ID = "dialog.no";
        internal const string YES_INHIBIT_STRING_ID = "dialog.yesInhibit";
        internal const string YES_UNINHIBIT_STRING_ID = "dialog.yesUninhibit";
        internal const string CREATE_INHIBIT_STRING_ID = "dialog.createInhibit";
        internal const string CREATE_UNINHIBIT_STRING_ID = "dialog.createUninhibit";
        public const string APPLY_CHANGES_STRING_ID = "dialog.applyChanges";

        public const string DIALOG_COMMUNICATION_LOST = "dialog.communicationLost";
        public const string DIALOG_MODULE_NOT_RESPONDING = "dialog.moduleNotResponding";
        public const string DIALOG_EXECUTION_FAILED_TITLE = "dialog.executionFailed";
        public const string NEW_MODULE_FAILED_TITLE = "dialog.newModuleFailed";
        public const string EXISTING_MODULE_FAILED_TITLE = "dialog.modifyPropertiesFailed";
        public const string CHANGE_TYPE_FAILURE_TITLE = "dialog.changeTypeFailed";

        /// <summary>
        /// Matches the indeterminate dialog that ISession11 opens, and the default icon below
        /// equals that call's default icon argument.
        /// </summary>
        public const string LOADING_DIALOG_TYPE_INDETERMINATE = "indeterminate";

        public const string LOADING_DIALOG_DEFAULT_ICON_TYPE = "NONE";
    }
}

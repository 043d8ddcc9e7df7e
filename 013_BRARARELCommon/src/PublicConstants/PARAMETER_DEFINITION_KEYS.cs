/*
 * Holds key names used in file transfer parameter definitions: counts, extended property limits,
 * instance ID, file type and framework, dialog settings, validator and display texts.
 */
namespace BRARAREL.Common.PublicConstants
{
    public static class PARAMETER_DEFINITION_KEYS
    {
        /// <summary>
        /// Concatenating FILE_TYPE, SEPARATOR and FILE_TRANSFER_PARAM_FRAMEWORK_DOTNET gives
        /// FileType::DotNet, using the same "::" text as the shared binding separator.
        /// </summary>
        public const string SEPARATOR = "::";

        public const string FILE_COUNT = "FileCount";
        public const string EXTENDED_PROPERTIES_XPATH = "ExtendedPropertiesXPath";
        public const string MAX_EXTENDED_PROPERTY_LENGTH = "MaxExtendedPropertyLength";
        public const string INSTANCE_ID = "InstanceId";

        public const string FILE_TYPE = "FileType";
        /// <summary>
        /// These three are values rather than keys, each a distinct string, so a framework check is
        /// an exact string comparison.
        /// </summary>
        public const string FILE_TRANSFER_PARAM_FRAMEWORK_NA = "NA";
        public const string FILE_TRANSFER_PARAM_FRAMEWORK_DOTNET = "DotNet";
        public const string FILE_TRANSFER_PARAM_FRAMEWORK_WTUI = "WTUI";

        public const string FILE_TRANSFER_PARAM_KEY_CUSTOM_HELPER = "CustomHelper";

        public const string FILE_TRANSFER_PARAM_KEY_DEFAULT_FILE_NAME = "DefaultFileName";
        public const string FILE_TRANSFER_PARAM_KEY_FILTER_STRING = "FilterString";
        public const string FILE_TRANSFER_PARAM_KEY_TITLE = "Title";
        public const string FILE_TRANSFER_PARAM_KEY_INITIAL_DIRECTORY = "InitialDirectory";

        public const string FILE_TRANSFER_PARAM_KEY_VALIDATOR = "Validator";

        /// <summary>
        /// Keys are case-sensitive text, so DNDMessage and SupportedFilesTypes must keep their
        /// exact capitalization and plural form.
        /// </summary>
        public const string FILE_TRANSFER_PARAM_KEY_LABEL = "Label";
        public const string FILE_TRANSFER_PARAM_KEY_HELPER_TEXT = "HelperText";
        public const string FILE_TRANSFER_PARAM_KEY_DND_MESSAGE = "DNDMessage";
        public const string FILE_TRANSFER_PARAM_KEY_BUTTON_LABEL = "ButtonLabel";
        public const string FILE_TRANSFER_PARAM_KEY_SUPPORTED_FILES_TYPES = "SupportedFilesTypes";
        public const string FILE_TRANSFER_PARAM_KEY_ERROR_MESSAGE = "ErrorMessage";

        public const string FILE_TRANSFER_PARAM_KEY_EXPORT_TEXT = "ExportText";
        public const string FILE_TRANSFER_PARAM_KEY_EXPORT_HELPER_TEXT = "ExportHelperText";

        public const string FILE_TRANSFER_PARAM_KEY_LINK_TEXT = "LinkText";
    }
}

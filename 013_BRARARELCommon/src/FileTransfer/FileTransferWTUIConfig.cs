namespace BRARAREL.Common.FileTransfer
{
    /// <summary>
    /// Configurations of WTUI Specific settings.
    /// </summary>
    public class FileTransferWTUIConfig
    {
        /// <summary>
        /// A label attribute to be displayed in UI.
        /// </summary>
        public string Label { get; set; }
        /// <summary>
        /// A helper text attribute to be displayed in UI.
        /// </summary>
        public string HelperText { get; set; }
        /// <summary>
        /// A drag-n-drop message attribute to be displayed in UI.
        /// </summary>
        public string DNDMessage { get; set; }
        /// <summary>
        /// A button label attribute to be displayed in UI.
        /// </summary>
        public string ButtonLabel { get; set; }
        /// <summary>
        /// Supported File Types attribute to be check by WinTray UI V4 controller for user input.
        /// </summary>
        public string SupportedFilesTypes { get; set; }
        /// <summary>
        /// Error message to be displayed in UI used by WinTray UI V4 controller when validation.
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Custom validator class name.
        /// </summary>
        public string Validator { get; set; }
        /// <summary>
        /// Export text to be displayed in UI.
        /// </summary>
        public string ExportText { get; set; }
        /// <summary>
        /// Open the file location attribute to be displayed in UI.
        /// </summary>
        public string ExportHelperText { get; set; }
        /// <summary>
        /// Download text to be displayed in UI.
        /// </summary>
        public string LinkText { get; set; }
    }
}

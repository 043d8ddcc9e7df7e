namespace BRARAREL.Common.FileTransfer
{
    /// <summary>
    /// Configurations of .Net Specific settings
    /// </summary>
    public class FileTransferDotNetConfig
    {
        /// <summary>
        /// A default file name stored in OP.
        /// </summary>
        public string DefaultFileName { get; set; }
        /// <summary>
        /// A filter string to select a file.
        /// </summary>
        public string FilterString { get; set; }
        /// <summary>
        /// A title for open file dialog.
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Initial directory when open file dialog.
        /// </summary>
        public string InitialDirectory { get; set; }

        private AssemblyInfo m_validator = new AssemblyInfo();
        /// <summary>
        /// A function switching between dot net validator and the validator specified in WinTray UI V4 controller.
        /// </summary>
        public AssemblyInfo Validator { get => m_validator; set => m_validator = value; }
    }
}

namespace BRARAREL.GVConverter.JsonComponents.ComplexView
{
    /// <summary>
    /// Represents a JSON structure containing hint for CV Tree.
    /// </summary>
    /// 
    internal class HintMessage
    {
        #region Properties

        /// <summary>
        /// Gets or sets displayText - which represents a display text element 
        /// Mandatory.
        /// </summary>
        public string displayText { get; set; }

        /// <summary>
        /// Gets or sets icon - which represents a icon element 
        /// Optional.
        /// </summary>
        public string icon { get; set; }

        /// <summary>
        /// Gets or sets isVisible - which represents a hint message is visible 
        /// Optional.
        /// </summary>
        public string isVisible { get; set; }
        #endregion
    }
}

namespace BRARAREL.GVConverter.JsonComponents.ComplexView
{
    /// <summary>
    /// Represents a JSON structure containing data of menu item.
    /// </summary>
    internal class MenuItemData
    {
        #region Properties

        /// <summary>
        /// Gets or sets disabled - which represents a disabled state of the item
        /// Optional.
        /// </summary>
        public string disabled { get; set; }
        
        /// <summary>
        /// Gets or sets actions - which represents actions of the item 
        /// Optional.
        /// </summary>
        public string actions { get; set; }

        #endregion

    }
}

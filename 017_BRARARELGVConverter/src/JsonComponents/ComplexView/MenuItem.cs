using System.Collections.Generic;

namespace BRARAREL.GVConverter.JsonComponents.ComplexView
{
    /// <summary>
    /// Represents a JSON structure containing menu item.
    /// </summary>
    internal class MenuItem
    {
        #region Properties

        /// <summary>
        /// Gets or sets label - which represents a item label 
        /// Mandatory.
        /// </summary>
        public string label { get; set; }

        /// <summary>
        /// Gets or sets isDivider - which represents an divider 
        /// Optional.
        /// </summary>
        public bool? isDivider { get; set; }

        /// <summary>
        /// Gets or sets data - which represents a data JSON array 
        /// Optional.
        /// </summary>
        public MenuItemData data { get; set; }

        /// <summary>
        /// Gets or sets children - which represents a children 
        /// Optional.
        /// </summary>
        public IList <MenuItem> children { get; set; }
        #endregion

        public static readonly MenuItem DIVIDER =  new MenuItem() { isDivider = true };

    }
}

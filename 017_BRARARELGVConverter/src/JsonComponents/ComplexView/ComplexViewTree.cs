using BRARAREL.Common;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using System.Collections.Generic;

namespace BRARAREL.GVConverter.JsonComponents.ComplexView
{
    /// <summary>
    /// Represents a JSON structure containing complex view tree.
    /// </summary>
    internal class ComplexViewTree
    {
        #region Properties

        /// <summary>
        /// Gets or sets label - which represents a label 
        /// Optional.
        /// </summary>
        public string label { get; set; }

        /// <summary>
        /// Gets or sets contextMenuId - which represents a context menu id 
        /// Optional.
        /// </summary>
        public string contextMenuId { get; set; }

        /// <summary>
        /// Gets or sets data - which represents a data 
        /// Optional.
        /// </summary>
        public IList<View> data { get; private set; }

        /// <summary>
        /// Gets or sets itemId - which represents an item id 
        /// Optional.
        /// </summary>
        public string itemId { get; set; }
        #endregion

        private static readonly Logger logger = Logger.GetLogger(typeof(ComplexViewTree));

        internal void AddView(View view)
        {
            if(view == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "View added to ComplexViewTree can not be null!");
            }

            if(data == null)
            {
                data = new List<View>();
            }

            data.Add(view);
        }
    }
}

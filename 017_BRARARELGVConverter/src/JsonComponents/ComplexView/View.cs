using BRARAREL.Common;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using System.Collections.Generic;

namespace BRARAREL.GVConverter.JsonComponents.ComplexView
{
    /// <summary>
    /// Represents a JSON structure containing view.
    /// </summary>
    internal class View
    {
        #region Properties

        /// <summary>
        /// Gets or sets label - which represents a model label 
        /// Mandatory.
        /// </summary>
        public string label { get; set; }

        /// <summary>
        /// Gets or sets viewId - which represents a model id 
        /// Mandatory.
        /// </summary>
        public string viewId { get; set; }

        /// <summary>
        /// Gets or sets viewParameters - which represents a view parameters id 
        /// Optional.
        /// </summary>
        public string viewParameters { get; set; }

        /// <summary>
        /// Gets or sets children - which represents a list of views 
        /// Optional.
        /// </summary>
        public IList<View> children { get; private set; }

        /// <summary>
        /// Gets or sets contextMenuId - which represents a id model 
        /// Optional.
        /// </summary>
        public string contextMenuId { get; set; }

        /// <summary>
        /// Gets or sets itemId - which represents a item model id 
        /// Optional.
        /// </summary>
        public string itemId { get; set; }

        /// <summary>
        /// Gets or sets expanded - which represents an expanded property in XML 
        /// Optional.
        /// </summary>
        public bool? expanded { get; set; }

        /// <summary>
        /// Gets or sets iconType - which represents an icon type 
        /// Optional.
        /// </summary>
        public string iconType { get; set; }

        /// <summary>
        /// Gets or sets iconId - which represents an icon id 
        /// Optional.
        /// </summary>
        public string iconId { get; set; }

        /// <summary>
        /// Gets or sets imageSource - which represents an image source 
        /// Optional.
        /// </summary>
        public string imageSource { get; set; }

        /// <summary>
        /// Gets or sets showLoadingOnSelection - which represents a flag for showing loading on selection 
        /// Optional.
        /// </summary>
        public bool? showLoadingOnSelection { get; set; }

        #endregion

        private static readonly Logger logger = Logger.GetLogger(typeof(View));

        internal void AddChildren(View view)
        {
            if (view == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "View added to View can not be null!");
            }

            if(children == null)
            {
                children = new List<View>();
            }

            children.Add(view);
        }
    }
}

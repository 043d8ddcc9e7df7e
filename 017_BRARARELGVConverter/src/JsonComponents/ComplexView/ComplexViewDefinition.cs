using BRARAREL.Common;
using System.Collections.Generic;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using System.Xml.Linq;

namespace BRARAREL.GVConverter.JsonComponents.ComplexView
{
    /// <summary>
    /// Represents a JSON structure containing definition of complex view component.
    /// </summary>
    /// 
    internal class ComplexViewDefinition
    {
        #region Properties

        /// <summary>
        /// Gets or sets maxHeight - which represents a maxHeight of the CV part 
        /// Optional.
        /// </summary>
        public string maxHeight { get; set; }
        
        /// <summary>
        /// Gets or sets maxWidth - which represents a maxWidth of the CV part 
        /// Optional.
        /// </summary>
        public string maxWidth { get; set; }

        /// <summary>
        /// Gets or sets complexViewTrees - which represents a complex view trees 
        /// Optional.
        /// </summary>
        public Dictionary<string, ComplexViewTreeItem> complexViewTrees { get; private set; }

        /// <summary>
        /// Gets or sets includes - which represents a includes 
        /// Optional.
        /// </summary>
        public IList<string> includes { get; private set; }

        /// <summary>
        /// Gets or sets defaultTree - which represents the identifier of the complex view tree 
        /// Optional.
        /// </summary>
        public string defaultTree { get; set; }
        /// <summary>
        /// Gets or sets onInnerViewReady - which represents event when consumer view is ready
        /// Optional.
        /// </summary>
        public string onInnerViewReady { get; set; }

        /// <summary>
        /// Gets or sets complexViewDynamicTree - which represents event when consumer want to get new dynamic tree structure 
        /// Optional.
        /// </summary>
        public string complexViewDynamicTree { get; set; }
       
        /// <summary>
        /// Gets or sets complexViewDynamicContextMenus - which represents event when consumer want to get CV Dynamic context menu 
        /// Optional.
        /// </summary>
        public string complexViewDynamicContextMenus { get; set; }

        /// <summary>
        /// Gets or sets contextMenus - which represents a context menus 
        /// Optional.
        /// </summary>
        public Dictionary<string, IList<MenuItem>> contextMenus { get; private set; }

        /// <summary>
        /// Gets or sets hintMessage - which represents a hint for propagation (temporary CV implementation)
        /// Optional.
        /// </summary>
        public HintMessage hintMessage { get; set; }
        #endregion

        private static readonly Logger logger = Logger.GetLogger(typeof(ComplexViewDefinition));

        internal void AddComplexViewTree(XAttribute nameAttr,  ComplexViewTree item, ComplexViewTree complexViewTreeHeader, bool sectionsUsed = false)
        {
            string identifier = (string)nameAttr;

            if (string.IsNullOrEmpty(identifier))
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Name of complex view tree added to Complex view definition can not be null or empty!", nameAttr));
            }

            if (item == null)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Complex view tree added to Complex view definition can not be null!", nameAttr));
            }

            if (complexViewTrees == null)
            {
                complexViewTrees = new Dictionary<string, ComplexViewTreeItem>();
            }

            if (!complexViewTrees.ContainsKey(identifier))
            {
                ComplexViewTreeItem cvItem = new ComplexViewTreeItem();
                cvItem.header = complexViewTreeHeader;
                cvItem.AddComplexViewTree(item);
                complexViewTrees.Add(identifier, cvItem);
            }
            else if (sectionsUsed)
            {
                if(complexViewTrees.TryGetValue(identifier, out ComplexViewTreeItem tree))
                {
                    tree.AddComplexViewTree(item);
                }
                else
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Complex view trees are not initialized.", nameAttr));
                }

            } else
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Complex view tree with the same identifier has already been added.", nameAttr));
            }
        }

        public void AddInclude(string include)
        {
            if (string.IsNullOrEmpty(include))
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Included GCV type added to ComplexViewDefinition can not be null or empty!");
            }

            if(includes == null)
            {
                includes = new List<string>();
            }

            includes.Add(include);
        }

        public void AddMenuItems(string id, IList<MenuItem> contextMenu)
        {
            if (contextMenus == null)
            {
                contextMenus = new Dictionary<string, IList<MenuItem>>();
            }

            contextMenus.Add(id, contextMenu);
        }
    }
}

/*
 * Pairs a header tree with the list of complex view trees that share one identifier.
 */
using BRARAREL.Common;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using System.Collections.Generic;

namespace BRARAREL.GVConverter.JsonComponents.ComplexView
{
    internal class ComplexViewTreeItem
    {
        public ComplexViewTree header { get; set; }
        public IList <ComplexViewTree> tree { get; private set; }
        private static readonly Logger logger = Logger.GetLogger(typeof(ComplexViewTreeItem));

        /// <summary>
        /// Null is rejected with a logged exception. The list is created on the first add, so tree
        /// stays null until then, and trees keep the order in which they were added.
        /// </summary>
        internal void AddComplexViewTree(ComplexViewTree complexViewTree)
        {
            if(complexViewTree == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "ComplexViewTree can not be null!");
            }

            if(tree == null)
            {
                tree = new List<ComplexViewTree>();
            }

            tree.Add(complexViewTree);
        }
    }
}

/*
 * Collects the item bodies of a functional group in the order they are added.
 */
using System.Collections.Generic;
using BRARAREL.Common;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;

namespace BRARAREL.GVConverter.JsonComponents.Controls.FunctionalGroup
{
    /// <summary>
    /// Represents a JSON structure containing items of FunctionalGroup component.
    /// </summary>
    internal class FunctionalGroupItem : IConfig
    {
        public IList<FunctionalGroupItemBody> item { get; private set; }

        private static readonly Logger logger = Logger.GetLogger(typeof(FunctionalGroupItem));

        /// <summary>
        /// Null bodies are rejected with a logged exception before the list is created, so item
        /// stays null until the first valid add and then only grows. The same body can be added
        /// more than once.
        /// </summary>
        internal void AddFunctionalGroupItem(FunctionalGroupItemBody itemBody)
        {
            if (itemBody == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Item body added to FunctionalGroupItem can not be null!");
            }

            if (item == null)
            {
                item = new List<FunctionalGroupItemBody>();
            }
            item.Add(itemBody);
        }
    }
}

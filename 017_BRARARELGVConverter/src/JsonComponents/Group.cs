/*
 * A group holds categories in insertion order, in a list that stays null until the first
 * AddCategory. Null categories are rejected with an unlocated exception. Its accordion options
 * always report isHidden as true, since AccordionOptions.isHidden returns true.
 */
using System.Collections.Generic;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;

namespace BRARAREL.GVConverter.JsonComponents
{
    internal class Group : WrapableElement
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Group));

        public IList<Category> categories { get; private set; }

        internal void AddCategory(Category category)
        {
            if (category == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Category added to Group can not be null!");
            }
            if (categories == null)
            {
                categories = new List<Category>();
            }
            categories.Add(category);
        }

        public AccordionOptions accordionOptions = new AccordionOptions();
    }
}

/*
 * A category has a name and an ordered list of child areas, created on the first AddArea, so it
 * stays null when none are added. A null area throws an unlocated exception. Its accordion options
 * always report isHidden as true.
 */
using System.Collections.Generic;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;

namespace BRARAREL.GVConverter.JsonComponents
{
    internal class Category : WrapableElement, IAreas
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Category));

        public string categoryName { get; set; }
        public IList<Area> areas { get; private set; }
        public AccordionOptions accordionOptions = new AccordionOptions();

        public void AddArea(Area area)
        {
            if (area == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Area added to Category can not be null!");
            }
            if (areas == null)
            {
                areas = new List<Area>();
            }
            areas.Add(area);
        }
    }
}

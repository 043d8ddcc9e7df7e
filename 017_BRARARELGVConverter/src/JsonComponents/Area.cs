/*
 * An area is a layout node holding controls, nested areas and class names, plus column-span
 * limits. Each list starts null and is created by the first matching Add call, so an area that
 * never receives such a child keeps that list null. Null controls or areas throw an unlocated
 * exception, while null or blank class text is ignored.
 */
using System.Collections.Generic;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;

namespace BRARAREL.GVConverter.JsonComponents
{
    internal class Area : WrapableElement, IAreas
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Area));

        public IList<Control> controls { get; private set; }

        public IList<Area> areas { get; private set; }

        public IList<string> customClass { get; private set; }

        public int minColSpan { get; set; }

        public int maxColSpan { get; set; }

        internal void AddControl(Control control)
        {
            if (control == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Control added to area can not be null!");
            }
            if (controls == null)
            {
                controls = new List<Control>();
            }
            controls.Add(control);
        }

        public void AddArea(Area area)
        {
            if (area == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Area added to area can not be null!");
            }
            if (areas == null)
            {
                areas = new List<Area>();
            }
            areas.Add(area);
        }
        internal void AddCustomClasses(string classes)
        {
            // Splits only on the space character and drops empty pieces, so "a  b" adds "a" and
            // "b", while a tab does not separate classes. Duplicates are kept, and repeated calls
            // append to the list.
            if (!string.IsNullOrWhiteSpace(classes))
            {
                if (customClass == null)
                {
                    customClass = new List<string>();
                }
                char[] delimiterChars = { ' ' };
                string[] classesArray = classes.Split(delimiterChars, System.StringSplitOptions.RemoveEmptyEntries);
                ((List<string>)customClass).AddRange(classesArray);
            }
        }
    }
}

using BRARAREL.GVConverter.Expressions;

namespace BRARAREL.GVConverter.JsonComponents
{
    /// <summary>
    /// Accordion configuration.
    /// </summary>
    internal class AccordionOptions
    {
        /// <summary>
        /// In generated views, accordions are always hidden.
        /// </summary>
        public bool isHidden => true;
    }
}

/*
 * Inner schema entry whose value is always true, plus an optional group.
 */
namespace BRARAREL.GVConverter.JsonComponents
{
    internal class InnerSchema
    {
        public bool value => true;
        public Group group { get; set; }
    }
}

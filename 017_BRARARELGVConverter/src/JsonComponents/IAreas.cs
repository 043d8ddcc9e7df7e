/*
 * Contract for collecting Area objects, one per AddArea call.
 */
using BRARAREL.GVConverter.Expressions;

namespace BRARAREL.GVConverter.JsonComponents
{
    interface IAreas
    {
        void AddArea(Area area);
    }
}

/*
 * Holds an action name, a condition string and the action's parameters.
 */
namespace BRARAREL.GVConverter.JsonComponents
{
    internal class InitViewActionItem
    {
        public string action { get; set; }
        public string condition { get; set; }
        public ActionParams @params { get; set; }
    }
}

/*
 * Holds a control's id, its config object or config key, and its serialized disabled expression.
 */
namespace BRARAREL.GVConverter.JsonComponents
{
    internal class ControlProperties
    {
        public string id { get; set; }
        public object config { get; set; }
        public string disabled { get; set; }
    }
}

/*
 * Plain data holder for one host capability parameter: source, name, value and capability strings.
 */
namespace BRARAREL.GVConverter.JsonComponents
{
    internal class HostCapabilityParamItem
    {
        public string source { get; set; }
        public string name { get; set; }
        public string value { get; set; }
        public string capability { get; set; }
    }
}

/*
 * Carries a node button's disabled and clickActions values for JSON. disabled is an object, so it
 * accepts any JSON value, and null members are omitted.
 */
using Newtonsoft.Json;

namespace BRARAREL.GVConverter.JsonComponents.Wizard
{
    /// <summary>
    /// Represents one node button (default or custom)
    /// </summary>
    internal class NodeButton
    {
        [JsonProperty(PropertyName = "disabled", NullValueHandling = NullValueHandling.Ignore)]
        public object disabled { get; set; }

        [JsonProperty(PropertyName = "clickActions", NullValueHandling = NullValueHandling.Ignore)]
        public string clickActions { get; set; }
    }
}

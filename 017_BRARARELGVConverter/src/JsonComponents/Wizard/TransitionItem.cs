/*
 * Pairs a required condition string with the required name of a target node, plus optional view
 * parameters that are left out of JSON when null.
 */
using Newtonsoft.Json;

namespace BRARAREL.GVConverter.JsonComponents.Wizard
{
    /// <summary>
    /// Represents one item from a transition items
    /// </summary>
    internal class TransitionItem
    {
        [JsonProperty(Required = Required.Always, PropertyName = "condition")]
        public string condition { get; set; }

        [JsonProperty(Required = Required.Always, PropertyName = "targetNode")]
        public string targetNode { get; set; }

		[JsonProperty(PropertyName = "viewParameters", NullValueHandling = NullValueHandling.Ignore)]
		public string viewParameters { get; set; }
    }
}

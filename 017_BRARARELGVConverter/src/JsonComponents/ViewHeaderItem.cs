/*
 * Describes one entry of a view header as JSON. The id, type and value members are required, while
 * config, visible and customClass are strings left out when null.
 */
using Newtonsoft.Json;

namespace BRARAREL.GVConverter.JsonComponents
{
    /// <summary>
    /// Represents an item in view header
    /// </summary>
    internal class ViewHeaderItem
    {
        [JsonProperty(Required = Required.Always, PropertyName = "id")]
        public string id { get; set; }

        [JsonProperty(Required = Required.Always, PropertyName = "type")]
        public string type { get; set; }

        /// <summary>
        /// value is typed as object, so it takes any JSON value, and the attribute requires it to
        /// be present.
        /// </summary>
        [JsonProperty(Required = Required.Always, PropertyName = "value", NullValueHandling = NullValueHandling.Include)]
        public object value { get; set; }

        [JsonProperty(PropertyName = "config", NullValueHandling = NullValueHandling.Ignore)]
        public string config { get; set; }

        [JsonProperty(PropertyName = "visible", NullValueHandling = NullValueHandling.Ignore)]
        public string visible { get; set; }

        [JsonProperty(PropertyName = "customClass", NullValueHandling = NullValueHandling.Ignore)]
        public string customClass { get; set; }

    }
}

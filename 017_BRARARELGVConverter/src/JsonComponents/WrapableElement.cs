using Newtonsoft.Json;

namespace BRARAREL.GVConverter.JsonComponents
{
    /// <summary>
    /// Represents a JSON element, which can be wrapped to one row by CSS framework.
    /// </summary>
    internal class WrapableElement
    {
        [JsonProperty(PropertyName = "orientation", NullValueHandling = NullValueHandling.Ignore)]
        public string orientation { get; set; }

        [JsonProperty(PropertyName = "noWrap", NullValueHandling = NullValueHandling.Ignore)]
        public bool? noWrap { get; set; }

        [JsonProperty(PropertyName = "flex", NullValueHandling = NullValueHandling.Ignore)]
        public object flex { get; set; }
    }
}

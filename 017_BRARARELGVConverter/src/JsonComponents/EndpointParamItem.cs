/*
 * Maps one endpoint parameter to and from JSON through Json.NET attributes, and every property is
 * optional and left out of the output while null. Items nest through parameters, so a parameter
 * can carry its own child parameters to any depth.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRARAREL.GVConverter.JsonComponents
{
    /// <summary>
    /// Represents an endpoint parameter item.
    /// </summary>
    internal class EndpointParamItem
    {
        [JsonProperty(PropertyName = "source", NullValueHandling = NullValueHandling.Ignore)]
        public string source { get; set; }

        [JsonProperty(PropertyName = "backend", NullValueHandling = NullValueHandling.Ignore)]
        public string backend { get; set; }

        [JsonProperty(PropertyName = "value", NullValueHandling = NullValueHandling.Ignore)]
        public string value { get; set; }

        /// <summary>
        /// defaultValue and offset are typed as object, so each can hold any JSON value type rather
        /// than only a string.
        /// </summary>
        [JsonProperty(PropertyName = "defaultValue", NullValueHandling = NullValueHandling.Ignore)]
        public object defaultValue { get; set; }

        [JsonProperty(PropertyName = "offsetSource", NullValueHandling = NullValueHandling.Ignore)]
        public string offsetSource { get; set; }

        [JsonProperty(PropertyName = "offset", NullValueHandling = NullValueHandling.Ignore)]
        public object offset { get; set; }

        [JsonProperty(PropertyName = "componentId", NullValueHandling = NullValueHandling.Ignore)]
        public string componentId { get; set; }

        [JsonProperty(PropertyName = "parameters", NullValueHandling = NullValueHandling.Ignore)]
        public IList<EndpointParamItem> parameters { get; set; }
    }
}

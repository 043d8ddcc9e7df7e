/*
 * Wraps one nested Schema for a Property. The value member is constant true and is written under
 * the JSON key visible through DefaultBooleanConverter, while a null schema is left out.
 */
using Newtonsoft.Json;
using BRARAREL.GVConverter.JsonComponents.JsonConverters;

namespace BRARAREL.GVConverter.JsonComponents
{
    /// <summary>
    /// Represents an inner schema for <see cref="Property"/>
    /// </summary>
    internal class PropertyInnerSchema
    {
        [JsonProperty(PropertyName = "visible", NullValueHandling = NullValueHandling.Include)]
        [JsonConverter(typeof(DefaultBooleanConverter))]
        public bool value => true;

        [JsonProperty(PropertyName = "schema", NullValueHandling = NullValueHandling.Ignore)]
        public Schema schema { get; set; }

    }
}

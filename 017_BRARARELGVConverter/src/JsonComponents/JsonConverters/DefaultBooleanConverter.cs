using System;
using Newtonsoft.Json;

namespace BRARAREL.GVConverter.JsonComponents.JsonConverters
{
    /// <summary>
    /// Writes a boolean as a JSON boolean; a missing (null) value reads as false.
    /// </summary>
    internal class DefaultBooleanConverter : JsonConverter<bool>
    {
        public override void WriteJson(JsonWriter writer, bool value, JsonSerializer serializer)
        {
            writer.WriteValue(value);
        }

        public override bool ReadJson(JsonReader reader, Type objectType, bool existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            return reader.Value != null && Convert.ToBoolean(reader.Value);
        }
    }
}

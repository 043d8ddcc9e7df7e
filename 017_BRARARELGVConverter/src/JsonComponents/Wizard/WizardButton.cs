/*
 * Describes one wizard button for JSON with an optional id, visibility and config. isVisible is
 * nullable, so the flag is written only when set.
 */
using Newtonsoft.Json;

namespace BRARAREL.GVConverter.JsonComponents.Wizard
{
    /// <summary>
    /// Represents one wizard button (custom or default).
    /// </summary>
    internal class WizardButton
    {
        [JsonProperty(PropertyName = "id", NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }

        [JsonProperty(PropertyName = "isVisible", NullValueHandling = NullValueHandling.Ignore)]
        public bool? isVisible { get; set; }

        [JsonProperty(PropertyName = "config", NullValueHandling = NullValueHandling.Ignore)]
        public string config { get; set; }

    }
}

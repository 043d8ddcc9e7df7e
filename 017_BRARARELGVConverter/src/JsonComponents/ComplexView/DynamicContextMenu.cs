/*
 * Carries menu, action and model items keyed by string; JsonProperty lets Newtonsoft.Json read and
 * write these internal properties.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BRARAREL.GVConverter.JsonComponents.ComplexView
{
    public class DynamicContextMenu
    {
        [JsonProperty]
        internal Dictionary<string, IList<MenuItem>> menuItems { get; set; }
        [JsonProperty]
        internal Dictionary<string, ActionItem> actionsItems { get; set; }
        [JsonProperty]
        internal Dictionary<string, ModelItem> modelItems { get; set; }

    }
}

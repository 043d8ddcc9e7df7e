/*
 * Holds the top-level wizard JSON: size limits, type, initial node, the node map and the wizard
 * buttons, with null members omitted. Default buttons live in a dictionary keyed by id and custom
 * buttons in an ordered list, and both start null and are created on first add. nodes, by
 * contrast, exists from construction and has no setter, so callers fill that same dictionary
 * directly.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;

namespace BRARAREL.GVConverter.JsonComponents.Wizard
{
    /// <summary>
    /// Represents a JSON content with wizard definition
    /// </summary>
    internal class WizardDefinition
    {
        #region FIELDS
        private static readonly Logger logger = Logger.GetLogger(typeof(WizardDefinition));
        #endregion

        [JsonProperty(PropertyName = "maxHeight", NullValueHandling = NullValueHandling.Ignore)]
        public string maxHeight { get; set; }

        [JsonProperty(PropertyName = "maxWidth", NullValueHandling = NullValueHandling.Ignore)]
        public string maxWidth { get; set; }

        [JsonProperty(PropertyName = "wizardType", NullValueHandling = NullValueHandling.Ignore)]
        public string wizardType { get; set; }

        [JsonProperty(PropertyName = "initialNode", NullValueHandling = NullValueHandling.Ignore)]
        public string initialNode { get; set; }

        /// <summary>
        /// Never null, so NullValueHandling.Ignore never omits it, and an empty map is still
        /// written as an empty JSON object.
        /// </summary>
        [JsonProperty(PropertyName = "nodes", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, Node> nodes { get; } = new Dictionary<string, Node>();

        [JsonProperty(PropertyName = "defaultButtons", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, WizardButton> defaultButtons { get; private set; }

        [JsonProperty(PropertyName = "customButtons", NullValueHandling = NullValueHandling.Ignore)]
        public IList<WizardButton> customButtons { get; private set; }

        #region METHODS
        internal void AddDefaultButton(string id, WizardButton button)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Identifier of default button added to WizardDefinition can not be null or empty!");
            }

            if (button == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Default button added to WizardDefinition can not be null!");
            }

            if (defaultButtons == null)
            {
                defaultButtons = new Dictionary<string, WizardButton>();
            }

            // Dictionary.Add throws ArgumentException for an id already present, so each default
            // button id can be added only once.
            defaultButtons.Add(id, button);
        }

        internal void AddCustomButton(WizardButton button)
        {
            if (button == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Custom button added to WizardDefinition can not be null!");
            }

            if (customButtons == null)
            {
                customButtons = new List<WizardButton>();
            }

            // The list keeps insertion order and accepts the same button more than once.
            customButtons.Add(button);
        }
        #endregion
    }
}

/*
 * Describes one wizard node with its required type and viewId, the model and action maps, buttons,
 * transitions and sequence data, all serialized by Json.NET with null members omitted. The model
 * and action maps start null unless set and can be filled one entry at a time through AddModelItem
 * and AddActionItem, which create the dictionary on first use. The two add methods differ on
 * duplicate names: a repeated action name makes Dictionary.Add throw, while a repeated model name
 * is silently skipped and the first item kept.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;

namespace BRARAREL.GVConverter.JsonComponents.Wizard
{
    /// <summary>
    /// Represents an item from the nodes (part of <see cref="WizardDefinition"/>).
    /// </summary>
    internal class Node
    {
        #region FIELDS
        internal const string NODE_TYPE = "NODE";
        internal const string SEQUENCE_TYPE = "SEQUENCE";
        private static readonly Logger logger = Logger.GetLogger(typeof(Node));
        #endregion


        [JsonProperty(Required = Required.Always, PropertyName = "type")]
        public string type { get; set; }

        [JsonProperty(PropertyName = "model", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, ModelItem> model { get; set; }

        [JsonProperty(PropertyName = "actions", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, ActionItem> actions { get; set; }

        [JsonProperty(Required = Required.Always, PropertyName = "viewId")]
        public string viewId { get; set; }

        [JsonProperty(PropertyName = "defaultButtons", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, NodeButton> defaultButtons { get; set; }

        [JsonProperty(PropertyName = "customButtons", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, NodeButton> customButtons { get; set; }

        [JsonProperty(PropertyName = "transitions", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, Transition> transitions { get; set; }

        /// <summary>
        /// Unlike transitions, which maps names to Transition objects, iteration and end
        /// transitions are each a single Transition object.
        /// </summary>
        [JsonProperty(PropertyName = "iterationTransitions", NullValueHandling = NullValueHandling.Ignore)]
        public Transition iterationTransitions { get; set; }

        [JsonProperty(PropertyName = "endTransitions", NullValueHandling = NullValueHandling.Ignore)]
        public Transition endTransitions { get; set; }

        [JsonProperty(PropertyName = "isInSequence", NullValueHandling = NullValueHandling.Ignore)]
        public string isInSequence { get; set; }

        [JsonProperty(PropertyName = "viewParameters", NullValueHandling = NullValueHandling.Ignore)]
        public string viewParameters { get; set; }

        [JsonProperty(PropertyName = "sequenceIndex", NullValueHandling = NullValueHandling.Ignore)]
        public ModelItem sequenceIndex { get; set; }

        /// <summary>
        /// Nullable so the flag appears in JSON only when it is set, as either true or false.
        /// </summary>
        [JsonProperty(PropertyName = "isFinishNode", NullValueHandling = NullValueHandling.Ignore)]
        public bool? isFinishNode { get; set; }

        #region METHODS
        internal void AddActionItem(string name, ActionItem item)
        {
            // Name and item are checked before the dictionary is created, so a rejected call
            // leaves actions unchanged.
            if (string.IsNullOrEmpty(name))
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Name of action item added to Node can not be null or empty!");
            }

            if (item == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Action item added to Node can not be null!");
            }

            if (actions == null)
            {
                actions = new Dictionary<string, ActionItem>();
            }

            // Dictionary.Add throws ArgumentException when the name is already present, so each
            // action name can be added only once.
            actions.Add(name, item);
        }

        internal void AddModelItem(string name, ModelItem item)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Name of model item added to Node can not be null or empty!");
            }

            if (item == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Model item added to Node can not be null!");
            }

            if (model == null)
            {
                model = new Dictionary<string, ModelItem>();
            }

            // A model name that already exists is ignored without a warning; for example, adding
            // "x" with item A and then with item B leaves A under "x".
            if (!model.TryGetValue(name, out var modelValue))
            {
                model.Add(name, item);
            }
        }
        #endregion

    }
}

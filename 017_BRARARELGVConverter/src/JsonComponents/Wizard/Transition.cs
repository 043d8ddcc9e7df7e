/*
 * Describes a node transition as a model map and a list of TransitionItem entries, both omitted
 * from JSON while null. AddModelItem validates its arguments, creates the map on first use and
 * keeps the first item stored for each name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;

namespace BRARAREL.GVConverter.JsonComponents.Wizard
{
    /// <summary>
    /// Represents a transition for <see cref="Node"/> item.
    /// </summary>
    internal class Transition
    {
        #region FIELDS
        private static readonly Logger logger = Logger.GetLogger(typeof(Transition));
        #endregion

        [JsonProperty(PropertyName = "transitionModel", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, ModelItem> transitionModel { get; set; }

        [JsonProperty(PropertyName = "transitionItems", NullValueHandling = NullValueHandling.Ignore)]
        public IList<TransitionItem> transitionItems { get; set; }

        #region METHODS
        internal void AddModelItem(string name, ModelItem item)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Name of model item added to Transition can not be null or empty!");
            }

            if (item == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Model item added to Transition can not be null!");
            }

            if (transitionModel == null)
            {
                transitionModel = new Dictionary<string, ModelItem>();
            }

            // Duplicate names are skipped silently rather than thrown by Dictionary.Add. Adding
            // "x" twice leaves the first item and gives no warning, unlike ViewDefinition, which
            // logs one.
            if (!transitionModel.TryGetValue(name, out var modelValue))
            {
                transitionModel.Add(name, item);
            }
        }
        #endregion
    }
}

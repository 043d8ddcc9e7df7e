/*
 * Collects the named config and table-layout entries of a view, each in its own dictionary keyed
 * by name, and each dictionary is omitted from JSON while null. The two add methods follow the
 * same steps: they reject a null or empty name and a null item with an exception, create the
 * dictionary on first use, then keep the first item for a name and only log a warning for later
 * ones.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;

namespace BRARAREL.GVConverter.JsonComponents
{
    /// <summary>
    /// Represents a view definition JSON content.
    /// </summary>
    internal class ViewDefinition
    {
        #region FIELDS
        private static readonly Logger logger = Logger.GetLogger(typeof(ViewDefinition));
        #endregion

        [JsonProperty(PropertyName = "config", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, IConfig> config { get; private set; }

        [JsonProperty(PropertyName = "tableLayout", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, IConfig> tableLayout { get; private set; }

        #region METHODS
        public void AddConfigItem(string name, IConfig item)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Name of config item added to ViewDefinition can not be null or empty!");
            }

            if (item == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Config item added to ViewDefinition can not be null!");
            }

            if (config == null)
            {
                config = new Dictionary<string, IConfig>();
            }

            // A duplicate name keeps the existing item: adding config item "a" twice leaves the
            // first one and logs a warning instead of letting Dictionary.Add throw.
            if (config.ContainsKey(name))
            {
                logger.Warn($"AddConfigItem(string name, IConfig item). name duplicity: {name}");
                return;
            }

            config.Add(name, item);
        }

        public void AddTableLayoutItem(string name, IConfig item)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Name of table layout item added to ViewDefinition can not be null or empty!");
            }

            if (item == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Table layout item added to ViewDefinition can not be null!");
            }

            if (tableLayout == null)
            {
                tableLayout = new Dictionary<string, IConfig>();
            }

            // Same duplicate rule as for config: the first item wins, and later ones are logged
            // and dropped.
            if (tableLayout.ContainsKey(name))
            {
                logger.Warn($"AddTableLayoutItem(string name, IConfig item). Name duplicity: {name}");
                return;
            }

            tableLayout.Add(name, item);
        }
        #endregion
    }
}

/*
 * Holds one schema property with the required name, category and type, plus optional editor
 * settings, inner schemas and CSS classes, and Json.NET omits the optional ones while null. Both
 * collections have private setters and start null. They are filled in code through AddInnerSchema
 * and AddCustomClasses, which create them on first use.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;

namespace BRARAREL.GVConverter.JsonComponents
{
    /// <summary>
    /// Represents a property for <see cref="Schema"/>.
    /// It means a component that is part of <see cref="ViewDefinition"/>
    /// </summary>
    internal class Property
    {
        #region FIELDS
        private static readonly Logger logger = Logger.GetLogger(typeof(Property));
        #endregion

        [JsonProperty(Required = Required.Always, PropertyName = "name")]
        public string name { get; set; }

        [JsonProperty(Required = Required.Always, PropertyName = "category")]
        public string category { get; set; }

        [JsonProperty(Required = Required.Always, PropertyName = "type")]
        public object type { get; set; }

        [JsonProperty(PropertyName = "editorProps", NullValueHandling = NullValueHandling.Ignore)]
        public ControlProperties editorProps { get; set; }

        [JsonProperty(PropertyName = "innerSchema", NullValueHandling = NullValueHandling.Ignore)]
        public IList<PropertyInnerSchema> innerSchema { get; private set; }

        [JsonProperty(PropertyName = "isArray", NullValueHandling = NullValueHandling.Ignore)]
        public bool? isArray { get; set; }

        [JsonProperty(PropertyName = "emptyArrayText", NullValueHandling = NullValueHandling.Ignore)]
        public string emptyArrayText { get; set; }

        [JsonProperty(PropertyName = "customClass", NullValueHandling = NullValueHandling.Ignore)]
        public IList<string> customClass { get; private set; }


        #region METHODS
        internal void AddInnerSchema(PropertyInnerSchema innerSchema)
        {
            // A null inner schema is rejected with an exception built by ExceptionSupport with
            // this class's logger.
            if (innerSchema == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Inner schema added to Property can not be null!");
            }

            if (this.innerSchema == null)
            {
                this.innerSchema = new List<PropertyInnerSchema>();
            }

            this.innerSchema.Add(innerSchema);
        }

        internal void AddCustomClasses(string classes, ENUMS.CONTROL_SCOPE controlScope)
        {
            // Returns without change only when classes is blank and the scope is neither NONE nor
            // INDEXED_GROUP; for those two scopes even blank input goes on to add componentBox.
            // For example, ("", NONE) yields [componentBox], and ("a  b", any scope) yields [a, b,
            // componentBox].
            if (string.IsNullOrWhiteSpace(classes) && controlScope != ENUMS.CONTROL_SCOPE.NONE && controlScope != ENUMS.CONTROL_SCOPE.INDEXED_GROUP)
            {
                return;
            }

            if (customClass == null)
            {
                customClass = new List<string>();
            }

            if (!string.IsNullOrWhiteSpace(classes))
            {
                // Splits on the space character only and drops empty pieces, so doubled spaces
                // give no empty names, while tabs are not separators.
                var splitted = classes.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                ((List<string>)customClass).AddRange(splitted);
            }

            // Appended on every call that passes the early return, so two calls add componentBox
            // twice.
            customClass.Add("componentBox");
        }
        #endregion
    }
}

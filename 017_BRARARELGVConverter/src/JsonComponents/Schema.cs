/*
 * Holds the ordered list of properties for a view schema, built up one at a time through
 * AddProperty.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;

namespace BRARAREL.GVConverter.JsonComponents
{
    /// <summary>
    /// Represents a schema for <see cref="ViewDefinition"/>
    /// </summary>
    internal class Schema
    {
        #region FIELDS
        private static readonly Logger logger = Logger.GetLogger(typeof(Schema));
        #endregion

        [JsonProperty(Required = Required.Always, PropertyName = "props")]
        public IList<Property> props { get; private set; }

        #region METHODS
        internal void AddProperty(Property property)
        {
            if (property == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Property added to Schema can not be null!");
            }

            // props stays null until the first AddProperty creates it, while the attribute
            // declares it required in JSON.
            if (props == null)
            {
                props = new List<Property>();
            }

            props.Add(property);
        }
        #endregion

    }
}

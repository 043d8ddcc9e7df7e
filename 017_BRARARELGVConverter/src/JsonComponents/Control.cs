using System.Collections.Generic;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;

namespace BRARAREL.GVConverter.JsonComponents
{
    /// <summary>
    /// JSON model of Generated Views schema control.
    /// </summary>
    internal class Control
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Control));

        /// <summary>
        /// The property name in schema.json file
        /// </summary>
        public string schemaPropName { get; set; }
        /// <summary>
        /// Minimum count columns of a control.
        /// </summary>
        public int? minColSpan { get; set; }
        /// <summary>
        /// Maximum count columns of a control.
        /// </summary>
        public int? maxColSpan { get; set; }
        public IList<InnerSchema> innerSchema { get; private set; }

        /// <summary>
        /// Group configuration, only applied for <i>array</i> and <i>inner-schema</i> controls.
        /// </summary>
        public Group group { get; set; }

        /// <summary>
        /// Configuration of arrays, available only for <i>array</i> controls.
        /// </summary>
        public ArrayOptions arrayOptions { get; set; }

        public object flex { get; set; }
        public IList<string> customClass { get; private set; }

        internal void AddInnerSchema(InnerSchema innerSchema)
        {
            if (innerSchema == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Inner schema added to Control can not be null!");
            }
            if (this.innerSchema == null)
            {
                this.innerSchema = new List<InnerSchema>();
            }
            this.innerSchema.Add(innerSchema);
        }
        internal void AddCustomClasses(string classes)
        {
            if (!string.IsNullOrWhiteSpace(classes))
            {
                if (customClass == null)
                {
                    customClass = new List<string>();
                }
                char[] delimiterChars = { ' ' };
                string[] classesArray = classes.Split(delimiterChars, System.StringSplitOptions.RemoveEmptyEntries);

                ((List<string>)customClass).AddRange(classesArray);
            }
        }
    }
}

/*
 * Groups three XML schema element references, for parameter sets, bindings and context menus, as
 * plain settable properties with no checks.
 */
using BRARAREL.Common;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using System.Xml.Schema;

namespace BRARAREL.GVConverter.JsonComponents.ComplexView
{
    internal class SchemaElements
    {
        public XmlSchemaElement ParameterSets { get; set; }
        public XmlSchemaElement BindingsSchemaElement { get; set; }
        public XmlSchemaElement ContextMenusSchemaElement { get; set; }
    }
}

/*
 * Holds parameter data in settable properties: lists of endpoint and host capability parameter
 * items, plus view, view type, tree variant and selected node values as strings.
 */
using System.Collections.Generic;
using BRARAREL.GVConverter.JsonComponents;

namespace BRARAREL.GVConverter.XmlComponents
{
    internal class Parameters
    {
        internal IList<EndpointParamItem> EndpointParameters { get; set; }

        internal string ViewParameters { get; set; }

        internal string ViewTypeParameter { get; set; }

        internal string TreeVariantParameter { get; set; }

        internal string SelectedNodeParameter { get; set; }

        internal IList<HostCapabilityParamItem> hostCapabilityParameter { get; set; }
    }
}

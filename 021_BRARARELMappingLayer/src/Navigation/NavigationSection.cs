/*
 * One top section of the navigation tree: its label and its child nodes, as the front end reads them.
 */
namespace BRARAREL.MappingLayer.Navigation
{
    using System.Collections.Generic;

    class NavigationSection
    {
        internal NavigationSection(string label, Dictionary<string, object>[] children)
        {
            this.label = label;
            this.children = children;
        }

        public string label { get; }

        public Dictionary<string, object>[] children { get; }
    }
}

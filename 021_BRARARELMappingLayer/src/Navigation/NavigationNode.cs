using System;
using System.Collections.Generic;

namespace BRARAREL.MappingLayer.Navigation
{
    /// <summary>
    /// Navigation node.
    /// </summary>
    internal class NavigationNode
    {
        /// <summary>
        /// Initializing navigation node.
        /// </summary>
        /// <param name="labelId">String value defining label ID required for label text value translation.</param>
        /// <param name="viewId">View ID.</param>
        /// <param name="itemId">Value uniquely defining navigation node.</param>
        /// <param name="parameters">String object containing all view parameters for particular NavigationNode.</param>
        /// <param name="expanded">Expanded navigation node.</param>
        /// <returns>Valid Dictionary containing navigation node data.</returns>
        internal static Dictionary<string, object> CreateNavigationNode(string labelId, string viewId, string itemId, string parameters, bool? expanded)
        {
            var navNode = new Dictionary<string, object>
            {
                { "label", labelId.Contains(".") ? labelId : ("mainFrame.raTree." + labelId) },
                { "viewId", viewId },
                { "viewParameters", parameters }
            };
            AddIfNotNull(navNode, "itemId", itemId);
            AddIfNotNull(navNode, "expanded", expanded);
            return navNode;
        }

        private static void AddIfNotNull(Dictionary<string, object> navNode, string key, Object value)
        {
            if (value != null)
            {
                navNode.Add(key, value);
            }
        }

        /// <summary>
        /// Add children navigation subnodes.
        /// </summary>
        /// <param name="navNode">NavigationNode instance</param>
        /// <param name="children">Navigation subnodes</param>
        internal static void AddChildren(Dictionary<string, object> navNode, Dictionary<string, object>[] children)
        {
            if (children != null && children.Length != 0)
            {
                navNode.Add("children", children);
            }
        }
    }
}

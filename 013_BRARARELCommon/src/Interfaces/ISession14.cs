using BRARAREL.Common.Models.Navigation;
using System.Collections.Generic;

namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// Version 14 of session
    /// </summary>
    public interface ISession14 : ISession13
    {
        /// <summary>
        /// This method is to notify core to add a new node in the navigation tree on the control panel.
        /// </summary>
        /// <param label="addNodeViewType">View type of the new node to be added.(Mandatory)</param>
        /// <param label="addNodeViewLabel">Label of the new node.(Mandatory)</param>
        /// <param label="addNodeViewParameterList">List of parameter of the new node.(Default: null)</param>
        /// <param label="targetNodeViewType">Existing target node which you can mention it as the reference.(Default: null)</param>
        /// <param label="targetNodeViewParameterList">Target node parameters list.(Default: null)</param>
        /// <param label="addNodeEndpointViewId">Add new view ID.(Default: null)</param>
        /// <param label="addNodeAsChild">true - Add as a child node of the target node.
        /// false - Add as a sibling node of the target node.</param>
        void AddTreeNode(
            string addNodeViewType,
            string addNodeViewLabel,
            IList<ViewParams> addNodeViewParameterList = null,
            string targetNodeViewType = null,
            IList<ViewParams> targetNodeViewParameterList = null,
            string addNodeEndpointViewId = null,
            bool addNodeAsChild = false
            );

        /// <summary>
        /// This method is to notify core to remove a specific node from the navigation tree on the control panel
        /// </summary>
        /// <param label="viewType">View Type of the node to be removed.</param>
        /// <param label="viewParameterList">View parameter list of the node to be removed.</param>
        void RemoveTreeNode(string viewType, IList<ViewParams> viewParameterList);
    }
}

/*
 * Adds service-level dirty state and per-node marks on the navigation tree. Both tree calls take a
 * dictionary keyed by a node's label path, so one call can mark several nodes at once. For
 * example, one entry set to true and another set to false marks the first node dirty and clears
 * the second. A dictionary allows each path only once, so a node cannot receive two conflicting
 * values in one call.
 */
using BRARAREL.Common.Models.Navigation;
using System.Collections.Generic;

namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// RefreshDirty is inherited from ISession4. The marking calls here differ from it because they
    /// set marks directly instead of asking the startpoint module to recompute them.
    /// </summary>
    public interface ISession5 : ISession4
	{
		/// <summary>
        /// Updates the control panel (including device nav & devices list) and any controls in the tools view  
        /// (like Download Download) dirty status.
        /// </summary>
        /// <param name="isDirty">Dirty status of the services: Upload, Download, Verify, etc.</param>
		void UpdateServicesDirty(bool isDirty);

        /// <summary>
        /// Returns the dirty status of the services: Upload, Download, Verify, etc.
        /// </summary>
		bool IsServiceDirty { get; }

        /// <summary>
        /// This method is to notify core to mark the tree node as dirty or not dirty
        /// </summary>
        /// <param name="data"> IDictionary containing label name associated with hierachy aka tabName and the boolean value of dirty</param>
        /// <remarks>
        /// EX: 
        /// 
        /// var d = new Dictionary<string, bool>(); //Passing an empty dirty state for label"Tabs/ Devices/ General/ Properties"
        /// session.MarkTreeNodeAsDirty(d);
        /// 
        /// var d = new Dictionary<string, bool>(); // Passing the same label as above
        /// d.Add("Tabs/ Devices/ General/ Properties", true);
        /// session.MarkTreeNodeAsDirty(d);
        /// </remarks>
		void MarkTreeNodeAsDirty(IDictionary<string, bool> data);

        /// <summary>
        /// This method is to mark tree nodes based on the respective status.
        /// </summary>
        /// /// <param name="data"> IDictionary containing label name associated with hierachy aka tabName and the NavigationTreeNodeStatus value.</param>
        /// <remarks>
        /// EX:
        /// var d = new Dictionary<string, NavigationTreeNodeStatus>(); // Passing an empty status for label"Tabs/ Devices/ General/ Properties"
        /// session.MarkTreeNodeStatus(d);
        /// 
        /// var d = new Dictionary<string, NavigationTreeNodeStatus>(); // Passing the same label as above
        /// d.Add("Tabs/ Devices/ General/ Properties", NavigationTreeNodeStatus.Warning);
        /// session.MarkTreeNodeStatus(d);
        /// </remarks>
        void MarkTreeNodeStatus(IDictionary<string, NavigationTreeNodeStatus> data);
	}
}

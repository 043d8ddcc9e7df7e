/*
 * Adds a call that asks core to select one navigation tree node by its item identifier.
 */
namespace BRARAREL.Common.Interfaces
{
    public interface ISession10 : ISession9
    {
        /// <summary>
        /// This method is added to to notify core to open the specific tree node in the control panel navigation tree.
        /// </summary>
        /// <param name="itemId">Identifier of the tree node to select.</param>
        void SelectTreeNode(string itemId);
    }
}

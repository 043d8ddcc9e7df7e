/*
 * Request to add a navigation tree node, with target view details and a child flag.
 */
namespace BRARAREL.Common.Models.Navigation
{
   public class AddTreeNodeData
   {
      public string targetViewType { get; set; }
      public string targetViewParameters { get; set; }

      public bool addNodeAsChild { get; set; }

      public NavigationTreeNodeData node { get; set; }
   }
}

/*
 * Data for one navigation tree node: its view id and parameters, display label, and endpoint
 * definition view id.
 */
namespace BRARAREL.Common.Models.Navigation
{

   // Navigation Tree node event data model

   public class NavigationTreeNodeData
   {
      public string viewId { get; set; }

      public string viewParameters { get; set; }

      public string label { get; set; }

      public string endpointDefinitionViewId { get; set; }
   }
}

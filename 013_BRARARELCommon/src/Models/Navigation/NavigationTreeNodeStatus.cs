namespace BRARAREL.Common.Models.Navigation
{

   // Navigation tree node event status for notifications

   public class NavigationTreeNodeStatus
   {
      public string notificationType { get; set; }
      public string tooltipText { get; set; }
      public int badgeText { get; set; }
   }
}

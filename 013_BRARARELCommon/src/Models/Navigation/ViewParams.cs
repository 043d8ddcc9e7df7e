/*
 * One named, typed view parameter whose value is stored as text.
 */
namespace BRARAREL.Common.Models.Navigation
{
   public class ViewParams
   {
      public string Name { get; set; }
      public string Type { get; set; }
      public string Value { get; set; }
   }
}

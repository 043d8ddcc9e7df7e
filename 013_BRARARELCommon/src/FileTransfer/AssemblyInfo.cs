namespace BRARAREL.Common.FileTransfer
{
   // a custom helper class Assembly name and Class name info.
   public class AssemblyInfo
   {
      public string Assembly { get; set; }
      public string ClassName { get; set; }
   }
}

/*
 * One arbitrary file-transfer setting. It holds the framework and key taken from a
 * "framework::key" entry, plus that entry's value.
 */
namespace BRARAREL.Common.FileTransfer
{
   public class FileTransferParam
   {
      public string Framework { get; set; }
      public string Key { get; set; }
      public string Value { get; set; }

      public FileTransferParam(string framework, string key, string val)
      {
         Framework = framework;
         Key = key;
         Value = val;
      }
   }
}

/*
 * Plain holder for one file's name, path, type, size and contents as text.
 */
namespace BRARAREL.Common.FileTransfer
{
   public class FileObject
   {
      public string FileContentString { get; set; }
      public string FileName { get; set; }
      public string FilePath { get; set; }
      public int FileSize { get; set; }
      public string FileType { get; set; }
   }
}

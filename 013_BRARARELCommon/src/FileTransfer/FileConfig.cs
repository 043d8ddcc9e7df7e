namespace BRARAREL.Common.FileTransfer
{
   // Configurations of one file.
   public class FileConfig
   {
      public const int DEFAULT_MAX_EXTENDED_PROPERTY_LENGTH = 10000;
      private const int MIN_ALLOWED_EXTENDED_PROPERTY_LENGTH = 1;

      //xpath for File create/modify time. For the captured first value in the list. 
      public string ExtendedPropertiesXPath { get; set; }
      // A unique short string identifier for a file.
      public string InstanceId { get; set; }
      // Type of file(e.g file extension)
      public string FileType { get; set; }

      private int m_maxExtendedPropertyLength = DEFAULT_MAX_EXTENDED_PROPERTY_LENGTH;
      // Max length of the extended property value in the Device View
      public int MaxExtendedPropertyLength
      {
         get { return m_maxExtendedPropertyLength; }
         set
         {
            m_maxExtendedPropertyLength = value < MIN_ALLOWED_EXTENDED_PROPERTY_LENGTH ?
                                          MIN_ALLOWED_EXTENDED_PROPERTY_LENGTH : value;
         }
      }
   }
}

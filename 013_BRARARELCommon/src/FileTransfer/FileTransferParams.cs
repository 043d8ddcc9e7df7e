using BRARAREL.Common.Logging;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BRARAREL.Common.FileTransfer
{
   // Consistent with the Source/Sink File Transfer WinTray Context configurations in the Navigation Tree XML.
   public class FileTransferParams
   {
      // A type usage to distinguish between source or sink File Transfer required parameters.
      public TargetSourceSinkType SourceType { get; set; }
      public TargetSourceSinkType SinkType { get; set; }

      // FileConfig instance for one file.
      private List<FileConfig> m_fileConfigList = new List<FileConfig>();
      public IList<FileConfig> FileConfigList { get => m_fileConfigList; }

      private AssemblyInfo m_customHelper = new AssemblyInfo();
      // A custom helper class Assembly name and Class name info.
      public AssemblyInfo CustomHelper { get => m_customHelper; set => m_customHelper = value; }

      private FileTransferDotNetConfig m_dotNet = new FileTransferDotNetConfig();
      // .Net Framework specific configurations.
      public FileTransferDotNetConfig DotNet { get => m_dotNet; }

      private FileTransferWTUIConfig m_wtui = new FileTransferWTUIConfig();
      // WTUI Framework specific configurations.
      public FileTransferWTUIConfig WTUI { get => m_wtui; }

      private Dictionary<string, FileTransferParam> m_arbitraryKeys = new Dictionary<string, FileTransferParam>();
      public IDictionary<string, FileTransferParam> ArbitraryKeys { get => m_arbitraryKeys; }

      private static readonly Logger logger = Logger.GetLogger(typeof(FileTransferParams));

      /// <summary>
      /// Parse a given dictionary with specific key, each group of keys consistent with schema definiation in WTU/OP File Transfer tool.
      /// </summary>
      /// <param name="fileTransferParamDict">File Transfer Param Dict, each key/value pair will map to one default value in XML schema.</param>
      /// <returns>File Transfer Param instance.</returns>
      public static FileTransferParams AssembleFileTransferParameters(Dictionary<string, string> fileTransferParamDict)
      {
         FileTransferParams fileTransferParams = new FileTransferParams();
         if (fileTransferParamDict != null)
         {
            fileTransferParamDict.TryGetValue("FileCount", out string fileCountString);

            int fileCount = fileCountString == null ? 0 : int.Parse(fileCountString, CultureInfo.InvariantCulture);
            for (int index = 0; index < fileCount; index++)
            {
               FileConfig fileConfig = new FileConfig();

               fileTransferParamDict.TryGetValue(string.Format("{0}{1}", "ExtendedPropertiesXPath", index), out string extendedPropertiesXPath);
               fileConfig.ExtendedPropertiesXPath = extendedPropertiesXPath?.Replace("(", "{").Replace(")", "}");

               fileTransferParamDict.TryGetValue(string.Format("{0}{1}", "FileType", index), out string fileType);
               fileConfig.FileType = fileType;

               fileTransferParamDict.TryGetValue(string.Format("{0}{1}", "MaxExtendedPropertyLength", index), out string fileExtendedPropertyLength);
               if (int.TryParse(fileExtendedPropertyLength, out int extendedPropertyLength))
               {
                  fileConfig.MaxExtendedPropertyLength = extendedPropertyLength;
               }

               fileTransferParamDict.TryGetValue(string.Format("{0}{1}", "InstanceId", index), out string fileInstanceId);
               fileConfig.InstanceId = fileInstanceId;

               fileTransferParams.FileConfigList.Add(fileConfig);
            }

            // Set CustomHelper info.
            fileTransferParams.CustomHelper = RetrieveAssemblyInfoFromFileTransferDict(fileTransferParamDict, "NA", "CustomHelper");

            //Handle .Net specific configuration context here
            fileTransferParams.DotNet.DefaultFileName = RetrieveParamFromFileTransferDict(fileTransferParamDict, "DotNet", "DefaultFileName");
            fileTransferParams.DotNet.FilterString = RetrieveParamFromFileTransferDict(fileTransferParamDict, "DotNet", "FilterString");
            fileTransferParams.DotNet.Title = RetrieveParamFromFileTransferDict(fileTransferParamDict, "DotNet", "Title");
            fileTransferParams.DotNet.InitialDirectory = RetrieveParamFromFileTransferDict(fileTransferParamDict, "DotNet", "InitialDirectory");

            fileTransferParams.DotNet.Validator = RetrieveAssemblyInfoFromFileTransferDict(fileTransferParamDict, "DotNet", "Validator");

            //Handle WTUI specific configuration context here
            fileTransferParams.WTUI.Label = RetrieveParamFromFileTransferDict(fileTransferParamDict, "WTUI", "Label");
            fileTransferParams.WTUI.HelperText = RetrieveParamFromFileTransferDict(fileTransferParamDict, "WTUI", "HelperText");
            fileTransferParams.WTUI.DNDMessage = RetrieveParamFromFileTransferDict(fileTransferParamDict, "WTUI", "DNDMessage");
            fileTransferParams.WTUI.ButtonLabel = RetrieveParamFromFileTransferDict(fileTransferParamDict, "WTUI", "ButtonLabel");
            fileTransferParams.WTUI.SupportedFilesTypes = RetrieveParamFromFileTransferDict(fileTransferParamDict, "WTUI", "SupportedFilesTypes");
            fileTransferParams.WTUI.ErrorMessage = RetrieveParamFromFileTransferDict(fileTransferParamDict, "WTUI", "ErrorMessage");
            fileTransferParams.WTUI.Validator = RetrieveParamFromFileTransferDict(fileTransferParamDict, "WTUI", "Validator");
            fileTransferParams.WTUI.ExportText = RetrieveParamFromFileTransferDict(fileTransferParamDict, "WTUI", "ExportText");
            fileTransferParams.WTUI.ExportHelperText = RetrieveParamFromFileTransferDict(fileTransferParamDict, "WTUI", "ExportHelperText");
            fileTransferParams.WTUI.LinkText = RetrieveParamFromFileTransferDict(fileTransferParamDict, "WTUI", "LinkText");

            // Handle arbitrary keys from user custom defined.
            // The validity of the keys and values must be retained by the upstream caller.
            foreach (KeyValuePair<string, string> entry in fileTransferParamDict.Where(pair => pair.Key.Contains("NA::")).ToDictionary(pair => pair.Key, pair => pair.Value))
            {
               string[] splitKeys = entry.Key.Split(new string[] { "::" }, System.StringSplitOptions.None);
               if (splitKeys.Length == 2)
               {
                  fileTransferParams.ArbitraryKeys.Add(splitKeys[1], new FileTransferParam(splitKeys[0], splitKeys[1], entry.Value));
               }
               else
               {
                  logger.Warn("Handle arbitrary keys: split result is not correct. Current processing item: " + entry.Key);
               }
            }
         }
         else
         {
            throw new System.ArgumentNullException(nameof(fileTransferParamDict));
         }
         return fileTransferParams;
      }

      private static string RetrieveParamFromFileTransferDict(Dictionary<string, string> dict, string framework, string key)
      {
         if (!dict.TryGetValue(framework + "::" + key, out string val))
         {
            // There is no exception messages when runtime run time lookup operation failed,
            // for maintaining compatibility with the old file transfer implementation 
            // and also the XML schema detail design.

            // Stop and return null, do not replace or fill in the empty value with string.Empty
            return null;
         }
         return val;
      }

      private static AssemblyInfo RetrieveAssemblyInfoFromFileTransferDict(Dictionary<string, string> dict, string framework, string key)
      {
         string val = RetrieveParamFromFileTransferDict(dict, framework, key);
         AssemblyInfo assemblyInfo = new AssemblyInfo();
         if (!string.IsNullOrEmpty(val))
         {
            string[] splitKeys = val.Split(new string[] { "::" }, System.StringSplitOptions.None);
            if (splitKeys.Length == 2)
            {
               assemblyInfo.ClassName = splitKeys[0];
               assemblyInfo.Assembly = splitKeys[1];
            }
            else
            {
               logger.Warn("Retrieve assembly info: split result is not correct. Current processing item: " + val);
            }
         }
         return assemblyInfo;
      }
   }
}

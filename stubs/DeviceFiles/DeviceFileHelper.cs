// Stand-in for a device profile's own file-transfer helper: the custom helper that the file-transfer parameters
// name (NA::CustomHelper) and that 002's FileTransferHelper reaches through session.GetHelper as file source, file
// sink and translator. Files of the device are the stand-in host module's DeviceFiles (their text); files in the
// project are the module's extended properties (their content as the transfer carries it: two hex digits and a
// comma a byte). Both are keyed by the file's InstanceId; the file is named InstanceId.FileType.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BRARAREL.Common.FileTransfer;
using BRARAREL.Common.Interfaces.FileTransfer;
using BRARAREL.Helper.AOPCore.Common;

namespace DeviceFiles
{
    public class DeviceFileHelper : BaseHelper, IFileSource, IFileSink, ITranslate
    {
        private HostModule.ModuleData Data => ((HostModule.Module)AOPHelper.Module5).Data;

        /// <summary>
        /// The files of the source, one for each file configuration; null when one of them is missing.
        /// </summary>
        public Task<FileObject[]> GetFiles(FileTransferParams parameters)
        {
            var files = new List<FileObject>();
            foreach (FileConfig config in parameters.FileConfigList)
            {
                if (!Store(parameters.SourceType).TryGetValue(config.InstanceId, out string content))
                {
                    return Task.FromResult<FileObject[]>(null);
                }
                string text = parameters.SourceType == TargetSourceSinkType.DEVICE ? ToTransfer(content) : content;
                files.Add(new FileObject
                {
                    FileName = config.InstanceId + "." + config.FileType,
                    FileType = config.FileType,
                    FileContentString = text,
                    FileSize = text.Count(c => c == ',')
                });
            }
            return Task.FromResult(files.ToArray());
        }

        /// <summary>
        /// Keeps the files in the sink, the i-th file under the i-th file configuration.
        /// </summary>
        public Task<string> SetFiles(FileObject[] files, FileTransferParams parameters)
        {
            for (int i = 0; i < files.Length; i++)
            {
                string text = files[i].FileContentString;
                Store(parameters.SinkType)[parameters.FileConfigList[i].InstanceId] = parameters.SinkType == TargetSourceSinkType.DEVICE ? FromTransfer(text) : text;
            }
            return Task.FromResult("success");
        }

        /// <summary>
        /// The device's files and the extended properties hold the same files; the content is turned to and from the
        /// transfer's form as the files are got and set.
        /// </summary>
        public void Translate(FileTransferParams parameters)
        {
        }

        private IDictionary<string, string> Store(TargetSourceSinkType type)
        {
            switch (type)
            {
                case TargetSourceSinkType.DEVICE:
                    return Data.DeviceFiles;
                case TargetSourceSinkType.EXTENDED_PROPERTY:
                    return Data.ExtendedProperties;
                default:
                    throw new ArgumentException("The device's helper keeps no files of " + type);
            }
        }

        internal static string ToTransfer(string text)
        {
            return string.Concat(Encoding.UTF8.GetBytes(text).Select(b => b.ToString("x2", CultureInfo.InvariantCulture) + ","));
        }

        internal static string FromTransfer(string transfer)
        {
            string[] bytes = transfer.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            return Encoding.UTF8.GetString(bytes.Select(b => System.Convert.ToByte(b, 16)).ToArray());
        }
    }
}

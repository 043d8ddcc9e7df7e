// Stand-in for a device profile's own file validator: the file sink that the file-transfer parameters name as
// DotNet::Validator and that 002's FileTransferHelper hands imported files to before they are kept. A file passes
// when it has the type of its file configuration and its content, bytes in the transfer's form, fits the
// configuration's MaxExtendedPropertyLength.
using System;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.Common.Base;
using BRARAREL.Common.FileTransfer;
using BRARAREL.Common.Interfaces.FileTransfer;

namespace DeviceFiles
{
    public class FileValidator : Startpoint, IFileSink
    {
        public Task<string> SetFiles(FileObject[] files, FileTransferParams parameters)
        {
            bool valid = files.Length == parameters.FileConfigList.Count
                && files.Select((file, i) => file != null && file.FileType == parameters.FileConfigList[i].FileType
                    && file.FileContentString.Length <= parameters.FileConfigList[i].MaxExtendedPropertyLength
                    && file.FileContentString.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).All(IsByte)).All(ok => ok);
            return Task.FromResult(valid ? "success" : "failure");
        }

        private static bool IsByte(string text)
        {
            return text.Length == 2 && Uri.IsHexDigit(text[0]) && Uri.IsHexDigit(text[1]);
        }
    }
}

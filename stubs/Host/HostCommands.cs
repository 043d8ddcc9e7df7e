// Stand-in for the host engineering program's menus: each typed command calls what the host calls on the
// add-on (title, dirty state, apply, host events, URL, component versions, help), and, for the checks, the
// add-on's own local file transfer (FileTransferService, as the file transfer helper calls it) and its
// device path browse capability (as the browser control calls it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BRARAREL.AOPBridge.Common;
using BRARAREL.AOPBridge.Services;
using BRARAREL.AOPBridge.Services.FileTransfer;
using BRARAREL.Common.FileTransfer;
using BRARAREL.Common.HostCapability;
using Interop.PSInterfaces;
using Interop.ViewServicesInterfaces;
using Newtonsoft.Json;

namespace Host
{
    public static class HostCommands
    {
        public const string Usage =
            "title | dirty | updatedirty true|false | apply | mode <PSLgxMode name> | status <PSModuleStatus name> | definition [minor revision] | datachanged | flush | deleted\n" +
            "url | versions | help | browse <title> <type> <button text> [start path] | import <type>[,<type>...] [folder] | export <file name> <file>... | quit";

        public static async Task<string> Run(StandInHost host, string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            ServicesMain services = host.Services;
            try
            {
                switch (words[0])
                {
                    case "title":
                        return $"{services.GetProfileTitle(out string title)} '{title}'";
                    case "dirty":
                        return $"{services.GetDirtyStatus(out bool dirty)} dirty={dirty}";
                    case "updatedirty":
                        services.UpdateDirty(bool.Parse(words[1]));
                        return "UpdateDirty(" + words[1] + ") done";
                    case "apply":
                        services.Apply();
                        return "Apply called";
                    case "mode":
                        host.Module.LanlerixMode = (PSLgxMode)Enum.Parse(typeof(PSLgxMode), words[1]);
                        return "LanlerixStateChanged: " + services.LanlerixStateChanged(default(Constants.LANLERIX_STATE_CHANGE));
                    case "status":
                        host.Module.Data.Host.ModuleStatus = (PSModuleStatus)Enum.Parse(typeof(PSModuleStatus), words[1]);
                        return "ModuleStatusChanged: " + services.ModuleStatusChanged();
                    case "definition":
                        if (words.Length > 1)
                        {
                            host.Module.MinorRevision = int.Parse(words[1]);
                        }
                        return "ModuleDefinitionChanged: " + services.ModuleDefinitionChanged();
                    case "datachanged":
                        return "DataChanged: " + services.DataChanged();
                    case "flush":
                        return "Flush: " + services.Flush();
                    case "deleted":
                        return "ModuleDeleted: " + services.ModuleDeleted();
                    case "url":
                        return "URL: " + services.GetURL();
                    case "versions":
                        Constants.H_RESULT core = services.GetPrivadorCoreVersion(out string coreVersion);
                        Constants.H_RESULT aop = services.GetPrivadorAopComponentVersion(out string aopVersion);
                        return $"core: {core} '{coreVersion}', AOP component: {aop} '{aopVersion}'";
                    case "help":
                        host.View.OnCommandHelp();
                        return "OnCommandHelp called";
                    case "browse":
                        return (string)await Browse(words.Skip(1).ToArray());
                    case "import":
                        return await Import(host, words[1].Split(','), words.Length > 2 ? words[2] : Environment.CurrentDirectory);
                    case "export":
                        return await Export(host, words[1], words.Skip(2).ToArray());
                    default:
                        return Usage;
                }
            }
            catch (Exception e)
            {
                return $"{words[0]} failed: {e.GetType().Name}: {e.Message}";
            }
        }

        /// <summary>
        /// The browser control's host capability call: DEVICE_PATH_BROWSE with the window's parameters.
        /// </summary>
        private static Task<object> Browse(string[] values)
        {
            string[] keys = { Constants.WINDOW_TITLE, Constants.WINDOW_TYPE, Constants.WINDOW_BUTTON_TEXT, Constants.WINDOW_START_PATH };
            var content = new Dictionary<string, object>();
            for (int i = 0; i < values.Length && i < keys.Length; i++)
            {
                content[keys[i]] = values[i];
            }
            string request = JsonConvert.SerializeObject(new HostCapabilityRequest(1, "DEVICE_PATH_BROWSE", content));
            return new HostCapabilityExecutionService(new HostCapabilityGroup(new DevicePathBrowser())).InvokeCustomRPC(request);
        }

        private static async Task<string> Import(StandInHost host, string[] fileTypes, string folder)
        {
            var parameters = new Dictionary<string, string>
            {
                { "FileCount", fileTypes.Length.ToString() },
                { "DotNet::Title", "Import" },
                { "DotNet::FilterString", "All files (*.*)|*.*" },
                { "DotNet::InitialDirectory", folder }
            };
            for (int i = 0; i < fileTypes.Length; i++)
            {
                parameters["FileType" + i] = fileTypes[i];
            }

            using (var service = new FileTransferService(host.Session))
            {
                FileObject[] files = await service.GetFiles(FileTransferParams.AssembleFileTransferParameters(parameters));
                return files == null ? "import: no files"
                    : string.Join("\n", files.Select(file => file == null ? "import: (not read)"
                        : $"import: {file.FileName} ({file.FileType}, {file.FileSize} bytes) {file.FileContentString}"));
            }
        }

        private static async Task<string> Export(StandInHost host, string defaultFileName, string[] paths)
        {
            FileObject[] files = paths.Select(path => new FileObject
            {
                FileName = Path.GetFileName(path),
                FileContentString = string.Concat(File.ReadAllBytes(path).Select(value => value.ToString("x2") + ","))
            }).ToArray();
            var parameters = new Dictionary<string, string>
            {
                { "FileCount", files.Length.ToString() },
                { "DotNet::Title", "Export" },
                { "DotNet::FilterString", "Zip files (*.zip)|*.zip" },
                { "DotNet::DefaultFileName", defaultFileName }
            };

            using (var service = new FileTransferService(host.Session))
            {
                return "export: " + await service.SetFiles(files, FileTransferParams.AssembleFileTransferParameters(parameters));
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BRARAREL.Tests.Part016;
using BRARAREL.Tests.Part021;
using Interop.PSInterfaces;
using Xunit;
using static BRARAREL.Tests.Part021.CoreFixture;

namespace BRARAREL.Tests.Part002
{
    /// <summary>
    /// Upload, download, import and export of the point label file of the discrete input/output module (FileTransferHelper)
    /// through the endpoints of the stand-in profile; local files picked in the bridge's dialogs as the user does.
    /// </summary>
    [Collection("Part021")]
    public class FileTransferTests
    {
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part002", "Data");
        private readonly CoreFixture m_core;

        public FileTransferTests(CoreFixture core)
        {
            m_core = core;
            // the host stand-in calls the add-on from threads without a message loop: the bridge's dialogs must not
            // make the thread they are created on the one the helpers pass their calls to
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        /// <summary>
        /// A file's content as the transfer carries it: two hex digits and a comma a byte.
        /// </summary>
        private static string Transfer(string text) => string.Concat(Encoding.UTF8.GetBytes(text).Select(b => b.ToString("x2") + ","));

        private Task<IDictionary<string, object>> Send(ModuleSession device, string type, params object[] endpointsAndParameters)
        {
            return m_core.Send(device.Session, type, Endpoint(endpointsAndParameters));
        }

        [Fact]
        public async Task ImportAndExport_KeepALocalFileInTheProjectAndWriteItBackZipped()
        {
            var device = new ModuleSession(m_core, "DiscreteIOModule.json", "{Files}");
            string zip = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");

            Task wrongType = FileDialogUser.Choose(Path.Combine(Data, "PointLabels.txt"), () => device.Action("FT_Import"));
            IDictionary<string, object> warning = m_core.NextPush(device.Session, "dialog");
            await m_core.PopupResponse(new Dictionary<string, object> { { "RequestId", warning["requestId"] }, { "Action", "3" } });
            await wrongType;
            bool keptWrongType = device.Module.Data.ExtendedProperties.ContainsKey("PointLabels");
            await FileDialogUser.Choose(Path.Combine(Data, "PointLabels.cfg"), () => device.Action("FT_Import"));
            await FileDialogUser.Choose(zip, () => device.Action("FT_Export"));

            Assert.Contains("cfg", Newtonsoft.Json.JsonConvert.SerializeObject(warning));
            Assert.False(keptWrongType);
            Assert.Equal(Transfer("Pt00=Fan\nPt01=Lamp\nPt02=Heater\n"), device.Module.Data.ExtendedProperties["PointLabels"]);
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            using (var reader = new StreamReader(archive.GetEntry("PointLabels.cfg").Open()))
            {
                Assert.Equal("Pt00=Fan\nPt01=Lamp\nPt02=Heater\n", reader.ReadToEnd());
            }
            File.Delete(zip);
        }

        [Fact]
        public async Task UploadAndDownload_MoveTheFileBetweenDeviceAndProjectOnlyWhenOnline()
        {
            var device = new ModuleSession(m_core, "DiscreteIOModule.json", "{Files}");
            device.Module.LanlerixMode = PSLgxMode.PSLanlerixOfflineMode;
            await Send(device, "action", "FT_Upload", Endpoint());
            bool uploadedOffline = device.Module.Data.ExtendedProperties.ContainsKey("PointLabels");
            device.Module.LanlerixMode = PSLgxMode.PSLgxMode_Program;
            await Send(device, "action", "FT_Upload", Endpoint());
            string uploaded = device.Module.Data.ExtendedProperties["PointLabels"];
            device.Module.Data.ExtendedProperties["PointLabels"] = Transfer("Pt03=Alarm\n");
            await Send(device, "action", "FT_Download", Endpoint());

            Assert.False(uploadedOffline);
            Assert.Equal(Transfer("Pt00=Pump on\nPt01=Valve open\n"), uploaded);
            Assert.Equal("Pt03=Alarm\n", device.Module.Data.DeviceFiles["PointLabels"]);
        }

        [Fact]
        public async Task EnabledStates_FollowTheControllerAndTheFilesInTheProject()
        {
            var device = new ModuleSession(m_core, "DiscreteIOModule.json", "{Files}");
            object[] all = { "FT_UploadEnabled", Endpoint(), "FT_DownloadEnabled", Endpoint(), "FT_ImportEnabled", Endpoint(), "FT_ExportEnabled", Endpoint() };
            var empty = await Send(device, "get", all);
            device.Module.Data.ExtendedProperties["PointLabels"] = Transfer("Pt00=Fan\n");
            var withFile = await Send(device, "get", all);
            device.Module.LanlerixMode = PSLgxMode.PSLanlerixOfflineMode;
            var offline = await Send(device, "get", all);

            Assert.Equal(new[] { true, false, true, false }, all.Where((item, i) => i % 2 == 0).Select(id => (bool)Values(empty, (string)id)[0]));
            Assert.Equal(new[] { true, true, true, true }, all.Where((item, i) => i % 2 == 0).Select(id => (bool)Values(withFile, (string)id)[0]));
            Assert.Equal(new[] { false, false, true, true }, all.Where((item, i) => i % 2 == 0).Select(id => (bool)Values(offline, (string)id)[0]));
        }
    }
}

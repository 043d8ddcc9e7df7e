using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using BRARAREL.AOPBridge.Common;
using BRARAREL.Common.Interfaces;
using BRARAREL.Tests.Part002;
using BRARAREL.Tests.Part021;
using Host;
using Interop.PSInterfaces;
using Interop.ViewServicesInterfaces;
using Newtonsoft.Json.Linq;
using Xunit;
using static BRARAREL.Tests.Part021.CoreFixture;

namespace BRARAREL.Tests.Part012
{
    /// <summary>
    /// The jobs of the add-on bridge (ServicesMain) as the stand-in host starts it for the stand-in module and calls it
    /// from its menus; the UI's side through the core's request and push functions.
    /// </summary>
    [Collection("Part021")]
    public class HostJobTests : IClassFixture<HostFixture>
    {
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part012", "Data");
        private readonly CoreFixture m_core;
        private readonly HostFixture m_fixture;
        private readonly StandInHost m_host;

        public HostJobTests(CoreFixture core, HostFixture fixture)
        {
            fixture.Start(core);
            m_core = core;
            m_fixture = fixture;
            m_host = fixture.Host;
        }

        private ISession Session => m_host.Session;

        private object Request(string type, string endpoint, params object[] parameters)
        {
            IDictionary<string, object> answer = m_core.Send(Session, type, Endpoint(endpoint, Endpoint(parameters))).Result;
            return type == "get" ? Values(answer, endpoint)[0] : null;
        }

        private void OpenView(string view) => m_core.Send(Session, "view_open", null, new Dictionary<string, object> { { "viewType", view } }).Wait();

        /// <summary>
        /// The next value of the endpoint pushed to the UI.
        /// </summary>
        private object Pushed(string endpoint)
        {
            while (true)
            {
                var data = (IDictionary<string, object>)m_core.NextPush(Session, "update")["data"];
                if (data.TryGetValue(endpoint, out object value))
                {
                    return ((object[])((IDictionary<string, object>)value)["value"])[0];
                }
            }
        }

        [Fact]
        public void SetInterfaces_OpensTheSessionOfTheModule()
        {
            Assert.True(m_host.IsSetModule);
            Assert.StartsWith("Part012-", m_host.SessionId);
            OpenView("{Common}");
            Assert.Equal($"2.{m_host.Module.MinorRevision:000}", Request("get", "CMN_Revision"));
        }

        [Fact]
        public void GetProfileTitle_NamesTheModuleAndThenItsDeletion()
        {
            Assert.Equal(Constants.H_RESULT.S_OK, m_host.Services.GetProfileTitle(out string title));
            Assert.Equal($"Module Properties: Local:0 (SI-100 2.{m_host.Module.MinorRevision:000})", title);

            Assert.Equal(Constants.H_RESULT.S_OK, m_host.Services.ModuleDeleted());
            m_core.NextPush(Session, "moduleDeleted");
            Assert.Equal(title + " (Deleted)", m_host.ViewConnector.Title);
        }

        [Fact]
        public void DirtyStatus_FollowsTheEditsAndUpdateDirtyReachesTheUI()
        {
            OpenView("{Connection}");
            Request("set", "CON_Inhibit", "newValue", new object[] { !m_host.Module.Inhibit });
            Assert.Equal(Constants.H_RESULT.S_OK, m_host.Services.GetDirtyStatus(out bool dirty));
            Assert.True(dirty);

            m_host.Services.UpdateDirty(false);
            m_host.Services.UpdateDirty(true);
            // (a false state first when the services were dirty already)
            while (!(bool)((IDictionary<string, object>)m_core.NextPush(Session, "servicesDirty")["data"])["dirtyState"])
            {
            }
        }

        [Fact]
        public void Apply_AppliesTheEditsToTheModule()
        {
            OpenView("{Connection}");
            bool inhibit = !m_host.Module.Data.Host.Inhibit;
            Request("set", "CON_Inhibit", "newValue", new object[] { inhibit });
            m_host.Services.UpdateDirty(true);

            m_host.Services.Apply();
            m_core.NextPush(Session, "refreshDirty");
            Assert.Equal(inhibit, m_host.Module.Data.Host.Inhibit);
            m_host.Services.GetDirtyStatus(out bool dirty);
            Assert.False(dirty);
        }

        [Fact]
        public void HostEvents_ReachTheSessionAndItsViews()
        {
            OpenView("{Common}");
            Request("get", "CMN_LanlerixMode");
            Request("get", "CMN_ModuleStatus");
            Request("get", "CMN_Revision");

            m_host.Module.LanlerixMode = PSLgxMode.PSLanlerixOfflineMode;
            Assert.Equal(Constants.H_RESULT.S_OK, m_host.Services.LanlerixStateChanged(default(Constants.LANLERIX_STATE_CHANGE)));
            Assert.Equal((int)PSLgxMode.PSLanlerixOfflineMode, Convert.ToInt32(Pushed("CMN_LanlerixMode")));

            m_host.Module.Data.Host.ModuleStatus = PSModuleStatus.PSMS_Faulted;
            Assert.Equal(Constants.H_RESULT.S_OK, m_host.Services.ModuleStatusChanged());
            Assert.Equal((int)PSModuleStatus.PSMS_Faulted, Convert.ToInt32(Pushed("CMN_ModuleStatus")));

            m_host.Module.MinorRevision = 9;
            Assert.Equal(Constants.H_RESULT.S_OK, m_host.Services.ModuleDefinitionChanged());
            Assert.Equal("2.009", Pushed("CMN_Revision"));

            Assert.Equal(Constants.H_RESULT.S_OK, m_host.Services.DataChanged());
            Assert.Equal(Constants.H_RESULT.S_OK, m_host.Services.Flush());
        }

        [Fact]
        public void GetURL_AddressesTheSessionOnTheWebServer()
        {
            string url = m_host.Services.GetURL();
            Assert.EndsWith("/?sessionId=" + m_host.SessionId, url);
            string answer;
            using (var client = new WebClient())
            {
                answer = client.UploadString(new Uri(new Uri(url), "/request"),
                    "{\"type\":\"get\",\"sessionId\":\"" + m_host.SessionId + "\",\"endPoints\":{\"WTUDC_DeviceImage\":{}}}");
            }

            string image = (string)JObject.Parse(answer)["values"]["WTUDC_DeviceImage"]["value"][0];
            Assert.EndsWith(Convert.ToBase64String(File.ReadAllBytes(Path.Combine(HostFixture.Profile, "DeviceImage.svg"))), image);
        }

        [Fact]
        public void OnCommandHelp_OpensTheHelpOfTheTopicInTheHostWindow()
        {
            var opened = new TaskCompletionSource<string>();
            m_host.Module.HelpOpened += (online, offline) => opened.TrySetResult(online + "|" + offline);

            m_host.View.OnCommandHelp();
            m_core.NextPush(Session, "help");
            Request("action", "WTUDC_Help", "helpId", new object[] { "diagnostics" });

            Assert.True(opened.Task.Wait(10000));
            Assert.Equal(new[] { "stand-in-device/1/diagnostics.html", Path.Combine(HostFixture.Profile, "help", "en", "standin-docs", "diagnostics.html") },
                opened.Task.Result.Split('|'));
        }

        [Fact]
        public void Import_ReadsTheChosenFilesInTheConfiguredOrder()
        {
            Task<string> import = m_fixture.Command("import cfg,bin " + Data);
            FileDialogUser.Choose("\"Firmware.bin\" \"Settings.cfg\"");

            Assert.Equal("import: Settings.cfg (cfg, 5 bytes) 43,46,47,01,02,\nimport: Firmware.bin (bin, 4 bytes) 42,49,4e,ff,", import.Result);
        }

        [Fact]
        public void Export_ZipsTheFilesToThePathChosen()
        {
            string zip = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            Task<string> export = m_fixture.Command($"export files.zip {Path.Combine(Data, "Settings.cfg")} {Path.Combine(Data, "Firmware.bin")}");
            FileDialogUser.Choose(zip);

            Assert.Equal("export: success", export.Result);
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            {
                Assert.Equal(new[] { "Settings.cfg", "Firmware.bin" }, archive.Entries.Select(entry => entry.Name));
                Assert.Equal(4, archive.GetEntry("Firmware.bin").Length);
            }
        }

        [Fact]
        public void DevicePathBrowse_AnswersAnErrorWhenTheWindowParametersAreIncomplete()
        {
            string answer = m_fixture.Command("browse Title").Result;
            Assert.Contains("\"Status\":\"ERROR\"", answer);
            Assert.Contains("Please check the host capability paramters", answer);
        }
    }
}

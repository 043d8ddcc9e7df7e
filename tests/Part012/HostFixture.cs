using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using BRARAREL.Common;
using BRARAREL.Tests.Part021;
using Host;
using HostModule;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARAREL.Tests.Part012
{
    /// <summary>
    /// The stand-in host (stubs/Host) started once as its program starts: its main thread's loop, and on that thread
    /// StandInHost.Open for the stand-in module (an instance of its own). The core is the one the core's tests started.
    /// </summary>
    public sealed class HostFixture : IDisposable
    {
        public static readonly string Profile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInProfile");
        private readonly MainThreadContext m_main = new MainThreadContext();
        private CoreFixture m_core;

        public StandInHost Host { get; private set; }

        public void Start(CoreFixture core)
        {
            if (Host != null)
            {
                return;
            }
            m_core = core;
            new Thread(m_main.Run) { IsBackground = true }.Start();
            JObject module = JObject.Parse(File.ReadAllText(Path.Combine(Profile, StandInHost.DefaultModuleFile)));
            string file = Path.Combine(Path.GetTempPath(), "Part012-" + Guid.NewGuid().ToString("N") + ".json");
            module["identity"]["instanceID"] = Path.GetFileNameWithoutExtension(file);
            File.WriteAllText(file, module.ToString());
            m_main.Send(_ => Host = StandInHost.Open(Profile, 1, file), null);
        }

        /// <summary>
        /// A command typed at the host's console, run on its main thread.
        /// </summary>
        public Task<string> Command(string line)
        {
            var result = new TaskCompletionSource<string>();
            m_main.Post(async _ => result.SetResult(await HostCommands.Run(Host, line)), null);
            return result.Task;
        }

        /// <summary>
        /// A module of the stand-in profile (an instance of its own, with the test's edits) opened by StandInHost.Open;
        /// the host calls the bridge on a thread of its own, without a synchronization context.
        /// </summary>
        public static StandInHost Open(CoreFixture core, string moduleFile, Action<ModuleData> edit = null)
        {
            ModuleData data = ModuleData.Load(Path.Combine(Profile, moduleFile));
            data.Identity.InstanceID += "-" + Guid.NewGuid().ToString("N");
            edit?.Invoke(data);
            string file = Path.Combine(Path.GetTempPath(), data.Identity.InstanceID + ".json");
            File.WriteAllText(file, JsonConvert.SerializeObject(data));
            StandInHost host = Task.Run(() => StandInHost.Open(Profile, 1, file)).Result;
            File.Delete(file);
            Restore(core);
            return host.IsSetModule ? host : throw new InvalidOperationException("SetInterfaces failed for " + moduleFile);
        }

        /// <summary>
        /// The bridge's Init replaced the core's host settings: back to those of the core's tests.
        /// </summary>
        private static void Restore(CoreFixture core)
        {
            core?.Core.Init(new Config { Host = "DralaTia", LanguageId = 1033, HostHelpNotificationHandler = core.Help });
        }

        public void Dispose()
        {
            Restore(m_core);
            m_main.Stop();
        }
    }
}

using System.Collections.Generic;
using System.Threading.Tasks;
using BRARAREL.Tests.Part016;
using BRARAREL.Tests.Part021;
using Interop.PSInterfaces;
using Xunit;
using static BRARAREL.Tests.Part021.CoreFixture;

namespace BRARAREL.Tests.Part008
{
    /// <summary>
    /// Chatter detection of the input points and diagnostics of the output points (Points helpers) through the endpoints
    /// of the stand-in profile, on its discrete input/output module DiscreteIOModule.json.
    /// </summary>
    [Collection("Part021")]
    public class PointsTests
    {
        private readonly CoreFixture m_core;

        public PointsTests(CoreFixture core)
        {
            m_core = core;
        }

        private Task<IDictionary<string, object>> Send(ModuleSession device, string type, params object[] endpointsAndParameters)
        {
            return m_core.Send(device.Session, type, Endpoint(endpointsAndParameters));
        }

        [Fact]
        public async Task InputChatter_EnablesAndSetsCountAndTimeAndRefusesToApplyACountOfZero()
        {
            var device = new ModuleSession(m_core, "DiscreteIOModule.json", "{InputPoints}");
            // the host's notice of changed module data, passed on as the bridge's UpdateDirty does
            device.Module.Changed += () => device.Session.UpdateServicesDirty(device.Module.IsDirty);
            var before = await Send(device, "get", "IDP_ChatterEnabled", Endpoint("chNum", new object[] { 0, 1 }));
            await Send(device, "set", "IDP_ChatterEnabled", Endpoint("chNum", new object[] { 0, 1 }, "newValue", new object[] { true, false }));
            await Send(device, "set", "IDP_ChatterCount", Endpoint("chNum", new object[] { 2 }, "newValue", new object[] { 9 }),
                "IDP_ChatterTime", Endpoint("chNum", new object[] { 2 }, "newValue", new object[] { 300 }));
            var got = await Send(device, "get", "IDP_ChatterEnabled", Endpoint("chNum", new object[] { 0, 1 }),
                "IDP_ChatterCount", Endpoint("chNum", new object[] { 0, 2 }), "IDP_ChatterTime", Endpoint("chNum", new object[] { 0, 2 }));

            await Send(device, "set", "IDP_ChatterCount", Endpoint("chNum", new object[] { 0 }, "newValue", new object[] { 0 }));
            Task<IDictionary<string, object>> apply = Send(device, "action", "IDP_Apply", Endpoint());
            IDictionary<string, object> dialog = m_core.NextPush(device.Session, "dialog");
            await m_core.PopupResponse(new Dictionary<string, object> { { "RequestId", dialog["requestId"] }, { "Action", "3" } });

            Assert.Equal(new object[] { false, true }, Values(before, "IDP_ChatterEnabled"));
            Assert.Equal(new object[] { true, false }, Values(got, "IDP_ChatterEnabled"));
            Assert.Equal(new object[] { 2, 9 }, Values(got, "IDP_ChatterCount"));
            Assert.Equal(new object[] { 1000, 300 }, Values(got, "IDP_ChatterTime"));
            Assert.Equal(0, device.Module.ConfigTag.get_Value("Pt01ChatterCount"));
            Assert.Contains("dialog.chatterCountValue0", Newtonsoft.Json.JsonConvert.SerializeObject(dialog));
            Assert.Equal(new object[] { false }, Values(await apply, "IDP_Apply"));
            Assert.True(device.Module.ConfigTag.IsDirty);
        }

        [Fact]
        public async Task OutputDiagnostics_AreEnabledOnlyForTheMatchingModuleOnline()
        {
            var device = new ModuleSession(m_core, "DiscreteIOModule.json", "{OutputPoints}");
            var matching = await Send(device, "get", "ODP_DiagnosticsEnabled", Endpoint());
            device.Module.Data.Device.MajorRevision = 2;
            var mismatched = await Send(device, "get", "ODP_DiagnosticsEnabled", Endpoint());
            device.Module.LanlerixMode = PSLgxMode.PSLanlerixOfflineMode;
            var offline = await Send(device, "get", "ODP_DiagnosticsEnabled", Endpoint());

            Assert.Equal(new object[] { true }, Values(matching, "ODP_DiagnosticsEnabled"));
            Assert.Equal(new object[] { false }, Values(mismatched, "ODP_DiagnosticsEnabled"));
            Assert.Equal(new object[] { false }, Values(offline, "ODP_DiagnosticsEnabled"));
        }

        [Fact]
        public async Task PointDiagnostics_ReadAssemblyRowsAndShowTheRefreshedValues()
        {
            var device = new ModuleSession(m_core, "DiscreteIOModule.json", "{OutputPoints}");
            var table = new object[] { "OB4", "OB4B" };
            var got = await Send(device, "get", "OPD_Value", Endpoint("assembly", new object[] { "OB4", "OB4", table, table },
                    "member", new object[] { "Fault", "NoLoad", "Fault", "Fault" }, "chNum", new object[] { 1, 2, 0, 0 }, "row", new object[] { 0, 0, 1, 2 }),
                "OPD_Supported", Endpoint("assembly", new object[] { table, table }, "member", new object[] { "Fault", "Fault" },
                    "chNum", new object[] { 0, 0 }, "row", new object[] { 1, 2 }),
                "OPD_PointLabel", Endpoint("chNum", new object[] { 3 }));
            device.Module.AssemblyInfos["OB4"].DeviceValues["Fault[1]"] = 0L;
            await Send(device, "action", "OPD_Refresh", Endpoint());
            var refreshed = await Send(device, "get", "OPD_Value", Endpoint("assembly", new object[] { "OB4" }, "member", new object[] { "Fault" },
                "chNum", new object[] { 1 }, "row", new object[] { 0 }));

            Assert.Equal(new object[] { 1L, 1L, 1L, string.Empty }, Values(got, "OPD_Value"));
            Assert.Equal(new object[] { true, false }, Values(got, "OPD_Supported"));
            Assert.Equal(new object[] { "PtNum03" }, Values(got, "OPD_PointLabel"));
            Assert.Equal(new object[] { 0L }, Values(refreshed, "OPD_Value"));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using BRARAREL.Tests.Part016;
using BRARAREL.Tests.Part021;
using Interop.PSInterfaces;
using Xunit;

namespace BRARAREL.Tests.Part019
{
    /// <summary>
    /// The jobs of the common helpers, each through the endpoint requests the page sends for the stand-in device.
    /// </summary>
    [Collection("Part021")]
    public class CommonHelperTests
    {
        private readonly CoreFixture m_core;

        public CommonHelperTests(CoreFixture core)
        {
            m_core = core;
        }

        // The helpers of the opened views compute the module status when they open: a matching module reads matched at once.
        [Fact]
        public async Task ViewOpen_MatchingModuleReadsMatchedOnFirstRead()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Common}");
            device.OpenView("{General}");
            device.OpenView("{DeviceInformation}");

            Assert.Equal(false, await device.Read("CMN_ModuleMismatch"));
            Assert.Equal(false, await device.Read("GEN_ModuleMismatch"));
            Assert.Equal("Match", await device.Read("DI_ModuleIdentity"));
        }

        [Fact]
        public async Task ControllerState_GivesModeStatusAndTheIdentityMismatchText()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Common}", data => data.Device.MajorRevision = 3);

            Assert.Equal(1, Convert.ToInt32(await device.Read("CMN_ModuleIdentity")));
            Assert.Equal(true, await device.Read("CMN_ControllerOnline"));
            Assert.Equal(PSLgxMode.PSLgxMode_Program, await device.Read("CMN_LanlerixMode"));
            Assert.Equal(Interop.ViewServicesInterfaces.PSModuleStatus.PSMS_Running, await device.Read("CMN_ModuleStatus"));
            Assert.Equal(true, await device.Read("CMN_ModuleMismatch"));
            Assert.Equal("mismatchMsg.revisionMismatchMsg", await device.Read("CMN_MismatchMessage"));
        }

        [Fact]
        public async Task Apply_AfterConfirmationsAppliesTheEditedMember()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Common}");
            await device.Set("CFG_Value", "member", "Ch0.Filter", "newValue", 100);

            Task<IDictionary<string, object>> apply = device.Action("CMN_Apply");
            Assert.Equal("dialog.bumpyText", device.Answer("1"));
            Assert.Equal("dialog.inhibitText", device.Answer("6"));

            Assert.Equal(true, ModuleSession.Value(await apply, "CMN_Apply"));
            Assert.False(device.Module.IsDirty);
            Assert.Equal(100, await device.Read("CFG_Value", "member", "Ch0.Filter"));
        }

        [Fact]
        public async Task OkAndCancel_ApplyOrDropTheEditsAndCloseTheAddOn()
        {
            ModuleSession offline = ModuleSession.Open(m_core, "{Common}", data => data.Host.Mode = PSLgxMode.PSLanlerixOfflineMode);
            await offline.Set("CFG_Value", "member", "Ch1.Filter", "newValue", 30);
            Assert.Equal(true, ModuleSession.Value(await offline.Action("CMN_Ok"), "CMN_Ok"));

            ModuleSession other = ModuleSession.Open(m_core, "{Common}");
            await other.Set("CFG_Value", "member", "Ch1.Filter", "newValue", 30);
            await other.Action("CMN_Cancel");

            Assert.True(offline.View.Closed);
            Assert.False(offline.Module.ConfigTag.IsDirty);
            Assert.Equal(30, await offline.Read("CFG_Value", "member", "Ch1.Filter"));
            Assert.True(other.View.Closed);
            Assert.Equal(20, await other.Read("CFG_Value", "member", "Ch1.Filter"));
        }

        [Fact]
        public async Task Topology_GivesPortsAddressesRedundancyAndGateways()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Common}", data => data.Ports[0].Address = "plc-a");

            Assert.Equal("mainFrame.hostname", await device.Read("TOP_UpstreamPortLabel"));
            Assert.Equal("plc-a", await device.Read("TOP_UpstreamPortValue"));
            Assert.Equal("192.168.1.21", await device.Read("TOP_UpstreamPortValueB"));
            Assert.Equal("0", await device.Read("TOP_TitleAddress"));
            Assert.Equal("Local:0", await device.Read("CMN_Title"));
            Assert.Equal("192.168.1.30,192.168.1.31", await device.Read("TOP_RedundantAddresses"));
            Assert.Equal("192.168.1.1 | 192.168.2.1", await device.Read("TOP_RcpGatewayAddresses"));
        }

        [Fact]
        public async Task Safety_LocksWithoutAccessAndGivesTheNetworkNumberText()
        {
            ModuleSession locked = ModuleSession.Open(m_core, "{Common}", data => data.Safety.CanAccess = false);
            ModuleSession open = ModuleSession.Open(m_core, "{Common}");

            DateTime time = new DateTime(1972, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddDays(0x3C1A).AddMilliseconds(0x0203A4F1).ToLocalTime();
            Assert.Equal(true, await locked.Read("SAF_SafetySecured"));
            Assert.Equal(false, await open.Read("SAF_SafetySecured"));
            Assert.Equal("3C1A_0203_A4F1\n" + time.ToString("M/d/yyyy h:mm:ss.fff tt", CultureInfo.InvariantCulture), await open.Read("SAF_NetworkNumber"));
        }

        [Fact]
        public async Task TagMembers_AreReadAndWrittenInConfigurationAndOutputTags()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Common}");
            var set = await device.Set("CFG_Value", "member", "Ch1.Filter", "newValue", 40);
            await device.Set("CFG_Choice", "member", "Ch0.Range", "newValue", "-10..10 V");
            await device.Set("OUT_Value", "member", "O.Ch1Data", "newValue", 7);

            Assert.Equal(true, ModuleSession.Value(set, "CFG_Value", "dirtyState"));
            Assert.Equal(40, await device.Read("CFG_Value", "member", "Ch1.Filter"));
            Assert.Equal("-10..10 V", await device.Read("CFG_Choice", "member", "Ch0.Range"));
            Assert.Equal(2, device.Module.ConfigTag.get_EnumValue("Ch0.Range"));
            Assert.Equal(7, await device.Read("OUT_Value", "member", "O.Ch1Data"));
        }

        [Fact]
        public async Task AssemblyAttributes_AreReadFromTheLastRefresh()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Common}");
            Assert.Equal(12L, await device.Read("ASM_Attribute", "assembly", "Status", "attribute", "Counter"));

            device.Module.AssemblyInfos["Status"].DeviceValues["Counter"] = 13L;
            Assert.Equal(12L, await device.Read("ASM_Attribute", "assembly", "Status", "attribute", "Counter"));
            Assert.Equal(true, ModuleSession.Value(await device.Action("ASM_Refresh", "assembly", "Status"), "ASM_Refresh"));
            Assert.Equal(13L, await device.Read("ASM_Attribute", "assembly", "Status", "attribute", "Counter"));
        }

        [Fact]
        public async Task Converters_TurnEndpointValuesIntoText()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Common}");

            Assert.Equal("value.true", await device.Read("CMN_ControllerOnlineText"));
            Assert.Equal("2.005", await device.Read("CMN_Revision"));
            var choices = (object[])await device.Read("CFG_Choices", "member", "Ch0.Range");
            Assert.Equal(new Dictionary<string, object> { { "value", 2 }, { "label", "-10..10 V" } }, choices[2]);
            Assert.Equal(3, choices.Length);
        }
    }
}

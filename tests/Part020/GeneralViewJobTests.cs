using System.Collections.Generic;
using System.Threading.Tasks;
using BRARAREL.Tests.Part016;
using BRARAREL.Tests.Part021;
using Interop.ModuleServicesInterfaces;
using Interop.PSInterfaces;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARAREL.Tests.Part020
{
    /// <summary>
    /// The jobs of the general pages, each through the endpoint requests the pages send for the stand-in device.
    /// </summary>
    [Collection("Part021")]
    public class GeneralViewJobTests
    {
        private readonly CoreFixture m_core;

        public GeneralViewJobTests(CoreFixture core)
        {
            m_core = core;
        }

        [Fact]
        public async Task Frame_ShowsBannerAndTreeAndAppliesOrCancels()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Frame}", data => data.Host.Mode = PSLgxMode.PSLanlerixOfflineMode);
            device.OpenView("{ModuleDefinition}");
            await device.Set("DT_Name", "newValue", "Pump_3");
            JToken navigation = JToken.FromObject(await m_core.Navigation(new Dictionary<string, object> { { "sessionId", device.Session.SessionId } }));

            Assert.Equal("SI-100, Pump_3", await device.Read("FRM_BannerName"));
            Assert.Equal("Offline", await device.Read("FRM_ConnectionStatus"));
            Assert.Equal("mainFrame.raTree.general", (string)navigation["data"][0]["label"]);
            Assert.Equal(true, await device.Act("FRM_Apply"));
            Assert.Equal("Pump_3", device.Module.Data.Identity.UserName);
            await device.Action("FRM_Cancel");
            Assert.True(device.View.Closed);
        }

        [Fact]
        public async Task ModuleDefinition_AppliesEditsAndRedefinesAfterConfirmation()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{ModuleDefinition}", data => { data.Identity.Role = ModuleRole.ModuleRoleAdapter; data.Host.Mode = PSLgxMode.PSLanlerixOfflineMode; });
            await device.Action("DT_Open");
            await device.Set("DT_MinorRevision", "newValue", 6);
            await device.Set("DT_Keying", "newValue", (int)KeyingID.eExact);
            await device.Set("DT_Address", "newValue", "192.168.1.50");
            await device.Set("DT_ChassisSize", "newValue", 7);

            Assert.Equal("DEVICE_TYPE_NO_CHANGE", await device.Act("DT_Apply"));
            Assert.Equal(6, device.Module.MinorRevision);
            Assert.Equal(KeyingID.eExact, device.Module.KeyingID);
            Assert.Equal("192.168.1.50", device.Module.PortByNumber(1).Address);
            Assert.Equal(7, device.Module.DownstreamBus.Size);

            await device.Set("DT_Series", "newValue", "A");
            Task<object> apply = device.Act("DT_Apply");
            Assert.Equal("dialog.applyChangesText", device.Answer("1"));
            Assert.Equal("DEVICE_TYPE_CHANGED", await apply);
            Assert.Equal(1, device.Module.MajorRevision);
        }

        [Fact]
        public async Task ChangeType_MakesTheModuleTheChosenType()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{ChangeType}", data => data.Host.Mode = PSLgxMode.PSLanlerixOfflineMode);
            await device.Action("CT_ControllerState");
            var types = (object[])await device.Read("CT_TypeList");
            await device.Set("CT_Type", "newValue", 102);

            Assert.Equal("SI-102 Stand-in Module, 16 Channels", ((IDictionary<string, object>)types[1])["label"]);
            Assert.Equal(2, await device.Read("CT_MajorRevision"));
            Assert.Equal(true, await device.Act("CT_Ok"));
            Assert.Equal("SI-102", device.Module.CatalogNumber);
            Assert.Equal(102, device.Module.ProductCode);
        }

        [Fact]
        public async Task Connections_SetRpiCastAndInhibit()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Connection}");
            await device.Set("CON_RPI", "index", 0, "newValue", 12.5);
            await device.Set("CON_Cast", "index", 0, "newValue", 1);
            await device.Set("CON_Inhibit", "newValue", true);

            var connection = (IConnection4)device.Module.get_ConnectionInterface(0);
            Assert.Equal("Standard Data", await device.Read("CON_Name", "index", 0));
            Assert.Equal(12.5, await device.Read("CON_RPI", "index", 0));
            Assert.Equal(12500, connection.RPI);
            Assert.False(connection.EtherNetUnicast);
            Assert.True(device.Module.Inhibit);
            Assert.True(device.Module.IsDirty);
        }

        [Fact]
        public async Task DeviceInformation_ReadsFaultsAndRunsTheDeviceServices()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{DeviceInformation}");
            Assert.Equal(true, await device.Read("DI_Available", "attribute", "Manufacture Date"));
            Assert.Equal(true, await device.Act("DI_Refresh"));

            Assert.Equal("Recoverable", await device.Read("DI_Fault", "kind", "Minor"));
            Assert.Equal("Standby", await device.Read("DI_ProtectionMode"));
            Assert.Equal("2023-01-01", await device.Read("DI_ManufactureDate"));
            Assert.Equal(true, await device.Act("DI_ClearFaults"));
            Assert.Equal("None", await device.Read("DI_Fault", "kind", "Minor"));

            await device.Set("DI_BlinkMinutes", "newValue", 1);
            await device.Set("DI_BlinkSeconds", "newValue", 10);
            Assert.Equal(true, await device.Act("DI_Blink"));
            Assert.Equal(70, device.Module.LedFlashSeconds);
            Task<object> reset = device.Act("DI_Reset");
            device.Answer("1");
            Assert.Equal(true, await reset);
            Assert.Equal(0, device.Module.LedFlashSeconds);
        }

        [Fact]
        public async Task Diagnostics_ReadsAssemblyAttributesOfTheLastRefresh()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Diagnostics}");
            Assert.Equal(12L, await device.Read("DD_Attribute", "assembly", "Status", "attribute", "Counter", "group", 0));

            device.Module.AssemblyInfos["Status"].DeviceValues["Counter"] = 13L;
            await device.Action("DD_Refresh", "assembly", "Status");
            Assert.Equal(13L, await device.Read("DD_Attribute", "assembly", "Status", "attribute", "Counter", "group", 0));
            // group 1 is adapter data; the stand-in module is an end node
            Assert.Equal(string.Empty, await device.Read("DD_Attribute", "assembly", "Status", "attribute", "Counter", "group", 1));
        }

        [Fact]
        public async Task EventTriggers_ReadTriggerAndPatternFromTheOutputData()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{EventTriggers}");
            var triggers = (object[])await device.Read("EV_TriggerList", "eventNumber", 0);

            Assert.Equal(1, await device.Read("EV_Trigger", "eventNumber", 0));
            Assert.Equal(new[] { "No Trigger", "Rising Edge" }, new[] { ((IDictionary<string, object>)triggers[0])["label"], ((IDictionary<string, object>)triggers[1])["label"] });
            Assert.Equal("Pt01", await device.Read("EV_PatternLabel", "eventNumber", 0, "num", 1));
            Assert.Equal(true, await device.Read("EV_PatternParticipate", "eventNumber", 0, "num", 0));
            Assert.Equal(1, await device.Read("EV_PatternTransition", "eventNumber", 0, "num", 1));
        }

        [Fact]
        public async Task SafetyNetworkNumber_ShowsGeneratesAndSetsTheNumber()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{SafetyNetworkNumber}");
            await device.Action("SNN_Open");
            Assert.Equal("3C1A_0203_A4F1", await device.Read("SNN_Number"));
            await device.Action("SNN_Generate");
            Assert.NotEqual("3C1A_0203_A4F1", await device.Read("SNN_Number"));
            Assert.Equal(string.Empty, await device.Read("SNN_Warning"));

            await device.Set("SNN_Format", "newValue", 1);
            await device.Set("SNN_Manual", "newValue", "42");
            Assert.Equal("0004_0000_002A", await device.Read("SNN_Number"));
            Assert.Equal("SNN_SAFETY_UNLOCKED", await device.Act("SNN_Ok"));
            Assert.Equal("40000002A", device.Module.NetworkNumber);

            Task<object> set = device.Act("SNN_Set");
            Assert.Equal("E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.ConfirmMsg", device.Answer("1"));
            Assert.Equal(true, await set);
            Assert.Equal(device.Module.ProposedTUNID, device.Module.AppliedTUNID);
        }

        [Fact]
        public async Task TimeSync_ReadsPtpAndSwitchesItOff()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{TimeSync}");
            Assert.Equal(true, await device.Read("TS_PTPEnabled"));
            Assert.Equal(248, await device.Read("TS_Attribute", "attribute", "LocalClockClass"));
            Assert.Equal("Port A:", await device.Read("TS_PortLabel", "port", 1));
            Assert.Equal("Passive", await device.Read("TS_PortState", "port", 2));

            await device.Action("TS_EnablePTP", "enable", false);
            await device.Action("TS_Refresh");
            Assert.Equal(false, await device.Read("TS_PTPEnabled"));
            Assert.Equal(string.Empty, await device.Read("TS_Attribute", "attribute", "LocalClockClass"));
        }
    }
}

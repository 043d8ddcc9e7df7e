using System.Threading.Tasks;
using BRARAREL.Common.PublicConstants;
using BRARAREL.Tests.Part016;
using BRARAREL.Tests.Part021;
using Xunit;

namespace BRARAREL.Tests.Part018
{
    /// <summary>
    /// The Ethernet adapter pages of the stand-in device (ports A and B), through the endpoints of their views as the
    /// UI requests them.
    /// </summary>
    [Collection("Part021")]
    public class AdapterJobTests
    {
        private readonly CoreFixture m_core;

        public AdapterJobTests(CoreFixture core)
        {
            m_core = core;
        }

        internal static ModuleSession Open(CoreFixture core, string viewType)
        {
            ModuleSession standIn = ModuleSession.Open(core, "{Common}");
            standIn.OpenView(viewType);
            return standIn;
        }

        [Fact]
        public async Task InternetProtocol_SetsAddressAndHostNameOfOnePort()
        {
            ModuleSession standIn = Open(m_core, "{InternetProtocol}");
            await standIn.Set("IP_IPAddress", "portName", "A", "newValue", "192.168.1.50");
            await standIn.Set("IP_HostName", "portName", "A", "newValue", "press7");
            var set = await standIn.Action("IP_Set", "portName", "A");

            Assert.Equal(true, ModuleSession.Value(set, "IP_Set"));
            Assert.Equal(3232235826u, standIn.Module.TcpIp[0].Attribute("IPAddress").Value);
            Assert.Equal("press7", await standIn.Read("IP_HostName", "portName", "A"));
            Assert.Equal("192.168.2.20", await standIn.Read("IP_IPAddress", "portName", "B"));
            Assert.Equal(2, await standIn.Read("IP_Mode", "portName", "B"));
        }

        [Fact]
        public async Task PortConfiguration_SetsSpeedAndEnableOfEachPort()
        {
            ModuleSession standIn = Open(m_core, "{PortConfiguration}");
            await standIn.Set("PC_AutoNegotiate", "portNumber", 0, "newValue", false);
            await standIn.Set("PC_Choice", "portNumber", 0, "attributeName", "Forced_Iface_Speed", "newValue", 10);
            await standIn.Set("PC_Enable", "portNumber", 1, "newValue", false);
            var set = standIn.Action("PC_Set");
            standIn.Answer(Dialogs.YES_VALUE);

            Assert.Equal(true, ModuleSession.Value(await set, "PC_Set"));
            Assert.Equal("10 Mbps", await standIn.Read("PC_Current", "portNumber", 0, "attributeName", "Current_Iface_Speed"));
            Assert.Equal(false, standIn.Module.Links[1].Object.GetRaw("LinkStatus"));
            Assert.Equal(true, await standIn.Read("PC_ResetRequired"));
        }

        [Fact]
        public async Task PortDiagnostics_ResetsTheCountersOfOnePort()
        {
            ModuleSession standIn = Open(m_core, "{PortDiagnostics}");
            await standIn.Action("PDD_ResetCounters", "portNumber", 1);

            Assert.Equal(0u, await standIn.Read("PDD_Counter", "portNumber", 1, "attributeName", "In_Errors"));
            Assert.Equal(2u, await standIn.Read("PDD_Counter", "portNumber", 0, "attributeName", "In_Errors"));
        }

        [Fact]
        public async Task Network_ClearsRapidFaultsAndDisablesTheSupervisor()
        {
            ModuleSession standIn = Open(m_core, "{Network}");
            await standIn.Action("NET_ClearFaults");
            var set = standIn.Set("NET_SupervisorMode", "newValue", false);
            standIn.Answer(Dialogs.YES_VALUE);
            await set;

            Assert.Equal("62070E9F-CC22-474C-B92E-E84491906B8F.DLR", await standIn.Read("NET_NetworkMode"));
            Assert.Equal("Normal", await standIn.Read("NET_Attribute", "attributeName", "Status"));
            Assert.Equal("Ring Node", await standIn.Read("NET_Attribute", "attributeName", "SupervisorStatus"));
            await standIn.Action("NET_DLRInstance", "instance", 2);
            Assert.Equal("Linear", await standIn.Read("NET_Attribute", "attributeName", "Topology"));
        }

        [Fact]
        public async Task DeviceLevelRing_CommitsASupervisorParameterWithinItsRange()
        {
            ModuleSession standIn = Open(m_core, "{DeviceLevelRing}");
            await standIn.Set("DLR_Parameter", "attributeName", "Supervisor_Precedence", "newValue", 200);
            var commit = await standIn.Action("DLR_Commit");

            Assert.Equal(true, ModuleSession.Value(commit, "DLR_Commit"));
            Assert.Equal((byte)200, await standIn.Read("DLR_Parameter", "attributeName", "Supervisor_Precedence"));
            Assert.Equal(200, await standIn.Read("DLR_BeaconIntervalMin"));
            Assert.Equal(500000, await standIn.Read("DLR_BeaconTimeoutMax"));
            Assert.Equal("192.168.1.20", await standIn.Read("DLR_SupervisorAddress"));
        }
    }
}

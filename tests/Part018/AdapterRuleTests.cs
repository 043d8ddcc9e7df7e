using System.Threading.Tasks;
using BRARAREL.Common.PublicConstants;
using BRARAREL.Tests.Part016;
using BRARAREL.Tests.Part021;
using Xunit;

namespace BRARAREL.Tests.Part018
{
    /// <summary>
    /// The checks the adapter pages rest on: addresses, host names, link settings, ring parameters and ring services.
    /// </summary>
    [Collection("Part021")]
    public class AdapterRuleTests
    {
        private readonly CoreFixture m_core;

        public AdapterRuleTests(CoreFixture core)
        {
            m_core = core;
        }

        // the page keeps what the user typed; the port gets 0.0.0.0 for an address that is none, and the set fails
        [Theory]
        [InlineData("IP_IPAddress", "192.168.1.300", "0.0.0.0 is no valid IP address.")]
        [InlineData("IP_HostName", "press_7", "'press_7' is no valid host name.")]
        public async Task InternetProtocol_SetRefusesAnInvalidAddressOrHostName(string endpoint, string value, string message)
        {
            ModuleSession standIn = AdapterJobTests.Open(m_core, "{InternetProtocol}");
            await standIn.Set(endpoint, "portName", "A", "newValue", value);
            var set = standIn.Action("IP_Set", "portName", "A");

            Assert.Equal(message, standIn.Answer(Dialogs.OK_VALUE));
            Assert.Equal(false, ModuleSession.Value(await set, "IP_Set"));
            Assert.Equal(value, await standIn.Read(endpoint, "portName", "A"));
            Assert.Equal(3232235796u, standIn.Module.TcpIp[0].Attribute("IPAddress").Value);
            Assert.Equal("standin1", standIn.Module.TcpIp[0].Attribute("HostName").Value);
        }

        [Fact]
        public async Task InternetProtocol_AddressOtherThanTheModulesIsAMismatchUntilCopied()
        {
            ModuleSession standIn = AdapterJobTests.Open(m_core, "{InternetProtocol}");
            Assert.Equal(false, await standIn.Read("IP_IPMismatch"));

            await standIn.Set("IP_IPAddress", "portName", "A", "newValue", "192.168.1.300");
            Assert.Equal(true, await standIn.Read("IP_IPMismatch"));

            await standIn.Action("IP_CopyIPAddress");
            Assert.Equal(false, await standIn.Read("IP_IPMismatch"));
            Assert.Equal("192.168.1.20", await standIn.Read("IP_IPAddress", "portName", "A"));
        }

        // gigabit links are full duplex: at 1000 Mbps the duplex choice of port B (half) becomes full
        [Fact]
        public async Task PortConfiguration_GigabitSpeedLeavesOnlyFullDuplex()
        {
            ModuleSession standIn = AdapterJobTests.Open(m_core, "{PortConfiguration}");
            await standIn.Set("PC_Choice", "portNumber", 1, "attributeName", "Forced_Iface_Speed", "newValue", 1000);

            var choices = (object[])await standIn.Read("PC_Choices", "portNumber", 1, "attributeName", "Forced_Duplex_Mode");
            Assert.Single(choices);
            Assert.Equal(1, await standIn.Read("PC_Choice", "portNumber", 1, "attributeName", "Forced_Duplex_Mode"));
        }

        [Fact]
        public async Task DeviceLevelRing_CommitRefusesAParameterOutsideItsRange()
        {
            ModuleSession standIn = AdapterJobTests.Open(m_core, "{DeviceLevelRing}");
            await standIn.Set("DLR_Parameter", "attributeName", "Beacon_Interval", "newValue", 50);
            var commit = standIn.Action("DLR_Commit");

            Assert.Equal("Beacon_Interval 50 is outside 200..100000.", standIn.Answer(Dialogs.OK_VALUE));
            Assert.Equal(false, ModuleSession.Value(await commit, "DLR_Commit"));
            Assert.Equal(50, await standIn.Read("DLR_Parameter", "attributeName", "Beacon_Interval"));
            await standIn.Action("DLR_Clear");
            Assert.Equal(400u, await standIn.Read("DLR_Parameter", "attributeName", "Beacon_Interval"));
        }

        // instance 1 is in a rapid fault/restore cycle (no fault to locate)
        [Theory]
        [InlineData(1, "NET_VerifyFaultLocation", "Only the active supervisor of a faulted ring verifies the fault location.")]
        public async Task Network_RingServiceRefusedInTheWrongRingState(int instance, string endpoint, string message)
        {
            ModuleSession standIn = AdapterJobTests.Open(m_core, "{Network}");
            await standIn.Action("NET_DLRInstance", "instance", instance);
            var action = standIn.Action(endpoint);

            Assert.Equal(message, standIn.Answer(Dialogs.OK_VALUE));
            Assert.Equal(false, ModuleSession.Value(await action, endpoint));
        }
    }
}

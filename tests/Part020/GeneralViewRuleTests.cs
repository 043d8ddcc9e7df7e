using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.Tests.Part016;
using BRARAREL.Tests.Part021;
using Interop.PSInterfaces;
using Xunit;

namespace BRARAREL.Tests.Part020
{
    /// <summary>
    /// The rules the general pages rest on: the RPI range, the safety network number format, and the input the pages
    /// refuse.
    /// </summary>
    [Collection("Part021")]
    public class GeneralViewRuleTests
    {
        private readonly CoreFixture m_core;

        public GeneralViewRuleTests(CoreFixture core)
        {
            m_core = core;
        }

        /// <summary>
        /// The error text of a request that the endpoint refused; null when it went through.
        /// </summary>
        private static string Error(IDictionary<string, object> response, string endpoint)
        {
            var values = (IDictionary<string, object[]>)((IDictionary<string, object>)response["values"])[endpoint];
            return values.TryGetValue("errors", out object[] errors) ? errors.FirstOrDefault() as string : null;
        }

        [Fact]
        public async Task Rpi_IsShownInMillisecondsOfTheConnectionsRangeAndStep()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Connection}", data =>
            {
                data.Connections[0].RPIMin = 5000;
                data.Connections[0].RPIResolution = 2500;
            });
            await device.Set("CON_RPI", "index", 0, "newValue", 12.34);

            Assert.Equal("5.0 - 750.0", await device.Read("CON_RPIRange", "index", 0));
            Assert.Equal(2.5, await device.Read("CON_RPIStep", "index", 0));
            Assert.Equal(12340, ((Interop.ModuleServicesInterfaces.IConnection2)device.Module.get_ConnectionInterface(0)).RPI);
            Assert.Equal(12.3, await device.Read("CON_RPI", "index", 0));
        }

        [Fact]
        public async Task SafetyNetworkNumber_TakesHexWithPrefixAndSeparatorsAndRejectsOtherText()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{SafetyNetworkNumber}");
            await device.Action("SNN_Open");

            await device.Set("SNN_Number", "newValue", "16#0004_0000_002A");
            Assert.Equal("0004_0000_002A", await device.Read("SNN_Number"));
            Assert.Equal("42", await device.Read("SNN_Manual"));
            await device.Set("SNN_Number", "newValue", "12G4");
            Assert.Equal("0004_0000_002A", await device.Read("SNN_Number"));
            await device.Set("SNN_Manual", "newValue", "10000");
            Assert.Equal("E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.UnrecognizedMessage", await device.Read("SNN_Warning"));

            await device.Set("SNN_Manual", "newValue", "0");
            Task<object> ok = device.Act("SNN_Ok");
            Assert.Equal("E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.InvalidNumberMsg", device.Answer("1"));
            Assert.Equal("SNN_INVALID", await ok);
            Assert.Equal("3C1A0203A4F1", device.Module.NetworkNumber);
        }

        [Fact]
        public async Task InputThePagesRefuse_LeavesTheModuleAsItWas()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{ModuleDefinition}", data => data.Host.Mode = PSLgxMode.PSLanlerixOfflineMode);
            device.OpenView("{Connection}");
            device.OpenView("{ChangeType}");

            var choice = await device.Set("DT_AttributeValue", "index", 2, "newValue", "7");
            var cast = await device.Set("CON_Cast", "index", 0, "newValue", 0);
            await device.Action("CT_ControllerState");
            await device.Set("CT_MajorRevision", "newValue", 5);
            Task<object> changeType = device.Act("CT_Ok");

            Assert.Equal("dialog.changeTypeFailed", device.Answer("1", "title"));
            Assert.Equal(false, await changeType);
            Assert.Equal("-1 is no choice of Counters.", Error(choice, "DT_AttributeValue"));
            Assert.Equal("1", await device.Read("DT_AttributeValue", "index", 2));
            Assert.Equal("Invalid connection type:0", Error(cast, "CON_Cast"));
            Assert.Equal(2, await device.Read("CON_Cast", "index", 0));
            Assert.Equal("SI-100", device.Module.CatalogNumber);
        }

        [Fact]
        public async Task DeviceServices_NeedTheConfiguredModuleInTheSlot()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{DeviceInformation}", data => data.Device.ProductCode = 101);
            Task<object> clear = device.Act("DI_ClearFaults");

            Assert.Equal("dialog.moduleMismatch", device.Answer("1", "title"));
            Assert.Equal(false, await clear);
            Assert.Equal("Recoverable", await device.Read("DI_Fault", "kind", "Minor"));
        }

        [Fact]
        public async Task ResetModule_ReportsAFailedResetAsNotDone()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{DeviceInformation}", data => data.Device = null);
            Task<object> reset = device.Act("DI_Reset");

            Assert.Equal("dialog.resetModule", device.Answer("1", "title"));
            Assert.Equal("dialog.executionFailed", device.Answer("1", "title"));
            Assert.Equal(false, await reset);
        }

        [Theory]
        [InlineData("EtherNet/IP")]
        [InlineData("DeviceNet")]
        public async Task SafetyNetworkNumber_IsSetWithAnEmptySafetyNodeAddress(string networkType)
        {
            ModuleSession device = ModuleSession.Open(m_core, "{SafetyNetworkNumber}", data =>
            {
                data.Safety.SafetyNodeAddress = string.Empty;
                data.Safety.SNNType = networkType;
            });
            await device.Action("SNN_Open");
            Assert.Equal("E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.InvalidAddressTitle", device.Answer("1", "title"));

            Task<object> set = device.Act("SNN_Set");
            Assert.Equal("E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.ConfirmMsg", device.Answer("1"));
            Assert.Equal(true, await set);
            Assert.Equal(device.Module.ProposedTUNID, device.Module.AppliedTUNID);
        }
    }
}

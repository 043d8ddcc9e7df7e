using System.Collections.Generic;
using System.Threading.Tasks;
using BRARAREL.Tests.Part021;
using Interop.PSInterfaces;
using Xunit;
using static BRARAREL.Tests.Part021.CoreFixture;

namespace BRARAREL.Tests.Part016
{
    /// <summary>
    /// Channel configuration of the IE2CH, IF4U and OE2CIH modules (WelraVo helpers) through the endpoints of the
    /// stand-in profile, on the modules WelraVo*Module.json (configuration and data tags held by the host's module).
    /// </summary>
    [Collection("Part021")]
    public class WelraVoTests
    {
        private readonly CoreFixture m_core;

        public WelraVoTests(CoreFixture core)
        {
            m_core = core;
        }

        private Task<IDictionary<string, object>> Send(ModuleSession device, string type, params object[] endpointsAndParameters)
        {
            return m_core.Send(device.Session, type, Endpoint(endpointsAndParameters));
        }

        [Fact]
        public async Task IE2CH_SetsAlarmsAndUnitsAndWarnsWhenUnlatchingOffline()
        {
            var device = new ModuleSession(m_core, "WelraVoIE2CHModule.json", "{Channels}");
            await Send(device, "set", "IE2_AlarmDisable", Endpoint("chNum", new object[] { 0 }, "newValue", new object[] { true }),
                "IE2_EngineeringUnit", Endpoint("chNum", new object[] { 1 }, "newValue", new object[] { "degC" }));
            var got = await Send(device, "get", "IE2_AlarmDisable", Endpoint("chNum", new object[] { 0, 1 }),
                "IE2_EngineeringUnit", Endpoint("chNum", new object[] { 0, 1 }), "IE2_AlarmHeader", Endpoint("chNum", new object[] { 1 }));
            var unlatched = await Send(device, "action", "IE2_Unlatch", Endpoint("chNum", new object[] { 1 }));
            device.Module.LanlerixMode = PSLgxMode.PSLanlerixOfflineMode;
            await Send(device, "action", "IE2_Unlatch", Endpoint("chNum", new object[] { 0 }));
            IDictionary<string, object> dialog = m_core.NextPush(device.Session, "dialog");
            await m_core.PopupResponse(new Dictionary<string, object> { { "RequestId", dialog["requestId"] }, { "Action", "3" } });

            Assert.Equal(new object[] { true, true }, Values(got, "IE2_AlarmDisable"));
            Assert.Equal(new object[] { "mA", "degC" }, Values(got, "IE2_EngineeringUnit"));
            Assert.Equal(new object[] { "Ch1" }, Values(got, "IE2_AlarmHeader"));
            Assert.Equal(200, unlatched["status"]);
            Assert.Contains("could not be unlatched", Newtonsoft.Json.JsonConvert.SerializeObject(dialog));
        }

        [Fact]
        public async Task IF4U_SetsInputAndSensorTypesAndKeepsAnInvalidRange()
        {
            var device = new ModuleSession(m_core, "WelraVoIF4UModule.json", "{Channels}");
            await Send(device, "set", "IF4_InputType", Endpoint("chNum", new object[] { 0 }, "newValue", new object[] { 0 }),
                "IF4_SensorType", Endpoint("chNum", new object[] { 1 }, "newValue", new object[] { 5 }));
            await Send(device, "set", "IF4_InputRange", Endpoint("chNum", new object[] { 0, 0 }, "newValue", new object[] { 3, 25 }));
            var got = await Send(device, "get", "IF4_InputType", Endpoint("chNum", new object[] { 0, 1, 2 }), "IF4_InputRange", Endpoint("chNum", new object[] { 0 }),
                "IF4_SensorType", Endpoint("chNum", new object[] { 1, 2 }), "IF4_SensorTypeDisabled", Endpoint("chNum", new object[] { 0, 1 }),
                "IF4_TemperatureUnitsList", Endpoint("chNum", new object[] { 2 }), "IF4_TemperatureUnitsDisabled", Endpoint("chNum", new object[] { 0, 2 }));

            Assert.Equal(new object[] { 0, 13, 9 }, Values(got, "IF4_InputType"));
            Assert.Equal(new object[] { 3 }, Values(got, "IF4_InputRange"));
            Assert.Equal(new object[] { 5, 1 }, Values(got, "IF4_SensorType"));
            Assert.Equal(new object[] { true, false }, Values(got, "IF4_SensorTypeDisabled"));
            Assert.Equal(new[] { "°C", "°F" }, Values(got, "IF4_TemperatureUnitsList")[0]);
            Assert.Equal(new object[] { true, false }, Values(got, "IF4_TemperatureUnitsDisabled"));
        }

        [Fact]
        public async Task OE2CIH_SetsHartRangeAndFaultActionAndKeepsAnInvalidAction()
        {
            var device = new ModuleSession(m_core, "WelraVoOE2CIHModule.json", "{Channels}");
            await Send(device, "set", "OE2_HARTEnable", Endpoint("chNum", new object[] { 0 }, "newValue", new object[] { false }),
                "OE2_OutputRange", Endpoint("chNum", new object[] { 1 }, "newValue", new object[] { true }),
                "OE2_FaultAction", Endpoint("chNum", new object[] { 0, 1 }, "newValue", new object[] { 3, 7 }));
            var got = await Send(device, "get", "OE2_HARTEnable", Endpoint("chNum", new object[] { 0, 1 }), "OE2_OutputRange", Endpoint("chNum", new object[] { 0, 1 }),
                "OE2_FaultAction", Endpoint("chNum", new object[] { 0, 1 }), "OE2_FaultValueDisabled", Endpoint("chNum", new object[] { 0, 1 }),
                "OE2_ProgramValueDisabled", Endpoint("chNum", new object[] { 0, 1 }));

            Assert.Equal(new object[] { false, false }, Values(got, "OE2_HARTEnable"));
            Assert.Equal(new object[] { false, true }, Values(got, "OE2_OutputRange"));
            Assert.Equal(new object[] { 3, 1 }, Values(got, "OE2_FaultAction"));
            Assert.Equal(new object[] { false, true }, Values(got, "OE2_FaultValueDisabled"));
            Assert.Equal(new object[] { true, false }, Values(got, "OE2_ProgramValueDisabled"));
        }
    }
}

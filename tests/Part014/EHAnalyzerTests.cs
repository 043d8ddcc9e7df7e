using System.Collections.Generic;
using System.Threading.Tasks;
using Interop.PSInterfaces;
using BRARAREL.Tests.Part016;
using BRARAREL.Tests.Part021;
using Xunit;
using static BRARAREL.Tests.Part021.CoreFixture;

namespace BRARAREL.Tests.Part014
{
    /// <summary>
    /// The analyser pages (EHAnalyzerHelper) through the endpoints of the stand-in profile, on its module
    /// EHAnalyzerModule.json (values held by the host's module in memory).
    /// </summary>
    [Collection("Part021")]
    public class EHAnalyzerTests
    {
        private readonly CoreFixture m_core;

        public EHAnalyzerTests(CoreFixture core)
        {
            m_core = core;
        }

        private ModuleSession Open(string viewType) => new ModuleSession(m_core, "EHAnalyzerModule.json", viewType);

        private Task<IDictionary<string, object>> Send(ModuleSession device, string type, params object[] endpointsAndParameters)
        {
            return m_core.Send(device.Session, type, Endpoint(endpointsAndParameters));
        }

        /// <summary>Answers the next popup of the session with OK and gives its message.</summary>
        private async Task<string> AnswerPopup(ModuleSession device)
        {
            IDictionary<string, object> dialog = m_core.NextPush(device.Session, "dialog");
            await m_core.PopupResponse(new Dictionary<string, object> { { "RequestId", dialog["requestId"] }, { "Action", "3" } });
            return Newtonsoft.Json.JsonConvert.SerializeObject(dialog);
        }

        [Fact]
        public async Task Regulator_SetsTheSetpointAndRefusesAValueOutOfRange()
        {
            ModuleSession device = Open("{Regulator}");
            await Send(device, "set", "REG_Value", Endpoint("attributeId", new object[] { 5 }, "newValue", new object[] { "8.25" }));
            var set = await Send(device, "action", "REG_Set", Endpoint("attributeId", new object[] { 5 }));
            await Send(device, "set", "REG_Value", Endpoint("attributeId", new object[] { 6 }, "newValue", new object[] { "12000" }));
            Task<IDictionary<string, object>> refused = Send(device, "action", "REG_Set", Endpoint("attributeId", new object[] { 6 }));
            string popup = await AnswerPopup(device);
            var got = await Send(device, "get", "REG_Value", Endpoint("attributeId", new object[] { 5, 6 }));

            Assert.Equal(new object[] { true }, Values(set, "REG_Set"));
            Assert.Equal(new object[] { false }, Values(await refused, "REG_Set"));
            Assert.Contains("Xp range minimum=0.000001  maximum = 9999.0", popup);
            Assert.Equal(new object[] { 8.25f, 2.5f }, Values(got, "REG_Value"));
        }
        [Fact]
        public async Task Regulator_RefusesAnXpOfZeroAndATextThatIsNoNumber()
        {
            ModuleSession device = Open("{Regulator}");
            await Send(device, "set", "REG_Value", Endpoint("attributeId", new object[] { 6 }, "newValue", new object[] { "0" }));
            Task<IDictionary<string, object>> zero = Send(device, "action", "REG_Set", Endpoint("attributeId", new object[] { 6 }));
            string zeroPopup = await AnswerPopup(device);
            await Send(device, "set", "REG_Value", Endpoint("attributeId", new object[] { 5 }, "newValue", new object[] { "abc" }));
            Task<IDictionary<string, object>> text = Send(device, "action", "REG_Set", Endpoint("attributeId", new object[] { 5 }));
            string textPopup = await AnswerPopup(device);
            var got = await Send(device, "get", "REG_Value", Endpoint("attributeId", new object[] { 5, 6 }));

            Assert.Equal(new object[] { false }, Values(await zero, "REG_Set"));
            Assert.Contains("Xp range minimum=0.000001  maximum = 9999.0", zeroPopup);
            Assert.Equal(new object[] { false }, Values(await text, "REG_Set"));
            Assert.Contains("Tn Tv Setpoint range minimum=0.0  maximum = 9999.0", textPopup);
            Assert.Equal(new object[] { 7.5f, 2.5f }, Values(got, "REG_Value"));
        }

        [Fact]
        public async Task RemoteControl_RequestsModeManualActionAndAbort()
        {
            ModuleSession device = Open("{RemoteControl}");
            await Send(device, "set", "RC_ModeChange", Endpoint("newValue", new object[] { 1 }), "RC_Manual", Endpoint("newValue", new object[] { 2 }),
                "RC_Abort", Endpoint("newValue", new object[] { true }));
            var sent = await Send(device, "action", "RC_SetMode", Endpoint(), "RC_SetManual", Endpoint(), "RC_SetAbort", Endpoint());
            var got = await Send(device, "get", "RC_ModeChange", Endpoint(), "RC_Manual", Endpoint(), "RC_Abort", Endpoint(), "RC_ActionState", Endpoint());
            await Send(device, "set", "RC_ModeChange", Endpoint("newValue", new object[] { 70000 }));
            Task<IDictionary<string, object>> refused = Send(device, "action", "RC_SetMode", Endpoint());
            string popup = await AnswerPopup(device);

            Assert.Equal(new object[] { true }, Values(sent, "RC_SetAbort"));
            Assert.Equal(new object[] { 1 }, Values(got, "RC_ModeChange"));
            Assert.Equal(new object[] { 2 }, Values(got, "RC_Manual"));
            Assert.Equal(new object[] { true }, Values(got, "RC_Abort"));
            Assert.Equal(new object[] { "Measurement in progress" }, Values(got, "RC_ActionState"));
            Assert.Equal(new object[] { false }, Values(await refused, "RC_SetMode"));
            Assert.Contains("Error setting Mode Change Request attribute in device.", popup);
        }

        [Fact]
        public async Task AnalyserInformation_ShowsTheDevicesStateAndNothingOffline()
        {
            ModuleSession device = Open("{AnalyserInformation}");
            var online = await Send(device, "get", "AI_Value", Endpoint("attributeId", new object[] { 14, 15, 12, 38, 2, 16 }));
            device.Module.LanlerixMode = PSLgxMode.PSLanlerixOfflineMode;
            var offline = await Send(device, "get", "AI_Value", Endpoint("attributeId", new object[] { 14 }), "AI_RefreshDisabled", Endpoint());

            Assert.Equal(new object[] { "Fieldbus", "Rinse hoses", "HW 2.01", "24.50", "°C", 12 }, Values(online, "AI_Value"));
            Assert.Equal(new object[] { string.Empty }, Values(offline, "AI_Value"));
            Assert.Equal(new object[] { true }, Values(offline, "AI_RefreshDisabled"));
        }

        [Fact]
        public async Task AnalyserInformation_ShowsAnActivityTimeAbove21()
        {
            ModuleSession device = new ModuleSession(m_core, "EHAnalyzerModule.json", "{AnalyserInformation}",
                data => data.Cip.Attributes["787/1/16"].Value = 300);
            var got = await Send(device, "get", "AI_Value", Endpoint("attributeId", new object[] { 16 }));

            Assert.Equal(new object[] { 300 }, Values(got, "AI_Value"));
        }

        [Fact]
        public async Task Measurement_WritesTheSettingsAndRefusesTooManyRetries()
        {
            ModuleSession device = Open("{AnalyserMeasurement}");
            await Send(device, "set", "AM_Index", Endpoint("newValue", new object[] { 7 }), "AM_Dilution", Endpoint("newValue", new object[] { 2.5 }),
                "AM_CalFactor", Endpoint("newValue", new object[] { 1.25 }));
            var applied = await Send(device, "action", "AM_Apply", Endpoint());
            await Send(device, "set", "AM_CalRetries", Endpoint("newValue", new object[] { 5 }));
            Task<IDictionary<string, object>> refused = Send(device, "action", "AM_Apply", Endpoint());
            string popup = await AnswerPopup(device);
            var got = await Send(device, "get", "AM_Index", Endpoint(), "AM_Dilution", Endpoint(), "AM_CalFactor", Endpoint(), "AM_CalRetries", Endpoint(),
                "AM_ListEntry", Endpoint("index", new object[] { 1, 2 }));

            Assert.Equal(new object[] { true }, Values(applied, "AM_Apply"));
            Assert.Equal(new object[] { false }, Values(await refused, "AM_Apply"));
            Assert.Contains("Calibration Retries", popup);
            Assert.Equal(new object[] { 7 }, Values(got, "AM_Index"));
            Assert.Equal(new object[] { 2.5f }, Values(got, "AM_Dilution"));
            Assert.Equal(new object[] { 1.25f }, Values(got, "AM_CalFactor"));
            Assert.Equal(new object[] { 2f }, Values(got, "AM_CalRetries"));
            Assert.Equal(new object[] { "2024-03-05 06:00 4.12 mg/l", "2024-03-05 05:00 4.07 mg/l" }, Values(got, "AM_ListEntry"));
        }

        [Fact]
        public async Task Measurement_RefusesZeroRetries()
        {
            ModuleSession device = Open("{AnalyserMeasurement}");
            await Send(device, "set", "AM_CalRetries", Endpoint("newValue", new object[] { 0 }));
            Task<IDictionary<string, object>> refused = Send(device, "action", "AM_Apply", Endpoint());
            string popup = await AnswerPopup(device);
            var got = await Send(device, "get", "AM_CalRetries", Endpoint());

            Assert.Equal(new object[] { false }, Values(await refused, "AM_Apply"));
            Assert.Contains("min = 1  max = 3", popup);
            Assert.Equal(new object[] { 2f }, Values(got, "AM_CalRetries"));
        }

        [Fact]
        public async Task Measurement_ShowsTheWrittenOffset()
        {
            ModuleSession device = new ModuleSession(m_core, "EHAnalyzerModule.json", "{AnalyserMeasurement}",
                data => data.Cip.Attributes["787/1/10"] = new HostModule.ModuleCipAttribute { Name = "MeasurementOffset", Type = "REAL_BYTES", Value = 0 });
            await Send(device, "set", "AM_Offset", Endpoint("newValue", new object[] { 1.5 }));
            var applied = await Send(device, "action", "AM_Apply", Endpoint());
            var got = await Send(device, "get", "AM_Offset", Endpoint());

            Assert.Equal(new object[] { true }, Values(applied, "AM_Apply"));
            Assert.Equal(new object[] { 1.5f }, Values(got, "AM_Offset"));
        }

        [Fact]
        public async Task CurrentOutputs_ShowValuesUnitsAndStatusOfEachOutput()
        {
            ModuleSession device = Open("{CurrentOutputs}");
            var got = await Send(device, "get", "CO_ProcessValue", Endpoint("output", new object[] { 1, 2 }), "CO_ProcessUnit", Endpoint("output", new object[] { 1, 2 }),
                "CO_ProcessStatus", Endpoint("output", new object[] { 1, 2 }), "CO_Current", Endpoint("output", new object[] { 1, 2 }));

            Assert.Equal(new object[] { "7.2500", "0.5000" }, Values(got, "CO_ProcessValue"));
            Assert.Equal(new object[] { "mg/l", "mS/cm" }, Values(got, "CO_ProcessUnit"));
            Assert.Equal(new object[] { "Good:OK", "unknown" }, Values(got, "CO_ProcessStatus"));
            Assert.Equal(new object[] { "12.5000", "4.7500" }, Values(got, "CO_Current"));
        }

        [Fact]
        public async Task DeviceInfo_ShowsNameOrderCodeAndSerialNumbers()
        {
            ModuleSession device = Open("{DeviceInfo}");
            var got = await Send(device, "get", "DI_Name", Endpoint(), "DI_Tag", Endpoint(), "DI_OrderCode", Endpoint(), "DI_SerialDevice", Endpoint(),
                "DI_ModuleInSlot1", Endpoint(), "DI_ModuleInSlot2", Endpoint());

            Assert.Equal(new object[] { "Liquiline System CA80" }, Values(got, "DI_Name"));
            Assert.Equal(new object[] { "AN-TANK-3" }, Values(got, "DI_Tag"));
            Assert.Equal(new object[] { "CA80NO-AAA1" }, Values(got, "DI_OrderCode"));
            Assert.Equal(new object[] { "T40012A0901" }, Values(got, "DI_SerialDevice"));
            Assert.Equal(new object[] { "M2-5502" }, Values(got, "DI_ModuleInSlot1"));
            Assert.Equal(new object[] { string.Empty }, Values(got, "DI_ModuleInSlot2"));
        }

        [Fact]
        public async Task Sampler_SetsVolumeAndCommandAndWarnsOfATooSmallVolume()
        {
            ModuleSession device = Open("{Sampler}");
            await Send(device, "set", "SMP_Volume", Endpoint("newValue", new object[] { "150" }),
                "SMP_Manual", Endpoint("attributeName", new object[] { "ManSamplingCommand" }, "newValue", new object[] { 1 }));
            var applied = await Send(device, "action", "SMP_Apply", Endpoint("attributeName", new object[] { "ManSamplingVolumePersist", "ManSamplingCommand" },
                "attributeId", new object[] { 20, 21 }));
            var got = await Send(device, "get", "SMP_Volume", Endpoint(), "SMP_Manual", Endpoint("attributeName", new object[] { "ManSamplingCommand" }),
                "SMP_Type", Endpoint("attributeId", new object[] { 1, 2 }, "attributeName", new object[] { "SamplingState", "SamplingTechnique" }),
                "SMP_Real", Endpoint("attributeId", new object[] { 7 }, "attributeName", new object[] { "SamplingvolumeVacuum" }), "SMP_LastSampling", Endpoint());
            await Send(device, "set", "SMP_Volume", Endpoint("newValue", new object[] { "10" }));
            Task<IDictionary<string, object>> warned = Send(device, "action", "SMP_Apply", Endpoint("attributeName", new object[] { "ManSamplingVolumePersist" },
                "attributeId", new object[] { 20 }));
            string popup = await AnswerPopup(device);

            Assert.Equal(new object[] { true, true }, Values(applied, "SMP_Apply"));
            Assert.Equal(new object[] { 150 }, Values(got, "SMP_Volume"));
            Assert.Equal(new object[] { 1 }, Values(got, "SMP_Manual"));
            Assert.Equal(new object[] { "Sampling", "Vacuum" }, Values(got, "SMP_Type"));
            Assert.Equal(new object[] { "200" }, Values(got, "SMP_Real"));
            Assert.Equal(new object[] { "2024-03-05 06:30:15" }, Values(got, "SMP_LastSampling"));
            Assert.Equal(new object[] { false }, Values(await warned, "SMP_Apply"));
            Assert.Contains("Sample volume range  minimum = 20 mL", popup);
        }

        [Fact]
        public async Task Sampler_KeepsTheVolumeWhenATooSmallOneIsRefused()
        {
            ModuleSession device = Open("{Sampler}");
            await Send(device, "set", "SMP_Volume", Endpoint("newValue", new object[] { "150" }));
            var applied = await Send(device, "action", "SMP_Apply", Endpoint("attributeName", new object[] { "ManSamplingVolumePersist" },
                "attributeId", new object[] { 20 }));
            await Send(device, "set", "SMP_Volume", Endpoint("newValue", new object[] { "10" }));
            Task<IDictionary<string, object>> warned = Send(device, "action", "SMP_Apply", Endpoint("attributeName", new object[] { "ManSamplingVolumePersist" },
                "attributeId", new object[] { 20 }));
            string popup = await AnswerPopup(device);
            var refused = await warned;
            var got = await Send(device, "get", "SMP_Volume", Endpoint());

            Assert.Equal(new object[] { true }, Values(applied, "SMP_Apply"));
            Assert.Equal(new object[] { false }, Values(refused, "SMP_Apply"));
            Assert.Contains("Sample volume range  minimum = 20 mL", popup);
            Assert.Equal(new object[] { 150 }, Values(got, "SMP_Volume"));
        }

        [Fact]
        public async Task Sensor_ShowsTheSensorAndSetsTheDataSetOfTheActiveType()
        {
            ModuleSession device = Open("{Sensor}");
            var got = await Send(device, "get", "SEN_Tag", Endpoint("instance", new object[] { 1 }, "device", new object[] { "CA80" }),
                "SEN_InitialOperation", Endpoint("instance", new object[] { 1 }, "device", new object[] { "CA80" }),
                "SEN_ActiveType", Endpoint("instance", new object[] { 2 }, "device", new object[] { "CM44" }));
            var enabled = await Send(device, "get", "SEN_Enabled", Endpoint("attributeName", new object[] { "SensorTurbid", "SensorNitrate" }));
            await Send(device, "set", "SEN_Turbidity", Endpoint("newValue", new object[] { 4 }));
            await Send(device, "action", "SEN_Apply", Endpoint("instance", new object[] { 2 }, "device", new object[] { "CM44" }));
            var set = await Send(device, "get", "SEN_Turbidity", Endpoint("instance", new object[] { 2, 2 }, "device", new object[] { "CM44", "XYZ" }),
                "SEN_Nitrate", Endpoint("instance", new object[] { 1 }, "device", new object[] { "CA80" }));

            Assert.Equal(new object[] { "NO3-INLET" }, Values(got, "SEN_Tag"));
            Assert.Equal(new object[] { "2023-01-01" }, Values(got, "SEN_InitialOperation"));
            Assert.Equal(new object[] { "TU" }, Values(got, "SEN_ActiveType"));
            Assert.Equal(new object[] { true, false }, Values(enabled, "SEN_Enabled"));
            Assert.Equal(new object[] { 4, -1 }, Values(set, "SEN_Turbidity"));
            Assert.Equal(new object[] { 1 }, Values(set, "SEN_Nitrate"));
        }
    }
}

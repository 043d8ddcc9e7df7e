using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.Common.Base;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Models.DeviceView;
using BRARAREL.Common.PopupMessage;
using Newtonsoft.Json.Linq;
using Xunit;
using static BRARAREL.Tests.Part021.CoreFixture;

namespace BRARAREL.Tests.Part021
{
    /// <summary>
    /// The core's jobs, through the functions the server calls with the UI's requests.
    /// </summary>
    [Collection("Part021")]
    public class WebTechUDCWrapperTests
    {
        private readonly CoreFixture m_core;

        public WebTechUDCWrapperTests(CoreFixture core)
        {
            m_core = core;
        }

        [Fact]
        public async Task OpenSession_ReadsDeviceIdentityThroughFrameModule()
        {
            ISession14 session = m_core.Open();
            var response = await m_core.Send(session, "get", Endpoint("NAV_VendorID", Endpoint(), "NAV_ProductCode", Endpoint()));

            Assert.Equal(1, Values(response, "NAV_VendorID")[0]);
            Assert.Equal(100, Values(response, "NAV_ProductCode")[0]);
            Assert.Contains("WTUDCmodule", session.Startpoints.Keys);
        }

        [Fact]
        public async Task GetSetAction_ReachTheHelperWithDirtyState()
        {
            ISession14 session = m_core.Open();
            var got = await m_core.Send(session, "get", Endpoint("TST_Counter", Endpoint(), "TST_Channel", Endpoint("channel", new object[] { 0, 1 })));
            var set = await m_core.Send(session, "set", Endpoint("TST_Counter", Endpoint("newValue", new object[] { 9 })));
            var action = await m_core.Send(session, "action", Endpoint("TST_Reset", Endpoint()));

            Assert.Equal(new object[] { 7 }, Values(got, "TST_Counter"));
            Assert.Equal(new object[] { false }, Values(got, "TST_Counter", "dirtyState"));
            Assert.Equal(new object[] { 1.5, 2.5 }, Values(got, "TST_Channel"));
            Assert.Equal(new object[] { true }, Values(set, "TST_Counter", "dirtyState"));
            Assert.Equal(new object[] { 9 }, Values(action, "TST_Reset", "previous"));
        }

        [Fact]
        public async Task HeldBackSetOfTwoEndpoints_ReachesTheHelperOnlyWhenSent()
        {
            ISession14 session = m_core.Open();
            await m_core.Send(session, "get", Endpoint("TST_Counter", Endpoint()));
            var helper = (TestHelper)session.Startpoints["Test"];
            await m_core.Send(session, "set", Endpoint("TST_Counter", Endpoint("newValue", new object[] { 9 }),
                "TST_Channel", Endpoint("channel", new object[] { 1 }, "newValue", new object[] { 3.5 })),
                new Dictionary<string, object> { { "sendRequest", false } });
            var held = new object[] { helper.Counter, helper.GetValue(1) };
            await session.DataExternallyChanged();

            Assert.Equal(new object[] { 7, 2.5 }, held);
            Assert.Equal(new object[] { 9, 3.5 }, new object[] { helper.Counter, helper.GetValue(1) });
        }

        [Fact]
        public async Task Event_PushesTheChangedValueOfARequestedEndpoint()
        {
            ISession14 session = m_core.Open();
            await m_core.Send(session, "get", Endpoint("TST_Counter", Endpoint()));
            await m_core.Send(session, "action", Endpoint("TST_Reset", Endpoint()));

            var update = (IDictionary<string, object>)m_core.NextPush(session, "update")["data"];
            Assert.Equal(new object[] { 0 }, ((IDictionary<string, object>)((IDictionary<string, object>)update)["TST_Counter"])["value"]);
        }

        [Fact]
        public async Task DeviceImage_WithAnUpperCaseExtensionIsSent()
        {
            string profile = Path.Combine(Path.GetTempPath(), "Part021UpperCaseImage");
            Directory.CreateDirectory(profile);
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part021", "Profile");
            File.Copy(Path.Combine(source, "DeviceImage.svg"), Path.Combine(profile, "DeviceImage.SVG"), true);
            File.WriteAllText(Path.Combine(profile, "TestDevice.DV.xml"),
                File.ReadAllText(Path.Combine(source, "TestDevice.DV.xml")).Replace("DeviceImage.svg", "DeviceImage.SVG"));
            var session = (ISession14)m_core.Core.OpenSession(null, new AddonDeviceView(Path.Combine(profile, "TestDevice.DV.xml")), "1", "7", "100", new Startpoint[] { new TestFrame() });

            var response = await m_core.Send(session, "get", Endpoint("WTUDC_DeviceImage", Endpoint()));

            Assert.StartsWith("data:image/svg+xml;base64,", (string)Values(response, "WTUDC_DeviceImage")[0]);
        }

        [Fact]
        public async Task Navigation_GivesTheTreeOfTheDevicesViewSet()
        {
            ISession14 session = m_core.Open();
            // as the server hands it to the UI: JSON
            JToken navigation = JToken.FromObject(await m_core.Navigation(new Dictionary<string, object> { { "sessionId", session.SessionId } }));

            Assert.Equal("mainFrame.raTree.general", (string)navigation["data"][0]["label"]);
            JToken view = navigation["data"][0]["children"][0];
            Assert.Equal("{Main}", (string)view["viewId"]);
            Assert.Contains("channel", (string)view["viewParameters"]);
        }

        [Fact]
        public async Task ViewDefinition_IsTheGeneratedViewFileAsJson()
        {
            ISession14 session = m_core.Open();
            var json = JObject.Parse((string)await m_core.ViewDefinition(new Dictionary<string, object> { { "sessionId", session.SessionId }, { "viewId", "Main" } }));

            Assert.Equal("{Main}", (string)json["info"]["typeId"]);
            Assert.Equal("TST_Reset", (string)json["actions"]["InitViewActionAction1_0"]["value"]);
        }

        [Fact]
        public async Task Help_IsFoundInHelpDefinitionThenInContextList()
        {
            ISession14 session = m_core.Open();
            await m_core.Send(session, "action", Endpoint("WTUDC_Help", Endpoint("helpId", new object[] { "main" })));
            await m_core.Send(session, "action", Endpoint("WTUDC_Help", Endpoint("helpId", new object[] { "diagnostics" })));

            Assert.True(m_core.Help.Opened.TryTake(out string hdHelp, 10000));
            Assert.True(m_core.Help.Opened.TryTake(out string csvHelp, 10000));
            Assert.EndsWith("TestHelp/ENU/Main.htm", hdHelp.Replace('\\', '/'));
            csvHelp = csvHelp.Replace('\\', '/');
            Assert.StartsWith("test-device/3/diag.html|", csvHelp);
            Assert.EndsWith("test-docs/diag.html", csvHelp);
        }

        [Fact]
        public async Task Popup_RequestIsAnsweredByTheUIsResponse()
        {
            ISession14 session = m_core.Open();
            Task<PopupMessageResponse> answer = session.SendDialogRequest(new RequestYesNo(session.SessionId, "dialog.title", "dialog.message", "info"));
            var dialog = m_core.NextPush(session, "dialog");
            await m_core.PopupResponse(new Dictionary<string, object> { { "RequestId", dialog["requestId"] }, { "Action", "6" } });

            Assert.Equal("6", (await answer).Action);
        }

        [Fact]
        public async Task ResetAndClose_ForgetTheSession()
        {
            ISession14 session = m_core.Open();
            session.Reset();
            m_core.NextPush(session, "refreshProfile");
            session.Close();

            // the session closes in the background
            IDictionary<string, object> response = null;
            for (int i = 0; i < 50 && (response = await m_core.Send(session, "get", Endpoint("TST_Counter", Endpoint())))["status"].Equals(200); i++)
            {
                await Task.Delay(100);
            }
            Assert.Equal("Session id not found!", ((object[])response["errors"])[0]);
        }

        [Fact]
        public async Task UnknownEndpoint_IsAnsweredWithTheValidationError()
        {
            ISession14 session = m_core.Open();
            var response = await m_core.Send(session, "get", Endpoint("TST_Counter", Endpoint(), "TST_Missing", Endpoint()));

            Assert.Equal(400, response["status"]);
            Assert.Equal("Request validation Failed. Please provide all valid parameters.", ((object[])response["errors"])[0]);
        }
    }
}

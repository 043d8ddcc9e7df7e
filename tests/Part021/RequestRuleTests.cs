using System.Collections.Generic;
using System.Threading.Tasks;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using Xunit;
using static BRARAREL.Tests.Part021.CoreFixture;

namespace BRARAREL.Tests.Part021
{
    /// <summary>
    /// The rules endpoint requests rest on: how the ED call chain takes its parameters and
    /// gives its values, and the dirty marks sent to the UI.
    /// </summary>
    [Collection("Part021")]
    public class RequestRuleTests
    {
        private readonly CoreFixture m_core;

        public RequestRuleTests(CoreFixture core)
        {
            m_core = core;
        }

        [Fact]
        public async Task Parameters_AreConvertedFormattedAndReturnTypeApplied()
        {
            ISession14 session = m_core.Open();
            await m_core.Send(session, "set", Endpoint("TST_Channel", Endpoint("channel", new object[] { "1" }, "newValue", new object[] { "4.25" })));
            var response = await m_core.Send(session, "get", Endpoint(
                "TST_Channel", Endpoint("channel", new object[] { 1 }),
                "TST_Label", Endpoint("channel", new object[] { 3 }),
                "TST_ChannelText", Endpoint("channel", new object[] { 0 })));

            Assert.Equal(new object[] { 4.25 }, Values(response, "TST_Channel"));
            Assert.Equal(new object[] { "Channel 03" }, Values(response, "TST_Label"));
            Assert.Equal(new object[] { "1.50 V" }, Values(response, "TST_ChannelText"));
        }

        [Fact]
        public async Task FailingCall_IsBlankWhenErrorElseAnError()
        {
            ISession14 session = m_core.Open();
            var blank = await m_core.Send(session, "get", Endpoint("TST_Broken", Endpoint()));
            var shown = await m_core.Send(session, "get", Endpoint("TST_BrokenShown", Endpoint()));

            Assert.Equal(200, blank["status"]);
            Assert.Equal(new object[] { string.Empty }, Values(blank, "TST_Broken"));
            Assert.Equal(400, shown["status"]);
            Assert.Equal(new object[] { "device not ready" }, Values(shown, "TST_BrokenShown", "errors"));
        }

        [Fact]
        public async Task CommunicationErrorOfModuleA_SkipsTheCall()
        {
            ISession14 session = m_core.Open();
            await m_core.Send(session, "get", Endpoint("TST_Counter", Endpoint()));
            ((TestHelper)session.Startpoints["Test"]).ModuleAError = true;
            var response = await m_core.Send(session, "get", Endpoint("TST_Channel", Endpoint("channel", new object[] { 0 })));

            Assert.Equal(new object[] { null }, Values(response, "TST_Channel"));
        }

        [Fact]
        public async Task RepeatedSequenceId_GetsTheFirstAnswer()
        {
            ISession14 session = m_core.Open();
            var sequence = new Dictionary<string, object> { { "msgSequenceId", 5 } };
            await m_core.Send(session, "get", Endpoint("TST_Counter", Endpoint()), sequence);
            ((TestHelper)session.Startpoints["Test"]).Counter = 8;
            var repeated = await m_core.Send(session, "get", Endpoint("TST_Counter", Endpoint()), sequence);

            Assert.Equal(new object[] { 7 }, Values(repeated, "TST_Counter"));
        }

        [Fact]
        public void DirtyGroups_ArePushedPairedByPosition()
        {
            ISession14 session = m_core.Open();
            session.SetDirtyAtDirtyGroup(new[] { "g1", "g2" }, new[] { true, false });
            var data = (IDictionary<string, object>)m_core.NextPush(session, "setDirtyAtDirtyGroup")["data"];

            Assert.Equal(new object[] { true }, ((IDictionary<string, object>)data["g1"])["dirtyState"]);
            Assert.Equal(new object[] { false }, ((IDictionary<string, object>)data["g2"])["dirtyState"]);
            Assert.Throws<PRIVADORGeneralException>(() => session.SetDirtyAtDirtyGroup(new[] { "g1" }, new[] { true, false }));
        }
    }
}

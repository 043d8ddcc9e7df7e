using System.Collections.Generic;
using System.Threading.Tasks;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.PopupMessage;
using Xunit;

namespace BRARAREL.Tests.Part013
{
    public class PopupMessageTests
    {
        private class FrontEnd : ISendMessage
        {
            public readonly List<IDictionary<string, object>> Sent = new List<IDictionary<string, object>>();

            public void SendMessage(IDictionary<string, object> data)
            {
                lock (Sent)
                {
                    Sent.Add(data);
                }
            }
        }

        private static IDictionary<string, object> WaitForMessage(FrontEnd frontEnd, int count)
        {
            for (int i = 0; i < 100; i++)
            {
                lock (frontEnd.Sent)
                {
                    if (frontEnd.Sent.Count >= count)
                        return frontEnd.Sent[count - 1];
                }
                Task.Delay(20).Wait();
            }
            throw new System.TimeoutException("No popup request sent.");
        }

        [Fact]
        public async Task CloseSession_EndsTheWaitWithoutAnswer()
        {
            var frontEnd = new FrontEnd();
            var waitingEvents = new WaitingEvents(frontEnd);

            Task<PopupMessageResponse> answer = waitingEvents.SendRequest(new RequestOk("s2", "title", "info", "info"), "s2");
            WaitForMessage(frontEnd, 1);
            waitingEvents.Close("s2");

            Assert.Null((await answer).Action);
        }

        // An answer that comes after its session was closed is dropped.
        [Fact]
        public async Task ReceiveResponse_AfterCloseSession_ReturnsFalse()
        {
            var frontEnd = new FrontEnd();
            var waitingEvents = new WaitingEvents(frontEnd);

            Task<PopupMessageResponse> answer = waitingEvents.SendRequest(new RequestOk("s3", "title", "info", "info"), "s3");
            var request = WaitForMessage(frontEnd, 1);
            waitingEvents.Close("s3");
            await answer;

            Assert.False(waitingEvents.ReceiveResponse(new PopupMessageResponse(new Dictionary<string, object> { { "RequestId", request["requestId"] }, { "Action", "1" } })));
        }
    }
}

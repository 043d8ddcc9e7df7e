using BRARAREL.Common.HostCapability;
using BRARAREL.Common.Interfaces.HostCapability;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARAREL.Tests.Part013
{
    public class HostCapabilityTests
    {
        private class DevicePathBrowser : IDevicePathBrowser
        {
            public HostCapabilityResponse ShowDevicePathBrowser(HostCapabilityRequest request)
            {
                return new HostCapabilityResponse(request.RequestId, request.Capability, "OK", null,
                    new { catalog = "Cat-" + request.RequestContent["devicePath"], revision = "2.1" });
            }
        }

        private static JObject Invoke(string requestJson)
        {
            var service = new HostCapabilityExecutionService(new HostCapabilityGroup(new DevicePathBrowser()));
            return JObject.Parse((string)service.InvokeCustomRPC(requestJson).Result);
        }

        // Browser RPC -> group -> host's device path browser -> response JSON.
        [Fact]
        public void DevicePathBrowse_ReturnsTheBrowsersAnswer()
        {
            JObject response = Invoke("{\"RequestId\":7,\"Capability\":\"DEVICE_PATH_BROWSE\",\"RequestContent\":{\"devicePath\":\"A1\"}}");

            Assert.Equal(7, (long)response["RequestId"]);
            Assert.Equal("OK", (string)response["Status"]);
            Assert.Equal("Cat-A1", (string)response["ResponseContent"]["catalog"]);
        }

        [Fact]
        public void UnknownCapability_AnswersWithError()
        {
            JObject response = Invoke("{\"RequestId\":8,\"Capability\":\"PRINT\"}");

            Assert.Equal(8, (long)response["RequestId"]);
            Assert.Equal("ERROR", (string)response["Status"]);
            Assert.Equal("The specified capability type was not found.", (string)response["Error"]);
        }
    }
}

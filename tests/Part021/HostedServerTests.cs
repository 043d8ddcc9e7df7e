using System;
using System.IO;
using System.Net;
using BRARAREL.Common.Base;
using BRARAREL.Common.Models.DeviceView;
using BRARAREL.MappingLayer;
using BRARAREL.Tests.Part021;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARAREL.Tests.Part021
{
    /// <summary>
    /// The hosted web server (serverHost.js in node): a request of the UI over HTTP reaches the core's session.
    /// The core's test fixture has started the core (Init), and with it the server, once for the process.
    /// </summary>
    [Collection("Part021")]
    public class HostedServerTests
    {
        private readonly CoreFixture m_core;

        public HostedServerTests(CoreFixture core)
        {
            m_core = core;
        }

        // the stand-in device's profile (stubs/Host/profile); its identity comes from the frame module
        [Fact]
        public void EndpointGetOverHttp_AnswersTheDeviceImageOfTheProfile()
        {
            string profile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInProfile");
            var session = m_core.Core.OpenSession(null, new AddonDeviceView(Path.Combine(profile, "StandInDevice.DV.xml")), "1", "7", "100", new Startpoint[] { new TestFrame() });

            string answer;
            using (var client = new WebClient())
            {
                answer = client.UploadString(new Uri(session.GetURL(), "/request"),
                    "{\"type\":\"get\",\"sessionId\":\"" + session.SessionId + "\",\"endPoints\":{\"WTUDC_DeviceImage\":{}}}");
            }

            string image = (string)JObject.Parse(answer)["values"]["WTUDC_DeviceImage"]["value"][0];
            Assert.EndsWith(Convert.ToBase64String(File.ReadAllBytes(Path.Combine(profile, "DeviceImage.svg"))), image);
        }
    }
}

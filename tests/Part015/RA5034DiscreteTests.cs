using System.Collections.Generic;
using System.Threading.Tasks;
using BRARAREL.Tests.Part016;
using BRARAREL.Tests.Part021;
using Xunit;
using static BRARAREL.Tests.Part021.CoreFixture;

namespace BRARAREL.Tests.Part015
{
    /// <summary>
    /// Point diagnostics and timestamps of the discrete output module (RA5034Discrete helpers) through the endpoints
    /// of the stand-in profile, on its module RA5034DiscreteModule.json.
    /// </summary>
    [Collection("Part021")]
    public class RA5034DiscreteTests
    {
        private readonly CoreFixture m_core;

        public RA5034DiscreteTests(CoreFixture core)
        {
            m_core = core;
        }

        // The page's helpers are made when its view opens: the first request need not be the device type's.
        [Fact]
        public async Task ViewOpen_DiagnosticsButtonAnswersBeforeTheSeriesIsAsked()
        {
            var device = new ModuleSession(m_core, "RA5034DiscreteModule.json", "{Points}");
            var got = await m_core.Send(device.Session, "get", Endpoint("RA_DiagnosticsButton", Endpoint("chNum", new object[] { 2 })));

            Assert.Equal(new object[] { true }, Values(got, "RA_DiagnosticsButton"));
        }

        [Fact]
        public async Task Points_ShowDiagnosticsOfOutputAssembliesAndSetTimestamps()
        {
            var device = new ModuleSession(m_core, "RA5034DiscreteModule.json", "{Points}");
            var series = await m_core.Send(device.Session, "get", Endpoint("RA_Series", Endpoint()));
            await m_core.Send(device.Session, "set", Endpoint("RA_Timestamp", Endpoint("chNum", new object[] { 2 }, "newValue", new object[] { true })));
            var got = await m_core.Send(device.Session, "get", Endpoint("RA_Timestamp", Endpoint("chNum", new object[] { 0, 1, 2 }),
                "RA_TimestampHeader", Endpoint("chNum", new object[] { 2 }), "RA_DiagnosticsButton", Endpoint("chNum", new object[] { 2 }),
                "RA_Diagnostics", Endpoint("member", new object[] { "Fault", "NoLoad", "Fault", "Fault" },
                    "assembly", new object[] { "5034OB8", "5034OB8", "5034OB16", "5034IB16" }, "chNum", new object[] { 1, 2, 9, 1 })));

            Assert.Equal(new object[] { "A" }, Values(series, "RA_Series"));
            Assert.Equal(new object[] { false, true, true }, Values(got, "RA_Timestamp"));
            Assert.Equal(new object[] { "Pt02 Timestamp" }, Values(got, "RA_TimestampHeader"));
            Assert.Equal(new object[] { true }, Values(got, "RA_DiagnosticsButton"));
            Assert.Equal(new object[] { 1L, 1L, 1L, null }, Values(got, "RA_Diagnostics"));
        }
    }
}

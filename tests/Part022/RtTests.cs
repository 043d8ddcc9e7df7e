using System.Threading.Tasks;
using BRARAREL.Tests.Part021;
using Xunit;

namespace BRARAREL.Tests.Part022
{
    /// <summary>
    /// The actuator pages of part 023 through the endpoints of the stand-in profile, on the actuator's module
    /// TorbeVanActuatorModule.json. The id parameter is the DclParamId value: 0 SINT, 1 INT, 2 DINT, 3 STRING.
    /// </summary>
    [Collection("Part021")]
    public class RtTests
    {
        private readonly CoreFixture m_core;

        public RtTests(CoreFixture core)
        {
            m_core = core;
        }

        [Fact]
        public async Task Attributes_TypedGetAndSetReachTheDevicesParameters()
        {
            var actuator = new TorbeVanDevice(m_core, "TorbeVanActuatorModule.json", "{RTAttributes}");
            Assert.Equal(new object[] { -5, 1200, 250000 }, await actuator.Get("RT_AttributeInt", "id", new object[] { 0, 1, 2 }, "instance", new object[] { 1, 2, 3 }));
            Assert.Equal("Valve 7", await actuator.Read("RT_AttributeString", "id", 3, "instance", 4));
            Assert.Equal(250000u, await actuator.Read("RT_AttributeUInt32", "id", 2, "instance", 3));

            await actuator.Send("set", "RT_AttributeInt", "id", 1, "newValue", -300, "instance", 2);
            await actuator.Send("set", "RT_AttributeString", "id", 3, "newValue", "Gate 2", "instance", 4);
            await actuator.Send("set", "RT_AttributeBool", "id", 0, "newValue", false, "instance", 1);
            var refused = await actuator.Send("set", "RT_AttributeInt", "id", 0, "newValue", 300, "instance", 1);

            Assert.Equal(400, refused["status"]);
            Assert.Equal(new[] { "0", "-300", "Gate 2" }, new[] { actuator.Device(1), actuator.Device(2), actuator.Device(4) });
            Assert.Equal(false, await actuator.Read("RT_AttributeBool", "id", 0, "instance", 1));
        }

        [Fact]
        public async Task Attributes_FloatAndUInt64GiveNullWhenTheReadFails()
        {
            var actuator = new TorbeVanDevice(m_core, "TorbeVanActuatorModule.json", "{RTAttributes}");
            Assert.Equal(new object[] { 1200f, null }, await actuator.Get("RT_AttributeFloat", "id", new object[] { 1, 1 }, "instance", new object[] { 2, 9 }));
            Assert.Equal(new object[] { 250000UL, null }, await actuator.Get("RT_AttributeUInt64", "id", new object[] { 2, 2 }, "instance", new object[] { 3, 9 }));
        }

        [Fact]
        public async Task ParameterPage_OffersTheGroupsAndKeepsTheSelection()
        {
            var actuator = new TorbeVanDevice(m_core, "TorbeVanActuatorModule.json", "{RTParameters}");
            await actuator.Act("RT_ParamInit");
            await actuator.Act("RT_ParamRefresh");
            await actuator.Send("set", "RT_ParamGroup", "newValue", 5);

            object[] groups = (object[])await actuator.Read("RT_ParamGroupChoices");
            Assert.Equal(13, groups.Length);
            Assert.Equal("OpenTorque", groups[5]);
            Assert.Equal(5, await actuator.Read("RT_ParamGroup"));
            Assert.Equal(false, await actuator.Read("RT_ParamDirtyParameters"));
        }
    }
}

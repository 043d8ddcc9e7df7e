using System.Threading.Tasks;
using BRARAREL.Tests.Part021;
using Xunit;

namespace BRARAREL.Tests.Part022
{
    /// <summary>
    /// The rules the filter's parameter page shows its rows by (TciParameterList): ranges, enumeration and bit-string
    /// text, through the page's endpoints. Group positions: 0 Status, 1 Device, 8 Power, 11 Control.
    /// </summary>
    [Collection("Part021")]
    public class ParameterRuleTests
    {
        private readonly CoreFixture m_core;

        public ParameterRuleTests(CoreFixture core)
        {
            m_core = core;
        }

        private async Task<TorbeVanDevice> Group(int group)
        {
            var filter = new TorbeVanDevice(m_core, "TorbeVanPQCModule.json", "{PQCParameters}");
            await filter.Act("PQC_ParamInit");
            await filter.Send("set", "PQC_ParamGroup", "newValue", group);
            return filter;
        }

        [Fact]
        public async Task Ranges_AreShownScaledAndSignedAndBoundTheEditDialog()
        {
            TorbeVanDevice device = await Group(1);
            int voltage = await device.Row("PQC_Param", "RatedVoltage");
            int frequency = await device.Row("PQC_Param", "RatedFreq");
            Assert.Equal(new object[] { "120.0", "50" }, await device.Get("PQC_ParamMinimum", "index", new object[] { voltage, frequency }));
            Assert.Equal(new object[] { "690.0", "60" }, await device.Get("PQC_ParamMaximum", "index", new object[] { voltage, frequency }));
            Assert.Equal("480.0", await device.Read("PQC_ParamDefault", "index", voltage));
            await device.Get("PQC_ParamValue", "index", voltage);
            await device.Act("PQC_ParamEditInit", "index", voltage);
            Assert.Equal(new object[] { 120f, 690f, 480f }, new[] { await device.Read("PQC_ParamDlgMinFloat"), await device.Read("PQC_ParamDlgMaxFloat"), await device.Read("PQC_ParamDlgValueFloat") });

            TorbeVanDevice power = await Group(8);
            int kvar = await power.Row("PQC_Param", "CntCloseKVARThrsh");
            Assert.Equal("-1000", await power.Read("PQC_ParamMinimum", "index", kvar));
            power.Module.PerformService("SetAttributeSingle16BitInstINT", new object[] { 15, 25, 1, 65531 });
            Assert.Equal("-5", await power.Read("PQC_ParamValue", "index", kvar));
        }

        [Fact]
        public async Task EnumText_NamesTheValueShowsAnUnknownOneAndIsEditedByChoice()
        {
            TorbeVanDevice device = await Group(11);
            int mode = await device.Row("PQC_Param", "ControlMode");
            Assert.Equal("AutoLoad", await device.Read("PQC_ParamValue", "index", mode));
            await device.Act("PQC_ParamEditInit", "index", mode);
            Assert.Equal(2, await device.Read("PQC_ParamDlgEnumSelect"));
            Assert.Equal("NoCnt", ((object[])await device.Read("PQC_ParamDlgEnumChoices"))[5]);
            await device.Send("set", "PQC_ParamDlgEnumSelect", "newValue", 5);
            await device.Act("PQC_ParamEditOk");
            await device.Act("PQC_ParamSet", "index", mode);
            Assert.Equal("5", device.Device(8));

            device.Module.PerformService("SetAttributeSingle16BitInstINT", new object[] { 15, 8, 1, 9 });
            await device.Act("PQC_ParamRefresh");
            Assert.Equal("Unknown (9)", await device.Read("PQC_ParamValue", "index", mode));
        }

        [Fact]
        public async Task BitStringText_ShowsSixBinaryDigitsUpTo0x3F()
        {
            TorbeVanDevice device = await Group(0);
            int calibration = await device.Row("PQC_Param", "UnitCalStatus");
            device.Module.PerformService("SetAttributeSingle16BitInstINT", new object[] { 15, 300, 1, 3 });
            Assert.Equal("0b000011", await device.Read("PQC_ParamValue", "index", calibration));
            device.Module.PerformService("SetAttributeSingle16BitInstINT", new object[] { 15, 300, 1, 64 });
            await device.Act("PQC_ParamRefresh");
            Assert.Equal("Unknown (64)", await device.Read("PQC_ParamValue", "index", calibration));
        }
    }
}

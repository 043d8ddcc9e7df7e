using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.Tests.Part002;
using BRARAREL.Tests.Part021;
using Xunit;

namespace BRARAREL.Tests.Part022
{
    /// <summary>
    /// The filter pages of part 022 through the endpoints of the stand-in profile, on the filter's module
    /// TorbeVanPQCModule.json (its parameters held in memory by the host's module).
    /// </summary>
    [Collection("Part021")]
    public class PqcTests
    {
        private readonly CoreFixture m_core;

        public PqcTests(CoreFixture core)
        {
            m_core = core;
        }

        private TorbeVanDevice Open(string viewType) => new TorbeVanDevice(m_core, "TorbeVanPQCModule.json", viewType);

        [Fact]
        public async Task Summary_ShowsTheDevicesReadingsFormatted()
        {
            TorbeVanDevice filter = Open("{PQCSummary}");

            Assert.Equal(new object[] { "480.1", "479.5" }, await filter.Get("PQC_LineVrms", "phase", new object[] { "A", "B" }));
            Assert.Equal(new object[] { "64.8", "65.5" }, await filter.Get("PQC_LoadIrms", "phase", new object[] { "C", "B" }));
            Assert.Equal("Volts", await filter.Read("PQC_VrmsUnit"));
            Assert.Equal("B3", await filter.Read("PQC_SoftwareVersion"));
            Assert.Equal("70196-07", await filter.Read("PQC_SerialNumber"));
            Assert.Equal("-0.949", await filter.Read("PQC_PowerFactor"));
            Assert.Equal("lag", await filter.Read("PQC_PowerFactorUnit"));
            Assert.Equal("-164.0", await filter.Read("PQC_PowerReactive"));
            Assert.Equal(false, await filter.Read("PQC_IsFilterStatusOK"));
            Assert.Equal(new object[] { true, false }, await filter.Get("PQC_IsFilterStatusBitSet", "statusBit", new object[] { 2, 3 }));
        }

        [Fact]
        public async Task Contactor_AppliesModeDelaysTargetsAndHysteresisAndResets()
        {
            TorbeVanDevice filter = Open("{PQCContactor}");
            await filter.Act("PQC_ContactorInit");
            Assert.Equal("Auto Load", await filter.Read("PQC_ContactorMode"));
            Assert.Equal(1, await filter.Read("PQC_ContactorState"));

            await filter.Send("set", "PQC_ModeSelect", "newValue", 3);
            await filter.Send("set", "PQC_OpenDelay", "newValue", 20);
            await filter.Send("set", "PQC_CloseDelay", "newValue", 7);
            await filter.Send("set", "PQC_TargetLoad", "newValue", 40);
            await filter.Send("set", "PQC_TargetLoadHys", "newValue", 8);
            await filter.Send("set", "PQC_TargetKVar", "newValue", -5);
            await filter.Send("set", "PQC_TargetKVarHys", "newValue", 15);
            foreach (string setting in new[] { "PQC_ModeSelect", "PQC_OpenDelay", "PQC_CloseDelay", "PQC_TargetLoad", "PQC_TargetLoadHys", "PQC_TargetKVar", "PQC_TargetKVarHys" })
            {
                await filter.Act(setting + "Apply");
            }
            await filter.Act("PQC_ContactorReset");

            Assert.Equal("Auto kVAR", await filter.Read("PQC_ContactorMode"));
            Assert.Equal(true, await filter.Read("PQC_ModeAutoKVar"));
            Assert.Equal(-5, await filter.Read("PQC_TargetKVar"));
            Assert.Equal(new[] { "3", "20", "7", "40", "8", "65531", "15", "1" },
                new[] { 8, 28, 27, 23, 24, 25, 26, 3 }.Select(instance => filter.Device(instance)));
        }

        [Fact]
        public async Task Modbus_RefusesAnAddressOutOfRangeThenCommitsAndLoadsDefaults()
        {
            TorbeVanDevice filter = Open("{PQCModbus}");
            Assert.Equal(17, await filter.Read("PQC_ModbusAddress"));
            await filter.Send("set", "PQC_ModbusAddress", "newValue", 248);
            Task<object> refused = filter.Act("PQC_ModbusCommit");
            Assert.Equal("Modbus address is out of range.", filter.Answer("3"));
            await refused;
            Assert.Equal("17", filter.Device(35));

            await filter.Send("set", "PQC_ModbusAddress", "newValue", 5);
            await filter.Send("set", "PQC_BaudSelect", "newValue", 0);
            await filter.Send("set", "PQC_ParitySelect", "newValue", 2);
            Assert.Equal(true, await filter.Act("PQC_ModbusValidate"));
            await filter.Act("PQC_ModbusCommit");
            Assert.Equal(new[] { "5", "960", "2" }, new[] { filter.Device(35), filter.Device(36), filter.Device(37) });

            await filter.Act("PQC_ModbusDefaults");
            Assert.Equal(10, await filter.Read("PQC_ModbusAddress"));
            Assert.Equal("115200", ((object[])await filter.Read("PQC_BaudChoices"))[(int)await filter.Read("PQC_BaudSelect")]);
            Assert.Equal("5", filter.Device(35));
        }

        [Fact]
        public async Task Parameters_EditCommitAndDiscardChangesOfAGroup()
        {
            TorbeVanDevice filter = Open("{PQCParameters}");
            await filter.Act("PQC_ParamInit");
            await filter.Send("set", "PQC_ParamGroup", "newValue", 11);
            int closeDelay = await filter.Row("PQC_Param", "CntCloseDelay");
            int openDelay = await filter.Row("PQC_Param", "CntOpenDelay");
            Assert.Equal(new object[] { "5", "10" }, await filter.Get("PQC_ParamValue", "index", new object[] { closeDelay, openDelay }));

            await filter.Act("PQC_ParamEditInit", "index", closeDelay);
            await filter.Send("set", "PQC_ParamDlgValueInt", "newValue", 12);
            await filter.Act("PQC_ParamEditOk");
            Assert.Equal("* Control", ((object[])await filter.Read("PQC_ParamGroupChoices"))[11]);
            Task<object> confirm = filter.Act("PQC_ParamConfirmCommit");
            Assert.StartsWith("This will write ALL changed parameters", filter.Answer("1"));
            Assert.Equal(true, await confirm);
            await filter.Act("PQC_ParamCommit");
            Assert.Equal("12", filter.Device(27));

            await filter.Act("PQC_ParamEditInit", "index", openDelay);
            await filter.Send("set", "PQC_ParamDlgValueInt", "newValue", 99);
            await filter.Act("PQC_ParamEditOk");
            Assert.Equal(true, await filter.Read("PQC_ParamDirty", "index", openDelay));
            await filter.Act("PQC_ParamDiscard");
            Assert.Equal(new object[] { "12", "10" }, await filter.Get("PQC_ParamValue", "index", new object[] { closeDelay, openDelay }));
            Assert.Equal("10", filter.Device(28));
        }

        [Fact]
        public async Task Parameters_SaveToAndLoadFromACsvFileChosenInTheFileDialog()
        {
            string file = Path.Combine(Path.GetTempPath(), "Part022-" + Path.GetRandomFileName() + ".csv");
            TorbeVanDevice filter = Open("{PQCParameters}");
            await filter.Act("PQC_ParamInit");
            Assert.Equal(true, await FileDialogUser.Choose(file, () => filter.Act("PQC_ParamFilePath", "checkExists", false)));
            Assert.Equal(true, await filter.Act("PQC_ParamFileOverwrite"));
            await filter.Progress("FileSave", "Completed.");
            Assert.Contains("574,CntCloseDelay,5", File.ReadAllLines(file));

            File.WriteAllLines(file, new[] { "575,CntOpenDelay,30", "601,ModbusBaud,960", "9999,NoSuchParameter,1", "572" });
            Assert.Equal(true, await FileDialogUser.Choose(file, () => filter.Act("PQC_ParamFilePath", "checkExists", true)));
            Task<object> load = filter.Act("PQC_ParamFileLoad");
            Assert.Equal("Invalid parameter settings file.", filter.Answer("3"));
            await load;
            object[] groups = (object[])await filter.Read("PQC_ParamGroupChoices");
            Assert.Equal(new object[] { "* Control", "* Communication" }, new[] { groups[11], groups[12] });
            await filter.Progress("Commit", "Completed.");
            Assert.Equal(new[] { "30", "960", "5" }, new[] { filter.Device(28), filter.Device(36), filter.Device(27) });
            File.Delete(file);
        }
    }
}

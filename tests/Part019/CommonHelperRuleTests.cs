using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BRARAREL.Tests.Part016;
using BRARAREL.Tests.Part021;
using Interop.ModuleServicesInterfaces;
using Interop.PSInterfaces;
using Xunit;

namespace BRARAREL.Tests.Part019
{
    /// <summary>
    /// The rules Apply and the identity text rest on: which confirmation an edit asks for and what the answer does,
    /// the validation at apply, and the identity of the module in the slot against the configured one.
    /// </summary>
    [Collection("Part021")]
    public class CommonHelperRuleTests
    {
        private readonly CoreFixture m_core;

        public CommonHelperRuleTests(CoreFixture core)
        {
            m_core = core;
        }

        [Fact]
        public async Task Apply_DecliningTheBumpyConfirmationLeavesTheEditUnapplied()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Common}");
            await device.Set("CFG_Value", "member", "Ch0.Filter", "newValue", 100);

            Task<IDictionary<string, object>> apply = device.Action("CMN_Apply");
            Assert.Equal("dialog.bumpyText", device.Answer("4"));

            Assert.Equal(false, ModuleSession.Value(await apply, "CMN_Apply"));
            Assert.True(device.Module.ConfigTag.get_IsMemberDirty("Ch0.Filter"));
        }

        [Fact]
        public async Task Apply_OfANewModuleOnlineCreatesItInhibitedWhenAsked()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Common}", data => data.Host.NewModule = true);

            Task<IDictionary<string, object>> apply = device.Action("CMN_Apply");
            Assert.Equal("dialog.createOnlineText", device.Answer("100"));

            Assert.Equal(true, ModuleSession.Value(await apply, "CMN_Apply"));
            Assert.True(device.Module.Data.Host.Inhibit);
            Assert.False(device.Module.NewModule);
        }

        [Fact]
        public async Task Apply_AsksBeforeUninhibitingAndBeforeJoiningExternalChanges()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Common}", data => { data.Host.Inhibit = true; data.Host.DataExternallyChanged = true; });
            device.Module.Inhibit = false;

            Task<IDictionary<string, object>> apply = device.Action("CMN_Apply");
            Assert.Equal("dialog.uninhibitText", device.Answer("1"));
            Assert.Equal("dialog.confirmExternalChangesText", device.Answer("2"));

            Assert.Equal(false, ModuleSession.Value(await apply, "CMN_Apply"));
            Assert.True(device.Module.Data.Host.Inhibit);
        }

        [Fact]
        public async Task Apply_OfAMemberOutOfRangeShowsTheValidationErrorAndAppliesNothing()
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Common}", data => data.Host.Mode = PSLgxMode.PSLanlerixOfflineMode);
            await device.Set("CFG_Value", "member", "Ch0.Filter", "newValue", 5000);

            Task<IDictionary<string, object>> apply = device.Action("CMN_Apply");
            Assert.Equal("The value 5000 of Ch0.Filter is out of range (0..1000).", device.Answer("3"));

            Assert.Equal(false, ModuleSession.Value(await apply, "CMN_Apply"));
            Assert.True(device.Module.IsDirty);
        }

        [Theory]
        [InlineData(100, 7, KeyingID.eCompatible, PSLgxMode.PSLgxMode_Program, 0, false, "")]
        [InlineData(100, 3, KeyingID.eCompatible, PSLgxMode.PSLgxMode_Run, 1, true, "mismatchMsg.revisionMismatchMsg")]
        [InlineData(100, 7, KeyingID.eExact, PSLgxMode.PSLgxMode_Program, 1, true, "mismatchMsg.revisionMismatchMsg")]
        [InlineData(101, 5, KeyingID.eCompatible, PSLgxMode.PSLgxMode_Program, 1, true, "mismatchMsg.typeMismatchMsg")]
        [InlineData(101, 5, KeyingID.eCompatible, PSLgxMode.PSLanlerixOfflineMode, 0, false, "")]
        [InlineData(0, 0, KeyingID.eCompatible, PSLgxMode.PSLgxMode_Program, 2, false, "")]
        public async Task Identity_OfTheModuleInTheSlotGivesStatusAndMismatchText(int productCode, int minorRevision, KeyingID keying,
            PSLgxMode mode, int status, bool mismatch, string text)
        {
            ModuleSession device = ModuleSession.Open(m_core, "{Common}", data =>
            {
                data.Device = productCode == 0 ? null : new HostModule.IdentityData { VendorID = 1, ProductType = 7, ProductCode = productCode, MajorRevision = 2, MinorRevision = minorRevision };
                data.Identity.Keying = keying;
                data.Host.Mode = mode;
            });

            Assert.Equal(status, Convert.ToInt32(await device.Read("CMN_ModuleIdentity")));
            Assert.Equal(mismatch, await device.Read("CMN_ModuleMismatch"));
            Assert.Equal(text, await device.Read("CMN_MismatchMessage"));
        }
    }
}

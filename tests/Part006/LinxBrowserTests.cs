using System;
using System.Reflection;
using BRARAREL.LinxBrowser.DataModels;
using BRARAREL.LinxBrowser.Enums;
using BRARAREL.LinxBrowser.Misc;
using Microsoft.Win32;
using Xunit;

namespace BRARAREL.Tests.Part006
{
    /// <summary>
    /// Install checks: which browsers the local machine registry (Mono keeps its own) holds, and
    /// the launcher the dialog settles on from them.
    /// </summary>
    public class RSLinxInstallationTests : IDisposable
    {
        static void Install(string key, string version)
        {
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
                k.SetValue(RegisterPathConstant.BaseVersion, version);
        }

        public RSLinxInstallationTests() => Dispose();

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(RegisterPathConstant.RSLCRegisterKey, false);
            Registry.LocalMachine.DeleteSubKeyTree(RegisterPathConstant.RSLERegisterKey, false);
        }

        [Fact]
        public void InstalledBrowsersDecideTheLauncherType()
        {
            Assert.Equal(LauncherType.Web, RSLinxInstallation.GetDefaultLauncherType(LauncherType.Web));
            Install(RegisterPathConstant.RSLCRegisterKey, "4.21");
            Install(RegisterPathConstant.RSLERegisterKey, "5.90"); // Enterprise counts from version 6
            Assert.Equal(LauncherType.Classic, RSLinxInstallation.GetDefaultLauncherType(LauncherType.Web));
            Install(RegisterPathConstant.RSLERegisterKey, "6.30");
            Assert.Equal(LauncherType.Web, RSLinxInstallation.GetDefaultLauncherType(LauncherType.Web));
            Registry.LocalMachine.DeleteSubKeyTree(RegisterPathConstant.RSLCRegisterKey);
            Assert.Equal(LauncherType.Enterprise, RSLinxInstallation.GetDefaultLauncherType(LauncherType.RsClassic));
        }

        [Fact]
        public void EnterpriseOfATwoDigitMajorVersionCountsAsInstalled()
        {
            Install(RegisterPathConstant.RSLERegisterKey, "10.0");
            Assert.True(RSLinxInstallation.CheckRSLinxEnterpriseInstall());
            Assert.Equal(LauncherType.Enterprise, RSLinxInstallation.GetDefaultLauncherType(LauncherType.RsClassic));
        }
    }

    /// <summary>
    /// What a Classic selection turns into: the harmony path and the device's hardware identifier.
    /// </summary>
    public class DeviceRelationshipsTests
    {
        static object Call(string type, string method, params object[] args) =>
            typeof(RSLinxController).Assembly.GetType("BRARAREL.LinxBrowser.Misc." + type)
                .GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);

        [Fact]
        public void HardwareIdentifierGivesTheSelectedControllersIdentity()
        {
            const string path = @"WS01!AB_ETH-1\192.168.1.20";
            var c = (RSLinxController)Call("AXRSWhoSelection", "UpdateHarmonySelectionFields", path, "{0001000E-0036-1402-BC3A-00AA000CBE35}");
            Assert.Equal((LinxPathType.Classic, path, 14, 54, 20), (c.PathType, c.Path, c.ProductType, c.ProductCode, c.MajorRevision));
            // an identifier of another protocol carries no product keys
            c = (RSLinxController)Call("AXRSWhoSelection", "UpdateHarmonySelectionFields", path, "{0001000E-0036-1402-B4B9-C46F03C10000}");
            Assert.Equal((-1, -1, -1), (c.ProductType, c.ProductCode, c.MajorRevision));
        }

        [Theory]
        [InlineData(@"WS01!AB_ETH-1\192.168.1.20\Backplane\0", true)]
        [InlineData(@"WS01!AB_ETH-1\192.168.1\Backplane", false)] // an address has four numbers
        [InlineData(@"WS01!AB_ETH-1\\192.168.1.20", false)] // an empty segment
        [InlineData(@"WS01!AB_ETH-1\192.168.1.20\1756-L85E_LOGIX1\0", true)] // a later segment of 16 characters
        public void HarmonyPathIsRecognised(string path, bool expected)
        {
            Assert.Equal(expected, Call("DeviceRelationships", "IsAHarmonyPath", path));
        }
    }
}

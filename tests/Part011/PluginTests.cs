using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MotionKinetixAcmPlugins;
using MotionKinetixAcmPlugins.PSXmlUtilities;
using MotionKinetixAcmPlugins.TagUtilities;
using Xunit;

namespace BRARAREL.Tests.Part011
{
    // The module-type file of Data/ names its module-specific file relatively (to Program Files on the
    // host); the copy the setting points at names it by its full path here.
    public class PluginTests
    {
        private static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part011", "Data");

        static PluginTests()
        {
            var moduleDirectory = Path.Combine(Path.GetTempPath(), "Part011-ModuleDirectory.xml");
            File.WriteAllText(moduleDirectory, File.ReadAllText(Path.Combine(DataDir, "ModuleDirectory.xml"))
                .Replace(">SingleAxisDrive.PS.xml<", ">" + Path.Combine(DataDir, "SingleAxisDrive.PS.xml") + "<"));
            Environment.SetEnvironmentVariable("MODULE_DIRECTORY_XML", moduleDirectory);
        }

        private static XElement Module() => XElement.Load(Path.Combine(DataDir, "module.xml"));

        private static string Value(XElement module, string name) =>
            (string)module.Descendants("DataValueMember").Single(m => (string)m.Attribute("Name") == name).Attribute("Value");

        // Members the drive supports at the module's major revision, with values from its configuration data.
        [Fact]
        public void AddModuleElements_AddsSupportedMembersWithConfiguredValues()
        {
            var module = Module();

            Assert.True(new Plugin5700SingleAxis().AddModuleElements(ref module));

            Assert.Equal(new[] { "Axis1MotorFeedbackPort", "Axis1LoadFeedbackPort", "Axis1DriveMode", "Axis1VelocityLimit" },
                module.Descendants("DataValueMember").Select(m => (string)m.Attribute("Name")));
            Assert.Equal("Motor Feedback", Value(module, "Axis1MotorFeedbackPort"));
            Assert.Equal("Position,Velocity", (string)module.Descendants("DataValueMember").ElementAt(2).Attribute("EnumStrings"));
            Assert.Equal("500", Value(module, "Axis1VelocityLimit"));
        }

        // Edited member values are written back into the configuration data; the extended properties are hidden.
        [Fact]
        public void TransformModuleElementsToL5X_WritesEditsIntoConfigData()
        {
            var module = Module();
            var plugin = new Plugin5700SingleAxis();
            plugin.AddModuleElements(ref module);
            plugin.HideModuleElements(ref module);
            foreach (var (name, value) in new[] { ("Axis1MotorFeedbackPort", "Universal Feedback"), ("Axis1DriveMode", "Velocity"), ("Axis1VelocityLimit", "750") })
            {
                module.Descendants("DataValueMember").Single(m => (string)m.Attribute("Name") == name).SetAttributeValue("Value", value);
            }

            Assert.True(plugin.TransformModuleElementsToL5X(ref module));

            Assert.Equal(new[] { "Vendor", "CatNum", "ConfigID" }, module.Element("ExtendedProperties").Element("public").Elements().Select(e => e.Name.LocalName));
            Assert.Equal("[2,0,0,0,2,0,0,0,1,750,150]", module.Element("Communications").Element("ConfigData").Value);
            Assert.Null(module.Element("Communications").Element("ConfigTag"));
        }

        // A drive mode the module's revision does not offer is refused: the configured mode stays.
        [Fact]
        public void TransformModuleElementsToL5X_KeepsTheModeWhenTheEditedModeIsNotOffered()
        {
            var module = Module();
            module.Descendants("Data").First().Value = "[1,0,0,0,1,0,0,0,1,500,150]";
            var plugin = new Plugin5700SingleAxis();
            plugin.AddModuleElements(ref module);
            plugin.HideModuleElements(ref module);
            foreach (var (name, value) in new[] { ("Axis1DriveMode", "Torque"), ("Axis1VelocityLimit", "600") })
            {
                module.Descendants("DataValueMember").Single(m => (string)m.Attribute("Name") == name).SetAttributeValue("Value", value);
            }

            Assert.True(plugin.TransformModuleElementsToL5X(ref module));

            Assert.Equal("[1,0,0,0,1,0,0,0,1,600,150]", module.Element("Communications").Element("ConfigData").Value);
        }

        // A private tag's bytes, in the text form its Values writes, are read back whole, the last byte included.
        [Fact]
        public void PrivateTag_ReadsBackTheBytesItsValuesWrites()
        {
            XPsXmlDocument psXml = XDocument.Parse(
                "<AOPModuleTypes><Construction ConfigID=\"100\"><PrivateTag InstanceID=\"7\"><DataType Name=\"SA:Gains\" /></PrivateTag></Construction>" +
                "<DataType Name=\"SA:Gains\"><Members><Member Name=\"Mode\" DataType=\"USINT\" /><Member Name=\"Gain\" DataType=\"USINT\" /></Members></DataType></AOPModuleTypes>");
            var privateTag = new XElement("PrivateTag", "<Data>02 7F</Data>");

            var strategy = new PrivateTagMemberGetSetStrategy(psXml.ConstructionNode(100).PrivateTag("7", 2), 2, () => privateTag);

            Assert.Equal((byte)2, strategy.GetValue("Mode"));
            Assert.Equal((byte)0x7F, strategy.GetValue("Gain"));
            Assert.Equal("<Data>02 7F</Data>", strategy.Values.Value);
        }

        // Structure members, one an array of them, each lie at their own place, after one another.
        [Fact]
        public void PrivateTag_LaysOutStructureMembersOneAfterAnother()
        {
            XPsXmlDocument psXml = XDocument.Parse(
                "<AOPModuleTypes><Construction ConfigID=\"100\"><PrivateTag InstanceID=\"7\"><DataType Name=\"SA:Gains\" /></PrivateTag></Construction>" +
                "<DataType Name=\"SA:Gains\"><Members><Member Name=\"Axis\" DataType=\"SA:Pair\" Dimension=\"2\" /><Member Name=\"Limit\" DataType=\"SA:Pair\" /><Member Name=\"Mode\" DataType=\"USINT\" /></Members></DataType>" +
                "<DataType Name=\"SA:Pair\"><Members><Member Name=\"Kp\" DataType=\"USINT\" /><Member Name=\"Ki\" DataType=\"USINT\" /></Members></DataType></AOPModuleTypes>");
            var privateTag = new XElement("PrivateTag", "<Data>01 02 03 04 05 06 07</Data>");

            var strategy = new PrivateTagMemberGetSetStrategy(psXml.ConstructionNode(100).PrivateTag("7", 2), 2, () => privateTag);

            Assert.Equal(new object[] { (byte)1, (byte)2, (byte)3, (byte)4, (byte)5, (byte)6, (byte)7 },
                new[] { "Axis[0].Kp", "Axis[0].Ki", "Axis[1].Kp", "Axis[1].Ki", "Limit.Kp", "Limit.Ki", "Mode" }.Select(strategy.GetValue));
            Assert.True(strategy.SetValue("Axis[1].Kp", (byte)9));
            Assert.Equal("<Data>01 02 09 04 05 06 07</Data>", strategy.Values.Value);
        }

        // Configuration data still holding a placeholder is not in L5X form: the plug-in leaves the module alone.
        [Fact]
        public void AddModuleElements_OnPlaceholderData_ReturnsFalse()
        {
            var module = Module();
            module.Descendants("Data").First().Value = "{ConfigData}";

            Assert.False(new Plugin5700SingleAxis().AddModuleElements(ref module));
            Assert.Empty(module.Descendants("DataValueMember"));
        }
    }
}

using System;
using System.IO;
using System.Linq;
using BRARAREL.Common.Data;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Utilities;
using Xunit;

namespace BRARAREL.Tests.Part013
{
    public class XmlConfigFileSupportTests
    {
        private static string DataFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part013", "Data", name);
        }

        // A help definition file is loaded and checked against the embedded help definition schema.
        [Fact]
        public void LoadAndValidate_ValidFile_GivesDocument()
        {
            var support = new XmlConfigFileSupport();
            support.LoadAndValidate(DataFile("HD_Good.xml"), XsdResources.E_XSD_FILE_TYPE.HELP_DEFINITION);

            Assert.Equal(2, support.Document.Descendants("Help").Count());
            Assert.Equal("1002", (string)support.Document.Descendants("Help").Last().Attribute("TopicID"));
        }

        [Fact]
        public void LoadAndValidate_InvalidFile_ThrowsWithLineAndKeepsNoDocument()
        {
            var support = new XmlConfigFileSupport();
            var error = Assert.Throws<PRIVADORXmlSchemaException>(() =>
                support.LoadAndValidate(DataFile("HD_Bad.xml"), XsdResources.E_XSD_FILE_TYPE.HELP_DEFINITION));

            Assert.Contains("TopicID", error.Message);
            Assert.Contains("line: 5", error.Message);
            Assert.Null(support.Document);
        }
    }
}

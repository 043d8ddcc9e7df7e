using System.Collections.Generic;
using BRARAREL.Common.FileTransfer;
using Xunit;

namespace BRARAREL.Tests.Part013
{
    public class FileTransferParamsTests
    {
        [Fact]
        public void AssembleFileTransferParameters_MapsFilesFrameworksAndArbitraryKeys()
        {
            var dict = new Dictionary<string, string>
            {
                { "FileCount", "2" },
                { "FileType0", "csv" },
                { "ExtendedPropertiesXPath0", "//Item[(0)]" },
                { "MaxExtendedPropertyLength0", "40" },
                { "FileType1", "xml" },
                { "InstanceId1", "inst-1" },
                { "NA::CustomHelper", "My.Helper::My.Helper.dll" },
                { "DotNet::Title", "Import" },
                { "WTUI::Label", "Drop here" },
                { "NA::Color", "red" },
            };

            FileTransferParams p = FileTransferParams.AssembleFileTransferParameters(dict);

            Assert.Equal(2, p.FileConfigList.Count);
            Assert.Equal("csv", p.FileConfigList[0].FileType);
            Assert.Equal("//Item[{0}]", p.FileConfigList[0].ExtendedPropertiesXPath);
            Assert.Equal(40, p.FileConfigList[0].MaxExtendedPropertyLength);
            Assert.Equal("inst-1", p.FileConfigList[1].InstanceId);
            Assert.Equal("My.Helper", p.CustomHelper.ClassName);
            Assert.Equal("My.Helper.dll", p.CustomHelper.Assembly);
            Assert.Equal("Import", p.DotNet.Title);
            Assert.Null(p.DotNet.FilterString);
            Assert.Equal("Drop here", p.WTUI.Label);
            Assert.Equal("red", p.ArbitraryKeys["Color"].Value);
        }
    }
}

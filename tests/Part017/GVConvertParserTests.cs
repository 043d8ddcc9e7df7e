using System;
using System.IO;
using System.Linq;
using BRARAREL.Common.Exception;
using BRARAREL.GVConverter;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARAREL.Tests.Part017
{
    public class GVConvertParserTests
    {
        private static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part017", "Data");

        private static Uri DataFile(string name)
        {
            return new Uri(Path.Combine(DataDir, name));
        }

        // A generated view becomes the model, schema, config and actions the front-end reads.
        [Fact]
        public void ParseGeneratedViewFile_ConvertsControlsBindingsAndConditions()
        {
            var json = JObject.Parse(new GVConvertParser().ParseGeneratedViewFile(DataFile("GV_PortSettings.xml")));

            Assert.Equal("{PortSettings}", (string)json["info"]["typeId"]);
            Assert.Equal(100, (int)json["model"]["PortSpeed_SelectedItem"]["defaultValue"]);
            Assert.Equal("PORT", (string)json["model"]["PortSpeed_SelectedItem"]["parameters"][0]["backend"]);
            Assert.Equal(1500, (int)json["viewDefinition"]["config"]["PortMtuConfig"]["maximum"]);
            var ifElse = json["schema"]["props"].Single(p => (string)p["type"] == "RA_UDC_IF_ELSE");
            Assert.Equal("[\"AND\",[\"E\",\"AutoNeg\"],[\"NOT\",[\"S\",\"OFFLINE\"]]]", (string)ifElse["editorProps"]["cond"]);
            Assert.Equal("ReadPort", (string)json["actions"]["InitViewActionAction1_0"]["value"]);
        }

        // A wizard button without an attribute the converter reads is reported with its line.
        [Fact]
        public void ParseGeneratedWizardFile_FileBreakingSchema_Throws()
        {
            var error = Assert.Throws<PRIVADORXmlSchemaException>(() => new GVConvertParser().ParseGeneratedWizardFile(DataFile("GW_BrokenSchema.xml")));

            Assert.Contains("'IsVisible'", error.Message);
            Assert.Contains("(line: 8)", error.Message);
        }

        // The wizard's transition after a button with an action may test the action's result.
        [Fact]
        public void ParseGeneratedWizardFile_ConvertsNodesButtonsAndTransitions()
        {
            var wizard = JObject.Parse(new GVConvertParser().ParseGeneratedWizardFile(DataFile("GW_AddDevice.xml")))["wizard"];

            Assert.Equal("Choose", (string)wizard["initialNode"]);
            Assert.Equal("[\"W\",\"ACTION_RESULT\"]", (string)wizard["nodes"]["Choose"]["transitions"]["Scan"]["transitionItems"][0]["condition"]);
            Assert.Equal("ScanNetwork", (string)wizard["nodes"]["Choose"]["actions"]["ScanAction1_0"]["value"]);
            Assert.True((bool)wizard["nodes"]["Confirm"]["isFinishNode"]);
        }

        // The included complex view is found through the second search path.
        [Fact]
        public void ParseGeneratedComplexViewFile_MergesIncludedFileFromSearchPaths()
        {
            var complexView = JObject.Parse(new GVConvertParser().ParseGeneratedComplexViewFile(
                DataFile("GCV_Device.xml"), new[] { DataDir, Path.Combine(DataDir, "Included") }))["complexView"];

            Assert.Equal("Main", (string)complexView["defaultTree"]);
            Assert.Equal("Port=number:2", (string)complexView["complexViewTrees"]["Main"]["tree"][0]["data"][1]["viewParameters"]);
            Assert.Equal("{AlarmTable}", (string)complexView["complexViewTrees"]["Alarms"]["tree"][0]["data"][0]["viewId"]);
            Assert.Equal("Blink", (string)complexView["contextMenus"]["PortMenu"][2]["children"][0]["label"]);
        }

        // Nested containers with the same Disabled condition give the control one OR of both.
        [Fact]
        public void ParseGeneratedViewFile_NestedContainersSharingADisabledCondition()
        {
            var json = JObject.Parse(new GVConvertParser().ParseGeneratedViewFile(DataFile("GV_NestedDisabled.xml")));

            Assert.Equal("LinkDown", (string)json["model"]["LinkDown"]["value"]);
            Assert.Equal("PortName", (string)json["schema"]["props"].Single()["name"]);
        }

        // A comment before the sub-columns of a static table's header column keeps them sub-columns.
        [Fact]
        public void ParseGeneratedViewFile_StaticTableHeaderColumnWithACommentBeforeItsSubColumns()
        {
            var json = JObject.Parse(new GVConvertParser().ParseGeneratedViewFile(DataFile("GV_StaticTable.xml")));

            var header = json["viewDefinition"]["tableLayout"]["Counters_StaticTableLayout"]["header"].Single();
            Assert.Equal("Port", (string)header["title"]);
            Assert.Equal(new[] { "Received", "Sent" }, header["subHeaders"].Select(column => (string)column["title"]));
        }

        // The same in a table: the grouping column's sub-columns follow a comment.
        [Fact]
        public void ParseGeneratedViewFile_TableColumnWithACommentBeforeItsSubColumns()
        {
            var json = JObject.Parse(new GVConvertParser().ParseGeneratedViewFile(DataFile("GV_TableGroupedColumns.xml")));

            var layout = json["viewDefinition"]["tableLayout"]["AlarmList_TableLayout"];
            Assert.Equal(new[] { "Name", "Limit" }, layout["header"].Single()["subHeaders"].Select(column => (string)column["title"]));
            Assert.Equal(new[] { "AlarmName", "AlarmLimit" }, layout["body"].Select(cell => (string)cell["params"]["displayText"]));
        }

        [Fact]
        public void ParseGeneratedComplexViewFile_IncludeNotInSearchPaths_Throws()
        {
            var error = Assert.ThrowsAny<Exception>(() => new GVConvertParser().ParseGeneratedComplexViewFile(DataFile("GCV_Device.xml"), new[] { DataDir }));

            Assert.Contains("Included file GCV_Alarms.xml not found", error.Message);
        }

        [Fact]
        public void ParseGeneratedComplexViewTree_ConvertsSectionsAndNestedViews()
        {
            const string tree = "<ComplexViewTree LabelID='Modules'><Section LabelID='Rack 1'><Views>"
                + "<View LabelID='Module 1' Type='{ModuleView}'><Parameters><Parameter Name='Slot' Type='number' Value='1' /></Parameters>"
                + "<Views><View LabelID='Channel 0' Type='{ChannelView}' /></Views></View></Views></Section></ComplexViewTree>";

            var json = JObject.Parse(new GVConvertParser().ParseGeneratedComplexViewTree(tree));

            Assert.Equal("Modules", (string)json["header"]["label"]);
            Assert.Equal("Slot=number:1", (string)json["tree"][0]["data"][0]["viewParameters"]);
            Assert.Equal("{ChannelView}", (string)json["tree"][0]["data"][0]["children"][0]["viewId"]);
        }

        [Fact]
        public void ParseGeneratedComplexViewContextMenu_ConvertsMenusWithActionsAndBindings()
        {
            const string menus = "<GeneratedComplexView><ParameterSets><ParameterSet ID='Node'><EndpointParameter BackendName='NODE' Value='12' /></ParameterSet></ParameterSets>"
                + "<Bindings><Binding ID='Online' Value='E::IsOnline' /></Bindings><ContextMenus><ContextMenu ID='ModMenu'>"
                + "<ContextMenuItem LabelID='Upload' Disabled='NOT B::Online'><Actions><Action Value='E::Upload::Node' /></Actions></ContextMenuItem>"
                + "</ContextMenu></ContextMenus></GeneratedComplexView>";

            var json = JObject.Parse(new GVConvertParser().ParseGeneratedComplexViewContextMenu(menus));

            Assert.Equal("[\"NOT\",[\"E\",\"IsOnline\"]]", (string)json["menuItems"]["ModMenu"][0]["data"]["disabled"]);
            Assert.Equal("12", (string)json["actionsItems"]["ModMenu_0Action1_0"]["parameters"][0]["value"]);
        }
    }
}

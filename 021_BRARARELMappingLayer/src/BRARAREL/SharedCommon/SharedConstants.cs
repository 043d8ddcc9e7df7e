namespace BRARAREL.SharedCommon
{
    internal class SharedConstants
    {
        internal static class GENERATED_XML_BINDING
        {
            internal const string BINDINGS = "Bindings";
            internal const string BINDING = "Binding";
            internal const string DEFAULT_VALUE = "DefaultValue";
            internal const string TYPE = "Type";
            internal const string ENDPOINT_PREFIX_WITH_SEPARATOR = "E::";
            internal const string ENDPOINT_PREFIX = "E";
            internal const string INDEXED_ENDPOINT_PREFIX = "IE";
            internal const string VIEW_PREFIX = "V";
            internal const string BINDING_PREFIX = "B";
            internal const string SYSTEM_PREFIX = "S";
            internal const string DIRTY_GROUP_PREFIX = "DG";
            internal const string WIZARD_PREFIX = "W";
            internal static readonly string[] SEPARATOR = new string[] { "::" };
            internal const string ACTION_RESULT = "ACTION_RESULT";
            internal const string ENDPOINT = "endpoint";
            internal const string VIEW = "view";
            internal const string HOST_CAPABILITY_PREFIX = "HC";
            internal const string FEATURE_FLAG_PREFIX = "FF";
        }

        internal static class DV_PROFILES
        {
            public const string DIR_PROFILES = "profiles";
            public const string DEVICE_ID_MOCK = @"\MOCK\DV_0000_MOCK.xml";
        }

        internal static class MOCK
        {
            internal const string DEVICE_ID1 = "mock";

            internal const string ENDPOINTCONNECTOR_CLASS = "BRARAREL.MockData.EndpointConnectorMock";
            internal const string DLL_FILE_NAME = "BRARAREL.MockData.dll";
        }

        internal static class PATHS
        {
            internal const string ENDPOINT_DEFINITION_XSD_FILE = "EndpointsDefinition.xsd";
            internal const string DEVICE_VIEW_XSD_FILE = "DeviceView.xsd";
            internal const string GENERATED_VIEW_XSD_FILE = "GeneratedView.xsd";
            internal const string RESOURCE_FILE_SUBPATH = "BRARAREL.Common.Resources.";
            internal const string HELP_DEFINITION_XSD_FILE = "HelpDefinition.xsd";
            internal const string GENERATED_WIZARD_XSD_FILE = "GeneratedWizard.xsd";
            internal const string GENERATED_COMPLEX_VIEW_XSD_FILE = "GeneratedComplexView.xsd";
            internal const string GENERATED_COMPLEX_VIEW_TREE_XSD_FILE = "GeneratedComplexViewTree.xsd";
            internal const string COMMON_GENERATED_XSD_FILE = "CommonGenerated.xsd";
            internal const string NAVIGATION_TREE_XSD_FILE = "NavigationTree.xsd";
        }

        internal static class VIEWS_PARAMETER_VALUES
        {
            internal const char XML_ARRAY_SEPATRATOR = ';';
            internal const char XML_ARRAY_ESCAPE_SEQUENCE = '\\';
            internal const string XML_ARRAY_ESCAPE_SEQUENCE_SEPATRATOR = @"\;";
            internal const char FE_PARAMETER_SEPARATOR = '†';
            internal const char FE_ARRAY_SEPATRATOR = '‡';
            internal const char FE_RANGE_SEPATRATOR = ':';
            internal const string PARAMTER_FORMAT = "{0}={1}:{2}";
            internal const string VALUE = "Value";
        }
    }
}

/*
 * Collects internal string constants used to parse and build binding, view and endpoint text, to
 * name embedded schema resources and to locate mock data. Nothing here computes anything; each
 * nested class groups the keys for one concern.
 */
namespace BRARAREL.SharedCommon
{
    /// <summary>
    /// Has no access modifier, so the class and all its nested constants are internal to this
    /// assembly, even where a member is marked public.
    /// </summary>
    class SharedConstants
    {

        internal static class GENERATED_XML_BINDING
        {
            internal const string BINDINGS = "Bindings";
            internal const string BINDING = "Binding";
                        
            /// <summary>
            /// Held as a one-element array because String.Split takes string separators as an
            /// array. Splitting "E::Id" with it gives "E" and "Id".
            /// </summary>
            internal static readonly string[] SEPARATOR = 
                new string [] {"::"};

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
            internal const string ACTION_RESULT = "ACTION_RESULT";
            internal const string ENDPOINT = "endpoint";
            internal const string VIEW = "view";
            internal const string HOST_CAPABILITY_PREFIX = "HC";
            internal const string FEATURE_FLAG_PREFIX = "FF";
        }

        internal static class PATHS
        {
            internal const string ENDPOINT_DEFINITION_XSD_FILE = "EndpointsDefinition.xsd";
            internal const string DEVICE_VIEW_XSD_FILE = "DeviceView.xsd";
            internal const string GENERATED_VIEW_XSD_FILE = "GeneratedView.xsd";
            /// <summary>
            /// Ends with a dot so that a file name can be appended directly: adding
            /// EndpointsDefinition.xsd gives
            /// BRARAREL.Common.Resources.EndpointsDefinition.xsd.
            /// </summary>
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

            /// <summary>
            /// A backslash followed by the separator, so a literal semicolon inside one XML array
            /// item is written as \; and is not treated as a split point.
            /// </summary>
            internal const string XML_ARRAY_ESCAPE_SEQUENCE_SEPATRATOR = "\\;";
            internal const char FE_PARAMETER_SEPARATOR = '\u2020'; //dagger
            internal const char FE_ARRAY_SEPATRATOR = '\u2021';//double dagger
            internal const char FE_RANGE_SEPATRATOR = ':';
            /// <summary>
            /// For example, string.Format(PARAMTER_FORMAT, "Slot", 1, 4) gives Slot=1:4, and its
            /// colon matches FE_RANGE_SEPATRATOR.
            /// </summary>
            internal const string PARAMTER_FORMAT = "{0}={1}:{2}";
            internal const string VALUE = "Value";
        }

        internal static class MOCK
        {
            internal const string DEVICE_ID1 = "mock";

            internal const string ENDPOINTCONNECTOR_CLASS = "BRARAREL.MockData.EndpointConnectorMock";
            internal const string DLL_FILE_NAME = "BRARAREL.MockData.dll";
        }

        internal static class DV_PROFILES
        {
            public const string DIR_PROFILES = "profiles";
            /// <summary>
            /// Begins with a backslash, so Path.Combine would treat it as rooted. Plain
            /// concatenation with DIR_PROFILES gives profiles\MOCK\DV_0000_MOCK.xml.
            /// </summary>
            public const string DEVICE_ID_MOCK = "\\MOCK\\DV_0000_MOCK.xml";
        }
    }
}

using System;
using System.Globalization;
using System.Linq;
using System.Reflection;


namespace BRARAREL.MappingLayer.Common
{
	/// <summary>
	/// Contains constants shared by the three computers; this has a direct mapping with
	/// the JavaScript Constants object.
	/// </summary>
	internal class Constants
	{
		#region *** MappingLayer - ClonedServiceCode ***
		//--------- Constants used in ClonedServiceCode Start ------------
		internal const string IS_NEW_MODULE = "AP_IsNewModule";
		//--------- Constants used in ClonedServiceCode End --------------
		#endregion
		#region *** Constants used in Event Synchronization ***

		/// <summary>
		/// Period in milliseconds of the automatic refresh event
		/// </summary>
		internal const int EVENT_AUTO_REFRESH_PERIOD = 500;

		/// <summary>
		/// Event ID of the automatic refresh
		/// </summary>
		internal const string EVENT_AUTO_REFRESH = "Auto_Refresh";

		/// <summary>
		/// Event ID used when no update is needed
		/// </summary>
		internal const string EVENT_NO_UPDATE = "No_Update";

		/// <summary>
		/// Event ID used when the module definition has changed
		/// </summary>
		internal const string EVENT_MODULE_DEFINITION_CHANGED = "Module_Definition";

		/// <summary>
		/// Delay in milliseconds used while waiting
		/// </summary>
		internal const int WAIT_TIME_DELAY = 20;

		/// <summary>
		/// Shortest possible delay in milliseconds
		/// </summary>
		internal const int WAIT_ASAP = 1;

		/// <summary>
		/// Repeat same event / previous occurred event based protection period
		/// </summary>		
		/// Mandatory to differentiate previous occurred event and current event.
		/// It will solve infinite loop issue
		internal const int REPEAT_EVENT_PROTECTION_DELAY = 100;

		/// <summary>
		/// For protecting Event buffer from one-event occurrence flood, tested limit for TEST-701
		/// </summary>
		internal const int EVENT_BUFFER_PROTECTION_LENGTH = 50;

		#endregion

		#region *** Constants used in the MappingLayer ***
		/// <summary>
		/// Command to close an open window.
		/// </summary>
		internal const int WM_CLOSE = 0x10;

		//CEF DevTools debugging port range
		internal const int CEF_DEBUG_MIN_PORT = 5555;
		internal const int CEF_DEBUG_MAX_PORT = 5575;

		internal const int NODEJS_DEBUG_MIN_PORT = 4554;
		internal const int NODEJS_DEBUG_MAX_PORT = 4574;

		// Interval in milliseconds to wait for the server before it timeouts
		internal const int NODEJS_START_TIMEOUT = 5000;

		/// <summary>
		/// Format used to turn the session GUID into a string
		/// </summary>
		internal const string SESSION_ID_GUID_FORMAT = "N";

		/// <summary>
		/// Data URI header of a base64 encoded PNG image
		/// </summary>
		internal const string IMAGE_HEADER_PNG = "data:image/png;base64,";

		/// <summary>
		/// Data URI header of a base64 encoded SVG image
		/// </summary>
		internal const string IMAGE_HEADER_SVG = "data:image/svg+xml;base64,";

		/// <summary>
		/// Prefix used for the Endpoint Definition files
		/// </summary>
		internal const string ED_PREFIX = @"ED_";

		/// <summary>
		/// Prefix used for the graphic viewset files
		/// </summary>
		internal const string GV_PREFIX = @"GV_";

		/// <summary>
		/// Prefix used for the graphic widget classes
		/// </summary>
		internal const string GW_PREFIX = @"GW_";

		/// <summary>
		/// Prefix used for the graphic converter classes
		/// </summary>
		internal const string GCV_PREFIX = @"GCV_";

		/// <summary>
		/// Extension used for the XML files
		/// </summary>
		internal const string XML_EXTENSION = @".xml";

		/// <summary>
		/// Extension used for the JSON files
		/// </summary>
		internal const string JSON_EXTENSION = @".json";

		/// <summary>
		/// Extension used for the HTM files
		/// </summary>
		internal const string HTM_EXTENSION = @".htm";

		/// <summary>
		/// Name of the PRIVADOR core
		/// </summary>
		internal const string PRIVADOR_CORE = "PRIVADORCore";
		#endregion

		#region *** Constants used in the DeviceModel ***
		/// <summary>
		/// Separator string used as watermark in event IDs to distiguish per device
		/// </summary>
		internal const char EVENT_ID_SEPARATOR = ' ';
		#endregion

		#region *** Constants used by the Parse Assembly class ***
		internal const string MSCORLIB_ASSEMBLY_NAME = "mscorlib";
		#endregion

		#region *** Constants used by the client side PRIVADOR Library ***

		#region *** Common string values ***
		internal const string DOT = ".";
		internal const char CURLY_BRACKET_LEFT = '{';
		internal const char CURLY_BRACKET_RIGHT = '}';
		#endregion

		/// <summary>
		/// Common class to define endpoint specific values
		/// </summary>
		internal static class END_POINT
		{
			internal const string ENDPOINT_PARAMETER_LEFT_BRACKET = @"{'";
			internal const string ENDPOINT_PARAMETER_RIGHT_BRACKET = @"'}";
			internal const string ENDPOINT_STRING_FORMAT_SEPARATOR = @"',";
			internal const string ENDPOINT_PARAM_FORMAT_CLOSING_BRACKET = @"}";
			internal const string PARAM_FORMAT_STRING_START = @"{0:";
			internal const string RETURN_TYPE_FORMAT_STRING_PREFIX = @"string(";
			internal const string RETURN_TYPE_FORMAT_STRING_POSTFIX = @")";
			internal const string SEARCHED_FOCUSID = @"searchedFocusID";
			internal const string FOCUSID = @"focusID";
			internal static string VALUE = @"value";
			internal static string DIRTY = @"dirtyState";
			internal static string NEWVALUE = @"newValue";
		}

		/// <summary>
		/// Common class to define HTTP status codes
		/// </summary>
		internal static class HTTP_STATUSES
		{
			internal static int SUCCESS = 200;
			internal static int INVALID_REQUEST = 400;
		}

		/// <summary>
		/// Common class to define PRIVADOR Module specific values
		/// </summary>
		internal static class PRIVADOR_MODULE
		{
			/// <summary>
			/// Constant to refer Help Data.
			/// </summary>
			internal const string HELP_DATA = @"Help";

			internal const string CUSTOM_REFERENCE_DATA = @"CustomReference";

			internal const string DEVICE_IMAGE_DATA = @"GetDeviceImage";

			internal const string IMAGE_DATA = @"GetImage";

			internal const string VENDOR_LOGO_DATA = @"GetVendorLogo";

			/// <summary>
			/// Constant to refer communication lost data.
			/// </summary>
			internal const string COMM_LOST = @"CommLost";

			/// <summary>
			/// Constant to hold the global variable name section of the visual studio
			/// application file
			/// </summary>
			internal static string ID = @"WTUDCmodule";
		}

		/// <summary>
		/// Common class to store all the PRIVADOR error messages
		/// </summary>
		internal static class ERRORS
		{
			private static readonly System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;

			internal const string INVALID_ENDPOINT_TAG_COUNT = @"Endpoint definition for endpoints " + @"{0}" + " contains more than 1 tags " + @"{1}" + ".";

			internal static string INVALID_DATA_FORMAT
			{
				get { return rm.GetString(@"Error_InvalidDataFormat", CultureInfo.CurrentUICulture); }
			}

			internal static string FILE_LOADING_FAILED
			{
				get { return rm.GetString(@"Error_FileLoadingFailed", CultureInfo.CurrentUICulture); }
			}

			internal static string FILE_NOT_FOUND
			{
				get { return rm.GetString(@"Error_FileNotFound", CultureInfo.CurrentUICulture); }
			}

			internal static string INVALID_REQUEST_DATA
			{
				get { return rm.GetString(@"Error_InvalidRequestData", CultureInfo.CurrentUICulture); }
			}

			internal static string INVALID_REQUEST_VERSION
			{
				get { return rm.GetString(@"Error_InvalidRequestVersion", CultureInfo.CurrentUICulture); }
			}

			internal static string INVALID_REQUEST_TYPE
			{
				get { return rm.GetString(@"Error_InvalidRequestType", CultureInfo.CurrentUICulture); }
			}

			internal static string CONTAINS_UNEXPECTED_DATA
			{
				get { return rm.GetString(@"Error_ContainsUnexpectedData", CultureInfo.CurrentUICulture); }
			}

			internal static string MISSING_REQUIRED_DATA
			{
				get { return rm.GetString(@"Error_MissingRequiredData", CultureInfo.CurrentUICulture); }
			}

			internal static string SERVICES_DEFINED_INCORRECTLY
			{
				get { return rm.GetString(@"Error_ServicesDefinedIncorrectly", CultureInfo.CurrentUICulture); }
			}

			internal static string REQUESTED_DATA_NOT_DEFINED
			{
				get { return rm.GetString(@"Error_RequestedDataNotDefined", CultureInfo.CurrentUICulture); }
			}

			internal static string REQUESTED_MOCK_DATA_NOT_DEFINED
			{
				get { return rm.GetString(@"Error_RequestedMockDataNotDefined", CultureInfo.CurrentUICulture); }
			}

			internal static string REQUESTED_VALIDATION_FAILED
			{
				get { return rm.GetString(@"Error_RequestValidationFailed", CultureInfo.CurrentUICulture); }
			}

			internal static string IS_NULL_WITH_PARAM
			{
				get { return rm.GetString(@"Error_IsNullWithParam", CultureInfo.CurrentUICulture); }
			}

			internal static string ARE_NULL_WITH_PARAM
			{
				get { return rm.GetString(@"Error_AreNullWithParam", CultureInfo.CurrentUICulture); }
			}

			internal static string REQUEST_DOES_NOT_CONTAIN_PARAM
			{
				get { return rm.GetString(@"Error_RequestDoesNotContainParam", CultureInfo.CurrentUICulture); }
			}

			internal static string REQUEST_IS_MISSING_PARAMS
			{
				get { return rm.GetString(@"Error_RequestIsMissingParams", CultureInfo.CurrentUICulture); }
			}

			internal static string MISSING_ENDPOINT_DEFINITION
			{
				get { return rm.GetString(@"Error_MissingEndpointDefinition", CultureInfo.CurrentUICulture); }
			}

			internal static string ENDPOINT_NOT_DEFINED
			{
				get { return rm.GetString(@"Error_EndPointNotDefined", CultureInfo.CurrentUICulture); }
			}

			internal static string MISSING_ATTR_ID
			{
				get { return rm.GetString(@"Error_MissingAttrId", CultureInfo.CurrentUICulture); }
			}

			internal static string INVALID_FORMAT_OF_INPUT
			{
				get { return rm.GetString(@"Error_InvalidFormatOfInput", CultureInfo.CurrentUICulture); }
			}

			internal static string INPUT_IS_NULL_OR_EMPTY
			{
				get { return rm.GetString(@"Error_InputIsNullOrEmpty", CultureInfo.CurrentUICulture); }
			}

			internal static string REQUEST_TYPE_IS_MISSING
			{
				get { return rm.GetString(@"Error_RequestTypeIsMissing", CultureInfo.CurrentUICulture); }
			}

			internal static string DEVICE_INFO
			{
				get { return rm.GetString(@"Error_DeviceInfo", CultureInfo.CurrentUICulture); }
			}

			internal static string MISSING_DEFINITION
			{
				get { return rm.GetString(@"Error_MissingDefinition", CultureInfo.CurrentUICulture); }
			}

			internal static string MISSING_VIEWSET
			{
				get { return rm.GetString(@"Error_MissingViewSet", CultureInfo.CurrentUICulture); }
			}

			internal static string MISSING_ATTRIBUTE
			{
				get { return rm.GetString(@"Error_MissingAttribute", CultureInfo.CurrentUICulture); }
			}

			internal static string INVALID_VIEWSET_ID
			{
				get { return rm.GetString(@"Error_InvalidViewSetId", CultureInfo.CurrentUICulture); }
			}

			internal static string INCORRECT_NO_OF_NAVIGATION
			{
				get { return rm.GetString(@"Error_IncorrectNoOfNavigation", CultureInfo.CurrentUICulture); }
			}

			internal static string DEVICE_LIST_IS_EMPTY
			{
				get { return rm.GetString(@"Error_DeviceListIsEmpty", CultureInfo.CurrentUICulture); }
			}

			internal static string TYPE_HAS_INVALID_DATA_TYPE
			{
				get { return rm.GetString(@"Error_TypeHasInvalidDataType", CultureInfo.CurrentUICulture); }
			}

			internal static string REVISION_LIST_IS_EMPTY
			{
				get { return rm.GetString(@"Error_RevisionListIsEmpty", CultureInfo.CurrentUICulture); }
			}

			internal static string INCORRECT_NODE_NAME
			{
				get { return rm.GetString(@"Error_IncorrectNodeName", CultureInfo.CurrentUICulture); }
			}

			internal static string REQUIRED_ATTRIBUTE_IS_NULL
			{
				get { return rm.GetString(@"Error_RequiredAttributeIsNull", CultureInfo.CurrentUICulture); }
			}

			internal static string INVALID_INVOKE_TYPE
			{
				get { return rm.GetString(@"Error_InvalidInvokeType", CultureInfo.CurrentUICulture); }
			}

			internal static string ENDPOINTS_NOT_PRESENT
			{
				get { return rm.GetString(@"Error_EndPointsNotPresent", CultureInfo.CurrentUICulture); }
			}

			internal static string PARAM_DESCRIPTION_NULL_OR_EMPTY
			{
				get { return rm.GetString(@"Error_ParamDescriptionNullOrEmpty", CultureInfo.CurrentUICulture); }
			}

			internal static string PARAMS_HAVE_INVALID_TYPE
			{
				get { return rm.GetString(@"Error_ParamsHaveInvalidType", CultureInfo.CurrentUICulture); }
			}

			internal static string FILE_OPEN_FAILED
			{
				get { return rm.GetString(@"Error_FileOpenFailed", CultureInfo.CurrentUICulture); }
			}

			internal static string ATTR_NAME_IS_EMPTY
			{
				get { return rm.GetString(@"Error_AttrNameIsEmpty", CultureInfo.CurrentUICulture); }
			}

			internal static string ATTR_VALUE_IS_EMPTY
			{
				get { return rm.GetString(@"Error_AttrValueIsEmpty", CultureInfo.CurrentUICulture); }
			}

			internal static string INVALID_TYPE_OF_ENDPOINT
			{
				get { return rm.GetString(@"Error_InvalidTypeOfEndPoint", CultureInfo.CurrentUICulture); }
			}

			internal static string REQUEST_VALIDATION_FAILED
			{
				get { return rm.GetString(@"Error_RequestValidationFailed", CultureInfo.CurrentUICulture); }
			}

			internal static string REQUEST_VALIDATION_FAILED_WITH_PARAMS
			{
				get { return rm.GetString(@"Error_RequestValidationFailedWithParams", CultureInfo.CurrentUICulture); }
			}

			internal static string SERVICE_NOT_DEFINED
			{
				get { return rm.GetString(@"Error_ServiceNotDefined", CultureInfo.CurrentUICulture); }
			}

			internal static string INVALID_STARTPOINT
			{
				get { return rm.GetString(@"Error_InvalidStartPoint", CultureInfo.CurrentUICulture); }
			}

			internal static string FAILED_TO_CREATE_NODE
			{
				get { return rm.GetString(@"Error_FailedToCreateNode", CultureInfo.CurrentUICulture); }
			}

			internal static string INVALID_INDEX
			{
				get { return rm.GetString(@"Error_InvalidIndex", CultureInfo.CurrentUICulture); }
			}

			internal static string SESSION_ID_NOT_FOUND
			{
				get { return rm.GetString(@"Error_SessionIdNotFound", CultureInfo.CurrentUICulture); }
			}
		}

		#region *** Attribute names in either DV or ED files ***
		/// <summary>
		/// Common class to store all the PRIVADOR attribute names in Device Specification file
		/// </summary>
		internal static class ATTRIBUTE_NAMES_DV
		{
			// New attribute values of library driver code format
			internal const string VALUE = @"Value";
			internal const string ID = @"ID";
			internal const string TYPE = @"Type";
			internal const string NAME = @"Name";
			//--------------------------
			internal const string CONFIG_ID = @"ConfigID";
			internal const string VIEW_SET_ID = @"ViewSetID";
			internal const string LABEL_ID = @"LabelID";
			internal const string DYNAMIC_NAVIGATION_TREE = @"DynamicNavigationTree";
			internal const string REFRESH_WHEN_HARD_RUN = @"RefreshWhenHardRun";
			internal const string EXPANDED = @"Expanded";
			internal const string IS_TABLE_HEADER_BOLD = @"IsTableHeaderBold";
		}

		/// <summary>
		/// Common class to store all the PRIVADOR attribute names in Endpoint definition file
		/// </summary>
		internal static class ATTRIBUTE_NAMES_ED
		{
			// New attribute values of library driver code format
			internal const string VALUE = @"Value";
			internal const string ID = @"ID";
			internal const string TYPE = @"Type";
			internal const string NAME = @"Name";
			//--------------------------
			internal const string START_POINT = @"Startpoint";
			internal const string ASSEMBLY = @"Assembly";
			internal const string RELEASE_COM = @"ReleaseCOM";
			internal const string SERVICE_TYPE = @"//Header//ServiceType";
			internal const string BLANK_WHEN_ERROR = @"BlankWhenError";
			internal const string SKIP_WHEN_COMM_ERROR = @"SkipWhenCommunicationError";
			internal const string SKIP_WHEN_MODULE_A_COMM_ERROR = @"SkipWhenModuleACommunicationError";
			internal const string SKIP_WHEN_MODULE_B_COMM_ERROR = @"SkipWhenModuleBCommunicationError";
			internal const string RETURN_TYPE = @"ReturnType";
			internal const string EVENT_ID = @"EventID";
			internal const string FIRE_EVENT = @"FireEvent";
			internal const string EVENT_TIMERS = @"EventTimers";
			internal const string EVENT_TIMER = @"EventTimer";
			internal const string EVENT_TIMER_ID = @"ID";
			internal const string TIMER_EVENT_ID = @"EventID";
			internal const string TIMER_PERIOD = @"Period";
			internal const string CUSTOM_HELPERS = @"Helpers";
			internal const string CUSTOM_HELPER = @"Helper";
			internal const string CUSTOM_HELPER_ID = @"ID";
			internal const string CUSTOM_HELPER_DLL = @"Assembly";
			internal const string CUSTOM_HELPER_CLASS = @"Class";
			internal const string EXTENDED_PROPERTIES_XPATH = @"ExtendedPropertiesXPath";
			internal const string FILE_TYPE = @"FileType";
			internal const string MAX_EXTENDED_PROPERTY_LENGTH = @"MaxExtendedPropertyLength";
			internal const string INSTANCE_ID = @"InstanceId";
			internal const string FRAMEWORK = @"Framework";

			// DirtyParameter
			internal const string KEY = @"Key";

			// FocusParameter
			internal const string FOCUS_ID = @"FocusID";
			internal const string FOCUS_PARAMS = @"FocusParams";
		}

		internal static class CLIPBOARD
		{
			// clipboard actions from extension
			internal const string ACTION_COPY = @"COPY";
			internal const string ACTION_GET  = @"GET";

			internal const string KEY_ACTION = @"action";
			internal const string KEY_CLIPBOARDDATA = @"clipboardData";
		}

		internal static class CustomReference
		{
			internal enum CustomReferenceTypeEnum
			{
				PDF = 0,
				HTML = 1,
				URL = 2
			}

			internal const string CUSTOM_REFERENCE_ID_ATTRIBUTE = @"referenceId";
			internal const string ID_ATTRIBUTE = @"ID";
			internal const string CUSTOM_REFERENCE_TYPE_ATTRIBUTE = @"Type";
			/// <summary>
			/// Extension used for the PDF files
			/// </summary>
			internal const string PDF_EXTENSION = @".pdf";

			internal const string HTML_EXTENSION = @".html";
		}
		#endregion

		#region *** Host data type names in either DV or ED files ***
		/// <summary>
		/// Common class to store all the PRIVADOR data type names that is supposed to map with
		/// device data type after translated from host data type to device data type
		/// </summary>
		internal static class DATA_TYPE_NAMES
		{
			/// <summary>
			/// The data type name, spelled ex ""System.UInt16"" for 16-bit (2-byte)
			/// unsigned integer
			/// </summary>
			internal const string UINT16 = @"System.UInt16";

			/// <summary>
			/// The data type name, spelled ex ""System.UInt32"" for 32-bit (4-byte)
			/// unsigned integer
			/// </summary>
			internal const string UINT32 = @"System.UInt32";

			/// <summary>
			/// The data type name, spelled ex ""System.UInt64"" for 64-bit (8-byte)
			/// unsigned integer
			/// </summary>
			internal const string UINT64 = @"System.UInt64";

			/// <summary>
			/// The data type name, spelled ex ""System.Int16"" for 16-bit (2-byte)
			/// signed integer
			/// </summary>
			internal const string INT16 = @"System.Int16";

			/// <summary>
			/// The data type name, spelled ex ""System.Int32"" for 32-bit (4-byte)
			/// signed integer
			/// </summary>
			internal const string INT32 = @"System.Int32";

			/// <summary>
			/// The data type name, spelled ex ""System.Int64"" for 64-bit (8-byte)
			/// signed integer
			/// </summary>
			internal const string INT64 = @"System.Int64";

			/// <summary>
			/// The data type name, spelled ex ""System.Boolean"" for boolean
			///  (true, false)
			/// </summary>
			internal const string BOOL = @"System.Boolean";

			/// <summary>
			/// The data type name, spelled ex ""System.Double"" for double
			/// </summary>
			internal const string DOUBLE = @"System.Double";

			/// <summary>
			/// The data type name, spelled ex ""System.String"" for string
			/// </summary>
			internal const string STRING = @"System.String";

			/// <summary>
			/// The data type name, spelled ex ""System.String[]"" for array of string
			/// </summary>
			internal const string ARRAY_STRING = @"System.String[]";
		}
		#endregion

		#region *** Request key names ***
		/// <summary>
		/// Common class to store all the Key names that is supposed to map with 
		/// Request content format between plugin and library
		/// </summary>
		internal static class REQUEST_KEY_NAMES
		{
			internal const string SEND_REQUEST = @"sendRequest";
			internal const string SECURITY = @"security";
			internal const string SESSION_ID = @"sessionId";
			internal const string END_POINTS = @"endPoints";
			internal const string DEFAULT_VALUES = @"defaultValues";
			internal const string TYPE = @"type";
			internal const string VALUE = @"value";
			internal const string TITLE = @"title";
			internal const string DATA = @"data";
			internal const string UPDATE = @"update";
			internal const string MODULE_DELETED = @"moduleDeleted";
			internal const string HELP = @"help";
			internal const string LOCALIZATION = @"localization";
			internal const string LANGUAGE = @"language";
			internal const string TRANSLATION = @"translation";
			internal const string VERSION = @"version";
			internal const string VIEW_TYPE = @"viewType";
			internal const string DIRTY_STATE = @"dirtyState";
			internal const string UPDATE_DIRTY_AT_ENDPOINT = @"setDirtyAtEndpoint";
			internal const string UPDATE_DIRTY_AT_DIRTYGROUP = @"setDirtyAtDirtyGroup";
			internal const string REFRESH_PROFILE = @"refreshProfile";
			internal const string REFRESH_DIRTY = @"refreshDirty";
			internal const string SERVICES_DIRTY = @"servicesDirty";
			internal const string TREENODE_DIRTY = @"treeNodeDirty";
			internal const string TREENODE_STATUS = @"treeNodeStatus";
			internal const string MSG_SEQUENCE_ID = @"msgSequenceId";
			internal const string FORCE_FOCUS = @"forceFocus";
			internal const string CLOSE_MODAL = @"closeModal";
			internal const string REFRESH_WHEN_HARD_RUN = @"refreshWhenHardRun";
			internal const string RESET_APP = @"resetApp";
			internal const string TREENODE_SELECT = @"treeNodeSelect";
			internal const string TREENODE_ADD = @"treeNodeAdd";
			internal const string TREENODE_REMOVE = @"treeNodeRemove";
			internal const string OPEN_LOADING_DIALOG = @"openLoadingDialog";
			internal const string CLOSE_LOADING_DIALOG = @"closeLoadingDialog";
			internal const string NAVIGATION = @"navigation";
			internal const string BOLD_HEADER_IN_TABLE = @"boldHeaderInTable";
			internal const string CLIPBOARD = @"clipboard";

			/// <summary>
			/// Interface event type definition
			/// </summary>
			internal enum EVENT_TYPE
			{
				MODULE_DELETED = 0,
				HELP = 1,
				SET_DIRTY_AT_ENDPOINT = 2,
				SET_DIRTY_AT_DIRTYGROUP = 3,
				REFRESH_PROFILE = 4,
				REFRESH_DIRTY = 5,
				LOCALIZATION = 6,
				SERVICES_DIRTY = 7,
				TREENODE_DIRTY = 8,
				TREENODE_STATUS = 9,
				FORCE_FOCUS = 10,
				CLOSE_MODAL = 11,
				REFRESH_WHEN_HARD_RUN = 12,
				RESET_APP = 13,
				TREENODE_SELECT = 14,
				TREENODE_ADD = 15,
				TREENODE_REMOVE = 16,
				OPEN_LOADING_DIALOG = 17,
				CLOSE_LOADING_DIALOG = 18,
				BOLD_HEADER_IN_TABLE = 19,
				CLIPBOARD = 20
			}

			internal const int REQUEST_ID_DEFAULT_VALUE = -1;
		}
		#endregion

		#region *** Response key names ***
		/// <summary>
		/// Common class to store all the Key names that is supposed to map with 
		/// Response content format between plugin and library
		/// </summary>
		internal static class RESPONSE_KEY_NAMES
		{
			internal const string ERRORS = @"errors";
			internal const string STATUS = @"status";
			internal const string VALUES = @"values";
			internal const string VALUE = @"value";
		}
		#endregion

		#region *** Request types ***
		/// <summary>
		/// Common class to store all the Key names that is supposed to map with 
		/// Request types format between plugin and library
		/// </summary>
		internal static class REQUEST_TYPES
		{
			internal const string GET = @"get";
			internal const string SET = @"set";
			internal const string ACTION = @"action";
			internal const string REGISTER_ACTIONS = @"register_actions";
			internal const string UNREGISTER = @"unregister";
			internal const string VIEW_OPEN = @"view_open";
			internal const string VIEW_CLOSE = @"view_close";
			internal const string REGISTER_NAVIGATION = @"register_navigation";
			internal const string DIRTY = @"dirty";
		}
		#endregion

		#region *** Endpoints ***
		internal static class END_POINTS
		{
			internal const string CONFIG_ID = "NAV_ConfigId";
			internal const string SELECTED_MAJOR_REVISION = "NAV_SelectedMajorRevision";
			internal const string PRODUCT_CODE = "NAV_ProductCode";
			internal const string PRODUCT_TYPE = "NAV_ProductType";
			internal const string VENDOR_ID = "NAV_VendorID";
		}
		#endregion

		#region *** File transfer ***
		internal static class FILE_TRANSFER
		{
			/// <summary>
			/// Internal variable to hold the always expected (1) number of reflection
			/// parameters when transfering single file
			/// </summary>
			internal const int REFLECTION_PARAM_COUNT = 1;
			internal const int REFLECTION_PARAM_INDEX = 0;
		}
		#endregion

		#region *** Update ***
		internal static class UPDATE
		{
			internal const string IGNORE_DIRTY = "ignoreDirty";
		}
		#endregion

		/// <summary>
		/// Schema compatibility
		/// </summary>
		internal const string SPACE = @" ";

		/// <summary>
		/// HRESULT returned when the device is offline
		/// </summary>
		internal const int HRESULT_DEVICE_OFFLINE = -2147212799;

		/// <summary>
		/// Text used for a reflection response error
		/// </summary>
		internal const string REFLECTION_ERROR = "Response error";

		/// <summary>
		/// Text used for a power resume
		/// </summary>
		internal const string POWER_RESUME = "Power resume";

		/// <summary>
		/// Age in milliseconds below which the cached endpoint definition data is used
		/// </summary>
		internal const int USE_ED_CACHE_FOR_DATA_LOADED_BEFORE = 1000;

		/// <summary>
		/// Depth of the search through included files
		/// </summary>
		internal const int DEPTH_OF_THE_INCLUDE_SEARCH = 4;

		#region *** Servers ***
		/// <summary>
		/// Node JS definition 
		/// </summary>
		internal static class NODE_JS
		{
			/// <summary>
			/// The node executable fixdue name
			/// </summary>
			internal const string NODE_COMMAND = "node";

			/// <summary>
			/// The node command used to get its version
			/// </summary>
			internal const string GET_VERSION = "-v";
		}
		#endregion

		#region *** Devices ***
		/// <summary>
		/// Set of constraints related to the devices
		/// </summary>
		internal static class PICTURE_EXTENSIONS
		{
			/// <summary>
			/// PNG file extension
			/// </summary>
			internal const string EXTENSION_PNG = ".png";

			/// <summary>
			///  SVG file extension
			/// </summary>
			internal const string EXTENSION_SVG = ".svg";
		}
		#endregion
		#region *** Language Names ***
		/// <summary>
		/// Set of constraints related to the languages
		/// </summary>
		internal static class LANGUAGE
		{
			/// <summary>
			/// Language code for English
			/// </summary>
			/// <remarks>The language code used for the high-level boiler plate code generation
			/// tool ModelXML</remarks>
			internal const string ENU = @"ENU";

			/// <summary>
			/// Language code for English (ISO Format)
			/// </summary>
			/// <remarks>
			/// The language code used for the plug-ins (plugins doesn't recognize
			/// 'ENU' as English).
			/// </remarks>
			internal const string ENU_ISO = @"en";

			/// <summary>
			/// Language code name standard to convert 3 letter language code to 2 letter language code
			/// </summary>
			public enum LANGUAGE_NAME_TYPE
			{
				/// <summary>
				/// ENU format of language code
				/// </summary>
				ThreeLetterWindows,

				/// <summary>
				/// en format of language code
				/// </summary>
				TwoLetterISO
			}
		}
		#endregion

		#region *** Paths ***
		/// <summary>
		/// Common class to define PRIVADOR server folder paths
		/// </summary>
		internal static class PATHS
		{
			/// <summary>
			/// Constant to hold vendor logo file name pattern
			/// 0 - device identifier
			/// 1 - file extension
			/// </summary>
			internal const string VENDOR_LOGO_FILE_NAME = @"VendorLogo_" + @"{0}" + @"{1}";

			/// <summary>
			/// Constant to hold vendor logo folder path
			/// </summary>
			internal const string VENDOR_LOGO_FOLDER = @"\data\vendorLogo";

			/// <summary>
			/// Constant to hold Endpoint Definition file folder path
			/// </summary>
			internal const string ENDPOINT_DEFINITION_FOLDER = @"\data\endpointsDefinitions";

			/// <summary>
			/// Constant to hold Endpoint Definition xsd file folder path
			/// </summary>
			internal const string ENDPOINT_DEFINITION_XSD_FOLDER = @"\data\endpointsDefinitions\";

			/// <summary>
			/// Constant to hold Server file folder path
			/// </summary>
			internal const string SERVER_FOLDER = @"\server";

			/// <summary>
			/// Constant to hold help file folder path in Virtual Device App
			/// </summary>
			internal const string HELP_FOLDER = @"\help";

			/// <summary>
			/// Constant to hold help error file name
			/// </summary>
			internal const string HELP_ERROR_FILE = @"HelpError.htm";

			/// <summary>
			/// Constant to hold profiles file folder path in Virtual Device App
			/// </summary>
			internal const string PROFILES_FOLDER = @"\profiles";

			/// <summary>
			/// Constant to hold cef file folder path in Virtual Device App
			/// </summary>
			internal const string CEF_FOLDER = @"\cef";

			/// <summary>
			/// Constant to hold view definition file folder path
			/// </summary>
			internal const string VIEW_DEFINITION_FOLDER = @"\data\viewDefinitions";

			/// <summary>
			/// Constant to hold device data folder path
			/// </summary>
			internal const string DATA_FOLDER = @"\data\";

			/// <summary>
			/// Constant to hold endpoint definition file name pattern
			/// </summary>
			/// 0 - device identifier
			/// 1 - file extension
			internal const string ENDPOINT_DEFINITION_FILE_PATTERN = @"ED_" + @"{0}" + @"." + @"{1}" + @".xml";
		}

		#region *** Logging ***
		internal static class LOGGING
		{
			internal enum RAW_LOGGING_TYPE
			{
				// Logging is OFF. Files are not created and little system overhead is consumed
				OFF = 0,

				// Each Raw JSON is written to a new file
				HISTORY = 1,

				// Each Raw JSON overwrites the only file
				LAST = 2
			}

			internal const string BASE_DIR = @"\logs";
			internal const string RAW_CONFIG_FILE = @"\RawLogs.config";
			internal const string RAW_DIR = @"\raw_backEnd";
			internal const string FILE_NAME_FORMAT_HISTORY = @"{0}\session{1}_{2}" + JSON_EXTENSION;
			internal const string FILE_NAME_FORMAT_LAST = @"{0}\session{1}_last" + JSON_EXTENSION;
			internal const string TIME_FORMAT = @"yyyyMMdd_HHmmss_fff";
			internal const int MAX_DATA_ITEM_LENGTH = 500;
			internal const int MAX_FILE_COUNT = 20000;

			internal const string XML_ATTRIBUTE_LOG_TYPE = @"logType";
			internal const string XML_ATTRIBUTE_DIRECTORY = @"directory";
			internal const string JSON_ITEM_SEPARATOR = @",";
		}
		#endregion

		#region *** Navigation ***
		internal static class NAVIGATION
		{
			internal const string LABEL_ID_PREFIX = @"mainFrame.raTree.";
			internal const string CUSTOM_NAVIGATION_LOCALIZATION_FILE_EXTENSION = @".json";
			internal const string LABEL = @"label";
			internal const string VIEW_ID = @"viewId";
			internal const string VIEW_PARAMETERS = @"viewParameters";
			internal const string ITEM_ID = @"itemId";
			internal const string CHILDREN = @"children";
			internal const string EXPANDED = @"expanded";
		}
		#endregion
		#endregion
		#endregion

		#region *** Help ***
		internal static class HELP
		{
			/// <summary>
			/// Attribute which is being used for query help file res id (helpId) 
			/// and Topic Id(topicId) in help definition file
			/// </summary>
			internal const string HELP_ID_ATTRIBUTE = @"helpId";
		}
		#endregion

		#region *** Dual Device xml reference file nodes ***
		/// <summary>
		/// Common class for xml referenece file nodes of Local Engineering Tool
		/// </summary>
		internal static class XML_NODES_DV
		{
			internal const string ROOT = @"DeviceSpecification";
			internal const string VERSION = @"//Header//PRIVADORToolkitMajorVersion";
			internal const string FILE_TYPE = @"//Header//FileType";
			internal const string SERVICE_TYPE = @"//Header//ServiceType";
			internal const string MAJOR_REVISION = @"MajorRevisions//MajorRevision";
			internal const string DEVICE_DEFINITIONS = @"DeviceDefinitions//DeviceDefinition";
			internal const string IMAGE = @"DeviceData//DeviceImageFile";
			internal const string HELP_DEFINITIONS = @"DeviceData//HelpDefinitions//HelpDefinitionFile";
			internal const string CUSTOM_REFERENCES = @"DeviceData//CustomReferences//CustomReference";
			internal const string COMMON_FAMILY_PROFILE_FOLDERS = @"DeviceData//CommonFamilyProfiles//CommonFamilyProfile";
			internal const string CUSTOM_NAVIGATION_LOCALIZATION_FILE = @"DeviceData//CustomNavigationLocalizationFile";
			internal const string NAME = @"DeviceData//Name";
			internal const string PACKAGE_NAME = @"DeviceData//PackageName";
			internal const string PACKAGE_VERSION = @"DeviceData//PackageVersion";
			internal const string VIEW_SETS = @"DeviceSpecification//ViewSets//ViewSet";
			internal const string NAVIGATIONS = @"NavigationTree";
			internal const string NAVIGATION = @"NavigationTree//Section";
			internal const string SECTION = @"Section";
			internal const string VIEW = @"View";
			internal const string VIEWS = @"Views";
			internal const string CALL = @"Call";
			internal const string PARAMETERS = @"Parameters";
			internal const string PARAMETER = @"Parameter";
			internal const string VIEW_CONFIGS = @"ViewConfigs";
			internal const string VIEW_TYPE = @"ViewType";
			internal const string ENDPOINT_DEFINITION = @"EndpointDefinition";
			internal const string VIEW_SET = @"ViewSet";
			internal const string VIEW_SETS_ELEMENT = @"ViewSets";
			internal const string DEVICE = @"Device";
			internal const string DEVICES = @"Devices";
			internal const string VENDOR_ID = @"DeviceData/VendorID";
			internal const string PRODUCT_TYPE = @"DeviceData/ProductType";
			internal const string PRODUCT_CODE = @"DeviceData/ProductCode";
			internal const string APPLICATION_FILE = @"ApplicationFile";
			internal const string DEVICE_DATA = @"DeviceData";
		}
		#endregion

		#region *** View Definition xml reference file nodes ***
		/// <summary>
		/// Common class for xml reference file nodes of View Set Definition
		/// </summary>
		internal static class XML_NODES_ED
		{
			internal const string ROOT = @"EndpointDefinitionFile";
			internal const string VERSION = @"//Header//PRIVADORToolkitMajorVersion";
			internal const string FILE_TYPE = @"//Header//FileType";
			internal const string END_POINT_DEFINITIONS = @"EndpointDefinitions";
			internal const string END_POINT_DEFINITION = @"EndpointDefinition";
			internal const string TYPE = @"EndpointDefinitionFile//Types//Type";
			internal const string CALL = @"Call";
			internal const string OPERATION_TYPE_MEMBER = @"Member";
			internal const string OPERATION_TYPE_METHOD = @"Method";
			internal const string OPERATION_GET = @"Get";
			internal const string OPERATION_SET = @"Set";
			internal const string OPERATION_ACTION = @"Action";
			internal const string OPERATION_DIRTY = @"Dirty";
			internal const string PARAMETERS = @"Parameters";
			internal const string PARAMETER_SORT_IN = @"In";
			internal const string PARAMETER_SORT_OUT = @"Out";
			internal const string PARAMETER_SORT_CONST = @"Const";
			internal const string PARAMETER_SORT_FILE_TRANSFER_PARAMS = @"FileTransferParameters";
			internal const string PARAMETER_SORT_HOST_CAPABILITY_PARAMS = @"HostCapabilityParameter";
			internal const string FILE = @"File";
			internal const string FILE_TRANSFER_PARAMETER = @"FileTransferParameter";
			internal const string INCLUDES = @"Includes";
			internal const string ENDPOINT_DEFINITION = @"EndpointDefinition";
			internal const string EVENT_CONFIGS = @"EventConfigs";
			internal const string EVENT_ID = @"EventId";
			internal const string IGNORE_DIRTY = @"IgnoreDirty";
			internal const string RESET_EVENT_TIMER_ID = @"ResetEventTimerID";
		}
		#endregion

		#region *** Help Defintion XML file nodes ***
		/// <summary>
		/// Common class for Help Defintion XML file nodes of Local Engineering Tool
		/// </summary>
		internal static class XML_NODES_HD
		{
			internal const string HELP_SETS = @"HelpSets";
			internal const string HELP_SET = @"HelpSet";
			internal const string ID = @"ID";
			internal const string HELP = @"Help";
			internal const string TOPIC_ID = @"TopicID";
		}

		#endregion
	}
}

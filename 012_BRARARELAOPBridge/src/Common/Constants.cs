/*
 * Constants of the bridge: the result codes and the host's enums of the COM interfaces the host calls
 * (AOPEventInterfaces), the CEF minimum size of the main view, the status strings of the file
 * transfer (the ones the file transfer helper compares against), the parameter names of the device
 * path browse host capability (as the GV file names them) and the program files sub-paths of the
 * components whose versions the host asks for.
 */
namespace BRARAREL.AOPBridge.Common
{
    public static class Constants
    {
        /// <summary>
        /// COM result codes returned to the host.
        /// </summary>
        public enum H_RESULT
        {
            S_OK = 0,
            E_FAIL = unchecked((int)0x80004005)
        }

        /// <summary>
        /// Controller state change passed by the host with IPVEventHandler2.LanlerixStateChanged; the
        /// add-on reads no value of it.
        /// </summary>
        public enum LANLERIX_STATE_CHANGE
        {
        }

        /// <summary>
        /// Controller mode returned to the host by IPVLanlerixProperties.GetLanlerixMode.
        /// </summary>
        public enum LANLERIX_MODE
        {
        }

        /// <summary>
        /// Redundancy state returned to the host by IPVLanlerixProperties.GetRedundancyState.
        /// </summary>
        public enum REDUNDANCY_STATE
        {
        }

        /// <summary>
        /// Hint returned with IPVParent.GetProfileDirtyState.
        /// </summary>
        public enum DIRTY_STATE_HINT
        {
        }

        public const int CEF_MIN_WIDTH = 800;
        public const int CEF_MIN_HEIGHT = 600;

        public const string FILE_TRANSFER_SUCCESS = "success";
        public const string FILE_TRANSFER_FAILURE = "failure";

        public const string WINDOW_TITLE = "WINDOW_TITLE";
        public const string WINDOW_TYPE = "WINDOW_TYPE";
        public const string WINDOW_BUTTON_TEXT = "WINDOW_BUTTON_TEXT";
        public const string WINDOW_START_PATH = "WINDOW_START_PATH";

        /// <summary>
        /// WINDOW_TYPE value that selects the classic browser; any other value selects the web browser.
        /// </summary>
        public const string LAUNCH_TYPE_RSCLASSIC = "RsClassic";

        /// <summary>
        /// Appended to the program files folder, so each begins with a path separator.
        /// </summary>
        public const string PRIVADOR_CORE_DLL_SUBPATH = "\\BRARAREL\\PRIVADOR\\BRARAREL.MappingLayer.dll";
        public const string PRIVADOR_AOP_SHARED_DLL_SUBPATH = "\\BRARAREL\\PRIVADOR\\BRARAREL.Helper.AOPCore.Common.dll";
    }
}

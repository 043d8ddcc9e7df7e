/*
 * Turns the connection mode and module status reported by CommonInformationHelper into banner and
 * status bar values: a name string, localization keys for workstation and device connection, a
 * numeric status bar state and a localized status text. Init must run before ConnectionStatus can
 * return text, because Init creates the module status string server and sets its locale. Until
 * then, or after Dispose drops the server, ConnectionStatus returns an empty string. The private
 * checks IsControllerConnected and IsDeviceStatusOK feed ControllerDeviceConnectionStatus and
 * StatusBarState, and subclasses can override SetStringServer to supply a different server.
 */
namespace BRARAREL.Helper.AOPCore.GeneralView
{
    using System;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using BRARAREL.Common.Interfaces;
    using BRARAREL.Common.Logging;
    using BRARAREL.Helper.AOPCore.Common;
    using Interop.PSInterfaces;
    using Interop.PVSTRINGLib;
    using Interop.ViewServicesInterfaces;

    /// <summary>
    /// This class contains public methods for device status and control mode.
    /// </summary>
    public class BannerHelper : BaseHelper
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(BannerHelper));

        /// <summary>
        /// The m_lock.
        /// </summary>
        private readonly object m_lock;

        /// <summary>
        /// The m_module status string server.
        /// </summary>
        private PVModuleStatusStringServer m_moduleStatusStringserver;

        /// <summary>
        /// Initializes a new instance of the <see cref="BannerHelper"/> class.
        /// </summary>
        public BannerHelper()
        {
            // The lock object is created once per instance and guards the status-to-key mapping in
            // ConnectionStatus.
            m_lock = new object();
        }

        /// <summary>
        /// This method will be used to do initialization activities like extracting value that is passed from startpoint file and fill the same in needed field.
        /// </summary>
        /// <param name="session"><see cref="ISession"/></param>
        /// <param name="startpointId">Startpoint Id</param>
        public override void Init(ISession session, string startpointId)
        {
            // The base initialization runs first, so the session-dependent member Session3 read
            // below is read only after the base Init has been called.
            base.Init(session, startpointId);

            try
            {
                // The server is created before its locale is set. If the server does not implement
                // ILocalizedResource2, the conditional call skips SetLocale, and without a
                // Session3 the locale falls back to 1033.
                SetStringServer();
                (m_moduleStatusStringserver as ILocalizedResource2)?.SetLocale(this.Session3 == null ? 1033 : this.Session3.LanguageId);
            }
            catch (Exception exception) when (exception is COMException || exception is InvalidCastException)
            {
                // COM and cast failures are logged and swallowed, so Init returns normally; the
                // server may then be null or have no locale set, and a null server makes
                // ConnectionStatus return an empty string.
                logger.Error(exception.Message, exception);
            }
            catch (Exception exception)
            {
                // Any other exception is logged as fatal and rethrown unchanged to the caller.
                logger.Fatal(exception.Message, exception);
                throw;
            }
        }

        /// <summary>
        /// Gets controller name.
        /// </summary>
        public virtual string BannerName
        {
            get
            {
                // Joins the catalog number and user name of AOPHelper.Module5 with a comma and a
                // space; for example, catalog "A" and user name "B" give "A, B".
                return string.Format(CultureInfo.CurrentCulture, "{0}, {1}", AOPHelper.Module5.CatalogNumber, AOPHelper.Module5.UserName);
            }
        }

        /// <summary>
        /// Gets WorkStationDeviceConnectionStatus.
        /// </summary>
        public virtual string WorkstationDeviceConnectionStatusKey
        {
            get
            {
                // The not-connected key is the default, so the owned and connected modes and any
                // mode not listed below all yield it; only the eight program and use modes yield
                // the connected key.
                string statusKey = "mainFrame.workstation_not_connected";
                PSLgxMode mode = this.CommonInformationHelper.LanlerixMode;
                switch (mode)
                {
                    case PSLgxMode.PSLGX_MODE_OWNED:
                    case PSLgxMode.PSLGX_MODE_CONNECTED:
                        statusKey = "mainFrame.workstation_not_connected";
                        break;

                    // This mode list matches the one in IsControllerConnected, so a change to one
                    // list should be made in the other as well.
                    case PSLgxMode.PSLGX_MODE_PROGRAM_PG:
                    case PSLgxMode.PSLGX_MODE_PROGRAM_NO_PG:
                    case PSLgxMode.PSLGX_MODE_USE_NO_RS_LINX:
                    case PSLgxMode.PSLGX_MODE_USE_WITH_RS_LINX:
                    case PSLgxMode.PSLGX_MODE_USE_WITH_RS_LINX_2:
                    case PSLgxMode.PSLGX_MODE_USE_WITH_RS_LINX_3:
                    case PSLgxMode.PSLGX_MODE_USE:
                    case PSLgxMode.PSLGX_MODE_PROGRAM:
                        statusKey = "mainFrame.workstation_connected";
                        break;

                    default:
                        break;
                }

                return statusKey;
            }
        }

        /// <summary>
        /// Controller Device Connection status.
        /// </summary>
        /// <returns>Controller Device Connection status</returns>
        public virtual string ControllerDeviceConnectionStatus()
        {
            // A new module always gets the faulted key here, even though IsDeviceStatusOK on its
            // own returns true for new modules, because the IsNewModule check comes first.
            string status = "mainFrame.device_status_faulted";
            if (!this.CommonInformationHelper.IsNewModule && this.IsDeviceStatusOK())
            {
                status = "mainFrame.device_status_ok";
            }

            return status;
        }

        /// <summary>
        /// The state.
        /// </summary>
        /// <returns>int value</returns>
        public virtual int StatusBarState()
        {
            int state;

            // Offline gives 0. Otherwise the state is 1 only when the mode counts as connected,
            // the device status is OK and the module is Running; any other case gives 2. For
            // example, an online module in a program mode with status Idle passes the first two
            // checks but is not Running, so the state is 2.
            if (this.CommonInformationHelper.IsModuleOffline)
            {
                state = 0;
            }
            else
            {
                state = this.IsControllerConnected() && this.IsDeviceStatusOK() && this.CommonInformationHelper.ModuleStatus == PSModuleStatus.PSMS_Running ? 1 : 2;
            }

            return state;
        }

        /// <summary>
        /// Check whether device is connected.
        /// </summary>
        /// <returns>true if connected otherwise false.</returns>
        private bool IsControllerConnected()
        {
            // The result is true only for the program and use modes listed; owned, connected and
            // every other mode give false.
            bool connected = false;
            PSLgxMode mode = this.CommonInformationHelper.LanlerixMode;
            switch (mode)
            {
                case PSLgxMode.PSLGX_MODE_PROGRAM_PG:
                case PSLgxMode.PSLGX_MODE_PROGRAM_NO_PG:
                case PSLgxMode.PSLGX_MODE_USE_NO_RS_LINX:
                case PSLgxMode.PSLGX_MODE_USE_WITH_RS_LINX:
                case PSLgxMode.PSLGX_MODE_USE_WITH_RS_LINX_2:
                case PSLgxMode.PSLGX_MODE_USE_WITH_RS_LINX_3:
                case PSLgxMode.PSLGX_MODE_USE:
                case PSLgxMode.PSLGX_MODE_PROGRAM:
                    connected = true;
                    break;

                default:
                    connected = false;
                    break;
            }

            return connected;
        }

        /// <summary>
        /// This method will be used to Check if the device is connected.
        /// </summary>
        /// <returns>true if device is connected else false</returns>
        private bool IsDeviceStatusOK()
        {
            bool isDeviceStatusOK = false;
            // A new module counts as OK without checking its status. For other modules, the listed
            // statuses count as OK, and this includes Faulted. Unknown, Failed,
            // DisabledViaKeyswitch and any unlisted status give false.
            if (!this.CommonInformationHelper.IsNewModule)
            {
                switch (this.CommonInformationHelper.ModuleStatus)
                {
                    case PSModuleStatus.PSMS_Running:
                    case PSModuleStatus.PSMS_NoCFG:
                    case PSModuleStatus.PSMS_SelfTest:
                    case PSModuleStatus.PSMS_Faulted:
                    case PSModuleStatus.PSMS_DevPgm:
                    case PSModuleStatus.PSMS_Testing:
                    case PSModuleStatus.PSMS_Idle:
                    case PSModuleStatus.PSMS_RunNoConnection:
                    case PSModuleStatus.PSMS_DevTesting:
                        isDeviceStatusOK = true;
                        break;

                    case PSModuleStatus.PSMS_Unknown:
                    default:
                        isDeviceStatusOK = false;
                        break;
                }
            }
            else
            {
                isDeviceStatusOK = true;
            }

            return isDeviceStatusOK;
        }

        /// <summary>
        /// Gets the Connectionstatus.
        /// </summary>
        public virtual string ConnectionStatus
        {
            get
            {
                string connectionStatus = string.Empty;
                PVModuleStatusStringID? moduleStatusKey = null;
                // Without a string server, from a failed Init or after Dispose, the property
                // returns an empty string and no status is read.
                if (m_moduleStatusStringserver != null)
                {
                    // The lock covers only the selection of the key; the string lookup below runs
                    // outside it.
                    lock (m_lock)
                    {
                        // The checks run in order of precedence: the new-module state wins over
                        // offline, and offline wins over the reported module status.
                        if (this.CommonInformationHelper.IsNewModule)
                        {
                            moduleStatusKey = PVModuleStatusStringID.PVMSTRID_NewModule;
                        }
                        else if (this.CommonInformationHelper.IsModuleOffline)
                        {
                            moduleStatusKey = PVModuleStatusStringID.PVMSTRID_Offline;
                        }
                        else
                        {
                            switch (this.CommonInformationHelper.ModuleStatus)
                            {
                                case PSModuleStatus.PSMS_NoCFG:
                                    moduleStatusKey = PVModuleStatusStringID.PVMSTRID_NoCFG;
                                    break;

                                case PSModuleStatus.PSMS_SelfTest:
                                    moduleStatusKey = PVModuleStatusStringID.PVMSTRID_SelfTest;
                                    break;

                                case PSModuleStatus.PSMS_Idle:
                                    moduleStatusKey = PVModuleStatusStringID.PVMSTRID_Idle;
                                    break;

                                case PSModuleStatus.PSMS_RunNoConnection:
                                    moduleStatusKey = PVModuleStatusStringID.PVMSTRID_RunNoCn;
                                    break;

                                case PSModuleStatus.PSMS_Failed:
                                    moduleStatusKey = PVModuleStatusStringID.PVMSTRID_Failed;
                                    break;

                                case PSModuleStatus.PSMS_Running:
                                    moduleStatusKey = PVModuleStatusStringID.PVMSTRID_Running;
                                    break;

                                case PSModuleStatus.PSMS_Testing:
                                    moduleStatusKey = PVModuleStatusStringID.PVMSTRID_Testing;
                                    break;

                                case PSModuleStatus.PSMS_DisabledViaKeyswitch:
                                    moduleStatusKey = PVModuleStatusStringID.PVMSTRID_DisabledKeyswitch;
                                    break;

                                case PSModuleStatus.PSMS_Faulted:
                                    moduleStatusKey = PVModuleStatusStringID.PVMSTRID_Faulted;
                                    break;

                                case PSModuleStatus.PSMS_DevPgm:
                                    moduleStatusKey = PVModuleStatusStringID.PVMSTRID_DevProgram;
                                    break;

                                case PSModuleStatus.PSMS_DevTesting:
                                    moduleStatusKey = PVModuleStatusStringID.PVMSTRID_DevTesting;
                                    break;

                                case PSModuleStatus.PSMS_Unknown:
                                    moduleStatusKey = PVModuleStatusStringID.PVMSTRID_Unknown;
                                    break;

                                // A status with no matching case leaves the key null, so no lookup
                                // happens and the result stays empty.
                                default:
                                    break;
                            }
                        }
                    }

                    if (moduleStatusKey != null)
                    {
                        // The enum value of the chosen key is passed as the integer string ID to
                        // the server's IStringServer2 interface.
                        connectionStatus = ((IStringServer2)m_moduleStatusStringserver).GetString((int)moduleStatusKey);
                    }
                }

                return connectionStatus;
            }
        }

        /// <summary>
        /// Initializes the single instance of the Module Status String Server.
        /// </summary>
        protected virtual void SetStringServer()
        {
            // Each call creates a new server instance and replaces the reference held in
            // m_moduleStatusStringserver; Init calls it once, before the locale is set.
            m_moduleStatusStringserver = new PVModuleStatusStringServerClass();
        }

        /// <summary>
        /// Gets or sets a value indicating whether the object has been disposed.
        /// </summary>
        private bool DisposedValue { get; set; }

        /// <summary>
        /// Releases resources in use by the object.
        /// </summary>
        /// <param name="disposing">A value indicating whether disposing is the default.</param>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");
            // The DisposedValue flag makes the reference release run only once, while the base
            // Dispose is still called on every call. Releasing only drops the reference to the
            // server; it does not call anything on the server itself.
            if (!DisposedValue)
            {
                m_moduleStatusStringserver = default(PVModuleStatusStringServer);
                DisposedValue = true;
            }

            base.Dispose(disposing);
        }
    }
}

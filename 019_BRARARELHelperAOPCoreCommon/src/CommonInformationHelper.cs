using MODULEDIRECTORYLib;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Models.DeviceView;
using BRARAREL.Common.PublicConstants;
using BRARAREL.Helper.AOPCore.Common.Common.Constants;
using BRARAREL.Helper.AOPCore.Common.Support;
using ApplySupport = BRARAREL.Helper.AOPCore.Common.Support.ApplySupport;
using BRARAREL.MappingLayer.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Interop.ModuleServicesInterfaces;
using Interop.PSCIPObjectExtensions;
using Interop.PSInterfaces;
using Interop.ViewServicesInterfaces;
using BRARAREL.Common.Interfaces;
using ModuleIdentityStatus = BRARAREL.Helper.AOPCore.Common.Common.Constants.CommonInformationHelper.ModuleStatus;

namespace BRARAREL.Helper.AOPCore.Common
{
    /// <summary>
    /// A helper class for AOP layer
    /// </summary>
    public partial class CommonInformationHelper : BaseHelper
    {
        #region Private Fields

        /// <summary>
        /// Object for the CommonInformationHelper class
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(CommonInformationHelper));

        /// <summary>
        /// System Program Files directory
        /// </summary>
        private static readonly string s_programFiles =
            Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\";

        private IProfileServices m_profileServices;

        private IModuleInternal9 m_moduleInternal;

        private IDeviceInfo2 m_deviceInfo;

        private IValidate m_validate;

        private ITopology2 m_topology;

        private IdentityMismatchTypeEnum m_mismatchType;

        private ModuleIdentityStatus m_moduleStatus = ModuleIdentityStatus.NotInitialized;

        private ApplySupport m_applySupport;

        private readonly object m_seriesMapLock;

        /// <summary>
        /// SeriesMap provides the current module series. In module service IModule14.Series, 
        /// we often will see more than one series returned for this property.This will help confirm
        /// which series is the actual series
        /// </summary>
        private List<SeriesInfo> m_seriesMap;

        private readonly Semaphore m_mismatchSemaphore = new Semaphore(1, 1);

        #endregion Private Fields

        #region Public Constructors

        public CommonInformationHelper()
        {
            m_seriesMapLock = new object();
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Access to the primary interface
        /// used for Module Services
        /// </summary>
        [CLSCompliant(false)]
        public virtual IValidate IValidate => m_validate;

        /// <summary>
        /// Access to the primary interface
        /// used for View Services
        /// </summary>
        [CLSCompliant(false)]
        public virtual IProfileServices IProfileServices => m_profileServices;

        /// <summary>
        /// use to check the wizard ConfigTag needs to be refreshed
        /// </summary>
        public virtual bool TypeDefinitionIsDirty { get; set; }

        #endregion Public Properties

        #region Public Methods

        public override void Init(BRARAREL.Common.Interfaces.ISession session, string startpointId)
        {
            base.Init(session, startpointId);

            // Setup member variables
            m_moduleInternal = this.AOPHelper.Module5 as IModuleInternal9;
            m_profileServices = m_moduleInternal as IProfileServices;
            m_deviceInfo = this.AOPHelper.Module5 as IDeviceInfo2;
            m_validate = this.AOPHelper.Module5 as IValidate;
            m_topology = this.AOPHelper.Module5 as ITopology2;

            CheckIfCOMObjectIsNull(m_moduleInternal, typeof(IModuleInternal9));
            CheckIfCOMObjectIsNull(m_profileServices, typeof(IProfileServices));
            CheckIfCOMObjectIsNull(m_deviceInfo, typeof(IDeviceInfo2));
            CheckIfCOMObjectIsNull(m_validate, typeof(IValidate));
            CheckIfCOMObjectIsNull(m_topology, typeof(ITopology2));
        }

        public override void Reset()
        {
            m_moduleStatus = ModuleIdentityStatus.NotInitialized;
            TypeDefinitionIsDirty = false;
            base.Reset();
        }

        /// <summary>
        /// Determines the default enabled state.
        /// </summary>
        /// <returns>
        /// Returns true if the plugin should be enabled by default, false otherwise
        /// </returns>
        public virtual bool DefaultEnableState()
        {
            return !IsRedundancyStateSecondary()
                && !IsControllerInHardRunMode
                && !IsControllerInUnknownMode
                && !SafetyHelper.IsSafetySecured()
                ? true : false;
        }

        /// <summary>
        /// Determines the default disable state.
        /// </summary>
        /// <returns>
        /// Returns 'false' if the plugin should be disabled by default, true otherwise.
        /// </returns>
        public virtual bool DefaultDisableState()
        {
            return DefaultEnableState() ? false : true;
        }

        /// <summary>
        /// Determines if during run mode the default action is on the default enable state or not..
        /// </summary>
        /// <returns>
        /// Returns False during run mode for the plugin to be disabled by default, True otherwise.
        /// </returns>
        public virtual bool EnableStateHardRunIgnore()
        {
            return !IsRedundancyStateSecondary()
                && !IsControllerInUnknownMode
                && !SafetyHelper.IsSafetySecured()
                ? true : false;
        }

        /// <summary>
        /// Access to the DefaultEnableState
        /// DefaultEnableState returns true only if the module not in creation mode and module is online
        /// </summary>
        public virtual bool DefaultRefreshEnabledState => !IsNewModule && !IsModuleOffline ? true : false;

        #region Controller Role Model

        /// <summary>
        /// Indicates if the helper is installed on a redundant safety controller module.
        /// </summary>
        /// <returns>
        /// TRUE if the module is redundancy secondary; otherwise return FALSE.
        /// </returns>
        public virtual bool IsRedundancyStateSecondary()
        {
            return m_profileServices?.RedundancyState ?? false;
        }

        /// <summary>
        /// The current series number for the controller
        /// </summary>
        public string CurrentSeries
        {
            get
            {
                var series = string.Empty;
                var seriesMap = SeriesInfosList;
                if (seriesMap != null)
                {
                    var revision = ((IModule14)this.AOPHelper.Module5).MajorRevision;
                    foreach (SeriesInfo item in seriesMap)
                    {
                        if (item.MajorRevision == revision)
                        {
                            series = item.Series;
                            break;
                        }
                    }
                }
                return series;
            }
        }

        /// <summary>
        /// SeriesMap provides the current module series. In module service IModule14.Series, 
        /// we often will see more than one series returned for this property.This will help confirm
        /// which series is the actual series
        /// </summary>
        /// <returns>the list of SeriesInfo, if suitable</returns>
        private List<SeriesInfo> SeriesInfosList
        {
            get
            {
                lock (m_seriesMapLock)
                {
                    if (m_seriesMap == null)
                    {
                        int[] revision = null;
                        string[] series = null;
                        if (!(this.AOPHelper.Module5 is IEDSModule))
                        {
                            ((IModule14)this.AOPHelper.Module5).Series(ref revision, ref series);
                        }
                        if ((revision != null) && (series != null))
                        {
                            m_seriesMap = new List<SeriesInfo>();
                            for (int i = 0; i < revision.Length; i++)
                            {
                                if (revision[i] != 0)
                                {
                                    m_seriesMap.Add(new SeriesInfo() { MajorRevision = revision[i], Series = series[i] });
                                }
                            }
                        }
                    }

                    return m_seriesMap;
                }
            }
        }

        public virtual bool IsModuleOffline => IsNewModule || !IsControllerOnline;

        public virtual bool IsNewModule => m_moduleInternal?.NewModule ?? false;

        internal virtual bool IsEndNode => this.AOPHelper.Module5.ModuleRole == ModuleRole.ModuleRoleEndNode;

        /// <summary>
        /// PortType method will provide the downstream port type.
        /// </summary>
        /// <returns>Retrun True if downstream port type is Adapter otherwise return False</returns>
        public virtual bool IsDownStreamPortTypeAdapter(bool negate = false)
        {
            bool isAdapter = false;
            if (TopologyHelper.DownstreamPortPresent)
            {
                try
                {
                    if (!TopologyHelper.IsDownStreamPortGuardLink &&
                        m_topology != null && m_topology.DownstreamPort != null && m_topology.DownstreamPort.Type != null)
                    {
                        // K6003 controller with latest firmware removed support for KnowlkLink/IP and SPE_in-cabinet.
                        // But downstream configuration still need to be there for AADvance slaves with old firmware.
                        // refer to Audit #2190
                        string dsAdapterType = m_topology.DownstreamPort.Type;
                        isAdapter = string.Equals(dsAdapterType, "KwikLink/IP", StringComparison.OrdinalIgnoreCase)
                            || string.Equals(dsAdapterType, "SPE_in-cabinet", StringComparison.OrdinalIgnoreCase)
                            || string.Equals(dsAdapterType, "EtherNet/IP_in-cabinet", StringComparison.OrdinalIgnoreCase);
                    }
                    else if (m_topology != null && TopologyHelper.IsDownStreamPortGuardLink)
                    {
                        isAdapter = true;
                    }
                }
                catch (COMException ex)
                {
                    // attribute may not be initialized yet, return false
                    logger.Error("Cannot retrieve Downstream port type.", ex);
                }
                catch (Exception ex)
                {
                    // unexpected error
                    logger.Fatal(ex.Message, ex);
                    throw;
                }
            }

            if (negate)
            {
                return !isAdapter;
            }
            return isAdapter;
        }

        /// <summary>
        /// DownstreamPortAddress method will provide the current downstream port type.
        /// for example HostComputerEthernet, KwikLink IP Address, SPE_in-cabinet, EtherNet/IP_in-cabinet
        /// </summary>
        public virtual string DownstreamPortAddress
        {
            get
            {
                string address = string.Empty;
                if (IsDownStreamPortTypeAdapter() && m_topology != null && !TopologyHelper.IsDownStreamPortGuardLink)
                {
                    address = m_topology.DownstreamPort?.Address ?? string.Empty;
                }
                return address;
            }
        }

        /// <summary>
        /// DownstreamPortAddressLabel method will provide the current downstream port type label Id.
        /// for example HostComputerEthernet, KwikLink IP Address, SPE_in-cabinet, EtherNet/IP_in-cabinet
        /// </summary>
        public virtual string DownstreamPortAddressLabel
        {
            get
            {
                string label = string.Empty;
                string dsAdapterType = m_topology.DownstreamPort.Type;
                if (string.Equals(dsAdapterType, "KwikLink/IP", StringComparison.OrdinalIgnoreCase))
                {
                    label = "mainFrame.kwiklink_ip_address";
                }
                else if (string.Equals(dsAdapterType, "SPE_in-cabinet", StringComparison.OrdinalIgnoreCase))
                {
                    label = "mainFrame.spe_in_cabinet_address";
                }
                else if (string.Equals(dsAdapterType, "EtherNet/IP_in-cabinet", StringComparison.OrdinalIgnoreCase))
                {
                    label = "mainFrame.ethernet_ip_in_cabinet_address";
                }
                return label;
            }
        }

        /// <summary>
        /// IsAdapter method will provide the setting whether module is of module role Adapter.
        /// </summary>
        /// <returns> Boolean </returns>
        public virtual bool IsAdapter => this.AOPHelper.Module5.ModuleRole == ModuleRole.ModuleRoleAdapter;

        #endregion Controller Role Model

        #region Module Mismatch

        /// <summary>
        /// A method to check if there is module identity mismatch between the user-configured module and the physical module in the rack.
        /// It will return TURE if they are not mismatch otherwise it will return FALSE.
        /// When the controller is offline it always returns TRUE.
        /// </summary>
        public virtual bool IsModuleIdentityMatch()
        {
            // when offline, it will always return Match
            if (!IsControllerOnline)
            {
                return true;
            }

            return m_moduleStatus == ModuleIdentityStatus.Match;
        }

        /// <summary>
        /// Sets the module status based on the module mismatch status.  This function is commonly
        /// used by other helper functions to set the module status property so no module mismatch
        /// status has to be recalculated.
        /// </summary>
        /// <returns>Returns the module identity mismatch status</returns>
        public virtual ModuleIdentityStatus ModuleMismatchStatus()
        {
            m_mismatchSemaphore.WaitOne();
            try
            {
                if (m_deviceInfo == null)
                {
                    m_moduleStatus = ModuleIdentityStatus.NotInitialized;
                }
                // controller is offline, don't check module identity mismatch
                else if (!IsControllerOnline)
                {
                    logger.Debug("LANLERIX MODE: Controller is offline");
                    m_moduleStatus = ModuleIdentityStatus.Match;
                }
                // If module is create for configuration mode we return a match
                else if (IsNewModule)
                {
                    logger.Debug("Module is in creation mode");
                    m_moduleStatus = ModuleIdentityStatus.Match;
                }
                else
                {
                    try
                    {
                        logger.Debug("LANLERIX MODE: " + m_moduleInternal?.LanlerixMode.ToString());

                        m_deviceInfo.IsModuleIdentityMatch2(out m_mismatchType);

                        switch (m_mismatchType)
                        {
                            case IdentityMismatchTypeEnum.typeMismatch:
                            case IdentityMismatchTypeEnum.revisionMismatch:
                                m_moduleStatus = ModuleIdentityStatus.Mismatch;
                                break;

                            default:
                                m_moduleStatus = ModuleIdentityStatus.Match;
                                break;
                        }

                        CommunicationError = false;
                        logger.Debug("Communication Error: FALSE");
                    }
                    catch (NullReferenceException ex)
                    {
                        logger.Error(ex.Message, ex);
                        CommunicationError = true;
                        // set communication flag to TRUE now that the communication is lost and the helper cannot communicate with the module.
                        m_moduleStatus = ModuleIdentityStatus.Missing;
                    }
                    catch (COMException ex)
                    {
                        // Error occurs when module is offline. Just return true in this case.
                        logger.Debug("HRESULT: " + ex.HResult);
                        if (ex.HResult != -2147212799)
                        {
                            logger.Debug("Communication Error: TRUE");
                            // Set communication flag to TRUE now that the communication is lost and the helper cannot communicate with the module.
                            CommunicationError = true;
                            logger.Error(ex.Message, ex);
                            m_moduleStatus = ModuleIdentityStatus.Missing;
                        }
                        else
                        {
                            logger.Debug("device is not online");
                            m_moduleStatus = ModuleIdentityStatus.Match;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex.GetType().Name.Equals("CatalogDatabaseException", StringComparison.OrdinalIgnoreCase))
                        {
                            logger.Error(ex.Message, ex);
                            m_moduleStatus = ModuleIdentityStatus.Missing;
                        }
                        else
                        {
                            // unexpected error
                            logger.Fatal(ex.Message);
                            throw;
                        }
                    }
                }
            }
            finally
            {
                m_mismatchSemaphore.Release();
            }
            return m_moduleStatus;
        }

        /// <summary>
        /// Indicates whether module is mismatch or not
        /// </summary>
        public virtual bool IsModuleMismatch()
        {
            if (!IsControllerOnline)
            {
                return false;
            }

            return m_moduleStatus != ModuleIdentityStatus.Match && m_moduleStatus != ModuleIdentityStatus.Missing;
        }

        #endregion Module Mismatch

        #region Controller Online

        /// <summary>
        /// Check if the controller is online
        /// </summary>
        /// <returns>
        /// Returns a boolean, true if the module is online, false otherwise
        /// </returns>
        public virtual bool IsControllerOnline
        {
            get
            {
                var isCOnline = false;
                if (m_moduleInternal != null)
                {
                    try
                    {
                        PSLgxMode mode = m_moduleInternal.LanlerixMode;
                        if (mode == PSLgxMode.PSLgxMode_Run ||
                            mode == PSLgxMode.PSLgxMode_Program ||
                            mode == PSLgxMode.PSLgxMode_ProgrammingAA ||
                            mode == PSLgxMode.PSLgxMode_ProgrammingBA ||
                            mode == PSLgxMode.PSLgxMode_TakeOverAA ||
                            mode == PSLgxMode.PSLgxMode_TakeOverBA ||
                            mode == PSLgxMode.PSLgxMode_ClearingMemory)
                        {
                            isCOnline = true;
                        }
                        else
                        {
                            isCOnline = false;
                        }
                    }

                    catch (Exception ex) when (ex is NullReferenceException || ex is COMException)
                    {
                        isCOnline = false;
                        // unexpected error
                        logger.Error(ex.Message, ex);
                    }
                    catch (Exception ex)
                    {
                        // unexpected error
                        logger.Fatal(ex.Message, ex);
                        throw;
                    }
                }

                return isCOnline;
            }
        }

        /// <summary>
        /// Check if the module is in run mode 
        /// </summary>
        /// <returns>
        /// Returns false if the module is online and not in run mode, also returns false otherwise
        /// Otherwise returns true.
        /// </returns>
        public virtual bool IsControllerInHardRunMode
        {
            get
            {
                var isCInHardRunMode = false;
                if (m_moduleInternal?.LanlerixMode == PSLgxMode.PSLgxMode_Run)
                {
                    isCInHardRunMode = true;
                }
                else
                {
                    isCInHardRunMode = false;
                }
                return isCInHardRunMode;
            }
        }

        /// <summary>
        /// Check if the module is in unknown lanlerix mode 
        /// </summary>
        /// <returns>
        /// Returns true if the module is online and in unknown lanlerix mode
        /// </returns>
        public virtual bool IsControllerInUnknownMode
        {
            get
            {
                var isInUnknownMode = false;
                if (m_moduleInternal?.LanlerixMode == PSLgxMode.PSLgxMode_Unknown)
                {
                    isInUnknownMode = true;
                }
                else
                {
                    isInUnknownMode = false;
                }
                return isInUnknownMode;
            }
        }

        /// <summary>
        /// lanlerix mode
        /// </summary>
        [CLSCompliant(false)]
        public virtual PSLgxMode LanlerixMode => m_moduleInternal?.LanlerixMode ?? PSLgxMode.PSLgxMode_Unknown;

        /// <summary>
        /// a method to get the module status
        /// </summary>
        [CLSCompliant(false)]
        public virtual PSModuleStatus ModuleStatus
        {
            get
            {
                return IsNewModule ? PSModuleStatus.PSModuleStatus_ModuleUnknown : (m_profileServices?.ModuleStatus ?? PSModuleStatus.PSModuleStatus_ModuleUnknown);
            }
        }

        #endregion Controller Online

        /// <summary>
        /// Inoke the event from the AOP layer to the LOB layer.
        /// </summary>
        public virtual void InvokeEvent(string eventName)
        {
            SendEvent(eventName);
        }

        /// <summary>
        /// Apply the current data to controller
        /// </summary>
        /// <returns>
        /// Returns true if it finish with no errors, false otherwise.
        /// </returns>
        public virtual Task<bool> Apply()
        {
            return Apply(false);
        }

        /// <summary>
        /// Apply the current data to controller
        /// </summary>
        /// <param name="suppressConfirmation">suppress dialog confirmation prompt</param>
        /// <returns>
        /// Returns true if it finish with no errors, false otherwise.
        /// </returns>
        public virtual async Task<bool> Apply(bool suppressConfirmation)
        {
            if (m_applySupport == null)
            {
                m_applySupport = new ApplySupport(this.AOPHelper.AopPrimaryModule, this, m_validate,
                    m_profileServices, Session);
            }

            var applied = true;

            if (IsNewModule || Session.IsDirty || (Session5?.IsServiceDirty ?? false))
            {
                applied = await PreApplyOnHelpers(suppressConfirmation).ConfigureAwait(true);

                if (applied)
                {
                    try
                    {
                        m_validate?.Validate();
                    }
                    catch (Exception ex) when (ex is NullReferenceException || ex is COMException)
                    {
                        applied = await m_applySupport.HandleValidateAndApplyError(ex).ConfigureAwait(true);
                    }
                    catch (Exception ex)
                    {
                        await m_applySupport.HandleValidateAndApplyError(ex).ConfigureAwait(true);
                        logger.Fatal("Apply throw unexpected exception", ex);
                        throw;
                    }

                    if (applied)
                    {
                        if (!suppressConfirmation)
                        {
                            applied = await m_applySupport.RedundancyUnicastConfirmation().ConfigureAwait(true);

                            if (applied)
                            {
                                applied = await m_applySupport.OnlineConfirmation().ConfigureAwait(true);
                            }
                            if (applied)
                            {
                                applied = await m_applySupport.ConfirmExternalChanges(Session.IsDirty || (Session5?.IsServiceDirty ?? false)).ConfigureAwait(true);
                            }
                        }

                        if (applied && m_profileServices != null)
                        {
                            await MainInvoker.RunFuncOnMainThread(async () =>
                            {
                                try
                                {
                                    m_profileServices.Apply();
                                }
                                catch (COMException ex)
                                {
                                    applied = await m_applySupport.HandleValidateAndApplyError(ex).ConfigureAwait(true);
                                }
                                catch (Exception ex)
                                {
                                    applied = await m_applySupport.HandleValidateAndApplyError(ex).ConfigureAwait(true);
                                    throw;
                                }

                                if (applied)
                                {
                                    Session.IsDirty = false;
                                }
                                return true;
                            }).ConfigureAwait(true);
                        }

                        applied = MainInvoker.RunFuncOnMainThread(() => !(m_profileServices?.IsDirty ?? true) &&
                                                                                     applied != false);

                        if (applied)
                        {
                            this.AOPHelper.AopPrimaryModule.ProfileView.HostView_OnUpdateTitle();

                            PostApplyOnHelpers();
                            TypeDefinitionIsDirty = false;
                        }
                    }
                }
                else
                {
                    logger.Error("PreApply failed.");
                }
            }
            else
            {
                logger.Info("Apply operation skipped - profile is neither created nor dirty");
            }

            return applied;
        }

        /// <summary>
        /// This method should be called by Console AOP subclasses whenever the Ok button is pressed.
        /// </summary>
        /// <returns>
        /// Returns true if the current settings would be applied, false otherwise.
        /// </returns>
        public virtual async Task<bool> Ok()
        {
            var result = await Apply().ConfigureAwait(true);

            if (result)
            {
                this.AOPHelper.AopPrimaryModule.ProfileView.CloseAddOn();
            }

            return result;
        }

        /// <summary>
        /// This method should be called by Console AOP subclasses whenever the Cancel button is pressed.
        /// </summary>
        /// <returns>
        /// Returns true if the current settings were successfully cancelled, false otherwise.
        /// </returns>
        public virtual bool Cancel()
        {
            m_profileServices?.Cancel();
            this.AOPHelper.AopPrimaryModule.ProfileView.CloseAddOn();
            return true;
        }

        /// <summary>
        /// The device view path
        /// </summary>
        /// <returns>
        /// Returns a string of the deviceView
        /// Returns an empty string if deviceView is not found.
        /// </returns>
        public static string DeviceViewFile(AopPrimaryModule primaryModule)
        {
            var deviceViewFileString = string.Empty;
            IModuleType mt = null;

            try
            {
                mt = (primaryModule?.Module5 as IModuleInternal9)?.ModuleType as IModuleType;

                if (mt != null)
                {
                    deviceViewFileString = s_programFiles + mt.get_ExtendedProperty("DeviceViewFile").ToString();
                }
                else
                {
                    logger.Error($"Unable to obtain path for DeviceViewFile: {typeof(IModuleType)} is null");
                }
            }
            catch (NullReferenceException ex)
            {
                // provided primaryModule is null, return empty device view
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                // unexpected error
                logger.Fatal(ex.Message, ex);
                throw;
            }
            finally
            {
                if (mt != null)
                {
                    ComSupport.ReleaseComObjectSafe(mt);
                }
            }

            return deviceViewFileString;
        }

        /// <summary>
        /// This method returns an IDeviceView instance. Used to instantiate the UserControl based on the view parameters.
        /// </summary>
        /// <returns>an IDeviceView instance</returns>
        public static IDeviceView DeviceView(AopPrimaryModule primaryModule)
        {
            IDeviceView IDeviceView = null;
            try
            {
                // if the interop module cannot be cast to IEDSMODULE then this is an addon module and
                // will be handled the same as before
                if (!(primaryModule?.Module5 is IEDSModule))
                {
                    IDeviceView = new AddonDeviceView(DeviceViewFile(primaryModule));
                }

                // if it is an EDS IO module then there will be no such file.
                else
                {
                    IDeviceView = new EDSDeviceView(string.Format(CultureInfo.InvariantCulture, "{0}:{1}:{2}", primaryModule.Module5.VendorID, primaryModule.Module5.ProductType, primaryModule.Module5.ProductCode), GetEDSDeviceViewFileString(primaryModule));
                }
            }
            catch (NullReferenceException ex)
            {
                // provided primaryModule is null, return empty device view
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                // unexpected error
                logger.Fatal(ex.Message, ex);
                throw;
            }

            return IDeviceView;
        }

        /// <summary>
        /// Parse the device view and check module status when open the view.
        /// </summary>
        /// <param name="viewId">the id of the opened view</param>
        public override void OnViewOpen(string viewId)
        {
            MainInvoker.RunFuncOnMainThread(() =>
            {
                bool isModuleFaulted = ModuleStatus == PSModuleStatus.PSModuleStatus_ModuleFaulted
                                       || ModuleStatus == PSModuleStatus.PSModuleStatus_ModuleFaultCleared;

                if (IsCommunicationError() && isModuleFaulted)
                {
                    logger.Info("Update Communication Error when opening the view");
                    UpdateCommunicationError();
                }
                return false;
            });
        }

        /// <summary>
        /// This function will update the communication error of a lanlerix device.
        /// Communication error will be set to true when it's impossible to
        /// retrieve the module status.
        /// </summary>
        public virtual void UpdateCommunicationError()
        {
            try
            {
                // if module is new don't check for communication error
                if (!IsNewModule && IsControllerOnline)
                {
                    ModuleMismatchStatus();
                }
            }
            catch (Exception ex) when
                        (ex is NullReferenceException ||
                        ex is SemaphoreFullException ||
                        ex is IOException ||
                        ex is UnauthorizedAccessException ||
                        ex is AbandonedMutexException ||
                        ex is InvalidOperationException)
            {
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                // unexpected error
                logger.Fatal(ex.Message, ex);
                throw;
            }
        }
        #endregion Public Methods

        #region Module Mismatch Protected Methods

        /// <summary>
        /// Get Mismatch Message
        /// </summary>
        /// <returns>Returns a string popup message type</returns>
        public virtual string GetMismatchMsg()
        {
            var _popup = string.Empty;

            if (IsControllerOnline)
            {
                if (m_mismatchType == IdentityMismatchTypeEnum.revisionMismatch)
                {
                    _popup = "mismatchMsg.revisionMismatchMsg";
                }
                else if (m_mismatchType == IdentityMismatchTypeEnum.typeMismatch)
                {
                    _popup = "mismatchMsg.typeMismatchMsg";
                }
            }
            return _popup;
        }

        #endregion Module Mismatch Protected Methods

        #region Dispose

        /// <summary> 
        /// To detect redundant calls 
        /// </summary>
        private bool DisposedValue { get; set; }

        /// <summary>
        /// This code added to correctly implement the disposable pattern.
        /// </summary>
        /// <param name="disposing">true when called from Dispose</param>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");
            if (!DisposedValue)
            {
                if (disposing)
                {
                    m_applySupport?.Dispose();
                    m_mismatchSemaphore?.Dispose();
                }
                m_profileServices = null;
                m_moduleInternal = null;
                m_deviceInfo = null;
                m_validate = null;
                m_topology = null;
                lock (m_seriesMapLock)
                {
                    m_seriesMap = null;
                }
                DisposedValue = true;
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Private Static Methods

        #region DeviceView

        /// <summary>
        /// This method updates the deviceview template with the current AddonModule.
        /// </summary>
        /// <returns>an updated view XDocument</returns>
        private static XDocument CreateEDSDeviceViewFile(AopPrimaryModule primaryModule)
        {
            XDocument deviceViewFile = new XDocument();
            try
            {
                deviceViewFile = XDocument.Parse(Properties.Resources.EDSDeviceViewTemplate);

                deviceViewFile.Descendants("VendorID").FirstOrDefault().SetValue(primaryModule?.Module5.VendorID);
                deviceViewFile.Descendants("ProductType").FirstOrDefault().SetValue(primaryModule?.Module5.ProductType);
                deviceViewFile.Descendants("ProductCode").FirstOrDefault().SetValue(primaryModule?.Module5.ProductCode);
            }
            catch (System.Xml.XmlException ex)
            {
                // xml is not not formatted properly, return the blank device view
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                // unexpected error
                logger.Fatal(ex.Message, ex);
                throw;
            }

            return deviceViewFile;
        }

        /// <summary>
        /// This is a helper method that creates a View XElement.
        /// </summary>
        /// <returns>an XElement</returns>
        private static XElement CreateViewElement(string viewType, bool hasParams = false)
        {
            var newElement = new XElement("View");
            newElement.SetAttributeValue("LabelID", EDS_VIEW_DICTIONARY.EDS_VIEW_DIC[viewType]);
            newElement.SetAttributeValue("Type", viewType);
            if (hasParams)
            {
                var parameters = new XElement("Parameters");
                newElement.Add(parameters);
            }

            return newElement;
        }

        /// <summary>
        /// This is a helper method that creates a Parameter XElement.
        /// </summary>
        /// <returns>an XElement</returns>
        private static XElement CreateParameterElement(string paramName, string paramType, string paramValue)
        {
            var newElement = new XElement("Parameter");
            newElement.SetAttributeValue("Name", paramName);
            newElement.SetAttributeValue("Type", paramType);
            newElement.SetAttributeValue("Value", paramValue);

            return newElement;
        }

        /// <summary>
        /// Returns the current EDS LicenseLevel.
        /// </summary>
        private static EDSLicenseLevel GetEDSLicenseLevel(AopPrimaryModule primaryModule)
        {
            var edsLicenseLevel = EDSLicenseLevel.eEDSLicenseLevel_Basic;
            try
            {
                IEDSModule edsModule = primaryModule?.Module5 as IEDSModule;
                if (edsModule == null)
                {
                    logger.Info("Unable to get IEDSModule interface.");
                }
                else
                {
                    edsModule.LicenseLevel(out edsLicenseLevel);
                }
            }
            catch (COMException ex)
            {
                logger.Error("Unable to get EDS module license level.", ex);
            }
            catch (Exception ex)
            {
                logger.Fatal("Unable to get EDS module license level. " + ex.Message, ex);
                throw;
            }

            return edsLicenseLevel;
        }

        #endregion DeviceView

        #region EDS Resources

        /// <summary>
        /// Determines if the config tag exists and has member data types that are supported.
        /// In other words the EDS version of the Configuration screen/AOP is to be
        /// provided for this specific EDS.
        /// </summary>
        private static bool ConfigTagExists(AopPrimaryModule primaryModule)
        {
            var configTagExists = false;
            try
            {
                ITag configTag = primaryModule?.Module5 as ITag;

                if (configTag == null)
                {
                    logger.Info("Failed to get ITag interface, there is no config tag exist.");
                }

                else if (configTag.IsHidden)
                {
                    logger.Info("Tag is hidden, there is no configuration tag");
                }
                else
                {
                    IEDSTag edsConfigTag = configTag as IEDSTag;
                    if (edsConfigTag == null)
                    {
                        logger.Info("Failed to get IEDSTag interface, the configuration tag member data type is not supported.");
                    }
                    else
                    {

                        edsConfigTag.IsAnyMemberDataTypeSupported(out configTagExists);
                    }
                }
            }
            catch (COMException ex)
            {
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                if (ex.HResult != -2147467262)
                {
                    logger.Fatal(ex.Message, ex);
                    throw;
                }
            }

            return configTagExists;
        }

        /// <summary>
        /// Determines if the safety config tag exists and has member data types that are supported.
        /// In other words the EDS version of the Safety Configuration screen/AOP is to be
        /// provided for this specific EDS.
        /// </summary>
        private static bool SafetyConfigTagExists(AopPrimaryModule primaryModule)
        {
            var safetyConfigTagExists = false;
            try
            {
                ISafety4 safetyModule = primaryModule?.Module5 as ISafety4;
                if (safetyModule == null)
                {
                    logger.Info("There is no safety config tag.");
                }
                else if (safetyModule.SafetyConfigTagInterface == null)
                {
                    logger.Info("There is no safety configuration tag.");
                }
                else
                {
                    safetyConfigTagExists = true;
                }
            }
            catch (COMException ex)
            {
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                if (ex.HResult != -2147467262)
                {
                    logger.Fatal(ex.Message, ex);
                    throw;
                }
            }

            return safetyConfigTagExists;
        }

        /// <summary>
        /// Determines if the module parameter exists and has member data types that are supported.
        /// In other words the EDS version of the parameter screen/AOP is to be
        /// provided for this specific EDS.
        /// </summary>
        private static bool ParamTagExists(AopPrimaryModule primaryModule)
        {
            var parameterTagExists = false;
            try
            {
                IEDSModule edsModule = primaryModule?.Module5 as IEDSModule;
                if (edsModule != null)
                {
                    IEDSTag parameterTag = edsModule.ParameterTagInterface;
                    if (parameterTag == null)
                    {
                        logger.Info("Failed to get IEDSTag interface, parameter tag not exists.");
                    }
                    else
                    {
                        ITag paramTag = parameterTag as ITag;
                        if (paramTag == null)
                        {
                            logger.Info("Failed to get ITag interface, parameter tag not exists.");
                        }
                        else if (paramTag.IsHidden)
                        {
                            logger.Info("Tag is hidden, parameter tag not exists.");
                        }
                        else
                        {
                            (paramTag as IEDSTag).IsAnyMemberDataTypeSupported(out parameterTagExists);
                        }
                    }
                }
            }
            catch (COMException ex)
            {
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                if (ex.HResult != -2147467262)
                {
                    logger.Fatal(ex.Message, ex);
                    throw;
                }
            }

            return parameterTagExists;
        }

        #endregion EDS Resources

        #endregion Private Static Methods
    }
}

/*
 * Connects the host's module profile to a web configuration session. SetInterfaces has to run
 * first. It wraps the native module pointer in an AOPHelper and builds the profile view and a
 * config whose feature flags depend on the host id. It then initialises the core and opens the
 * session that both startpoints are bound to. After that, host events and the title, dirty and
 * version queries are passed on to the helper and session. Each method catches its own exceptions
 * and turns them into an H_RESULT or a log entry. ModuleDeleted sets a flag that switches titles
 * to a deleted form built from the last good title.
 */
using System;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Threading;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.Common.Interfaces;
using BRARAREL.Helper.AOPCore.GeneralView;
using BRARAREL.MappingLayer;
using Interop.ViewServicesInterfaces;
using Startpoint = BRARAREL.Common.Base.Startpoint;
using ICore = BRARAREL.Common.Interfaces.ICore10;
using IConfig = BRARAREL.Common.Interfaces.IConfig5;
using Config = BRARAREL.Common.Config;
using System.Globalization;
using BRARAREL.AOPBridge.Common;
using BRARAREL.AOPBridge.Properties;
using IDeviceView = BRARAREL.Common.Interfaces.IDeviceView;
using Interop.ModuleServicesInterfaces;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using BRARAREL.Common.HostCapability;
using IHostCapabilityGroup = BRARAREL.Common.Interfaces.HostCapability.IHostCapabilityGroup;

namespace BRARAREL.AOPBridge.Services
{
    /// <summary>
    /// The services necessary for this AOP integration.
    /// </summary>
    public class ServicesMain: IDisposable
    {
        #region attributes
        private static readonly Logger logger = Logger.GetLogger(typeof(ServicesMain));
        private ThreadInvoker m_mainInvoker = ThreadInvoker.Current;
        private AOPHelper m_AOPHelper;
        /// <summary>
        /// Set by ModuleDeleted and never cleared; it switches GetProfileTitle to the deleted title
        /// format.
        /// </summary>
        private bool  m_moduleIsDeleted;
        private ProfileView m_ProfileView;
        /// <summary>
        /// The last title built from live module data, kept so it can be placed inside the deleted
        /// title after ModuleDeleted.
        /// </summary>
        private string m_lastGoodTitle = string.Empty;
        /// <summary>
        /// Starts false, so a first UpdateDirty(false) sends nothing to the session.
        /// </summary>
        private bool m_lastDirtyState;

        internal AopPrimaryModule AopPrimaryModule
        {
            get
            {
                // Throws until SetInterfaces has created the helper.
                if (m_AOPHelper == null)
                {
                    logger.Fatal("IModule5 was not set!");
                    throw new Exception("IModule5 was not set!");
                }

                return m_AOPHelper.AopPrimaryModule;
            }
        }
        #endregion attributes

        #region public methods
        public void Dispose()
        {
            // Only the profile view is disposed; SuppressFinalize stops the finalizer from
            // disposing it a second time.
            m_ProfileView?.Dispose();
            GC.SuppressFinalize(this);
        }

        ~ServicesMain()
        {
            Dispose();
        }

        public void Callback_DataChanged()
        {
            logger.Info("PV event - DataChanged");

            try
            {
                // Implement AOP IPVEventHandler2 because Studio 5000 doesn't issue
                // any data changed events or events that quack like a data changed event.
                m_AOPHelper.DataChanged();
            }
            catch (NullReferenceException ex)
            {
                // TargetSite is checked to tell a null session inside BaseHelper.DataChanged apart
                // from any other null reference. An unset m_AOPHelper fails in this method and
                // takes the generic branch. Both cases are logged and not rethrown.
                if (ex.TargetSite.DeclaringType.Name.Equals("BaseHelper") &&
                    ex.TargetSite.Name.Equals("DataChanged"))
                {
                    logger.Fatal("ServicesMain.Callback_DataChanged: Session in AOPHelper not set!", ex);
                }
                else
                {
                    logger.Fatal("ServicesMain.Callback_DataChanged: " + ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("ServicesMain.Callback_DataChanged: " + ex.Message, ex);
            }
        }

        public bool SetInterfaces(IntPtr module5, IPSEventSubscriber eventSubscriber,
            IntPtr iHostViewConnector, ISessionData sessionData, int hostId)
        {
            logger.Info("PV method - SetModule");
            var isSetModule = true;
            // A zero pointer skips all setup and makes the method return false.
            if (module5 != IntPtr.Zero)
            {
                try
                {
                    m_AOPHelper = new AOPHelper();
                    // The helper is initialised from the object behind the pointer and the event
                    // subscriber before anything below reads Module5 or AopPrimaryModule.
                    m_AOPHelper.InitAopModule(BRARAREL.Common.Utilities.Convert.GetObjFromPtr(module5), eventSubscriber);
                    
                    // ----------- Init IStartpoint 
                    FrameHelper frameModule = new FrameHelper();
                    ICore providerCore = new WebTechUDCWrapper();

                    // Both helpers go to OpenSession as startpoints and are bound to the returned
                    // session further down, under the names AopPrimaryModule and FrameModule.
                    Startpoint[] iSPs = { m_AOPHelper, frameModule};

                    m_ProfileView = new ProfileView(iHostViewConnector);

                    m_AOPHelper.AopPrimaryModule.SetProfileView(m_ProfileView);

                    // ----------- Init Config
                    Dictionary<string,bool> featureFlags;
                    // A host id of 2 turns off device path browse, file transfer, help and
                    // external means, and turns on the switch view cache; any other id gets the
                    // opposite set.
                    if (hostId == 2)
                        featureFlags = new Dictionary<string, bool> {
                            {"DevicePathBrowse", false},
                            {"FileTransfer", false},
                            {"Help", false},
                            {"SwitchViewCache", true},
                            {"ExternalMeans", false}
                        };
                    else
                        featureFlags = new Dictionary<string, bool> {
                            {"DevicePathBrowse", true},
                            {"FileTransfer", true},
                            {"Help", true},
                            {"SwitchViewCache", false},
                            {"ExternalMeans", true}
                        };
                    // Host is named by the same id test. LanguageId comes from the module's
                    // IProfileServices LocaleID; if the module lacks that interface, the as cast
                    // yields null and the read fails into the catch.
                    IConfig config = new Config
                    {
                        Host = hostId == 2 ? "RAIDER" : "DralaTia",
                        LanguageId = (m_AOPHelper.Module5 as IProfileServices).LocaleID,
                        HostHelpNotificationHandler = new OpenLanlerixHelpModeSelectWindow(),  // OpenLanlerixHelpModeSelectWindow implements Ix interface
                        HostCapabilityGroup = new HostCapabilityGroup(new DevicePathBrowser()),
                        FeatureFlag = featureFlags
                    };

                    // Resource strings, including the profile title formats, are looked up in the
                    // module's locale.
                    Resources.Culture = CultureInfo.GetCultureInfo(config.LanguageId);

                    // ----------- Init Core
                    providerCore.Init(config);

                    // ----------- Open Session
                    IDeviceView view = CommonInformationHelper.DeviceView(AopPrimaryModule);

                    string vendor = m_AOPHelper.Module5.VendorID.ToString();
                    string model = m_AOPHelper.Module5.ProductType.ToString();
                    string pcode = m_AOPHelper.Module5.ProductCode.ToString();
                    var instanceId = string.Empty;
                    // The instance id stays empty when the module does not implement IModule14.
                    if (m_AOPHelper.Module5 is IModule14 module14)
                    {
                        module14.InstanceID(ref instanceId);
                        logger.Info($"Instance ID obtained from AOP Core: {instanceId}.");
                    }
                    var session = providerCore.OpenSession(instanceId, view, vendor,
                        model, pcode, iSPs);    // create AOPSession

                    // ----------- For Session DataChanged
                    m_AOPHelper.Init(session, "AopPrimaryModule");
                    // ----------- For Session FileTransfer and DevicePathBrowse
                    frameModule.Init(session, "FrameModule");

                    // Passing the session id back to the host is the last step; any earlier
                    // exception skips it and the method returns false.
                    sessionData.SetSessionId(session.SessionId);
                }
                catch (Exception ex)
                {
                    logger.Fatal("ServicesMain.SetInterfaces: " + ex.Message, ex);
                    isSetModule = false;
                }
            }
            else
            {
                logger.Fatal("Given pointer to Module is null!");
                isSetModule = false;
            }

            return isSetModule;
        }

        /// <summary>
        /// Get the URL from Helper and print it.
        /// </summary>
        /// <returns></returns>
        public string GetURL()
        {
            // On any failure the empty string is returned instead of an exception.
            var url = string.Empty;
            try
            {
                url = m_AOPHelper.Session.GetURL().AbsoluteUri;
            }
            catch (NullReferenceException ex)
            {
                // A TargetSite equal to this method means the null was dereferenced here, for
                // example an unset helper or session.
                if (ex.TargetSite.DeclaringType.Name.Equals("ServicesMain") &&
                    ex.TargetSite.Name.Equals("GetURL"))
                {
                    logger.Fatal("ServicesMain.GetURL: Session in AOPHelper not set!", ex);
                }
                else
                {
                    logger.Fatal("ServicesMain.GetURL: " + ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("ServicesMain.GetURL: " + ex.Message, ex);
            }
            return url;
        }

        public Constants.H_RESULT GetProfileTitle(out string title)
        {
            logger.Info("IAddOnViewConnector3.GetProfileTitle is called.");
            Constants.H_RESULT result = Constants.H_RESULT.E_FAIL;
            title = string.Empty;
            try
            {
                // The common information helper is looked up by name, assembly module and type
                // name. A new module always gets the new module title, even after deletion.
                if (m_AOPHelper.Session.GetHelper("PRIVADORHelperCommon_CommonInformation", typeof(CommonInformationHelper).Assembly.ManifestModule.Name, typeof(CommonInformationHelper).ToString()) is CommonInformationHelper commonHelper && commonHelper.IsNewModule)
                {
                    title = Resources.NewModule;
                }
                else if (m_moduleIsDeleted)
                {
                    // After deletion the last good title is wrapped in the deleted format; it is
                    // empty if no normal title was ever built.
                    title = string.Format(CultureInfo.CurrentCulture, Resources.DeletedTitle, m_lastGoodTitle);
                }
                else
                {
                    // Title name, catalog number and version text fill the ProfileTitle format,
                    // and the result is kept for the deleted case.
                    title = string.Format(CultureInfo.CurrentCulture, Resources.ProfileTitle,
                        m_AOPHelper.TitleName,
                        m_AOPHelper.AopPrimaryModule.CatalogNumber,
                        m_AOPHelper.AopPrimaryModule.VersionText);
                    m_lastGoodTitle = title;
                }
                // S_OK is reached only when a title was assigned; an exception leaves E_FAIL with
                // an empty title.
                result = Constants.H_RESULT.S_OK;
            }
            catch (NullReferenceException ex)
            {
                if (ex.TargetSite.DeclaringType.Name.Equals("ServicesMain") && ex.TargetSite.Name.Equals("GetProfileTitle"))
                {
                    logger.Fatal("ServicesMain.IAddOnViewConnector3.GetProfileTitle: Session in AOPHelper not set!", ex);
                }
                else
                {
                    logger.Fatal("ServicesMain.IAddOnViewConnector3.GetProfileTitle: " + ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("ServicesMain.IAddOnViewConnector3.GetProfileTitle: " + ex.Message, ex);
            }
            return result;
        }

        public Constants.H_RESULT GetDirtyStatus(out bool dirty)
        {
            Constants.H_RESULT result = Constants.H_RESULT.E_FAIL;
            dirty = false;
            try
            {
                // A null Module5 returns E_FAIL with dirty set to false and only a debug log.
                if (m_AOPHelper.Module5 == null)
                {
                    logger.Debug("ServicesMain.IAddOnViewConnector3.GetDirtyStatus: Module5 is null profile could be closing");
                }
                else
                {
                    // Dirty is true when either side reports changes: a clean module with a dirty
                    // session gives true.
                    dirty = m_AOPHelper.Module5.IsDirty;
                    // override the Native isDirty.
                    dirty = dirty || m_AOPHelper.Session.IsDirty;

                    result = Constants.H_RESULT.S_OK;
                }
            }
            catch (NullReferenceException ex)
            {
                if (ex.TargetSite.DeclaringType.Name.Equals("ServicesMain") && ex.TargetSite.Name.Equals("GetDirtyStatus"))
                {
                    logger.Fatal("ServicesMain.IAddOnViewConnector3.GetDirtyStatus: Session in AOPHelper not set!", ex);
                }
                else
                {
                    logger.Fatal("ServicesMain.IAddOnViewConnector3.GetDirtyStatus: " + ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                logger.Fatal("ServicesMain.IAddOnViewConnector3.GetDirtyStatus: " + ex.Message, ex);
            }

            return result;
        }

        public Constants.H_RESULT GetPrivadorCoreVersion(out string textVersion)
        {
            return GetPrivadorVersion(Constants.PRIVADOR_CORE_DLL_SUBPATH, out textVersion);
        }


        public Constants.H_RESULT GetPrivadorAopComponentVersion(out string textVersion)
        {
            return GetPrivadorVersion(Constants.PRIVADOR_AOP_SHARED_DLL_SUBPATH, out textVersion);
        }

        private Constants.H_RESULT GetPrivadorVersion(string dllSubPat, out string textVersion)
        {
            logger.Info("IAddOnViewConnector5.GetPrivadorVersion is called.");
            Constants.H_RESULT result = Constants.H_RESULT.E_FAIL;
            textVersion = string.Empty;
            try
            {
                // The sub-path is appended straight to the Program Files folder, so it has to
                // begin with a path separator.
                var dllFullPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + dllSubPat;
                // A missing file is only logged and still returns S_OK with an empty version.
                if (File.Exists(dllFullPath))
                {
                    textVersion = FileVersionInfo.GetVersionInfo(dllFullPath).FileVersion;
                    logger.Info($"Version of {dllFullPath} is {textVersion}");
                }
                else
                {
                    logger.Error(($"Can't get version because DLL file '{dllFullPath}' doesn't exist"));
                }
                result = Constants.H_RESULT.S_OK;
            }
            catch (Exception ex)
            {
                logger.Error("ServicesMain.IAddOnViewConnector5.GetPrivadorVersion: " + ex.Message, ex);
            }

            // FileVersion is null when the file has no version resource, and that case becomes
            // E_FAIL.
            return textVersion != null ? result : Constants.H_RESULT.E_FAIL;
        }
        #endregion public methods

        #region AOP-Related public methods

        #region Event Sub-Interface implementation

        public Constants.H_RESULT LanlerixStateChanged(Constants.LANLERIX_STATE_CHANGE stateChange)
        {
            logger.Info("IPVEventHandler2.LanlerixStateChanged is called.");
            Constants.H_RESULT result = Constants.H_RESULT.E_FAIL;
            try
            {
                // The event handlers in this region pass the call on to the helper when there is
                // one and report S_OK even when there is none; only an exception yields E_FAIL.
                m_AOPHelper?.ControllerStateChange();
                result = Constants.H_RESULT.S_OK;
            }
            catch (Exception ex)
            {
                logger.Fatal("ServicesMain.IPVEventHandler2.LanlerixStateChanged: " + ex.Message, ex);
            }
            return result;
        }

        public Constants.H_RESULT ModuleStatusChanged()
        {
            logger.Info("IPVEventHandler2.ModuleStatusChanged is called.");
            Constants.H_RESULT result = Constants.H_RESULT.E_FAIL;
            try
            {
                m_AOPHelper?.ModuleStatusChange();
                result = Constants.H_RESULT.S_OK;
            }
            catch (Exception ex)
            {
                logger.Fatal("ServicesMain.IPVEventHandler2.ModuleStatusChanged: " + ex.Message, ex);
            }
            return result;
        }

        public Constants.H_RESULT ModuleDefinitionChanged()
        {
            logger.Info("IPVEventHandler2.ModuleDefinitionChanged is called.");
            Constants.H_RESULT result = Constants.H_RESULT.E_FAIL;
            try
            {
                // Called to Limit Offline Configuration and Properties
                m_AOPHelper?.ModuleDefinitionChanged();
                result = Constants.H_RESULT.S_OK;
            }
            catch (Exception ex)
            {
                logger.Fatal("ServicesMain.IPVEventHandler2.ModuleDefinitionChanged: " + ex.Message, ex);
            }
            return result;
        }


        public Constants.H_RESULT DataChanged()
        {
            logger.Info("IPVEventHandler2.DataChanged is called.");
            Constants.H_RESULT result = Constants.H_RESULT.E_FAIL;
            try
            {
                m_AOPHelper?.DataChanged();
                result = Constants.H_RESULT.S_OK;
            }
            catch (Exception ex)
            {
                logger.Fatal("ServicesMain.IPVEventHandler2.DataChanged: " + ex.Message, ex);
            }
            return result;
        }

        public Constants.H_RESULT Flush()
        {
            logger.Info("IPVEventHandler2.Flush is called.");
            Constants.H_RESULT result = Constants.H_RESULT.E_FAIL;
            try
            {
                m_AOPHelper?.Flush();
                result = Constants.H_RESULT.S_OK;
            }
            catch (Exception ex)
            {
                logger.Fatal("ServicesMain.IPVEventHandler2.Flush: " + ex.Message, ex);
            }
            return result;
        }

        public Constants.H_RESULT ModuleDeleted()
        {
            logger.Info("IPVEventHandler2.ModuleDeleted is called.");
            Constants.H_RESULT result = Constants.H_RESULT.E_FAIL;
            try
            {
                // The flag is set before the title update, so any title built from here on uses
                // the deleted format; the session is told last.
                m_moduleIsDeleted = true;
                m_ProfileView?.HostView_OnUpdateTitle();
                m_AOPHelper?.Session?.ModuleDeleted();
                result = Constants.H_RESULT.S_OK;
            }
            catch (Exception ex)
            {
                logger.Fatal("ServicesMain.IPVEventHandler2.DataChanged: " + ex.Message, ex);
            }
            return result;
        }
        #endregion

        #region Host Event-Related methods

        public void Apply()
        {
            try
            {
                // Apply(true) completes as a task. The dirty state is refreshed only when that
                // task's result is true, and the try only covers starting the call.
                m_AOPHelper.CommonInformationHelper.Apply(true).ContinueWith( (Task) => { if (Task.Result) { m_AOPHelper.Session4.RefreshDirty(); } });
            }
            catch (Exception ex)
            {
                logger.Fatal("ServicesMain.Apply: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// This did not seem to propagate back through to OnHistoryChange was calling G_PV_EventHandler.Flush
        /// However the naming of the JavaScript member got us the save button highlighted.
        /// </summary>
        /// <param name="isDirty"></param>
        public void UpdateDirty(bool isDirty)
        {
            try
            {
                // Only changes are passed on. The value is cached after the session call, so a
                // throwing call sends the same value again next time. A null helper or Session5
                // still updates the cache without sending anything.
                if (isDirty != m_lastDirtyState)
                {
                    m_AOPHelper?.Session5?.UpdateServicesDirty(isDirty);
                    m_lastDirtyState = isDirty;
                }
            }
            catch (Exception ex)
            {
                logger.Error("ServicesMain.UpdateDirty: " + ex.Message, ex);
            }
        }
        #endregion

        #endregion

    }
}

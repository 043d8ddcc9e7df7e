/*
 * Runs an Ethernet port configuration panel. It keeps per-port shadow copies of the enable,
 * auto-negotiation, forced speed and forced duplex values, which the panel reads and edits, and it
 * writes edited rows back to the port links when Set is pressed. Init, Reinit and ActionRefresh
 * load device state into the shadows, and the Get/Set "Safe" accessors serve the panel and mark
 * rows dirty. ActionSet copies dirty rows onto the links, writes the NFC status through the CIP
 * object, validates, commits and then refreshes. Reinit must run before the accessors, because it
 * sizes every per-port array that they index.
 */
using System.Diagnostics.CodeAnalysis;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using BRARAREL.Common.Interfaces;
using Interop.PSMultiPortCIPObjExtensionsLib;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.Common.Support;
using Interop.PSCIPObjectExtensions;
using ModuleStatus = BRARAREL.Helper.AOPCore.Common.Common.Constants.CommonInformationHelper.ModuleStatus;
using PortConstants = BRARAREL.Helper.AOPCore.Adapters.Common.Constants.PortConfigurationHelper;

namespace BRARAREL.Helper.AOPCore.Adapters
{
    /// <summary>
    /// Helper for Ethernet port configuration.
    /// </summary>
    public class PortConfigurationHelper : BaseIPortENetLink
    {
        #region Private fields

        /// <summary>
        /// One logger shared by all instances; failures from device reads are logged here rather
        /// than thrown to the panel.
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(PortConfigurationHelper));

        /// <summary>
        /// Error code which is ignored while the module is not reachable.
        /// </summary>
        private const int DeviceNotFoundHResult = unchecked((int)0x80042201);

        /// <summary>
        /// Message id of the port configuration confirmation prompt.
        /// </summary>
        private const int PortConfigurationMessageId = 7;

        /// <summary>
        /// CIP attribute read by PerformGetNFCStatusService; its value is accepted only in the
        /// range NfcStatusDisabled..NfcStatusMaintainerMode.
        /// </summary>
        private const string OperationalModeAttribute = "OperationalMode";

        /// <summary>
        /// CIP service name used by TrySetNFCService to write m_currentNFCStatus back to the
        /// controller.
        /// </summary>
        private const string SetNfcStatusService = "SetNFCStatus";

        /// <summary>
        /// The three NFC status values. Together with -1 in m_currentNFCStatus, they drive
        /// visibility, the checkbox state and which confirmation text ActionSet shows.
        /// </summary>
        private const int NfcStatusDisabled = 0;

        private const int NfcStatusAuthorMode = 1;

        private const int NfcStatusMaintainerMode = 2;

        /// <summary>
        /// True once InitializeShadowControls has read the device values; the Group*Disabled checks
        /// keep controls disabled until then.
        /// </summary>
        private bool m_shadowInitialized;

        /// <summary>
        /// Set by both shadow setters whenever a checkbox or dropdown changes; IsPortConfigChanged
        /// reads it and clears it.
        /// </summary>
        private bool m_updateSpeedOrDuplex;

        /// <summary>
        /// Per-port shadow arrays indexed by zero-based port number and allocated by Reinit with
        /// GetPortsCount() entries; every accessor below assumes Reinit has sized them.
        /// </summary>
        private bool[] m_shadowEnable;

        private bool[] m_shadowAutoNegotiate;

        private bool[] m_shadowAutoNegotiateSupported;

        private int[] m_shadowSelectedSpeed;

        private int[] m_shadowSelectedDuplex;

        /// <summary>
        /// Per-port flag for rows the user edited since the last commit or reconnect;
        /// InitializeShadowControls skips these rows so re-reading the device does not overwrite
        /// pending edits, and SetValues writes only these rows.
        /// </summary>
        private bool[] m_dirtyRows;

        /// <summary>
        /// Default selected speed. It is initialized during general initialization. With this value
        /// set, dropdown shadow value is written back.
        /// </summary>
        private int[] m_defaultSelectedSpeed;

        /// <summary>
        /// Default selected duplex. It is initialized during general initialization. With this value
        /// set, dropdown shadow value is written back.
        /// </summary>
        private int[] m_defaultSelectedDuplex;

        /// <summary>
        /// Allowed values of the duplex dropdown
        /// </summary>
        private HashSet<int>[] m_allowedValuesSectedDuplex;

        /// <summary>
        /// True while any port edit is pending; PerformDirty changes it and raises
        /// PC_RefreshSetButton, and GetIsSetDisabled reads it.
        /// </summary>
        private bool m_dirty;

        /// <summary>
        /// Guards Reinit so that the arrays and defaults are built only once until Reset clears it.
        /// </summary>
        private bool m_initCompleted;

        /// <summary>
        /// Sticky flags recording that the controller was seen online and offline at least once;
        /// when both are set, ActionRefresh discards pending edits after a reconnect.
        /// </summary>
        private bool m_wasOnline;

        private bool m_wasOffline;

        /// <summary>
        /// Set by Init just before it calls ActionRefresh, so the next BeforeInitAction call skips
        /// a second, duplicate refresh.
        /// </summary>
        private bool m_isCallRefreshDataFromInit;

        /// <summary>
        /// Is NFC visible and Set button enabled?
        /// </summary>
        private bool m_nfcDirty;
        /// <summary>
        /// Status cached by the last online ActionRefresh; GetIsSetDisabled and GetIsResetRequired
        /// read this cached value and do not re-query it.
        /// </summary>
        private ModuleStatus m_moduleStatus = ModuleStatus.NotInitialized;
        /// <summary>
        /// Stores current NFC internal status value.
        /// </summary>
        private int m_currentNFCStatus = -1;

        /// <summary>
        /// Access to ICIPObject interface
        /// </summary>
        private ICIPObject m_cipObject = null;
        #endregion

        /// <summary>
        /// Public constructor.
        /// </summary>
        public PortConfigurationHelper()
        {
        }


        /// <inheritdoc/>
        /// Call base version first, then prepare shadow data initialization
        /// </summary>
        public override void Init(ISession session, string startpointId)
        {
            // The base class must be initialized first, because the online check and the port
            // links used below depend on it.
            base.Init(session, startpointId);

            // Device access happens only while online with no communication error; offline,
            // m_cipObject stays null and the NFC status stays -1.
            if (CommonInformationHelper.IsControllerOnline &&
                !IsCommunicationError())
            {
                m_cipObject = (AOPHelper.Module5 as ICIPObject);
                // The NFC status must be read after m_cipObject is assigned, because
                // PerformGetNFCStatusService reads through it.
                m_currentNFCStatus = PerformGetNFCStatusService();

                // Raised before ActionRefresh so that the BeforeInitAction call that follows Init
                // does not refresh again.
                m_isCallRefreshDataFromInit = true;
                ActionRefresh();
            }
            BaseHelper.CheckIfCOMObjectIsNull(m_cipObject, typeof(ICIPObject));
        }

        /// <summary>
        /// Consumes the flag set by Init exactly once: the first call after an online Init returns
        /// immediately, and every later call refreshes.
        /// </summary>
        public void BeforeInitAction()
        {
            if (m_isCallRefreshDataFromInit)
            {
                m_isCallRefreshDataFromInit = false;
                return;
            }
            ActionRefresh();
        }
        /// <summary>
        /// Communication error checking here
        /// </summary>
        protected override bool CheckCommunicationError()
        {
            // Delegates the base class's communication check to IsCommunicationError.
            return IsCommunicationError();
        }

        /// <summary>
        /// In order to reinit port details panel upon disconnect & connect need to reset the panel
        /// </summary>
        public override void Reset()
        {
            // Clearing m_initCompleted and m_shadowInitialized makes the next Reinit rebuild all
            // arrays and re-read the device; pending edits and the NFC edit flag are dropped as
            // well.
            m_shadowInitialized = false;
            m_dirty = false;
            m_nfcDirty = false;
            m_initCompleted = false;
            base.Reset();
        }

        /// <summary>
        /// Set initial values to shadow controls.
        /// </summary>
        internal virtual void Reinit()
        {
            logger.Info("port config init");
            // Runs only once per Reset cycle and only while online with a reachable module; a
            // failure inside leaves m_initCompleted false, so a later ActionRefresh retries.
            if (!this.IsCommunicationError() && !m_initCompleted && !CommonInformationHelper.IsModuleOffline)
            {
                try
                {
                    // Number of ports
                    int portCount = GetPortsCount();

                    // The defaults and the allowed-duplex sets must be allocated before the loop,
                    // because GetFirstValue stores each port's allowed duplex values into
                    // m_allowedValuesSectedDuplex.
                    m_defaultSelectedSpeed = new int[portCount];
                    m_defaultSelectedDuplex = new int[portCount];
                    m_allowedValuesSectedDuplex = new HashSet<int>[portCount];

                    for (int i = 0; i < portCount; ++i)
                    {
                        // The default for each dropdown is the first enumerated choice reported by
                        // the port; GetSafeAttributeDropDown falls back to it when the shadow
                        // value is unusable.
                        m_defaultSelectedSpeed[i] = GetFirstValue(i, "Forced_Iface_Speed");
                        m_defaultSelectedDuplex[i] = GetFirstValue(i, "Forced_Duplex_Mode");
                    }

                    // Whether the Set button can ever be enabled is decided here from port 0
                    // alone; with zero ports it is false.
                    SetSupported = IsSetSupported(portCount);

                    // Shadow values
                    m_shadowEnable = new bool[portCount];
                    m_shadowAutoNegotiate = new bool[portCount];
                    m_shadowAutoNegotiateSupported = new bool[portCount];
                    m_shadowSelectedSpeed = new int[portCount];
                    m_shadowSelectedDuplex = new int[portCount];
                    // Reallocating m_dirtyRows clears every pending row, so a rebuilt helper
                    // starts with no edits.
                    m_dirtyRows = new bool[portCount];

                    // Requires m_dirtyRows to be non-null and m_shadowInitialized to be false;
                    // both hold here after allocation, or after Reset.
                    InitializeShadowControls();
                    m_initCompleted = true;

                    // At this point shadows are initialized and dropdown dialog is ready for being displayed
                    SendEvent("PC_Refresh");
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                }
            }
            else
            {
                if (m_initCompleted)
                {
                    logger.Info("Helper already initialized");
                }
                else
                {
                    logger.Warn("Communication error is present. Helper was not initialized");
                }
            }
        }

        /// <summary>
        /// Check that Commit service is supported by the first port
        /// </summary>
        /// <param name="portCount">Port count</param>
        /// <returns>When set service is supported</returns>
        private bool IsSetSupported(int portCount)
        {
            // Only port 0 is asked whether it supports the Commit service; the result stands for
            // the whole module.
            var isSupported = false;
            if (portCount > 0)
            {
                isSupported = GetPortLink(0).IsServiceSupported("Commit");
            }
            return isSupported;
        }

        /// <summary>
        /// Determine if named attribute of specified port is editable.
        /// </summary>
        /// <param name="portNumber">Port number</param>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>
        /// <c>true</c> when attribute is not readonly otherwise <c>false</c>.
        /// </returns>
        public bool IsAttributeEditable(int portNumber, string attributeName)
        {
            var isEditable = true;

            // On a single-port device, Admin_State is always read-only and every other attribute
            // is reported editable without asking the link.
            if (IsSinglePortDevice())
            {
                isEditable = attributeName == "Admin_State" ? false : isEditable;
            }
            else
            {
                // A link that does not implement IPortENetLink3MdlExt is treated as fully
                // editable, because isEditable keeps its initial true.
                var linkMdlExt3 = GetPortLink(portNumber) as IPortENetLink3MdlExt;
                if (linkMdlExt3 != null)
                {
                    isEditable = !linkMdlExt3.IsAttributeReadOnly(attributeName);
                }
            }
            return isEditable;
        }

        /// <summary>
        /// Request enumerated attribute and return value of first item
        /// </summary>
        /// <param name="portNumber">Port number</param>
        /// <param name="attributeName">Name of attribute to be changed</param>
        /// <returns>First value of enumerated attribute</returns>
        private int GetFirstValue(int portNumber, string attributeName)
        {
            // GetAttributeEnumChoices fills a two-row object array: row 0 holds the labels and row
            // 1 the values, one column per choice, as GetSafeAttributeInitDropDown also reads it.
            object values = new object();
            GetPortLink(portNumber).GetAttributeEnumChoices(attributeName, null, ref values);

            if (attributeName == "Forced_Duplex_Mode")
            {
                // For duplex the allowed values are remembered
                object[,] oValues = (object[,])values;
                // The number of columns is the number of choices; each value in row 1 is converted
                // to int and collected into a set used later to validate the shadow duplex.
                int n = oValues.GetLength(1);

                HashSet<int> hashSet = new HashSet<int>();
                for (int c = 0; c < n; ++(c))
                {
                    hashSet.Add(System.Convert.ToInt32(oValues[1, c], CultureInfo.InvariantCulture));
                }
                m_allowedValuesSectedDuplex[portNumber] = hashSet;
            }

            // Returns the value of column 0. The cast needs a boxed int, and a port with no
            // choices makes the index go out of range, which Reinit's catch logs.
            return (int)((object[,])values)[1, 0];
        }


        /// <summary>
        /// Handler for provided action
        /// </summary>
        private void InitializeShadowControl(int portNumber,
            Action<int> initControl, Action<int> initControlEx = null)
        {
            // Runs one per-port read. Errors are sorted so that a single failing attribute does
            // not stop the other attributes or ports from loading.
            try
            {
                if (!IsCommunicationError())
                {
                    initControl(portNumber);
                }
            }
            catch (Exception ex)
            {
                // DeviceNotFoundHResult is dropped silently, the two CIP path/status codes fall
                // back to initControlEx when one is given, and any other error is logged and sets
                // CommunicationError.
                int hResult = ex.HResult;
                // Error code DeviceNotFoundHResult is ignored
                if (hResult != DeviceNotFoundHResult)
                {
                    if (hResult == PortConstants.RXAOPE_PATH_DEST_UNKNOWN
                        || hResult == PortConstants.RxAOPE_CIP_GENSTATUSFAILURE)
                    {
                        // ENBT module with IO-Link returns "CIP response is not valid"
                        // or "CIP general status failure"

                        if (initControlEx != null)
                        {
                            initControlEx(portNumber);
                        }
                    }
                    else
                    {
                        logger.Error(ex.Message, ex);
                        this.CommunicationError = true;
                    }
                }
            }
        }

        /// <summary>
        /// Set initial values to shadow controls.
        /// </summary>
        private void InitializeShadowControls()
        {
            try
            {
                // Initialize shadow controls for enable and speed dropdown values
                if (CommonInformationHelper.IsControllerOnline 
                    && !IsCommunicationError() && !m_shadowInitialized && m_dirtyRows != null)
                {
                    // For each row not edited by the user, the enable, speed, duplex,
                    // auto-negotiate and editability values are re-read from the port link, each
                    // in its own InitializeShadowControl call.
                    for (int i = 0; i < m_shadowEnable.Length; ++i)
                    {
                        if (!m_dirtyRows[i])
                        {
                            if (!IsSinglePortDevice())
                            {
                                InitializeShadowControl(i,
                                    initControl: x =>
                                    {
                                        // A raw Admin_State of 1 means enabled; when the read
                                        // fails with a CIP path/status code, the fallback treats
                                        // the port as enabled.
                                        m_shadowEnable[x] =
                                           Convert.ToInt32(GetPortLink(x).GetAttributeRawValue("Admin_State"),
                                               CultureInfo.InvariantCulture) == 1;
                                    },
                                    initControlEx: y =>
                                    {
                                        m_shadowEnable[y] = true;
                                    }
                                );
                            }
                            else
                            {
                                // On a single-port device, the admin state is not read and port 0
                                // is always shown as enabled, matching SetValues, which never
                                // writes Admin_State there.
                                m_shadowEnable[0] = true;
                            }

                            InitializeShadowControl(i,
                                initControl: x =>
                                {
                                    m_shadowSelectedSpeed[x] =
                                        Convert.ToInt32(GetPortLink(x).GetAttributeRawValue("Forced_Iface_Speed"), CultureInfo.InvariantCulture);

                                    // Read speed value to be able to clear OLE error. GetAttributeEnumChoices call
                                    // validation, which may stop working with failure, that is ignored and error is reported
                                    GetPortLink(x).GetAttributeValue("Current_Iface_Speed", null);
                                }
                            );

                            InitializeShadowControl(i,
                                initControl: x =>
                                {
                                    m_shadowSelectedDuplex[x] =
                                        Convert.ToInt32(GetPortLink(x).GetAttributeRawValue("Forced_Duplex_Mode"), CultureInfo.InvariantCulture);

                                    // Read duplex value to be able to clear OLE error. GetAttributeEnumChoices call
                                    // validation, which may stop working with failure, that is ignored and error is reported
                                    GetPortLink(x).GetAttributeValue("Current_Duplex", null);
                                }
                            );

                            InitializeShadowControl(i,
                                initControl: x =>
                                {
                                    m_shadowAutoNegotiate[x] =
                                        Convert.ToBoolean(GetPortLink(x).GetAttributeRawValue("AutoNegotiate"), CultureInfo.InvariantCulture);
                                });

                            InitializeShadowControl(i,
                                initControl: x =>
                                {
                                    // Stores whether AutoNegotiate is editable; SetValues writes
                                    // auto-negotiation, speed and duplex only for ports where this
                                    // is true.
                                    m_shadowAutoNegotiateSupported[x] = IsAttributeEditable(x, "AutoNegotiate");
                                }
                            );
                        }
                    }
                    // Set even when single reads failed and were swallowed, so the Group*Disabled
                    // checks then treat the shadows as loaded.
                    m_shadowInitialized = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                this.CommunicationError = true;
            }
        }

        /// <summary>
        /// Get enumerated attribute choices. Expected attribute names are "Forced_Iface_Speed" and "Forced_Duplex_Mode".
        /// Note that speed = 1000 is 1 Gbit/s.
        /// </summary>
        public object[] GetSafeAttributeInitDropDown(int portNumber, string attributeName)
        {
            object[] oEnumChoices = null;
            try
            {
                
                object values = new object();
                // Reads the enumerated choices and turns each column into a dictionary with
                // "value" and "label" keys for the dropdown.
                GetPortLink(portNumber).GetAttributeEnumChoices(attributeName, null, ref values);

                object[,] oValues = (object[,])values;
                int column = oValues.GetLength(1);
                oEnumChoices = new object[column];

                for (int i = 0; i < column; ++i)
                {
                    var item = new Dictionary<string, object>
                    {
                        { "value", oValues[1, i] },
                        { "label", (string)oValues[0, i] }
                    };
                    oEnumChoices[i] = item;
                }

                if (attributeName == "Forced_Duplex_Mode")
                {
                    // The speed rule applies only when more than one duplex choice exists.
                    // lastSelectedDuplex is captured first, so that a forced change can be
                    // reported.
                    if (oEnumChoices.Length > 1)
                    {
                        var lastSelectedDuplex = m_shadowSelectedDuplex[portNumber];
                        // Speed 1000 Mbit allows only value 1 - Full Duplex
                        if (m_shadowSelectedSpeed[portNumber] == 1000)
                        {
                            // Keeps only the choices whose dictionary holds the integer 1. For
                            // example, choices with values 0 and 1 at speed 1000 leave only the
                            // value-1 entry, and the shadow duplex becomes 1.
                            oEnumChoices = oEnumChoices.Where(item =>
                                ((Dictionary<string, object>)item).ContainsValue(1)).ToArray();

                            if (oEnumChoices != null && oEnumChoices.Length > 0 && 
                                ((Dictionary<string, object>)oEnumChoices.First()).TryGetValue("value", out object value1)
                                && value1 != null)
                            {
                                m_shadowSelectedDuplex[portNumber] = Convert.ToInt32(value1, CultureInfo.InvariantCulture);
                            }
                        }

                        // PC_SelectedDuplexChanged is raised only when the 1000 Mbit rule changed
                        // the stored duplex; for example, going from 0 to 1 raises it, and staying
                        // at 1 does not.
                        if (lastSelectedDuplex != m_shadowSelectedDuplex[portNumber])
                        {
                            SendEvent("PC_SelectedDuplexChanged");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
            }
            // On failure the error is logged and the caller gets null, or a partly filled array
            // when the failure came after it was allocated.
            return oEnumChoices;
        }

        /// <summary>
        /// Action for Refresh button
        /// </summary>
        public virtual void ActionRefresh()
        {
            try
            {
                bool online = CommonInformationHelper.IsControllerOnline;
                // The online and offline sightings accumulate across calls until a reconnect
                // consumes them below.
                m_wasOnline |= online;
                m_wasOffline |= !online;

                // Nothing is refreshed offline, for a new module, or when the module status is
                // neither Match nor Mismatch.
                if (online && !CommonInformationHelper.IsNewModule)
                {
                    m_moduleStatus = CommonInformationHelper.ModuleMismatchStatus();
                    if (m_moduleStatus == ModuleStatus.Match ||
                        m_moduleStatus == ModuleStatus.Mismatch)
                    {
                        // A single-port device refreshes through port 0; otherwise the collection
                        // manager refreshes all ports, and DeviceNotFoundHResult from it is
                        // ignored.
                        if (IsSinglePortDevice())// refresh all port attributes
                        {
                            GetPortLink(0).PerformService("Refresh", null);
                        }
                        else if (ENetLinkCollectionManager != null)
                        {
                            try
                            {
                                ((IENetLinkCollectionManager)ENetLinkCollectionManager).PerformService("Refresh", null);
                            }
                            catch (Exception ee)
                            {
                                if (ee.HResult != DeviceNotFoundHResult)
                                    throw;
                            }
                        }

                        // After the controller was seen both offline and online, pending edits
                        // belong to a stale session, so dirty rows, the dirty flag and the rollup
                        // dirty group are cleared. Resetting m_wasOffline makes this happen once
                        // per reconnect.
                        if (m_wasOnline && m_wasOffline && m_dirtyRows != null)
                        {
                            for (int x = 0; x < m_dirtyRows.Length; x++)
                            {
                                m_dirtyRows[x] = false;
                            }

                            m_wasOffline = false;
                            m_dirty = false;
                            Session2?.SetDirtyAtDirtyGroup("raUdcPortConfigurationRollup", false);
                        }

                        // The NFC status is re-read and its pending edit discarded, so the NFC
                        // checkbox shows the device value again.
                        m_currentNFCStatus = PerformGetNFCStatusService();
                        m_nfcDirty = false;

                        // CommunicationError is cleared before Reinit and
                        // InitializeShadowControls, which would otherwise skip their device reads.
                        CommunicationError = false;
                        Reinit();
                        // Reinit rebuilds the shadows only once, so m_shadowInitialized is cleared
                        // here to force a re-read of every row that is not dirty on each refresh.
                        m_shadowInitialized = false;
                        InitializeShadowControls();
                        SendEvent("PC_Refresh");
                    }
                }

            }
            catch (Exception ex)
            {
                // A RXAOPE_PATH_DEST_UNKNOWN failure is swallowed; every other error goes to the
                // shared ExceptionHandling.
                if (ex.HResult != PortConstants.RXAOPE_PATH_DEST_UNKNOWN)
                {
                    ExceptionHandling(ex);
                }
            }
        }

        /// <summary>
        /// Action for Set button
        /// </summary>
        public virtual async Task<bool> ActionSet()
        {
            bool result = true;
            try
            {
                // Workaround for disabled Set button.
                // Set button should ne updated when delay is at least 15ms.
                await Task.Delay(20).ConfigureAwait(true);

                // Going offline before confirmation aborts with false, and nothing is written.
                if (!CommonInformationHelper.IsControllerOnline)
                    return false;

                // The default prompt text and help id come from the string server;
                // GetUserConfirmationForSet replaces them with NFC-specific texts when the NFC
                // setting changed.
                StringServerManager.GetMessagePromtAndHelp(PortConfigurationMessageId, out string sMessage, out string sHelpId);
                if (!await GetUserConfirmationForSet(sMessage, sHelpId).ConfigureAwait(true))
                    return false;

                // The module status is re-queried here instead of using m_moduleStatus, so a
                // module that changed since the last refresh is rejected.
                ModuleStatus moduleStatus = CommonInformationHelper.ModuleMismatchStatus();
                if (moduleStatus != ModuleStatus.Match
                    && moduleStatus != ModuleStatus.Mismatch)
                {
                    return false;
                }

                string retVal = string.Empty;

                try
                {
                    // SetValues only stages the dirty rows on the port links. Validate and then
                    // Commit apply them, and a throw from any step lands in the validation catch
                    // below.
                    SetValues();

                    // If writing NFC fails, the user has already seen a message from
                    // TrySetNFCService, so false is returned before validation and commit.
                    if (!await TrySetNFCService().ConfigureAwait(true))
                        return false;

                    if (IsSinglePortDevice())
                    {
                        // Validate fills retVal, which the validation catch passes to
                        // HandleValidateOrApplyErrorOnHelpers so that other helpers can report the
                        // error.
                        GetPortLink(0).Validate(ref retVal);
                    }
                    else if (ENetLinkCollectionManager != null)
                    {
                        ((IENetLinkCollectionManager)ENetLinkCollectionManager).Validate(ref retVal);
                    }

                    try
                    {
                        if (IsSinglePortDevice())
                        {
                            // Commit goes through port 0 on a single-port device and through the
                            // collection manager's Commit service otherwise.
                            GetPortLink(0).Commit();
                        }
                        else if (ENetLinkCollectionManager != null)
                        {
                            ((IENetLinkCollectionManager)ENetLinkCollectionManager).PerformService("Commit", null);
                        }

                        // After a successful commit, the dirty rows are cleared first, so
                        // ActionRefresh re-reads every row from the device before the Set button
                        // is disabled.
                        ClearDirtyRows();
                        ActionRefresh();
                        PerformDirty(false);
                    }
                    catch (Exception ex)
                    {
                        await MessagesSupport.ShowOkMessage(Session, "dialog.executionFailed", ex.Message, "error",
                            HelpFile.GetFullHelpId(ex)).ConfigureAwait(true);
                        logger.Error(ex.Message, ex);
                        result = false;
                    }
                }
                catch (Exception exception)
                {
                    logger.Error(exception.Message, exception);
                    // Workaround: Validate/Apply error on eNetLinkCollectionManager should be reported byall associated Helpers
                    if (!await ((BaseHelper)CommonInformationHelper).HandleValidateOrApplyErrorOnHelpers(retVal, exception).ConfigureAwait(true))
                    {
                        await MessagesSupport.ShowOkMessage(Session, "dialog.validationFailed", exception.Message, "error",
                            HelpFile.GetFullHelpId(exception)).ConfigureAwait(true);
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling(ex);
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Return if port Enable checkbox should be disabled.
        /// </summary>
        public virtual object GetSafeAttributeValueEnable(int portNumber)
        {
            // A disabled group, meaning offline, a disabled port or no loaded shadows, shows the
            // checkbox as unchecked instead of the shadow value.
            bool disabled = GetIsGroup0Disabled(portNumber);
            object value = disabled ? (object)false : m_shadowEnable[portNumber];
            return value;
        }

        /// <summary>
        /// Return if port Autonegotiation checkbox should be disabled.
        /// </summary>
        public virtual object GetSafeAttributeAutoNegotiate(int portNumber)
        {
            // Auto-negotiation shows as unchecked while GetIsGroup1Disabled is true; otherwise the
            // shadow value is returned.
            bool disabled = GetIsGroup1Disabled(portNumber);
            object value = disabled ? (object)false : m_shadowAutoNegotiate[portNumber];
            return value;
        }

        /// <summary>
        /// Shadow attribute setter for checkbox state.
        /// </summary>
        public virtual void SetSafeAttributeCheckBox(int portNumber, string attributeName, object newValue)
        {
            try
            {
                // Edits made while offline are ignored, and nothing is marked dirty.
                if (CommonInformationHelper.IsControllerOnline)
                {
                    string refreshedGR;
                    switch (attributeName)
                    {
                        case "Admin_State":
                            // The cast requires a boxed bool; another type throws, the catch below
                            // logs it, and the shadow and dirty state stay unchanged.
                            m_shadowEnable[portNumber] = (bool)newValue;
                            m_updateSpeedOrDuplex = true;
                            refreshedGR = "PC_RefreshGR1";
                            break;
                        case "AutoNegotiate":
                            m_shadowAutoNegotiate[portNumber] = (bool)newValue;
                            refreshedGR = "PC_RefreshGR2";
                            m_updateSpeedOrDuplex = true;
                            break;
                        default:
                            // An unknown name throws before any event or dirty marking happens, so
                            // the catch only logs it.
                            throw new PRIVADORInvalidOperationException("Unknown attribute name " + attributeName);
                    }

                    // Raises the group refresh event for the edited checkbox, then marks the
                    // helper dirty and this row, which SetValues will write and
                    // InitializeShadowControls will skip.
                    SendEvent(refreshedGR);
                    PerformDirty(true);
                    m_dirtyRows[portNumber] = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Shadow attribute setter for value selected from dropdown.
        /// </summary>
        public virtual void SetSafeAttributeDropDown(int portNumber, string attributeName, object newValue)
        {
            try
            {
                if (CommonInformationHelper.IsControllerOnline)
                {
                    switch (attributeName)
                    {
                        case "Forced_Iface_Speed":
                            var lastSelectedSpeed = m_shadowSelectedSpeed[portNumber];
                            // Expects a boxed int; the previous speed is kept, so
                            // SelectedSpeedChanged can tell whether the 1000 Mbit boundary was
                            // crossed.
                            m_shadowSelectedSpeed[portNumber] = (int)newValue;
                            m_updateSpeedOrDuplex = true;
                            SelectedSpeedChanged(lastSelectedSpeed, m_shadowSelectedSpeed[portNumber]);
                            break;
                        case "Forced_Duplex_Mode":
                            m_shadowSelectedDuplex[portNumber] = (int)newValue;
                            m_updateSpeedOrDuplex = true;
                            break;
                        default:
                            throw new PRIVADORInvalidOperationException("Unknown attribute name " + attributeName);
                    }
                    // Each accepted dropdown edit marks the helper and the row dirty, like the
                    // checkbox setter.
                    PerformDirty(true);
                    m_dirtyRows[portNumber] = true;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Return if port Enable checkbox should be disabled.  
        /// </summary>
        public virtual bool GetIsEnableColDisabled(int portNumber)
        {
            // The Enable column is disabled offline and until the shadows are loaded; portNumber
            // does not affect the result.
            if (!CommonInformationHelper.IsControllerOnline)
            {
                return true;
            }

            return !m_shadowInitialized;
        }

        /// <summary>
        /// Return if port autonegotiation group should be disable
        /// </summary>
        public virtual bool GetIsGroup0Disabled(int portNumber)
        {
            if (!CommonInformationHelper.IsControllerOnline)
            {
                return true;
            }

            // Offline, a disabled port, or shadows that are not yet loaded all disable group 0.
            return !m_shadowEnable[portNumber] || !m_shadowInitialized;
        }

        /// <summary>
        /// Return if port speed group should be disable
        /// </summary>
        public virtual bool GetIsGroup1Disabled(int portNumber)
        {
            var isDisabled = true;

            if (CommonInformationHelper.IsControllerOnline)
            {
                // IsPortConfigurable receives portNumber + 1; row 0 is queried as port 1.
                var iPort = portNumber + 1;
                var isPortConfigurable = GetPortLink(portNumber).IsPortConfigurable(iPort);
                isDisabled = !m_shadowEnable[portNumber] || !m_shadowInitialized || (!isPortConfigurable);
            }

            return isDisabled;
        }

        /// <summary>
        /// Return if port speed dropdown should be disable
        /// </summary>
        public virtual bool GetIsGroup2Disabled(int portNumber)
        {
            var isDisabled = true;
            if (CommonInformationHelper.IsControllerOnline)
            {
                var iPort = portNumber + 1;
                var isPortConfigurable = GetPortLink(portNumber).IsPortConfigurable(iPort);
                var shadowEnable = m_shadowEnable[portNumber];
                var shadowAutoNegotiate = m_shadowAutoNegotiate[portNumber];
                // Adds auto-negotiation to the group 1 conditions: the forced speed/duplex
                // dropdowns are editable only with negotiation off, matching SetValues, which
                // writes speed and duplex only then.
                isDisabled = (!shadowEnable || !m_shadowInitialized || shadowAutoNegotiate || (!isPortConfigurable));
            }

            return isDisabled;
        }

        /// <summary>
        /// When port link not present return empty string (called also for those 
        /// attributes which are not present for all ports)
        /// </summary>
        public virtual object GetSafeAttributeValueGR1(int portNumber, string attributeName)
        {
            object value = string.Empty;
            // The short-circuit skips reading LinkStatus when the port group is disabled; an empty
            // string is returned for disabled ports and for ports whose link is down.
            if (!GetIsGroup0Disabled(portNumber) && (bool)GetPortLink(portNumber).GetAttributeRawValue("LinkStatus"))
            {
                value = GetSafeAttributeValue(portNumber, attributeName);
            }
            
            // Speed text is adjusted for display: "0 Mbps" becomes empty and "1000 Mbps" becomes
            // "1 Gbps"; other texts pass through unchanged.
            if (attributeName == "Current_Iface_Speed")
            {
                switch (value.ToString())
                {
                    case "0 Mbps":
                        value = string.Empty;
                        break;
                    case "1000 Mbps":
                        value = "1 Gbps";
                        break;
                }
            }
            
            return value;
        }


        /// <summary>
        /// Return value of dropdown list selected value either from shadow or retrieve it from module
        /// </summary>
        public virtual object GetSafeAttributeDropDown(int portNumber, string attributeName)
        {
            object value = null;
            // While the module is offline, and for any attribute other than the two handled below,
            // the result is null.
            if (!CommonInformationHelper.IsModuleOffline)
            {
                switch (attributeName)
                {
                    case "Forced_Iface_Speed":
                        value = m_shadowSelectedSpeed[portNumber];
                        // A speed of 0 counts as unset and is replaced by the port's first
                        // enumerated speed from Reinit, which is also stored back into the shadow.
                        if ((int)value == 0)
                        {
                            value = GetDefaultValue(portNumber, attributeName);
                            m_shadowSelectedSpeed[portNumber] = (int)value;
                        }

                        break;
                    case "Forced_Duplex_Mode":
                        value = m_shadowSelectedDuplex[portNumber];
                        // A duplex value that is not among the port's allowed values is replaced
                        // by the first enumerated duplex; this needs Reinit to have filled
                        // m_allowedValuesSectedDuplex for the port.
                        if (!m_allowedValuesSectedDuplex[portNumber].Contains(Convert.ToInt32(value, CultureInfo.InvariantCulture)))
                        {
                            value = GetDefaultValue(portNumber, attributeName);
                            m_shadowSelectedDuplex[portNumber] = (int)value;
                        }

                        break;
                }
            }
            return value;
        }

        /// <summary>
        /// Returns and clears m_updateSpeedOrDuplex when at least one port is enabled. The first
        /// enabled port consumes the flag, so later enabled ports see false; with no enabled port,
        /// the result is false and the flag is kept.
        /// </summary>
        private bool IsPortConfigChanged()
        {
            bool outchanged = false;
            for (int i = 0, iSize = GetPortsCount(); i < iSize; ++i)
            {
                // Only for enabled ports, proceed with Speed and Duplex setting
                if (m_shadowEnable[i])
                {
                    outchanged = m_updateSpeedOrDuplex;
                    m_updateSpeedOrDuplex = false;

                    if (outchanged)
                        break;
                }
            }

            return outchanged;
        }

        /// <summary>
        /// Return if module reset required by any of ENet module ports.
        /// </summary>
        /// <returns></returns>
        public virtual bool GetIsResetRequired()
        {
            var IsResetRequired = false;
            try
            {
                // Asks the device only while online, without a communication error, for a module
                // that is not new and whose last cached status is not Mismatch; otherwise the
                // result is false.
                if (CommonInformationHelper.IsControllerOnline && !IsCommunicationError() &&
                    m_moduleStatus != ModuleStatus.Mismatch && !CommonInformationHelper.IsNewModule)
                {
                    var resetRequired = false;
                    if (IsSinglePortDevice())
                    {
                        resetRequired = GetPortLink(0).ModuleResetRequired();
                    }
                    else if (ENetLinkCollectionManager != null)
                    {
                        resetRequired = ((IENetLinkCollectionManager)ENetLinkCollectionManager).ModuleResetRequired();
                    }
                    IsResetRequired = resetRequired;
                }
            }

            catch (Exception exception) when(exception is ObjectDisposedException
                                             || exception is InvalidOperationException
                                             || exception is System.Threading.AbandonedMutexException
                                             || exception is ArgumentNullException
                                             || exception is NullReferenceException
                                             || exception is COMException
                                             || exception is InvalidCastException)
            {
                // Exception is thrown as connection to module is lost.
                if (exception.HResult != DeviceNotFoundHResult)
                {
                    logger.Error(exception.Message, exception);
                }
            }
            catch (Exception exception)
            {
                logger.Fatal(exception.Message, exception);
                throw;
            }
            return IsResetRequired;
        }

        /// <summary>
        /// Action Support
        /// </summary>
        public virtual bool GetIsResetSupported()
        {
            // Reset is offered only for an existing module while the controller is online.
            if (CommonInformationHelper.IsNewModule)
                return false;
            return CommonInformationHelper.IsControllerOnline;
        }

        /// <summary>
        /// Return if Set button should be disabled.
        /// </summary>
        public virtual bool GetIsSetDisabled()
        {
            // The local is true when Set should be available: supported, with a port or NFC edit
            // pending, online, not a new module, and a cached status of Match or Mismatch. The
            // negation returns the disabled state, so any missing condition disables the button.
            bool IsSetDisabled = false;
            if (SetSupported)
            {
                try
                {
                    if (m_dirty || m_nfcDirty)
                    {
                        if (CommonInformationHelper.IsControllerOnline && !CommonInformationHelper.IsNewModule)
                        {
                            IsSetDisabled = m_moduleStatus == ModuleStatus.Match 
                                || m_moduleStatus == ModuleStatus.Mismatch;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ExceptionHandling(ex);
                }
            }
            return !IsSetDisabled;
        }

        /// <summary>
        /// True when set service is supported
        /// </summary>
        public bool SetSupported { get; private set; }

        /// <summary>
        /// Is refresh disabled?
        /// </summary>
        public virtual bool GetIsRefreshDisabled()
        {
            bool IsRefreshDisabled = false;
            try
            {
                // As in GetIsSetDisabled, the local means "enabled"; Refresh is disabled offline
                // or for a new module.
                IsRefreshDisabled = CommonInformationHelper.IsControllerOnline && !CommonInformationHelper.IsNewModule;
            }
            catch (Exception ex)
            {
                ExceptionHandling(ex);
            }
            return !IsRefreshDisabled;
        }

        /// <summary>
        /// Single place where dirty state changed
        /// </summary>
        private void PerformDirty(bool newValue)
        {
            // The event is raised only on an actual change, so repeated edits send
            // PC_RefreshSetButton once.
            if (m_dirty != newValue)
            {
                m_dirty = newValue;
                this.SendEvent("PC_RefreshSetButton");
            }
        }

        private void ClearDirtyRows()
        {
            // Requires Reinit to have allocated m_dirtyRows.
            for (int i = 0; i < m_dirtyRows.Length; ++i)
            {
                m_dirtyRows[i] = false;
            }
        }

        /// <summary>
        /// Return default value of selected attribute.
        /// </summary>
        private object GetDefaultValue(int portNumber, string attributeName)
        {
            // Defaults come from the first enumerated choices captured in Reinit; an unsupported
            // name throws.
            object value = null;
            switch (attributeName)
            {
                case "Forced_Iface_Speed":
                    value = m_defaultSelectedSpeed[portNumber];
                    break;
                case "Forced_Duplex_Mode":
                    value = m_defaultSelectedDuplex[portNumber];
                    break;
                default:
                    throw new PRIVADORInvalidOperationException("Unsupported attribute name " + attributeName);
            }

            return value;
        }

        public virtual object GetSafeAttributeKey(int portNumber, string attributeName)
        {
            object value = null;
            // Returns the raw attribute as an int, or null while offline or with a communication
            // error.
            if (CommonInformationHelper.IsControllerOnline && !IsCommunicationError())
            {
                value = Convert.ToInt32(GetPortLink(portNumber).GetAttributeRawValue(attributeName), CultureInfo.InvariantCulture);
            }
            return value;
        }

        /// <summary>
        /// Write back changed dropdown values
        /// </summary>
        private void SetValues()
        {
            // Only rows marked dirty are written. For example, a dirty enabled port with
            // negotiation editable and set to false, at speed 100, gets Admin_State enabled,
            // AutoNegotiate false, then forced speed 100 and its shadow duplex, each after a read
            // of the same attribute.
            for (int i = 0; i < m_shadowEnable.Length; ++i)
            {
                if (m_dirtyRows[i])
                {
                    bool bAdmStateEnabled = m_shadowEnable[i];
                    // The admin state is written as the byte value of the port admin state enum
                    // member for enabled or disabled.
                    byte adminState = bAdmStateEnabled ? (byte)ePortAdminState.ePortAdminState_Enabled
                                                       : (byte)ePortAdminState.ePortAdminState_Disabled;

                    var port = GetPortLink(i);

                    // For single port module do not set port admin state
                    if (!IsSinglePortDevice())
                    {
                        // Force refresh as workaround to avoid "Invalid Instance ID = 0x29"
                        port.GetAttributeValue("Admin_State", null);

                        port.SetAttributeValue("Admin_State", adminState);
                    }

                    // autonegotiate is valid -> set it
                    if (bAdmStateEnabled && m_shadowAutoNegotiateSupported[i])
                    {
                        bool newAutonegotiate = m_shadowAutoNegotiate[i];

                        // Force refresh as workaround to avoid "Invalid Instance ID = 0x29"
                        port.GetAttributeValue("AutoNegotiate", null);

                        port.SetAttributeValue("AutoNegotiate", newAutonegotiate);
                        // Forced speed and duplex are written only with negotiation off, because
                        // with it on they are not used as settings.
                        if (!newAutonegotiate)
                        {
                            // Force refresh as workaround to avoid "Invalid Instance ID = 0x29"
                            port.GetAttributeValue("Forced_Iface_Speed", null);
                            port.SetAttributeValue("Forced_Iface_Speed", m_shadowSelectedSpeed[i]);

                            // Force refresh as workaround to avoid "Invalid Instance ID = 0x29"
                            port.GetAttributeValue("Forced_Duplex_Mode", null);
                            port.SetAttributeValue("Forced_Duplex_Mode", m_shadowSelectedDuplex[i]);
                        }
                    }
                }
            }
        }

        private void SelectedSpeedChanged(int lastSelectedSpeed, int newValue)
        {
            // The event fires only when the speed crosses the 1000 boundary, for example 100 to
            // 1000 or 1000 to 10, because that is when GetSafeAttributeInitDropDown narrows or
            // widens the duplex choices; 10 to 100 raises nothing.
            if (((lastSelectedSpeed == 10 || lastSelectedSpeed == 100) && newValue == 1000)
                || (lastSelectedSpeed == 1000 && (newValue == 10 || newValue == 100)))
            {
                SendEvent("PC_SelectedSpeedChanged");
            }
        }

        /// <summary>
        /// Return if port enable flag is disabled for passed port number
        /// </summary>
        public static bool GetIsEnableCheckboxDisabled(int portNumber, object disablePortEnableCheckboxIndices)
        {
            bool result = false;
            // The argument must be a sequence of reference-typed elements, such as object[]; an
            // int[] is not an IEnumerable<object>, so it yields false. Contains compares against a
            // boxed int, so only int elements can match.
            IEnumerable<object> indices = disablePortEnableCheckboxIndices as IEnumerable<object>;
            if (indices != null)
            {
                result = indices.Contains(portNumber);
            }

            return result;
        }

        /// <summary>
        /// Queries NFC status from controller; ignores return value if NFC is not supported
        /// </summary>
        /// <returns>Returns current NFC status: unsupported (-1), disabled (0), author mode (1), maintainer mode (2).</returns>
        public int PerformGetNFCStatusService()
        {
            int result = -1;
            try
            {
                // Returns -1 offline, with a communication error, for a null or out-of-range
                // value, and on any exception; a null m_cipObject also ends here through the
                // catch. For example, 2 returns 2 and 5 returns -1.
                if (CommonInformationHelper.IsControllerOnline && !IsCommunicationError())
                {

                    object status = m_cipObject.GetAttributeValue(OperationalModeAttribute, null);
                    logger.Info(string.Format("CIP GetAttributeValue successful CIP_Response: {0} for Attribute: {1} ", status, OperationalModeAttribute));

                    if (status != null)
                    {
                        var receivedStatus = Convert.ToInt32(status, CultureInfo.InvariantCulture);
                        if (receivedStatus >= NfcStatusDisabled && receivedStatus <= NfcStatusMaintainerMode)
                        {
                            result = receivedStatus;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                logger.Error("CIP GetAttributeValue failed for: "+ OperationalModeAttribute + " due to exception: "+ exception.Message, exception);
            }
            return result;
        }

        /// <summary>
        /// Determines visibility of NFC component.
        /// </summary>
        public bool IsNFCComponentVisible
        {
            // Visible for any status from 0 to 2; -1 hides the NFC group.
            get { return m_currentNFCStatus >= 0 && m_currentNFCStatus <= NfcStatusMaintainerMode; }
        }
        /// <summary>
        /// Determines text of NFC ethernet header.
        /// </summary>
        public string GetEthernetHeaderText
        {
            // Returns the header text key only while the NFC group is visible, and an empty string
            // otherwise.
            get { return IsNFCComponentVisible ? "38201B62-C4A7-4FB5-8913-C50F3B34E3E1.ethernet" : string.Empty; }//NFCGroup.nfcEthernetHeaderTitle
        }
        /// <summary>
        /// Determines state of NFC checkbox.
        /// </summary>
        /// <returns><c>true</c> if disabled; <c>false</c> otherwise.</returns>
        public bool IsNFCDisabled()
        {
            return m_currentNFCStatus == NfcStatusDisabled;
        }

        /// <summary>
        /// Gets the NFC status checkbox value.
        /// </summary>
        /// <value>
        /// <c>true</c> if checked; <c>false</c> otherwise.
        /// </value>
        public bool NFCStatusCheckboxValue
        {
            get
            {
                // Both author mode and maintainer mode show as checked.
                return m_currentNFCStatus == NfcStatusAuthorMode ||
                       m_currentNFCStatus == NfcStatusMaintainerMode;
            }
        }

        /// <summary>
        /// Sets the NFC status checkbox value.
        /// </summary>
        /// <param name="newValue">if set to <c>true</c> checkbox is checked.</param>
        public void SetNFCStatusCheckboxValue(bool newValue)
        {
            // Checking always selects author mode and unchecking selects disabled, so a device in
            // maintainer mode is written back as author mode once the box is changed. The edit
            // flag is set even when the value did not change.
            m_currentNFCStatus = newValue ? NfcStatusAuthorMode : NfcStatusDisabled;
            m_nfcDirty = true;
        }



        /// <summary>
        /// Gets the user confirmation.
        /// </summary>
        /// <param name="defaultMessageText">The default message text.</param>
        /// <param name="defaultHelpId">The default help id.</param>
        /// <returns>returns value of user input</returns>
        private async Task<bool> GetUserConfirmationForSet(string defaultMessageText, string defaultHelpId)
        {
            // Any dirty row counts as a port change; with NFC visible and edited, the prompt
            // covers both changes or NFC alone, and otherwise the caller's default prompt is used.
            bool IsPortConfigChanged = this.m_dirtyRows.Any(isDirty => isDirty);
            bool userInput;
            if (IsNFCComponentVisible && m_nfcDirty)
            {
                if (m_nfcDirty && IsPortConfigChanged)
                {
                    userInput = await MessagesSupport.UserResponseToYesNo(Session, "dialog.applyChanges", "38201B62-C4A7-4FB5-8913-C50F3B34E3E1.applyEthernetNFCChangesText", "PVString::helpID_197520").ConfigureAwait(true);
                }
                else
                {
                    userInput = await MessagesSupport.UserResponseToYesNo(Session, "dialog.applyChanges", "38201B62-C4A7-4FB5-8913-C50F3B34E3E1.applyNFCChangesText", "PVString::helpID_197521").ConfigureAwait(true);
                }
            }
            else
            {
                userInput = await MessagesSupport.UserResponseToYesNo(Session, "dialog.applyChanges", defaultMessageText, defaultHelpId).ConfigureAwait(true);
            }
            return userInput;
        }

        /// <summary>
        /// Queries Controller to set the NFC status
        /// </summary>
        public async void PerformSetNFCService()
        {
            // Fire-and-forget wrapper; the success flag of TrySetNFCService is discarded here.
            await TrySetNFCService().ConfigureAwait(true);
        }

        /// <summary>
        /// Queries Controller to set the NFC status
        /// </summary>
        /// <returns><c>true</c> when the status was written or NFC is not visible; <c>false</c> otherwise.</returns>
        private async Task<bool> TrySetNFCService()
        {
            // When NFC is hidden, nothing is written and true lets ActionSet continue.
            if (IsNFCComponentVisible)
            {
                try
                {
                    // Writes the in-memory status; on failure the user sees a validation message
                    // and false makes ActionSet stop before Validate and Commit.
                    m_cipObject.PerformService(SetNfcStatusService, m_currentNFCStatus);
                }
                catch (Exception ex)
                {
                    await MessagesSupport.ShowOkMessage(Session, "dialog.validationFailed", ex.Message, "error",
                        HelpFile.GetFullHelpId(ex)).ConfigureAwait(true);
                    logger.Error("PerformSetNFCService failed for: "+ SetNfcStatusService + $" and value: {m_currentNFCStatus}"+ $" due to exception: {ex.Message}", ex);
                    return false;
                }
            }
            return true;
        }

        #region IDisposable Support
        private bool DisposedValue { get; set; } // To detect redundant calls

        /// <summary>
        /// Release resource contained in this class.
        /// </summary>
        /// <param name="disposing">True when disposing explicitly has been requested.</param>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");
            // Drops the CIP object reference only once; the base Dispose runs on every call.
            if (!DisposedValue)
            {
                m_cipObject = null;

                DisposedValue = true;
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

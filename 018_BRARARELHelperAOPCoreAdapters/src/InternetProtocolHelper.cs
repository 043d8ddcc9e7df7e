/*
 * Backs an Ethernet TCP/IP settings view for one adapter port. It reads and writes the address,
 * mask, gateway, DNS, domain name, host name and start-up configuration mode through a COM module
 * extension, and it tells the view which inputs and radio buttons are enabled. Values the user
 * types are kept in m_radioButtonGroupUserValues so they survive refreshes and port switches.
 * ActionSet writes them back, runs the Commit service and then discards them. Most public entries
 * first call SwitchToPortName so the COM object points at the requested port. IP and host name
 * mismatches against TopologyHelper.AdapterPort.Address are computed here and announced through
 * SendEvent so the view can read them again.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using BRARAREL.Helper.AOPCore.Adapters.Common;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.Common.Common.Constants;
using BRARAREL.Helper.AOPCore.Common.Support;
using BRARAREL.Helper.AOPCore.FixInterface;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using Interop.PSMultiPortCIPObjExtensionsLib;
using Interop.ViewServicesInterfaces;
using ModuleStatus = BRARAREL.Helper.AOPCore.Common.Common.Constants.CommonInformationHelper.ModuleStatus;

namespace BRARAREL.Helper.AOPCore.Adapters
{
    /// <summary>
    /// Holds per-page state across calls: the user's chosen mode, stored user values, mismatch
    /// flags and the port the COM object is currently switched to.
    /// </summary>
    public class InternetProtocolHelper : BaseHelper
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(InternetProtocolHelper));

        /// <summary>
        /// ActionSet writes stored values back in this order, so StartUp_Config is written after
        /// all the address and name attributes.
        /// </summary>
        private static readonly string[] s_aopAttributes = new[] {
            "IPAddress", "NetworkMask", "GatewayAddress", "DomainName", "HostName",
            "PrimaryDNS", "SecondaryDNS", "StartUp_Config"
        };

        /// <summary>
        /// Both fields refer to the same COM object; Init assigns m_portENetTCPIP3 only after the
        /// cast to the extended interface succeeds, and it supplies the read-only checks and the IP
        /// and host name match tests.
        /// </summary>
        private IPortENetTCPIPMdlExt m_portENetTCPIPMdlExt;
        private IPortENetTCPIP3MdlExt m_portENetTCPIP3;
        /// <summary>
        /// These support flags start as true and keep that value if Init returns early because a
        /// cast failed.
        /// </summary>
        private bool m_BootPSupported = true;
        private bool m_DHCPSupported = true;
        /// <summary>
        /// Unlike the other support flags, this one defaults to false, so the switches option stays
        /// hidden until Init finds the attribute.
        /// </summary>
        private bool m_IPBySwitchesSupported;
        private bool m_DomainNameSupported = true;
        private bool m_HostNameSupported = true;
        private bool m_IsDNSSupported = true;
        private bool m_IsConfigModeReadOnly;
        private bool m_IsIPAddressReadOnly;
        private bool m_IsSubnetMaskReadOnly;
        private bool m_IsGatewayAddressReadOnly;
        private bool m_IsDomainNameReadOnly;
        private bool m_IsHostNameReadOnly;
        private bool m_IsPrimaryDNSReadOnly;
        private bool m_IsSecondaryDNSeReadOnly;
        /// <summary>
        /// Whether the module offers the Commit service; it gates the radio buttons, name and DNS
        /// inputs, and IsSetEnabled.
        /// </summary>
        private bool m_IsSetSupported;
        /// <summary>
        /// These flags drive the mismatch check in ModuleStateChanged: Init arms the first check,
        /// GetSafeAttributeValueAddress marks a pending check as refreshed, and ModuleStateChanged
        /// consumes both.
        /// </summary>
        private bool m_IPMismatchError;
        private bool m_IPMismatchCheck;
        private bool m_IPMismatchCheckInit;
        private bool m_IPMismatchCheckRefreshed;
        private bool m_CopyIPVisible;
        private bool m_HostnameMismatch;
        /// <summary>
        /// Captured from TopologyHelper.AdapterPort.Address in UpdateIPMismatchVisibleState, and
        /// later written into the port by CopyIPAddress.
        /// </summary>
        private string m_generalPageAddress = string.Empty;
        /// <summary>
        /// ActionSet clears m_userChangedMode but leaves m_userChangedModeValue as it is; only
        /// Reset sets the value back to 0.
        /// </summary>
        private bool m_userChangedMode;
        private int m_userChangedModeValue;
        /// <summary>
        /// Maps attribute name to the text the user last entered, for both address and name
        /// attributes.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> m_radioButtonGroupUserValues;
        /// <summary>
        /// Latched flags: once a refresh has seen the controller both online and offline, the next
        /// successful refresh drops the user's edits.
        /// </summary>
        private bool m_wasOnline;
        private bool m_wasOffline;
        private const string VIEW_ID = "A0375F99-7EA9-43FD-BC4C-0F7367F1E6A2.";
        /// <summary>
        /// These ids are the radio button values; the setter of PortENetMode translates them into
        /// StartUp_Config codes, and SWITCHES_ID is never written to the module.
        /// </summary>
        private const int MANUALLY_ID = 0;
        private const string MANUALLY_LABEL = VIEW_ID + "manuallyConfigure";
        private const int BOOTP_ID = 1;
        private const string BOOTP_LABEL = VIEW_ID + "bootpConfigure";
        private const int DHCP_ID = 2;
        private const string DHCP_LABEL = VIEW_ID + "dhcpConfigure";
        private const int SWITCHES_ID = 3;
        private const string SWITCHES_LABEL = VIEW_ID + "switchConfigure";
        /// <summary>
        /// Exceptions whose HResult equals this value are swallowed by the get methods and by
        /// ActionRefresh, while any other HResult is rethrown.
        /// </summary>
        private const int PORT_NOT_FOUND_HRESULT = -2147212799;
        private const string DIRTY_GROUP_NAME = "raUdcInternetProtocol";

        // ReSharper disable once InconsistentNaming
        private string m_lastPortName;
        /// <summary>
        /// Port shown by the page, set by SwitchWindowPort and used where no port name is passed in
        /// (refresh, SetModeValue, CopyIPAddress).
        /// </summary>
        private string m_currentPagePortName;
        /// <summary>
        /// Last IP address shown or typed on this page; UpdateIPMismatchVisibleState compares it
        /// with the general page address.
        /// </summary>
        private string m_lastValueOfIPAddress = string.Empty;
        /// <summary>
        /// Set when Init already ran ActionRefresh, so that BeforeInitAction skips exactly one
        /// refresh.
        /// </summary>
        private bool m_isCallRefreshDataFromInit;

        private bool DisposedValue { get; set; }

        protected override bool CheckCommunicationError() {
            return IsCommunicationError();
        }

        public InternetProtocolHelper() {
            m_radioButtonGroupUserValues = new ConcurrentDictionary<string, string>();
        }

        /// <summary>
        /// Reads the capability and read-only flags once. If either COM cast fails, it logs the
        /// failure and returns, leaving the default flags in place. It refreshes only when the
        /// controller is online without a communication error. The listed exception types are
        /// logged; any other exception is logged as fatal and rethrown.
        /// </summary>
        public override void Init(ISession session, string startpointId) {
            base.Init(session, startpointId);
            try {
                m_portENetTCPIPMdlExt = AOPHelper.Module5 as IPortENetTCPIPMdlExt;
                if (m_portENetTCPIPMdlExt == null) {
                    logger.Error("PortENetTCPIPMdlExt module is null!");
                    return;
                }

                m_portENetTCPIP3 = m_portENetTCPIPMdlExt as IPortENetTCPIP3MdlExt;
                if (m_portENetTCPIP3 == null) {
                    logger.Error("portENetTCPIP3 module is null!");
                    return;
                }

                m_IPBySwitchesSupported = m_portENetTCPIPMdlExt.IsAttributeSupported("IPAddrSwitches");
                m_BootPSupported = m_portENetTCPIPMdlExt.IsAttributeSupported("BootP");
                m_DHCPSupported = m_portENetTCPIPMdlExt.IsAttributeSupported("DHCP");
                m_DomainNameSupported = m_portENetTCPIPMdlExt.IsAttributeSupported("DomainName");
                m_HostNameSupported = m_portENetTCPIPMdlExt.IsAttributeSupported("HostName");
                m_IsDNSSupported = m_portENetTCPIPMdlExt.IsAttributeSupported("DNS");
                m_IsSetSupported = m_portENetTCPIPMdlExt.IsServiceSupported("Commit");
                m_IsConfigModeReadOnly = m_portENetTCPIP3.IsAttributeReadOnly("StartUp_Config");
                m_IsIPAddressReadOnly = m_portENetTCPIP3.IsAttributeReadOnly("IPAddress");
                m_IsSubnetMaskReadOnly = m_portENetTCPIP3.IsAttributeReadOnly("NetworkMask");
                m_IsGatewayAddressReadOnly = m_portENetTCPIP3.IsAttributeReadOnly("GatewayAddress");
                m_IsDomainNameReadOnly = m_portENetTCPIP3.IsAttributeReadOnly("DomainName");
                m_IsHostNameReadOnly = m_portENetTCPIP3.IsAttributeReadOnly("HostName");
                m_IsPrimaryDNSReadOnly = m_portENetTCPIP3.IsAttributeReadOnly("PrimaryDNS");
                m_IsSecondaryDNSeReadOnly = m_portENetTCPIP3.IsAttributeReadOnly("SecondaryDNS");

                // Arms the first mismatch check for ModuleStateChanged and marks the refresh as
                // done so the next BeforeInitAction does not repeat it.
                if (CommonInformationHelper.IsControllerOnline && !IsCommunicationError()) {
                    m_IPMismatchCheckInit = true;
                    m_isCallRefreshDataFromInit = true;

                    ActionRefresh();
                }
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is System.Threading.AbandonedMutexException || ex is InvalidOperationException ||
                ex is ArgumentException || ex is NullReferenceException || ex is COMException || ex is InvalidCastException) {
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex) {
                logger.Fatal(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Skips its refresh once after a refresh made by Init; every later call refreshes.
        /// </summary>
        public void BeforeInitAction() {
            if (m_isCallRefreshDataFromInit) {
                m_isCallRefreshDataFromInit = false;
                return;
            }

            ActionRefresh();
        }

        /// <summary>
        /// Clears the per-page edits, the mismatch flags and the chosen mode; m_lastPortName and
        /// m_currentPagePortName are kept.
        /// </summary>
        public override void Reset() {
            m_generalPageAddress = string.Empty;

            m_IPMismatchError = false;
            m_CopyIPVisible = false;
            m_HostnameMismatch = false;
            m_userChangedMode = false;
            m_userChangedModeValue = 0;

            m_radioButtonGroupUserValues.Clear();
            m_lastValueOfIPAddress = string.Empty;

            base.Reset();
        }

        /// <summary>
        /// Runs the InternetProtocol refresh on the main thread through MainInvoker. A nonzero
        /// result is only logged. The listed exception types are logged and swallowed, and others
        /// are rethrown after a fatal log. The lambda returns true in every case that does not
        /// throw.
        /// </summary>
        private void PerformCOMRefresh() {
            MainInvoker.RunFuncOnMainThread(() => {
                try {
                    if (new InternetProtocol().Refresh(AOPHelper.Module5) != 0) {
                        logger.Error("unexpected H_RESULT in Refresh procedure");
                    }
                }
                catch (Exception ex) when (ex is NotSupportedException || ex is ArgumentException || ex is NullReferenceException ||
                    ex is COMException || ex is InvalidCastException) {
                    logger.Error(ex.Message, ex);
                }
                catch (Exception ex) {
                    logger.Fatal(ex.Message, ex);
                    throw;
                }

                return true;
            });
        }

        /// <summary>
        /// Returns an empty string on a communication error, on an offline module or when the port
        /// is not found. When UseStoredValue applies, the stored user value is returned and also
        /// written back to the module, so the module matches what the view shows. Exceptions with
        /// any other HResult propagate.
        /// </summary>
        public virtual object GetSafeAttributeValue(string portName, string attributeName) {
            // ReSharper disable once JoinDeclarationAndInitializer
            object value;
            value = string.Empty;

            if (!IsCommunicationError() && !CommonInformationHelper.IsModuleOffline) {
                try {
                    SwitchToPortName(portName);

                    if (UseStoredValue(attributeName)) {
                        value = m_radioButtonGroupUserValues[attributeName];
                        SetSafeAttributeValue(portName, attributeName, value);
                    }
                    else {
                        value = m_portENetTCPIPMdlExt?.GetAttributeValue(attributeName);
                    }
                }
                catch (Exception ex) {
                    if (ex.HResult != PORT_NOT_FOUND_HRESULT) {
                        throw;
                    }
                }
            }

            return value;
        }

        public virtual void SetSafeAttributeValue(string portName, string attributeName, object newValue) {
            if (!CommonInformationHelper.IsControllerOnline) {
                return;
            }

            // Only DomainName is remembered here; host names are remembered by SetHostName, and
            // other attributes go straight to the module.
            if (attributeName == "DomainName") {
                StoreUserValue(attributeName, newValue?.ToString());
            }

            SwitchToPortName(portName);
            m_portENetTCPIPMdlExt?.SetAttributeValue(attributeName, newValue);
        }

        /// <summary>
        /// A stored user value wins without any check of the communication or module state. A
        /// stored IPAddress only refreshes the mismatch state, while other stored addresses are
        /// written to the module again. Otherwise the module value is converted by
        /// IpAddressToString; a nonzero result logs a warning, but the string it produced is still
        /// returned. A port-not-found exception yields an empty string.
        /// </summary>
        public virtual string GetSafeAttributeValueAddress(string portName, string attributeName) {
            // ReSharper disable once JoinDeclarationAndInitializer
            string value;
            value = string.Empty;

            if (UseStoredValue(attributeName)) {
                value = m_radioButtonGroupUserValues[attributeName];

                if (attributeName == "IPAddress") {
                    m_lastValueOfIPAddress = value;
                    UpdateIPMismatchVisibleState();
                }
                else {
                    SetSafeIPAddressFormatAttribute(portName, attributeName, value);
                }
            }
            else {
                if (m_portENetTCPIPMdlExt != null && !IsCommunicationError() && !CommonInformationHelper.IsModuleOffline) {
                    try {
                        SwitchToPortName(portName);

                        int hr = Common.Convert.IpAddressToString(m_portENetTCPIPMdlExt.GetAttributeValue(attributeName), out value);
                        if (hr != 0) {
                            logger.Warn("Warning: " + attributeName + " is not IPv4 address");
                        }
                    }
                    catch (Exception ex) {
                        if (ex.HResult != PORT_NOT_FOUND_HRESULT) {
                            throw;
                        }
                    }
                }
            }

            // Records the IPAddress value even when it is empty, so a later mismatch check sees
            // what was actually shown.
            m_lastValueOfIPAddress = attributeName == "IPAddress" ? value : m_lastValueOfIPAddress;

            // When ModuleStateChanged has armed a check, this read marks it refreshed, and the
            // event lets the next ModuleStateChanged recompute the mismatch.
            if (m_IPMismatchCheck) {
                m_IPMismatchCheckRefreshed = true;
                SendEvent("IP_IPMismatchCheck");
            }

            return value;
        }

        /// <summary>
        /// Stores the text before parsing, so even an unparsable address is kept and returned on
        /// the next read. Results 0, 3 and 4 from IpAddressToUlong are written to the module; other
        /// results are only logged. In an unchecked context the (int) cast keeps the low 32 bits,
        /// so 3232235777 becomes -1062731519. The method then updates the mismatch state.
        /// </summary>
        public virtual void SetSafeIPAddress(string portName, string attributeName, string newAddress) {
            if (!CommonInformationHelper.IsControllerOnline) {
                return;
            }

            SwitchToPortName(portName);

            StoreUserValue(attributeName, newAddress);

            ulong val;
            int hr = Common.Convert.IpAddressToUlong(newAddress, out val);
            switch (hr) {
                case 0:
                case 3:
                case 4:
                    m_portENetTCPIPMdlExt?.SetAttributeValue(attributeName, (int)val);

                    break;
                default:
                    logger.Warn("Parsing of IP address failed.");

                    break;
            }

            m_lastValueOfIPAddress = newAddress;
            UpdateIPMismatchVisibleState();
        }

        /// <summary>
        /// Works only in manual mode (value 0); any other chosen mode clears both flags. If the
        /// local IP is not a valid Ethernet address, isMatch stays false and a mismatch is shown.
        /// If the general page address is invalid, or a communication error is present, the flags
        /// keep their previous values. The event is sent in every case.
        /// </summary>
        private void UpdateIPMismatchVisibleState() {
            if (m_userChangedModeValue == 0) {
                m_generalPageAddress = TopologyHelper.AdapterPort.Address;
                bool isGeneralPageEnetAddress = TopologyHelper.AdapterPort.IsValidENetAddress(m_generalPageAddress);
                bool isLocalPageEnetAddress = TopologyHelper.AdapterPort.IsValidENetAddress(m_lastValueOfIPAddress);
                if (m_portENetTCPIP3 != null && isGeneralPageEnetAddress && !IsCommunicationError()) {
                    bool isMatch = false;
                    if (isLocalPageEnetAddress) {
                        m_portENetTCPIP3.MatchedIPAddressFound(m_generalPageAddress, m_lastValueOfIPAddress, ref isMatch);
                    }

                    m_CopyIPVisible = m_IPMismatchError = !isMatch;
                }
            }
            else {
                m_CopyIPVisible = m_IPMismatchError = false;
            }

            SendEvent("IP_IPMismatch");
        }

        /// <summary>
        /// Overwrites an existing entry in place, and otherwise adds a new one.
        /// </summary>
        private void StoreUserValue(string attributeName, string value) {
            if (m_radioButtonGroupUserValues.ContainsKey(attributeName)) {
                m_radioButtonGroupUserValues[attributeName] = value;
                return;
            }

            m_radioButtonGroupUserValues.TryAdd(attributeName, value);
        }

        /// <summary>
        /// Stored values are used only while the chosen mode value is manual (0), with one
        /// exception: HostName is always used. For example, after DHCP (2) is chosen, a stored
        /// IPAddress is ignored and the module value is read instead.
        /// </summary>
        private bool UseStoredValue(string attributeName) {
            return (m_userChangedModeValue == 0 || attributeName == "HostName")
                   && m_radioButtonGroupUserValues.ContainsKey(attributeName);
        }

        /// <summary>
        /// Gives the shared error handling in CommonInformationHelper the first chance; only when
        /// it does not handle the error is a dialog shown and false returned. Otherwise the result
        /// passed in is returned unchanged.
        /// </summary>
        private async Task<bool> ActionSetValidationExceptionHandling(bool result, string attrName, Exception validationException) {
            logger.Error(validationException.Message, validationException);

            if (!await CommonInformationHelper.HandleValidateOrApplyErrorOnHelpers(attrName, validationException)) {
                await
                    MessagesSupport.ShowOkMessage(Session, "dialog.validationFailed", validationException.Message, "error",
                        HelpFile.GetFullHelpId(validationException));

                result = false;
            }

            return result;
        }

        /// <summary>
        /// Writes the stored edits back to the port, commits them, clears them and refreshes. A
        /// COMException is handed to ActionSetValidationExceptionHandling together with the
        /// attribute being written. Any other exception propagates.
        /// </summary>
        public virtual async Task<bool> ActionSet(string portName) {
            bool result = true;
            string attrName = string.Empty;

            try {
                SwitchToPortName(portName);

                // the user's values go to the port again: a refresh or a port switch drops what was set
                foreach (string attributeName in s_aopAttributes) {
                    attrName = attributeName;
                    // The mode is written only if the user changed it, and never for switches,
                    // because the PortENetMode setter does not write switches either.
                    if (attributeName == "StartUp_Config" && m_userChangedMode && m_userChangedModeValue != SWITCHES_ID) {
                        SetModeValue(m_userChangedModeValue.ToString(CultureInfo.InvariantCulture));
                    }
                    else if (UseStoredValue(attributeName) && (attributeName == "DomainName" || attributeName == "HostName")) {
                        m_portENetTCPIPMdlExt?.SetAttributeValue(attributeName, m_radioButtonGroupUserValues[attributeName]);
                    }
                    else if (UseStoredValue(attributeName)) {
                        SetSafeIPAddressFormatAttribute(portName, attributeName, m_radioButtonGroupUserValues[attributeName]);
                    }
                }

                // Cleared so that a failure in Commit is reported with no attribute name.
                attrName = string.Empty;
                m_portENetTCPIPMdlExt?.PerformService("Commit", null);

                // After a successful commit the edits are discarded and the dirty group is
                // cleared; the refresh that follows reloads the values from the module.
                m_radioButtonGroupUserValues.Clear();
                m_userChangedMode = false;
                Session2?.SetDirtyAtDirtyGroup(DIRTY_GROUP_NAME, false);

                ActionRefresh();
            }
            catch (COMException ex) {
                result = await ActionSetValidationExceptionHandling(result, attrName, ex);
            }

            return result;
        }

        /// <summary>
        /// Returns true only when the controller is online, the module is not new, the mismatch
        /// status is Match or Mismatch, and the COM refresh does not hit port-not-found. Any other
        /// status forces the communication-lost display and adds a communication error only for
        /// Missing. An exception with any other HResult propagates.
        /// </summary>
        public virtual bool ActionRefresh() {
            bool result = true;
            bool isControllerOnline = CommonInformationHelper.IsControllerOnline;

            // These flags only ever get set here; the offline flag is cleared again after the
            // edits have been dropped.
            m_wasOnline |= isControllerOnline;
            m_wasOffline |= !isControllerOnline;

            if (isControllerOnline && !CommonInformationHelper.IsNewModule) {
                ModuleStatus symConfigStatusDialogResult = CommonInformationHelper.ModuleMismatchStatus();

                if (symConfigStatusDialogResult == ModuleStatus.Match || symConfigStatusDialogResult == ModuleStatus.Mismatch) {
                    try {
                        PerformCOMRefresh();

                        // The COM refresh can leave the object on another port, so the cached name
                        // is dropped to force a reselection. Because m_lastPortName is null,
                        // SwitchToPortName skips its own Refresh service, so the service is run
                        // explicitly next.
                        m_lastPortName = null;
                        SwitchToPortName(m_currentPagePortName);
                        m_portENetTCPIPMdlExt?.PerformService("Refresh", null);

                        CommunicationError = false;

                        // A controller that went offline and came back invalidates the user's
                        // pending edits.
                        if (m_wasOnline && m_wasOffline) {
                            m_radioButtonGroupUserValues.Clear();
                            m_userChangedMode = false;
                            m_wasOffline = false;

                            Session2?.SetDirtyAtDirtyGroup(DIRTY_GROUP_NAME, false);
                        }

                        SendEvent("IP_Refresh");
                    }
                    catch (Exception ex) {
                        if (ex.HResult == PORT_NOT_FOUND_HRESULT) {
                            result = false;
                        }
                        else {
                            throw;
                        }
                    }
                }
                else {
                    result = false;
                    ForceShowCommunicationLost = true;
                    CommunicationError = symConfigStatusDialogResult == ModuleStatus.Missing || CommunicationError;
                }
            }
            else {
                result = false;
            }

            return result;
        }

        public int GetPortENetMode(string portName) {
            SwitchToPortName(portName);

            return PortENetMode;
        }

        public void SetPortENetMode(string portName, int eNetMode) {
            SwitchToPortName(portName);

            PortENetMode = eNetMode;
        }

        /// <summary>
        /// True only when PortENetMode resolves to SWITCHES_ID, whether that comes from the module
        /// or from the user's choice.
        /// </summary>
        private bool IPBySwitches { get { return PortENetMode == SWITCHES_ID; } }

        private int PortENetMode {
            // Falls back to manual when the module is missing, the controller is offline or a
            // communication error is present. The user's choice wins over the module. Otherwise
            // Set_By_Switches "0" or "1" leads to StartUp_Config "0", "1" or "2", and
            // Set_By_Switches "2" means switches. Any other Set_By_Switches value leaves manual. A
            // mode the port does not support, and an unknown StartUp_Config, throw.
            get {
                int result = MANUALLY_ID;

                string ipBySwitches = string.Empty;
                string configMode = string.Empty;

                if (m_portENetTCPIPMdlExt != null && CommonInformationHelper.IsControllerOnline && !IsCommunicationError()) {
                    if (m_userChangedMode) {
                        result = m_userChangedModeValue;
                    }
                    else {
                        ipBySwitches = (string)m_portENetTCPIPMdlExt.GetAttributeValue("Set_By_Switches");
                        switch (ipBySwitches) {
                            case "0":
                            case "1":
                                configMode = (string)m_portENetTCPIPMdlExt.GetAttributeValue("StartUp_Config");
                                switch (configMode) {
                                    case "0":
                                        result = MANUALLY_ID;

                                        break;
                                    case "1":
                                        if (m_BootPSupported) {
                                            result = BOOTP_ID;
                                        }
                                        else {
                                            throw new PRIVADORInvalidOperationException("BootP is not supported!");
                                        }

                                        break;
                                    case "2":
                                        if (m_DHCPSupported) {
                                            result = DHCP_ID;
                                        }
                                        else {
                                            throw new PRIVADORInvalidOperationException("DHCP is not supported!");
                                        }

                                        break;
                                    default:
                                        logger.Error("Unknown mode: " + configMode);
                                        throw new PRIVADORInvalidOperationException("Unknown mode: " + configMode);
                                }

                                break;
                            case "2":
                                if (m_IPBySwitchesSupported) {
                                    result = SWITCHES_ID;
                                }
                                else {
                                    throw new PRIVADORInvalidOperationException("IP by switches is not supported!");
                                }

                                break;
                        }
                    }
                }

                return result;
            }
            // Writes StartUp_Config for manual, BootP and DHCP, and writes nothing for switches.
            // An unknown value throws before the choice is recorded. The choice then drives the
            // enabled states, and the mismatch state is recomputed.
            set {
                switch (value) {
                    case BOOTP_ID:
                        SetModeValue("1");
                        break;
                    case MANUALLY_ID:
                        SetModeValue("0");
                        break;
                    case DHCP_ID:
                        SetModeValue("2");
                        break;
                    case SWITCHES_ID:
                        break;
                    default:
                        throw new PRIVADORInvalidOperationException("Incorrect value: " + value.ToString());
                }

                m_userChangedMode = true;
                m_userChangedModeValue = value;
                SendEvent("IP_PortModeChanged");
                UpdateIPMismatchVisibleState();
            }
        }

        /// <summary>
        /// Works on the page's port. When DNS_Supported reads true, the value 16 is ORed in, so "2"
        /// is written as 18 and "0" as 16. Exceptions are logged and rethrown.
        /// </summary>
        private void SetModeValue(string value) {
            try {
                if (m_portENetTCPIPMdlExt != null) {
                    SwitchToPortName(m_currentPagePortName);

                    int mode = System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
                    if (System.Convert.ToBoolean(m_portENetTCPIPMdlExt.GetAttributeValue("DNS_Supported"), CultureInfo.InvariantCulture)) {
                        mode |= 16;
                    }

                    m_portENetTCPIPMdlExt.SetAttributeValue("StartUp_Config", mode);
                }
            }
            catch (Exception ex) {
                logger.Error(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Manual is always listed, and the other options are listed only when supported. Each item
        /// is a dictionary with value, label and disabled keys, where disabled is the negation of
        /// the matching Is*Enabled property.
        /// </summary>
        public virtual IList<object> RadioButtonItems(string portName) {
            SwitchToPortName(portName);

            IList<object> items = new List<object>();
            Dictionary<string, object> item = new Dictionary<string, object>
            {
                { "value", MANUALLY_ID },
                { "label", MANUALLY_LABEL },
                { "disabled", !IsStaticEnabled }
            };
            items.Add(item);

            if (m_BootPSupported) {
                item = new Dictionary<string, object>
                {
                    { "value", BOOTP_ID },
                    { "label", BOOTP_LABEL },
                    { "disabled", !IsBootPEnabled }
                };
                items.Add(item);
            }

            if (m_DHCPSupported) {
                item = new Dictionary<string, object>
                {
                    { "value", DHCP_ID },
                    { "label", DHCP_LABEL },
                    { "disabled", !IsDHCPEnabled }
                };
                items.Add(item);
            }

            if (m_IPBySwitchesSupported) {
                item = new Dictionary<string, object>
                {
                    { "value", SWITCHES_ID },
                    { "label", SWITCHES_LABEL },
                    { "disabled", !IsBySwitchesEnabled }
                };
                items.Add(item);
            }

            return items;
        }

        public virtual bool IsStaticEnabled { get { return IsNonSwitchesRadioButtonEnabled(true); } }

        public virtual bool IsBootPEnabled { get { return IsNonSwitchesRadioButtonEnabled(m_BootPSupported); } }

        public virtual bool IsDHCPEnabled { get { return IsNonSwitchesRadioButtonEnabled(m_DHCPSupported); } }

        /// <summary>
        /// The non-switch options can be chosen only when the port is not set by switches, Commit
        /// is supported and StartUp_Config is writable.
        /// </summary>
        private bool IsNonSwitchesRadioButtonEnabled(bool radioButtonSupported) {
            bool isEnabled = false;

            if (!IPBySwitches && m_IsSetSupported && !m_IsConfigModeReadOnly) {
                isEnabled = radioButtonSupported;
            }

            return isEnabled;
        }

        /// <summary>
        /// The switches option is enabled only while the port already uses switches, so it cannot
        /// be selected from another mode.
        /// </summary>
        public virtual bool IsBySwitchesEnabled {
            get {
                bool isEnabled = false;

                if (IPBySwitches) {
                    isEnabled = !m_IsConfigModeReadOnly;
                }

                return isEnabled;
            }
        }

        public virtual bool IsIPAddressEnabled(string portName) {
            SwitchToPortName(portName);

            return IsInputEnabled(m_IsIPAddressReadOnly);
        }

        public virtual bool IsSubnetMaskEnabled(string portName) {
            SwitchToPortName(portName);

            return IsInputEnabled(m_IsSubnetMaskReadOnly);
        }

        public virtual bool IsGatewayAddressEnabled(string portName) {
            SwitchToPortName(portName);

            return IsInputEnabled(m_IsGatewayAddressReadOnly);
        }

        /// <summary>
        /// Uses the user's chosen mode, or else the resolved PortENetMode. Only manual mode allows
        /// editing, and then only if the attribute is writable. A mode outside the four ids throws.
        /// </summary>
        private bool IsInputEnabled(bool isReadonly) {
            bool isEnabled = false;

            int portENetMode = m_userChangedModeValue;
            if (!m_userChangedMode) {
                portENetMode = PortENetMode;
            }

            switch (portENetMode) {
                case MANUALLY_ID:
                    isEnabled = !isReadonly;
                    break;
                case BOOTP_ID:
                case DHCP_ID:
                case SWITCHES_ID:
                    break;
                default:
                    throw new PRIVADORInvalidOperationException("Invalid mode: " + portENetMode.ToString());
            }

            return isEnabled;
        }

        /// <summary>
        /// The domain name needs the same conditions as the host name, and in addition the mode
        /// must be manual.
        /// </summary>
        public virtual bool IsDomainNameEnabled(string portName) {
            SwitchToPortName(portName);

            bool isEnabled = false;
            if (DomainOrHostNameEnabled(m_IsDomainNameReadOnly, m_DomainNameSupported)) {
                int portENetMode = PortENetMode;
                if (m_userChangedMode) {
                    portENetMode = m_userChangedModeValue;
                }

                if (portENetMode == MANUALLY_ID) {
                    isEnabled = true;
                }
            }

            return isEnabled;
        }

        public virtual bool IsHostNameEnabled(string portName) {
            SwitchToPortName(portName);

            return DomainOrHostNameEnabled(m_IsHostNameReadOnly, m_HostNameSupported);
        }

        /// <summary>
        /// Disabled when the attribute is read-only, unsupported, or when the port has no Commit
        /// service.
        /// </summary>
        private bool DomainOrHostNameEnabled(bool isReadOnly, bool isSupported) {
            bool isEnabled = true;

            if (isReadOnly || !isSupported || !m_IsSetSupported) {
                isEnabled = false;
            }

            return isEnabled;
        }

        public virtual bool PrimaryDNSEnabled(string portName) {
            SwitchToPortName(portName);

            return DNSEnabled(m_IsPrimaryDNSReadOnly);
        }

        public virtual bool SecondaryDNSEnabled(string portName) {
            SwitchToPortName(portName);

            return DNSEnabled(m_IsSecondaryDNSeReadOnly);
        }

        /// <summary>
        /// Because the condition requires MANUALLY_ID, the switches test adds nothing, and DNS is
        /// editable only in manual mode.
        /// </summary>
        private bool DNSEnabled(bool isReadonly) {
            bool isEnabled = false;
            int portENetMode = PortENetMode;

            if (m_userChangedMode) {
                portENetMode = m_userChangedModeValue;
            }

            if (portENetMode != SWITCHES_ID && m_IsSetSupported && m_IsDNSSupported && portENetMode == MANUALLY_ID) {
                isEnabled = !isReadonly;
            }

            return isEnabled;
        }

        /// <summary>
        /// Set is offered only for an existing module on an online controller that has no
        /// communication error.
        /// </summary>
        public virtual bool IsSetEnabled(string portName) {
            SwitchToPortName(portName);

            bool isEnabled = false;

            if (m_IsSetSupported && !CommonInformationHelper.IsNewModule &&
                CommonInformationHelper.IsControllerOnline && !IsCommunicationError()) {
                isEnabled = true;
            }

            return isEnabled;
        }

        public virtual bool HostnameIsMismatchError { get { return m_HostnameMismatch; } }

        public virtual bool IPIsMismatchError { get { return m_IPMismatchError; } }

        public virtual bool CopyIPVisible { get { return m_CopyIPVisible; } }

        /// <summary>
        /// Writes the general page address into the given attribute on the page's port, so it is
        /// stored as a user edit and then committed by ActionSet. The endpoint is marked dirty for
        /// that port.
        /// </summary>
        public virtual void CopyIPAddress(string attributeName) {
            SetSafeIPAddressFormatAttribute(m_currentPagePortName, attributeName, m_generalPageAddress);
            m_CopyIPVisible = m_IPMismatchError = false;

            SendEvent("IP_IPMismatch");
            Session2.SetDirtyAtEndpoint("IP_physicalModuleIP", true, new Dictionary<string, object[]> { { "PortName", new object[] { m_currentPagePortName } } });
        }

        /// <summary>
        /// Rechecks the host name against the topology address when the host name is editable. It
        /// then runs the IP mismatch cycle: the first call after Init recomputes and stops. A call
        /// after GetSafeAttributeValueAddress has marked the check refreshed recomputes and disarms
        /// it. Otherwise it arms the check and sends IP_Refresh so the address is read again.
        /// </summary>
        public void ModuleStateChanged() {
            if (CommonInformationHelper.IsControllerOnline && !IsCommunicationError()) {
                // Uses m_lastPortName, so the check runs for whichever port the COM object was
                // last switched to.
                if (IsHostNameEnabled(m_lastPortName)) {
                    // ReSharper disable once RedundantAssignment
                    bool isMatch = false;
                    object configValue = m_portENetTCPIPMdlExt.GetAttributeValue("HostName");
                    string symplorerValue = TopologyHelper.AdapterPort.Address;
                    if (m_portENetTCPIP3 != null && TopologyHelper.AdapterPort.IsValidHostName(symplorerValue)) {
                        m_portENetTCPIP3.MatchedHostNameFound(symplorerValue, String.Format("{0}", configValue), ref isMatch);
                        m_HostnameMismatch = !isMatch;
                        SendEvent("IP_HostnameMismatch");
                    }
                }

                if (m_IPMismatchCheckInit) {
                    UpdateIPMismatchVisibleState();
                    m_IPMismatchCheckInit = false;

                    return;
                }

                if (m_IPMismatchCheckRefreshed) {
                    UpdateIPMismatchVisibleState();
                    m_IPMismatchCheckRefreshed = false;
                    m_IPMismatchCheck = false;

                    return;
                }

                if (!m_IPMismatchCheck) {
                    m_IPMismatchCheck = true;
                    SendEvent("IP_Refresh");
                }
            }
        }

        /// <summary>
        /// Does nothing for a null or unchanged port name, for an offline controller or when a
        /// communication error is present. If the switch fails, m_lastPortName is left unchanged so
        /// the next call retries. The Refresh service runs only when switching away from a
        /// previously selected port.
        /// </summary>
        public void SwitchToPortName(string portName) {
            if (portName != null && m_lastPortName != portName && CommonInformationHelper.IsControllerOnline && !IsCommunicationError()) {
                if (new InternetProtocol().SwitchToPortName(AOPHelper.Module5, portName.ToString()) != 0) {
                    logger.Error("unexpected H_RESULT in SwitchToPortName procedure");
                    return;
                }

                if (m_lastPortName != null) {
                    m_portENetTCPIPMdlExt?.PerformService("Refresh", null);
                }

                m_lastPortName = portName;
            }
        }

        /// <summary>
        /// Resets the page state only when moving between two different non-null ports; the first
        /// assignment and a null name never reset.
        /// </summary>
        public void SwitchWindowPort(string portName) {
            bool resetNeeded = m_currentPagePortName != null && portName != null && !string.Equals(m_currentPagePortName, portName, StringComparison.Ordinal);

            m_currentPagePortName = portName;

            if (resetNeeded) {
                Reset();
            }
        }

        /// <summary>
        /// Works like SetSafeIPAddress but does not touch m_lastValueOfIPAddress or the mismatch
        /// state. It is used for the mask, gateway and DNS values, and by CopyIPAddress.
        /// </summary>
        public virtual void SetSafeIPAddressFormatAttribute(string portName, string attributeName, string newAddress) {
            if (!CommonInformationHelper.IsControllerOnline) {
                return;
            }

            SwitchToPortName(portName);

            StoreUserValue(attributeName, newAddress);

            ulong val;
            int hr = Common.Convert.IpAddressToUlong(newAddress, out val);
            switch (hr) {
                case 0:
                case 3:
                case 4:
                    m_portENetTCPIPMdlExt?.SetAttributeValue(attributeName, (int)val);

                    break;
                default:
                    logger.Warn("Parsing of IP address failed.");

                    break;
            }
        }

        /// <summary>
        /// Checks the new name against the topology address before storing and writing it. isMatch
        /// starts as true here, so the previous mismatch flag is kept when the check is skipped.
        /// The event is sent in either case.
        /// </summary>
        public virtual void SetHostName(string portName, string attributeName, object newValue) {
            if (!CommonInformationHelper.IsControllerOnline) {
                return;
            }

            SwitchToPortName(portName);

            string symplorerValue = TopologyHelper.AdapterPort.Address;
            if (m_portENetTCPIP3 != null && TopologyHelper.AdapterPort.IsValidHostName(symplorerValue)) {
                var isMatch = true;
                m_portENetTCPIP3.MatchedHostNameFound(symplorerValue, String.Format("{0}", newValue), ref isMatch);
                m_HostnameMismatch = !isMatch;
            }

            StoreUserValue(attributeName, newValue?.ToString());
            m_portENetTCPIPMdlExt?.SetAttributeValue(attributeName, newValue);

            SendEvent("IP_HostnameMismatch");
        }

        /// <summary>
        /// Returns false only when the module is inhibited and the setting equals "true", ignoring
        /// case; null, blank or any other text returns true.
        /// </summary>
        public bool IsIPViewReadonlyInInhibit(String isIPViewEditableInInhibit) {
            return CommonInformationHelper.ModuleStatus != PSModuleStatus.Inhibit ||
                   string.IsNullOrWhiteSpace(isIPViewEditableInInhibit) ||
                   !string.Equals(isIPViewEditableInInhibit.ToLower(CultureInfo.CurrentCulture), "true", StringComparison.Ordinal);
        }

        /// <summary>
        /// Drops both COM references only on the first call; base.Dispose runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing) {
            logger.Info("Dispose method is called.");
            if (!DisposedValue) {
                m_portENetTCPIPMdlExt = null;
                m_portENetTCPIP3 = null;

                DisposedValue = true;
            }

            base.Dispose(disposing);
        }
    }
}

namespace BRARAREL.Helper.AOPCore.Adapters
{
    using BRARAREL.Common.Logging;
    using System;
    using System.Threading.Tasks;
    using Interop.PSMultiPortCIPObjExtensionsLib;
    using MappingLayer.Utilities;
    using System.Runtime.CompilerServices;
    using BRARAREL.Helper.AOPCore.Common.Support;
    using System.Runtime.InteropServices;
    using Interop.ModuleServicesInterfaces;
    using BRARAREL.Common.Exception;
    using System.Globalization;
    using System.Linq;

    public class NetworkHelper : BRARAREL.Helper.AOPCore.Common.BaseHelper
    {
        protected static readonly Logger logger = Logger.GetLogger(typeof(NetworkHelper));
        private int m_last_DLR_Instance;
        private IPortDLRProtocol3MdlExt m_DLRPORTMdlExt;

        [CLSCompliant(false)]
        protected IPortDLRProtocolMdlExt DLRProtocolInterface { get; private set; }

        [CLSCompliant(false)]
        protected IPortDLRProtocol2MdlExt DLRProtocolInterface2 { get; private set; }

        [CLSCompliant(false)]
        protected IPortObjectModel3 PortObjectModel { get; private set; }

        [CLSCompliant(false)]
        protected IPortETAPProtocolMdlExt ETAPProtocolInterface { get; private set; }

        protected bool IsNotSupervisor { get; set; }

        public NetworkHelper() : base() { }

        #region "General Methods"

        public override void Init(BRARAREL.Common.Interfaces.ISession session, string startpointId)
        {
            base.Init(session, startpointId);
            this.InitDLRInterface();
            this.InitPRPInterface();

            logger.Info("network init");
        }

        protected virtual void InitDLRInterface()
        {
            try
            {
                this.DLRProtocolInterface = AOPHelper.Module5 as IPortDLRProtocolMdlExt;

                if (this.DLRProtocolInterface != null)
                {
                    this.PortObjectModel = this.DLRProtocolInterface as IPortObjectModel3;
                    this.DLRProtocolInterface2 = this.DLRProtocolInterface as IPortDLRProtocol2MdlExt;
                    this.ETAPProtocolInterface = this.DLRProtocolInterface as IPortETAPProtocolMdlExt;
                    this.m_DLRPORTMdlExt = this.DLRProtocolInterface as IPortDLRProtocol3MdlExt;
                }
                else
                {
                    logger.Error("PortDLRProtocolMdl and IPortObjectModel were not obtained.");
                }
            }
            catch (Exception ex) when (
                    ex is COMException ||
                    ex is ObjectDisposedException ||
                    ex is System.Threading.AbandonedMutexException ||
                    ex is InvalidOperationException ||
                    ex is ArgumentException ||
                    ex is NullReferenceException ||
                    ex is InvalidCastException)
            {
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                logger.Fatal(ex.Message, ex);
                throw;
            }

            CheckIfCOMObjectIsNull(this.DLRProtocolInterface, typeof(IPortDLRProtocolMdlExt));
            CheckIfCOMObjectIsNull(this.DLRProtocolInterface2, typeof(IPortDLRProtocol2MdlExt));
            CheckIfCOMObjectIsNull(this.PortObjectModel, typeof(IPortObjectModel3));
            CheckIfCOMObjectIsNull(this.ETAPProtocolInterface, typeof(IPortETAPProtocolMdlExt));
            CheckIfCOMObjectIsNull(this.m_DLRPORTMdlExt, typeof(IPortDLRProtocol3MdlExt));
        }

        protected virtual void InitPRPInterface()
        {
            // no special implementation
        }

        protected virtual void DLRPerformServiceRefresh()
        {
            try
            {
                this.DLRProtocolInterface?.PerformService("Refresh", null);
            }
            catch (COMException)
            {
                logger.Info("Call of Refresh service fails on IPortDLRProtocolMdlExt.");
            }
            catch (Exception ex) when (ex is NullReferenceException || ex is InvalidCastException)
            {
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                logger.Fatal(ex.Message, ex);
                throw;
            }
            this.ETAPProtocolInterface?.PerformService("Refresh", null);
        }

        protected virtual void PRPPerformServiceRefresh()
        {
            // no special implementation
        }

        #endregion

        #region "Enable Supervisor"

        public virtual bool EnableSupervisorMode
        {
            get
            {
                bool r = false;
                if (this.DLRProtocolInterface != null)
                {
                    try
                    {
                        r = Convert.ToBoolean(this.DLRProtocolInterface.GetAttributeValue("Enable_Ring_Supervisor"), CultureInfo.InvariantCulture);
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex.Message, ex);
                        throw;
                    }
                }
                return r;
            }
        }

        public virtual async Task<bool> SetEnableSupervisorMode(bool newValue)
        {
            bool valueAfterSet = newValue;
            if (this.DLRProtocolInterface != null)
            {
                try
                {
                    // note: IsModuleIdentityMatch must be called before setting any NonVolatileBuffer attributes
                    this.CommonInformationHelper.IsModuleIdentityMatch();
                    byte valueToSet = Convert.ToByte(newValue);
                    if (newValue)
                    {
                        this.DLRProtocolInterface.SetAttributeValue("Enable_Ring_Supervisor", valueToSet);
                    }
                    else if (Convert.ToInt32(this.DLRProtocolInterface.GetAttributeRawValue("Topology"), CultureInfo.InvariantCulture) != 1)
                    {
                        this.DLRProtocolInterface.SetAttributeValue("Enable_Ring_Supervisor", valueToSet);
                    }
                    else
                    {
                        this.StringServerManager.GetMessagePromtAndHelp(6, out string message, out string help);
                        if (await MessagesSupport.UserResponseToYesNo(this.Session, "dialog.applyChanges", message, help).ConfigureAwait(true))
                        {
                            // note: IsModuleIdentityMatch must be called before setting any NonVolatileBuffer attributes
                            this.CommonInformationHelper.IsModuleIdentityMatch();
                            this.DLRProtocolInterface.SetAttributeValue("Enable_Ring_Supervisor", valueToSet);
                        }
                        else
                        {
                            valueAfterSet = this.EnableSupervisorMode;
                        }
                    }

                    this.DLRProtocolInterface.Commit();

                    this.Refresh();

                }
                catch (Exception ex)
                {
                    if (ex.HResult == unchecked((int)0x80042204))
                    {
                        logger.Info(ex.Message); // don't use ExceptionHandling() to avoid duplicated event collections.
                        await MessagesSupport.ShowOkMessage(this.Session, "dialog.executionFailed", ex.Message, "error", HelpFile.GetFullHelpId(ex)).ConfigureAwait(true);
                        valueAfterSet = this.EnableSupervisorMode;
                        this.Refresh();
                    }
                    else
                    {
                        logger.Error(ex.Message, ex);
                        throw;
                    }
                }
            }
            else
            {
                throw new PRIVADORInvalidOperationException("IPortDLRProtocolMdlExt is null!");
            }

            return valueAfterSet;
        }

        public virtual async Task<bool> ClearFaults()
        {
            bool result = true;
            try
            {
                this.DLRProtocolInterface?.PerformService("Clear_Rapid_Faults", null);
                this.Refresh();
            }
            catch (COMException ex)
            {
                await MessagesSupport.ShowOkMessage(this.Session, "dialog.executionFailed", ex.Message, "warn", HelpFile.GetFullHelpId(ex)).ConfigureAwait(true);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// ResetCounter
        /// </summary>
        /// <returns>the result</returns>
        public virtual bool ResetCounter()
        {
            bool result = true;

            try
            {
                // first refresh the context
                result = this.Refresh();

                if (!this.IsCommunicationError())
                {
                    this.DLRProtocolInterface?.SetAttributeValue("RingFaultCount", 0);
                    this.DLRProtocolInterface?.Commit();
                    result = this.Refresh();
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                this.ExceptionHandling(ex);
                result = false;
            }

            return result;
        }

        #endregion "Enable Supervisor"

        #region "Advanced Configuration"
        /// <summary>
        /// returns NetworkModeId for AOP implementation guid
        /// </summary>
        /// <returns>returns the network mode guid string with the mode suffix</returns>
        public virtual string NetworkModeId()
        {
            try
            {
                string networkModeId = string.Empty;

                if (this.DLRProtocolInterface != null)
                {
                    if (this.PortObjectModel != null)
                    {
                        this.PortObjectModel.GetNetworkInfo(out object[] network_info);
                        if (network_info.Length == 0)
                        {
                            logger.Debug("NetworkInfo is empty.");
                        }
                        else
                        {
                            if (network_info.GetValue(0) is INetworkInfo network)
                            {
                                uint network_class = 0;
                                network.GetClass(ref network_class);
                                switch (network_class)
                                {
                                    case 'G': // DLR mode
                                        networkModeId = "62070E9F-CC22-474C-B92E-E84491906B8F.DLR";
                                        break;
                                    case 'V': // PRP mode
                                        networkModeId = "62070E9F-CC22-474C-B92E-E84491906B8F.PRP";
                                        break;
                                    default:
                                        logger.Debug("Unknown network mode.");
                                        break;
                                }

                                // release COM object
                                ComSupport.ReleaseComObjectSafe(network);
                            }
                            else
                            {
                                logger.Error("INetworkInfo is null");
                            }
                        }
                    }
                    else
                    {
                        logger.Error("IPortObjectModel is null");
                    }
                }
                else
                {
                    logger.Error("Network interface is null");
                }

                return networkModeId;
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Refresh is used with context change for the controller properties,
        /// when a back up is restored then we need to perform the refresh of the LanlerixCtx so it points to the controller AOPImpl
        /// </summary>
        /// <returns> result of the refresh</returns>
        public virtual bool Refresh()
        {
            bool result = true;
            // refresh should be called only when controller is present
            if (this.CommonInformationHelper.IsControllerOnline)
            {
                try
                {
                    switch ((int)this.CommonInformationHelper.ModuleMismatchStatus())
                    {
                        case 0:
                        case 1:
                            // note: services must be called before PerformMethod
                            this.DLRProtocolInterface?.PerformService("Refresh", null);
                            this.ETAPProtocolInterface?.PerformService("Refresh", null);
                            this.PortObjectModel?.Refresh();
                            this.CommunicationError = false;
                            this.SendEvent("NET_Refresh");
                            break;
                        case 2:
                        case 3:
                            this.CommunicationError = true;
                            break;
                        default:
                            break;  // NOP

                    }
                }
                catch (Exception ex)
                {
                    // silently handle "object not set" exception caused by AOP instance is swapped during this call in a few paths
                    /* the contents of this silent handling has to be better revisited, as this has the possibility of becoming a trap
                     * that causes the behavior to continue and do unexpected stuff silently without user being aware  */
                    if (ex.HResult == unchecked((int)0x80042201))
                    {
                        result = false;
                    }
                    else
                    {
                        this.ExceptionHandling(ex);
                        throw;
                    }
                }
            }
            else
            {
                // we return false to provide that the refresh is not complete when there is no controller
                result = false;
            }

            return result;
        }

        /// <summary>
        /// method used by Advanced Config UX
        /// Verify Fault Location method is used to verify the fault location of
        /// a ring topology when the ring is faulted
        /// </summary>
        /// <returns> an asynchronous task running the check for fault location </returns>
        public virtual async Task<bool> VerifyFaultLocation()
        {
            bool result = true;
            try
            {
                this.DLRProtocolInterface?.PerformService("Verify_Fault_Location", null);
                this.Refresh();
            }
            catch (COMException ex)
            {
                await MessagesSupport.ShowOkMessage(this.Session, "dialog.executionFailed", ex.Message, "warn", HelpFile.GetFullHelpId(ex)).ConfigureAwait(true);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Method to check enable ring supervisor is enabled
        /// </summary>
        /// <returns>a checkbox for enable ring supervisor is enabled</returns>
        public virtual bool ActiveRingSupervisorEnabled
        {
            get
            {
                try
                {
                    bool enableRingSupervisorEnabled = true;
                    if (this.DLRProtocolInterface != null && Convert.ToInt32(this.DLRProtocolInterface.GetAttributeRawValue("Topology"), CultureInfo.InvariantCulture) != 1)
                    {
                        enableRingSupervisorEnabled = false;
                    }

                    return enableRingSupervisorEnabled;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// method use to call from UX to translate the Enable ring supervisor visibility
        /// </summary>
        /// <returns> returns if the enable ring supervisor checkbox needs to be made visible</returns>
        public virtual bool EnableRingSupervisorVisible(string networkVariant)
        {
            try
            {
                bool enableRingSupervisorVisible = true;
                if (this.IsDlrNotSupervisor(networkVariant))
                {
                    enableRingSupervisorVisible = false;
                }
                else if (this.DLRProtocolInterface != null && this.DLRProtocolInterface.IsAttributeSupported("Enable_Ring_Supervisor"))
                {
                    if (this.BasicStateCheck)
                    {
                        enableRingSupervisorVisible = false;
                    }
                }
                else
                {
                    enableRingSupervisorVisible = false;
                }

                return enableRingSupervisorVisible;
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                throw;
            }
        }

        public virtual bool EnableRingSupervisorSupported(string networkVariant)
        {
            return !this.IsDlrNotSupervisor(networkVariant) && this.DLRProtocolInterface != null &&
                   this.DLRProtocolInterface.IsAttributeSupported("Enable_Ring_Supervisor");
        }

        public bool IsDlrNotSupervisor(string networkVariant)
        {
            bool r = false;

            if (string.Equals(networkVariant, "DLRNotSupervisor", StringComparison.OrdinalIgnoreCase))
            {
                r = true;
            }
            else if (!string.IsNullOrEmpty(networkVariant) && !string.Equals(networkVariant, "DLR", StringComparison.OrdinalIgnoreCase))
            {
                logger.Error("Unknown type of NetworkVariant: '$" + networkVariant + "'");
            }

            this.IsNotSupervisor = r;
            return r;
        }

        protected virtual bool BasicStateCheck => this.CommonInformationHelper.IsRedundancyStateSecondary() ||
                           this.CommonInformationHelper.IsNewModule ||
                           this.CommonInformationHelper.IsModuleOffline;

        /// <summary>
        /// Method to check enable ring supervisor is made enabled
        /// </summary>
        /// <returns>a checkbox for enable ring supervisor is made enabled</returns>
        public virtual bool EnableRingSupervisorEnabled
        {
            get
            {
                try
                {
                    var result = !(this.DLRProtocolInterface2?.IsAttributeReadOnly("Enable_Ring_Supervisor") ?? true);
                    return result;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message);
                    throw;
                }
            }
        }

        public virtual bool RingFaultDetectedEnabled
        {
            get
            {
                try
                {
                    bool ringFaultDetectedEnabled = false;
                    object value = this.DLRProtocolInterface?.GetAttributeRawValue("Enable_Ring_Supervisor");
                    if (Convert.ToInt32(value) == 1)
                    {
                        ringFaultDetectedEnabled = true;
                    }

                    return ringFaultDetectedEnabled;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// method used by Advanced Config UX
        /// method to check if the Supervisor Status in advanced configuration UX is made enabled/readable
        /// </summary>
        /// <returns>returns the Supervisor status enabled/readable</returns>
        public virtual bool SupervisorStatusEnabled
        {
            get
            {
                try
                {
                    bool supervisorStatusEnabled = true;

                    if (this.DLRProtocolInterface == null || this.BasicStateCheck)
                    {
                        supervisorStatusEnabled = false;
                    }
                    else
                    {
                        object value = this.DLRProtocolInterface.GetAttributeRawValue("Enable_Ring_Supervisor");
                        if (Convert.ToUInt32(value) != 1)
                        {
                            supervisorStatusEnabled = false;
                        }
                    }

                    return supervisorStatusEnabled;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// method used by Advanced Config UX
        /// method to check if the Last Active Node in Advanced Config UX is made visible
        /// </summary>
        /// <returns> the last Active Node is made visible</returns>
        public virtual bool LastActiveNodeVisible
        {
            get
            {
                var result = false;
                try
                {
                    if (this.DLRProtocolInterface != null && !this.BasicStateCheck)
                    {
                        int supervisorState = Convert.ToInt32(this.DLRProtocolInterface.GetAttributeRawValue("SupervisorStatus"), CultureInfo.InvariantCulture);
                        int enable = Convert.ToInt32(this.DLRProtocolInterface.GetAttributeRawValue("Enable_Ring_Supervisor"), CultureInfo.InvariantCulture);

                        if (enable == 0 || (enable == 1 && supervisorState != 1))
                        {
                            result = false;
                        }
                        else
                        {
                            result = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ex.HResult != unchecked((int)0x80042201))
                    {
                        throw;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// method used by Advanced Config UX
        /// method to check if the status error categories need to be made visible in Advanced Config UX
        /// </summary>
        /// <returns>the boolean True for visible, False for not visible </returns>
        public virtual bool StatusErrorVisible
        {
            get
            {
                try
                {
                    bool statusErrorVisible = false;
                    if (this.DLRProtocolInterface != null && !this.BasicStateCheck)
                    {
                        int supervisorState = Convert.ToInt32(this.DLRProtocolInterface.GetAttributeRawValue("SupervisorStatus"), CultureInfo.InvariantCulture);
                        int enable = Convert.ToInt32(this.DLRProtocolInterface.GetAttributeRawValue("Enable_Ring_Supervisor"), CultureInfo.InvariantCulture);
                        int status = Convert.ToInt32(this.DLRProtocolInterface.GetAttributeRawValue("Status"), CultureInfo.InvariantCulture);

                        if (enable == 0 || ((enable == 1 && supervisorState != 1)) ||
                            (enable == 1 && supervisorState == 1 && status != 3 && status != 4))
                        {
                            statusErrorVisible = false;
                        }
                        else
                        {
                            statusErrorVisible = true;
                        }
                    }

                    return statusErrorVisible;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// method used by Advanced Config UX
        /// Method used to call from UX to show the fault type label based on status attribute
        /// </summary>
        /// <returns>returns the string resource Ids </returns>
        public virtual string StatusError
        {
            get
            {
                try
                {
                    string statusError = string.Empty;
                    if (this.DLRProtocolInterface != null)
                    {
                        switch (Convert.ToInt32(this.DLRProtocolInterface.GetAttributeRawValue("Status"), CultureInfo.InvariantCulture))
                        {
                            case 3:
                                statusError = "073E5FF9-1591-4CE4-B92B-91D9B56FC5EF.partialFault";
                                break;
                            case 4:
                                statusError = "073E5FF9-1591-4CE4-B92B-91D9B56FC5EF.rapidFaultRestoreCycles";
                                break;
                            default:
                                break;
                        }
                    }

                    return statusError;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// method used by Advanced Config UX
        /// Method used to determine button to clear rapid faults is made visible in the advanced config UX
        /// </summary>
        /// <returns>returns the button to clear rapid faults is made visible</returns>
        public virtual bool ClearFaultVisible
        {
            get
            {
                try
                {
                    var clearRapidFaultsAvailable = false;
                    if (this.DLRProtocolInterface != null && !this.BasicStateCheck && this.DLRProtocolInterface.IsServiceSupported("Clear_Rapid_Faults"))
                    {
                        int supervisorState = Convert.ToInt32(this.DLRProtocolInterface.GetAttributeRawValue("SupervisorStatus"), CultureInfo.InvariantCulture);
                        int enable = Convert.ToInt32(this.DLRProtocolInterface.GetAttributeRawValue("Enable_Ring_Supervisor"), CultureInfo.InvariantCulture);
                        int status = Convert.ToInt32(this.DLRProtocolInterface.GetAttributeRawValue("Status"), CultureInfo.InvariantCulture);

                        if (enable == 0 || ((enable == 1 && supervisorState != 1)) ||
                            (enable == 1 && supervisorState == 1 && status != 4))
                        {
                            clearRapidFaultsAvailable = false;
                        }
                        else
                        {
                            clearRapidFaultsAvailable = true;
                        }
                    }

                    return clearRapidFaultsAvailable;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// method used by Advanced Config UX
        /// method to check if the communication error has occurred in DLR/PRP settings
        /// </summary>
        /// <returns>returns true if a communication error has happened</returns>
        public virtual bool NetworkCommunicationError()
        {
            var commError = false;
            try
            {
                if (!this.CommonInformationHelper.IsNewModule && this.CommonInformationHelper.IsControllerOnline)
                {
                    this.PortObjectModel?.IsOffline(ref commError);
                }
            }
            catch (Exception ex)
            {
                logger.Debug(ex.Message);
            }
            return this.CommunicationError | commError;
        }

        /// <summary>
        /// method used from the DLR/PRP UX to check and disable all the options
        /// </summary>
        /// <returns>a boolean indicating that there are no interfaces that are enabled for DLR/PRP communication</returns>
        public virtual bool NotConfiguredForNetwork
        {
            get
            {
                try
                {
                    var notConfiguredForNetworkDisabled = true;
                    object[] network_info = new object[1] { Array.Empty<string>() };
                    this.PortObjectModel?.GetNetworkInfo(out network_info);
                    if (network_info != null && network_info.Length < 1)
                    {
                        notConfiguredForNetworkDisabled = false;
                    }

                    return !notConfiguredForNetworkDisabled;
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// method specific to advanced config UX
        /// method to return the DLRInstance support for the IPv4 Address attribute name
        /// </summary>
        /// <param name="attributeName"> the IPv4 address attribute name either Current or Configured </param>
        /// <returns>a string of the IPV4 address either Current or Configured</returns>
        public virtual string GetIPAddress(string attributeName)
        {
            string ipString;
            if (this.DLRProtocolInterface != null)
            {
                if (Common.Convert.IpAddressToString(this.DLRProtocolInterface.GetAttributeValue(attributeName), out ipString) != 0)
                {
                    logger.Error("Error: " + attributeName + " is not IPv4 address");
                }
            }
            else
            {
                ipString = string.Empty;
            }

            return ipString;
        }

        /// <summary>
        /// method specific to advanced config UX
        /// method to check if the DLR/PRP settings are online or not
        /// </summary>
        /// <param name="attributeName">the string attribute name passed in</param>
        /// <returns>a string with online (OnlineList (-)) or empty</returns>
        public virtual string GetOnlineAttributeValue(string attributeName)
        {
            var value = string.Empty;
            if (this.DLRProtocolInterface != null)
            {
                try
                {
                    if (!this.BasicStateCheck)
                    {
                        value = $"{this.DLRProtocolInterface.GetAttributeValue(attributeName)}";
                    }
                }
                catch (Exception ex)
                {
                    if (ex.HResult != unchecked((int)0x80042201))
                    {
                        logger.Error(ex.Message, ex);
                        throw;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// method specific for UX based on controller online state
        /// method to check if the URL side button needs to be enabled in DLR/PRP UX
        /// </summary>
        /// <returns> a boolean indicating if the URL button is enabled in the DLR/PRP UX</returns>
        public virtual bool AdvanceConfigButtonEnabled()
        {
            var buttonStatus = false;
            if (this.CommonInformationHelper.IsControllerOnline)
            {
                buttonStatus = true;
            }

            return buttonStatus;
        }

        /// <summary>
        /// method used by DLR/PRP DLR Instance support
        /// method to switch to the DLRInstance in DLR/PRP views according to the Instance ID
        /// </summary>
        /// <param name="DLRInstanceID">int 1-based DLRInstance ID defined in Servicge Layer for DLR/PRP</param>
        public void SwitchToDLRInstance(int DLRInstanceID)
        {
            if (DLRInstanceID != 0 && this.m_last_DLR_Instance != DLRInstanceID)
            {
                var result = (new FixInterface.NetworkHelper()).SwitchToDLRInstance(AOPHelper.Module5, DLRInstanceID);

                if (result != 0)
                {
                    logger.Error("unexpected H_RESULT in SwitchToDLRInstance procedure");
                }
                else
                {
                    if (this.CommonInformationHelper.IsControllerOnline && !this.IsCommunicationError())
                    {
                        if (this.m_last_DLR_Instance != 0)
                        {
                            this.m_DLRPORTMdlExt?.PerformService("Refresh", null);
                        }

                        this.m_last_DLR_Instance = DLRInstanceID;
                    }
                }
            }
        }

        #endregion "Advanced Configuration"

        #region "IDisposable Support"
        private bool DisposedValue { get; set; }

        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");
            if (!this.DisposedValue)
            {
                this.DLRProtocolInterface = null;
                this.DLRProtocolInterface2 = null;
                this.PortObjectModel = null;
                this.ETAPProtocolInterface = null;
                this.m_DLRPORTMdlExt = null;

                this.DisposedValue = true;
            }
            base.Dispose(disposing);
        }
        #endregion "IDisposable Support"
    }
}

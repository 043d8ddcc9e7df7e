using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Interop.PSMultiPortCIPObjExtensionsLib;

using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common.Support;

namespace BRARAREL.Helper.AOPCore.Adapters
{
    /// <summary>
    /// Helper for DeviceLevelRing adapter.
    /// </summary>
    public class DeviceLevelRingHelper : BRARAREL.Helper.AOPCore.Common.BaseHelper
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(DeviceLevelRingHelper));

        private IPortDLRProtocolMdlExt m_portDLRProtocolMdlExt;

        private IPortDLRProtocol4MdlExt m_portDLRProtocol4MdlExt;

        /// <summary>
        /// For async method to lock shared resource to be thread safety.
        /// </summary>
        private readonly object m_lock;

        private readonly ConcurrentDictionary<string, object> m_dirtyValues;
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceLevelRingHelper"/> class.
        /// </summary>
        public DeviceLevelRingHelper()
        {
            m_lock = new object();
            m_dirtyValues = new ConcurrentDictionary<string, object>();
        }

        /// <summary>
        /// Initializes this helper.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="startpointId">The startpoint ID.</param>
        public override void Init(ISession session, string startpointId)
        {
            base.Init(session, startpointId);

            try
            {
                m_portDLRProtocolMdlExt = AOPHelper.Module5 as IPortDLRProtocolMdlExt;

                if (m_portDLRProtocolMdlExt == null)
                {
                    logger.Error("IPortDLRProtocolMdlExt module is null!");
                }

                m_portDLRProtocol4MdlExt = m_portDLRProtocolMdlExt as IPortDLRProtocol4MdlExt;

                if (m_portDLRProtocol4MdlExt == null)
                {
                    logger.Error("IPortDLRProtocol4MdlExt module is null!");
                }
            }
            catch (PRIVADORInvalidOperationException invalidOperationException)
            {
                logger.Error(invalidOperationException.Message, invalidOperationException);
            }
            catch (NullReferenceException nullReferenceException)
            {
                logger.Error(nullReferenceException.Message, nullReferenceException);
            }
            catch (Exception exc)
            {
                logger.Fatal(exc.Message, exc);
                throw;
            }
        }

        /// <summary>
        /// Resets this service instance.
        /// </summary>
        public override void Reset()
        {
            lock (m_lock)
            {
                m_dirtyValues.Clear();
            }

            base.Reset();
        }

        /// <summary>
        /// Gets the safe attribute value from instance object.
        /// </summary>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <returns>Attribute value, could be in different type of data</returns>
        public virtual object GetSafeAttributeValue(string attributeName)
        {
            object retValue = string.Empty;

            if (CommonInformationHelper.IsControllerOnline)
            {
                lock (m_lock)
                {
                    if (m_dirtyValues.ContainsKey(attributeName))
                    {
                        retValue = m_dirtyValues[attributeName];
                    }
                    else if (m_portDLRProtocolMdlExt != null)
                    {
                        retValue = m_portDLRProtocolMdlExt.GetAttributeValue(attributeName);
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Gets the safe attribute value from instance object with supervisor mode.
        /// </summary>
        /// <returns>Attribute value, could be in different type of data</returns>
        public virtual string GetSafeAttributeValueSupervisorMode()
        {
            string retValue = string.Empty;

            if (CommonInformationHelper.IsControllerOnline)
            {
                bool enableSupervisor = GetEnableSupervisorMode();

                retValue = StringServerManager.GetMessage(BRARAREL.Helper.AOPCore.Common.Support.StringServerManager.EStringServer.Stringtable_Common, enableSupervisor ? 8 : 9);
            }

            return retValue;
        }

        /// <summary>
        /// Gets the safe attribute value from instance object with supervisor ip address.
        /// </summary>
        /// <returns>Attribute value, could be in different type of data</returns>
        public virtual string GetSafeAttributeValueSupervisorIPAddress()
        {
            string retValue = string.Empty;

            object ipAddress = GetSafeAttributeValue("Active_Supervisor_IPAddress");

            if (ipAddress is uint)
            {
                if ((uint)ipAddress != 0)
                {
                    Common.Convert.IpAddressToString(ipAddress, out retValue);
                }
                else
                {
                    retValue = GetSafeAttributeValueMACAddress();
                }
            }

            return retValue;
        }

        /// <summary>
        /// Gets the safe attribute value from instance object for supervisor MAC address.
        /// </summary>
        /// <returns>Attribute value, could be in different type of data</returns>
        private string GetSafeAttributeValueMACAddress()
        {
            string retValue = string.Empty;

            if (m_portDLRProtocolMdlExt != null)
            {
                int[] macAddress = new int[6];

                for (int i = 0; i < 6; i++)
                {
                    string address = $"Active_Supervisor_MAC_Address_{i + 1}";

                    int add = Convert.ToInt32(m_portDLRProtocolMdlExt.GetAttributeValue(address), CultureInfo.InvariantCulture);

                    macAddress[i] = add;
                }

                if ((macAddress[0] | macAddress[1] | macAddress[2] | macAddress[3] | macAddress[4] | macAddress[5]) != 0)
                {
                    retValue = string.Format(CultureInfo.InvariantCulture, "{0:X02}{1:X02}{2:X02}{3:X02}{4:X02}{5:X02}", macAddress[0], macAddress[1], macAddress[2], macAddress[3], macAddress[4], macAddress[5]);
                }
                else
                {
                    retValue = "view.unknown";
                }
            }

            return retValue;
        }

        /// <summary>
        /// Gets enable supervisor mode.
        /// </summary>
        /// <returns>Enable supervisor mode.</returns>
        public virtual bool GetEnableSupervisorMode()
        {
            bool retValue = false;

            if (CommonInformationHelper.IsControllerOnline && m_portDLRProtocolMdlExt != null)
            {
                dynamic enableSupervisorAttributeValue = m_portDLRProtocolMdlExt.GetAttributeValue("Enable_Ring_Supervisor");

                retValue = Convert.ToInt32(enableSupervisorAttributeValue) != 0;
            }

            return retValue;
        }

        /// <summary>
        /// Sets the safe attribute value.
        /// </summary>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <param name="newValue">The new value.</param>
        public virtual void SetSafeAttributeValue(string attributeName, object newValue)
        {
            try
            {
                if (CommonInformationHelper.IsControllerOnline)
                {
                    lock (m_lock)
                    {
                        if (m_dirtyValues.ContainsKey(attributeName))
                        {
                            m_dirtyValues[attributeName] = newValue;
                        }
                        else
                        {
                            m_dirtyValues.TryAdd(attributeName, newValue);
                        }
                    }
                }
            }
            catch (NullReferenceException nullReferenceException)
            {
                logger.Error(nullReferenceException.Message, nullReferenceException);
            }
            catch (ArgumentNullException ex)
            {
                logger.Error(ex.Message, ex);
            }
            catch (OverflowException ex)
            {
                logger.Error(ex.Message, ex);
            }
            catch (Exception exc)
            {
                logger.Fatal(exc.Message, exc);
                throw;
            }
        }

        /// <summary>
        /// Action for "Refresh" event.
        /// </summary>
        /// <returns>Result of action.</returns>
        public virtual bool ActionRefresh()
        {
            return CommonActionRefresh("DLR_Refresh");
        }

        /// <summary>
        /// Action for "TimerRefresh" event.
        /// </summary>
        /// <returns>Result of action.</returns>
        public virtual bool ActionTimerRefresh()
        {
            return CommonActionRefresh("DLR_TimerRefresh");
        }

        /// <summary>
        /// Common action for "Refresh" event.
        /// </summary>
        /// <returns>Result of action.</returns>
        private bool CommonActionRefresh(string eventId)
        {
            bool retValue = true;

            try
            {
                if(CommonInformationHelper.IsControllerOnline && !CommunicationError)
                {
                    lock (m_lock)
                    {
                        m_portDLRProtocolMdlExt?.PerformService("Refresh", null);
                    }

                    SendEvent(eventId);
                }
            }
            catch (Exception exc) when (exc is NullReferenceException || exc is ArgumentException
                                         || exc is AbandonedMutexException || exc is InvalidOperationException
                                         || exc is System.Runtime.InteropServices.COMException || exc is InvalidCastException)
            {
                retValue = ActionRefreshErrorHandling(exc);
            }
            catch (Exception exc)
            {
                logger.Fatal(exc.Message, exc);
                CommunicationError = true;
                throw;
            }

            return retValue;
        }

        /// <summary>
        /// Common error handling for action of refresh.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <returns>Result of action.</returns>
        private bool ActionRefreshErrorHandling(Exception exception)
        {
            logger.Error(exception.Message, exception);
            CommunicationError = true;
            return false;
        }

        /// <summary>
        /// Action for "Clear" event.
        /// </summary>
        /// <returns>Result of action.</returns>
        public virtual bool ActionClear()
        {
            bool retValue = true;

            try
            {
                lock (m_lock)
                {
                    m_dirtyValues.Clear();
                }
            }
            catch (NullReferenceException nullReferenceException)
            {
                logger.Error(nullReferenceException.Message, nullReferenceException);

                retValue = false;
            }
            catch (Exception exc)
            {
                logger.Fatal(exc.Message, exc);
                throw;
            }

            return retValue;
        }

        /// <summary>
        /// Action for "Commit" event: writes the changed values to the instance object.
        /// </summary>
        /// <returns>Result of action.</returns>
        public virtual async Task<bool> ActionCommit()
        {
            bool retValue = true;

            try
            {
                lock (m_lock)
                {
                    foreach (KeyValuePair<string, object> dirtyValue in m_dirtyValues)
                    {
                        m_portDLRProtocolMdlExt?.SetAttributeValue(dirtyValue.Key, dirtyValue.Value);
                    }

                    m_portDLRProtocolMdlExt?.Commit();
                    m_dirtyValues.Clear();
                }

                ActionRefresh();
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                logger.Error(exc.Message, exc);
                // the object drops what it refused; the changed values stay here
                m_portDLRProtocolMdlExt?.PerformService("Refresh", null);
                await MessagesSupport.ShowOkMessage(Session, "dialog.validationFailed", exc.Message, "error", HelpFile.GetFullHelpId(exc)).ConfigureAwait(true);
                retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// Checks the condition whether "Commit" event could be performed or not.
        /// </summary>
        /// <returns>Result of verification.</returns>
        public virtual bool ActionCommitEnabled()
        {
            var moduleMismatchStatus = CommonInformationHelper.ModuleMismatchStatus();

            return CommonInformationHelper.IsControllerOnline
                && (!CommonInformationHelper.IsNewModule)
                && (moduleMismatchStatus == BRARAREL.Helper.AOPCore.Common.Common.Constants.CommonInformationHelper.ModuleStatus.Match
                     || moduleMismatchStatus == BRARAREL.Helper.AOPCore.Common.Common.Constants.CommonInformationHelper.ModuleStatus.Mismatch);
        }

        /// <summary>
        /// Gets the minimum supervisor precedence from instance object.
        /// </summary>
        /// <value>The minimum supervisor precedence.</value>
        public virtual int SupervisorPrecedenceMin
        {
            get
            {
                int ret = 0;
                m_portDLRProtocol4MdlExt?.GetSupervisorPrecedenceRange(out ret, out _);
                return ret;
            }
        }

        /// <summary>
        /// Gets the maximum supervisor precedence from instance object.
        /// </summary>
        /// <value>The maximum supervisor precedence.</value>
        public virtual int SupervisorPrecedenceMax
        {
            get
            {
                int ret = 255;
                m_portDLRProtocol4MdlExt?.GetSupervisorPrecedenceRange(out _, out ret);
                return ret;
            }
        }

        /// <summary>
        /// Gets the minimum beacon interval from instance object.
        /// </summary>
        /// <value>The minimum beacon interval.</value>
        public virtual int BeaconIntervalMin
        {
            get
            {
                int ret = 200;
                m_portDLRProtocol4MdlExt?.GetBeaconIntervalRange(out ret, out _);
                return ret;
            }
        }

        /// <summary>
        /// Gets the maximum beacon interval from instance object.
        /// </summary>
        /// <value>The maximum beacon interval.</value>
        public virtual int BeaconIntervalMax
        {
            get
            {
                int ret = 100000;
                m_portDLRProtocol4MdlExt?.GetBeaconIntervalRange(out _, out ret);
                return ret;
            }
        }

        /// <summary>
        /// Gets the minimum beacon timeout from instance object.
        /// </summary>
        /// <value>The minimum beacon timeout.</value>
        public virtual int BeaconTimeoutMin
        {
            get
            {
                int ret = 400;
                m_portDLRProtocol4MdlExt?.GetBeaconTimeoutRange(out ret, out _);
                return ret;
            }
        }

        /// <summary>
        /// Gets the maximum beacon timeout from instance object.
        /// </summary>
        /// <value>The maximum beacon timeout.</value>
        public virtual int BeaconTimeoutMax
        {
            get
            {
                int ret = 500000;
                m_portDLRProtocol4MdlExt?.GetBeaconTimeoutRange(out _, out ret);
                return ret;
            }
        }

        /// <summary>
        /// Gets the minimum ring protocol from instance object.
        /// </summary>
        /// <value>The minimum ring protocol.</value>
        public virtual int RingProtocolMin
        {
            get
            {
                int ret = 0;
                m_portDLRProtocol4MdlExt?.GetRingProtocolRange(out ret, out _);
                return ret;
            }
        }

        /// <summary>
        /// Gets the maximum ring protocol from instance object.
        /// </summary>
        /// <value>The maximum ring protocol.</value>
        public virtual int RingProtocolMax
        {
            get
            {
                int ret = 4094;
                m_portDLRProtocol4MdlExt?.GetRingProtocolRange(out _, out ret);
                return ret;
            }
        }

        private bool DisposedValue { get; set; }

        /// <summary>
        /// Disposes the specified disposing.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");

            if (!DisposedValue)
            {
                // Clean up unmanaged resources here.
                m_portDLRProtocolMdlExt = null;

                m_portDLRProtocol4MdlExt = null;

                DisposedValue = true;
            }
            base.Dispose(disposing);
        }
    }
}

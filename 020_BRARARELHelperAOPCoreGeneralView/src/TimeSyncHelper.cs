using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Interop.PSCIPObjectExtensions;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.Common.Common;
using BRARAREL.Helper.AOPCore.Common.Properties;

namespace BRARAREL.Helper.AOPCore.GeneralView
{
    /// <summary>
    /// Implementation of TimeSyncHelper.
    /// </summary>
    public class TimeSyncHelper : BaseHelper
    {
        /// <summary>
        /// Logger for TimeSyncHelper.
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(TimeSyncHelper));

        #region private variables

        /// <summary>
        /// ITimeSyncObject interface member variable.
        /// </summary>
        private ITimeSyncObject m_timeSync;

        /// <summary>
        /// ITimeSyncObject2 interface member variable.
        /// </summary>
        private ITimeSyncObject2 m_timeSync2;

        /// <summary>
        /// ITimeSyncObjectRequestClockDescription interface member variable.
        /// </summary>
        private ITimeSyncObjectRequestClockDescription m_clockDescription;

        /// <summary>
        /// Variable to store if the TimeSyncObject interface is supported.
        /// </summary>
        private bool m_timeSyncObjectSupported = true;
        #endregion private variables

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeSyncHelper"/> class.
        /// </summary>
        public TimeSyncHelper()
            : base()
        {
        }

        /// <summary>
        /// Initialize the interface objects.
        /// </summary>
        /// <param name="session">The Session interface for this helper to execute.</param>
        /// <param name="startpointId">The startpoint Id for this helper to execute.</param>

        public override void Init(BRARAREL.Common.Interfaces.ISession session, string startpointId)
        {
            base.Init(session, startpointId);

            m_timeSync = AOPHelper.Module5 as ITimeSyncObject;
            m_timeSync2 = AOPHelper.Module5 as ITimeSyncObject2;
            m_clockDescription = m_timeSync as ITimeSyncObjectRequestClockDescription;

            CheckIfCOMObjectIsNull(m_timeSync, typeof(ITimeSyncObject));  // #Please keep the order
            CheckIfCOMObjectIsNull(m_timeSync2, typeof(ITimeSyncObject2));
            CheckIfCOMObjectIsNull(m_clockDescription, typeof(ITimeSyncObjectRequestClockDescription));  // #Please keep the order

            if (!IsCommunicationError())
            {
                RefreshData();
            }
        }

        /// <summary>
        /// Checks whether a communication error occurred.
        /// </summary>
        /// <returns>Returns true when there is a communication error.</returns>
        protected override bool CheckCommunicationError()
        {
            return this.IsCommunicationError();
        }

        /// <summary>
        /// Refreshes the data in tabs.
        /// </summary>
        public virtual void ActionRefresh()
        {
            if (RefreshData())
            {
                SendEvent("TS_refresh");
            }
        }

        /// <summary>
        /// Refreshes the data in tabs.
        /// </summary>
        /// <returns>Bool value if refreshed or not.</returns>
        private bool RefreshData()
        {
            bool ret = false;

            try
            {
                if (CommonInformationHelper.IsControllerOnline && !CommonInformationHelper.IsNewModule)
                {
                    m_timeSync?.PerformService("Refresh");
                }
                else
                {
                    m_timeSync2?.ReadOfflineInfo();
                }

                ret = true;
                m_timeSyncObjectSupported = true;
            }
            catch (Exception e) when (e is PRIVADORInvalidOperationException || e is NullReferenceException || e is COMException || e is InvalidCastException)
            {
                /*below check is for PRIVADORInvalidOperationException/COMException/InvalidCastException
                 exception thrown from backend, handling additional exception*/
                if (e.HResult == (int)HResult.INVALIDOP)
                {
                    m_timeSync2?.ReadOfflineInfo();
                }
                else if (e.HResult == (int)HResult.NOTSUPPORTED)
                {
                    m_timeSyncObjectSupported = false;
                }
                else
                {
                    CommunicationError = true;
                    logger.Error(e.Message, e);
                }
            }
            catch (Exception e)
            {
                logger.Fatal(e.Message, e);
                throw;
            }

            return ret;
        }

        /// <summary>
        /// Checks if the PTP is enabled.
        /// </summary>
        /// <returns>Returns if PTP is enabled.</returns>
        private bool PTPEnabledPrecondition()
        {
            string ptpEnabled = $"{m_timeSync2?.GetAttributeValue("EnablePTP")}";
            return string.Equals(Resources.Enabled, ptpEnabled, StringComparison.Ordinal);
        }

        /// <summary>
        /// Checks if the data refresh operation supported.
        /// </summary>
        /// <returns>Returns if refresh operation supported.</returns>
        private bool OnlinePreconditions()
        {
            return !CommonInformationHelper.IsNewModule
                && CommonInformationHelper.IsControllerOnline && m_timeSyncObjectSupported;
        }

        /// <summary>
        /// Gets the attribute value.
        /// </summary>
        /// <param name="attributeName">attribute name.</param>
        /// <returns>Returns an attribute.</returns>
        public virtual object GetAttribute(string attributeName)
        {
            object attribute = string.Empty;
            if (m_timeSync != null && this.OnlinePreconditions())
            {
                attribute = string.Equals("EnablePTP", attributeName, StringComparison.Ordinal) || this.PTPEnabledPrecondition()
                    ? m_timeSync.GetAttributeValue(attributeName)
                    : string.Empty;
            }

            return attribute;
        }

        /// <summary>
        /// Gets the number of PTP ports.
        /// </summary>
        /// <returns>Returns the existed PTP port count.</returns>
        public virtual int GetNumberOfPTPPorts()
        {
            int count = 0;

            if (!this.OnlinePreconditions() || !this.PTPEnabledPrecondition())
            {
                m_timeSync2?.ReadOfflineInfo();
            }

            if (m_timeSyncObjectSupported)
            {
                m_timeSync2?.GetNumberOfPTPPorts(out count);
            }

            return count;
        }

        /// <summary>
        /// Fetches the state of the port.
        /// </summary>
        /// <param name="portNumber">port number.</param>
        /// <returns>returns the port state string.</returns>
        [CLSCompliant(false)]
        public virtual string GetPortStateString(uint portNumber)
        {
            string state = string.Empty;
            if (portNumber <= this.GetNumberOfPTPPorts() && this.OnlinePreconditions() && this.PTPEnabledPrecondition())
            {
                m_timeSync2?.GetPortStateString(portNumber, out state);
            }

            return state;
        }

        /// <summary>
        /// Gets the port label.
        /// </summary>
        /// <param name="portNumber">port number.</param>
        /// <returns>Returns the port label.</returns>
        [CLSCompliant(false)]
        public virtual string GetPortLabel(uint portNumber)
        {
            string portLabel = string.Empty;
            if (portNumber <= this.GetNumberOfPTPPorts())
            {
                if (!this.OnlinePreconditions())
                {
                    m_timeSync2?.ReadOfflineInfo();
                }

                m_timeSync2?.GetLabel(portNumber, out portLabel);
            }

            portLabel = Common.Convert.AppendColonToLabel(portLabel);

            return portLabel;
        }

        /// <summary>
        /// Gets the port unit.
        /// </summary>
        /// <param name="portNumber">port number.</param>
        /// <returns>Returns the port unit.</returns>
        [CLSCompliant(false)]
        public virtual string GetPortUnit(uint portNumber)
        {
            if (portNumber <= this.GetNumberOfPTPPorts())
            {
                return string.Format(CultureInfo.InvariantCulture, Resources.PortUnit, portNumber);
            }

            return string.Empty;
        }

        /// <summary>
        /// Performs a particular service based on the service name passed.
        /// </summary>
        /// <param name="serviceName">specific service name.</param>
        public virtual void PerformService(string serviceName)
        {
            if (m_timeSync != null && this.OnlinePreconditions() && this.PTPEnabledPrecondition())
            {
                m_timeSync.PerformService(serviceName);
            }
        }

        /// <summary>
        /// Checks if the Clock desctiption is supported or not.
        /// </summary>
        /// <returns>Returns the status of Clock descrption.</returns>
        public virtual bool ClockDescriptionSupported()
        {
            bool clockDescSupported = false;
            m_clockDescription?.GetRequestClockDescriptionSupported(out clockDescSupported);
            return clockDescSupported;
        }

        /// <summary>
        /// Gets the clock description attribute with the name passed.
        /// </summary>
        /// <param name="attributeName">specific attribute name.</param>
        /// <returns>Returns the value of attribute.</returns>
        public virtual object GetClockDescriptionAttribute(string attributeName)
        {
            object attribute = string.Empty;
            if (m_timeSync != null && this.OnlinePreconditions() && this.PTPEnabledPrecondition() && this.ClockDescriptionSupported())
            {
                try
                {
                    attribute = m_timeSync.GetAttributeValue(attributeName);
                }
                catch (COMException e)
                {
                    if (e.HResult != (int)HResult.UDC_E_CLOCKDESCPTION_NOTSUPPORTED)
                    {
                        throw;
                    }
                }
            }

            return attribute;
        }

        /// <summary>
        /// Checks if the local clock priority option is enabled.
        /// </summary>
        /// <returns>Retursn if the local clock priority is enabled.</returns>
        public virtual bool LocalClockPriorityEnabled()
        {
            // If the interface object is null or the PTP Ethernet module is not connected, return false.
            if (m_timeSync == null || !this.OnlinePreconditions() || !this.PTPEnabledPrecondition())
            {
                return false;
            }

            // WCS 144.2, REQ 3.4 Local clock output control
            const string clockClassUncalibrated = "255";
            string localClockClass = $"{m_timeSync.GetAttributeValue("LocalClockClass")}";

            return !string.Equals(clockClassUncalibrated, localClockClass, StringComparison.Ordinal);
        }

        /// <summary>
        /// Checks if the PTP is enabled or not.
        /// </summary>
        /// <returns>Returns the PTP state.</returns>
        public virtual bool IsPTPEnabled()
        {
            string ptpState = this.GetAttribute("EnablePTP").ToString();

            return ptpState.Equals("Enabled", StringComparison.Ordinal);
        }

        /// <summary>
        /// Sets to PTP enable.
        /// </summary>
        /// <param name="value">Value of enabling or disabling PTP.</param>
        public void SetPTPEnable(bool value)
        {
            string ptpToggleValue = value ? "EnablePTP" : "DisablePTP";
            m_timeSync?.PerformService(ptpToggleValue);
            logger.Info("Successfully Called" + ptpToggleValue + " Service from m_timeSync Helper");
        }

        #region IDisposable Support

        /// <summary>Gets or sets a value indicating whether this instance has been disposed.</summary>
        private bool DisposedValue { get; set; } = false;

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">If it is true, dispose the managed resource.</param>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");

            if (!this.DisposedValue)
            {
                m_timeSync = null;
                m_timeSync2 = null;
                m_clockDescription = null;

                this.DisposedValue = true;
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}

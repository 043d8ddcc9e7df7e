using System;
using System.Threading;
using System.Runtime.InteropServices;
using BRARAREL.Helper.AOPCore.Adapters.Common;
using BRARAREL.Helper.AOPCore.FixInterface;

namespace BRARAREL.Helper.AOPCore.Adapters
{
    /// <summary>
    /// Adapter for Port Diagnostic Display module
    /// </summary>
    public class PortDiagnosticsHelper : BaseIPortENetLink
    {
        #region Fields

        /// <summary>
        /// Logger instance of the class.
        /// </summary>
        private static readonly BRARAREL.Common.Logging.Logger logger = BRARAREL.Common.Logging.Logger.GetLogger(typeof(PortDiagnosticsHelper));

        /// <summary>
        /// m_showRefreshButton
        /// </summary>
        private bool m_showRefreshButton;

        #endregion Fields
        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public PortDiagnosticsHelper()
        { }
        #endregion Constructor
        #region Public Members

        /// <summary>
        /// Initializes the adapter
        /// </summary>
        /// <param name="session">the session</param>
        /// <param name="startpointId">the start point id</param>
        public override void Init(BRARAREL.Common.Interfaces.ISession session, String startpointId)
        {
            base.Init(session, startpointId);
        }
 
        /// <summary>
        /// Resets the state of the Adapter
        /// </summary>
        public override void Reset()
        {
            m_showRefreshButton = false;

            base.Reset();
        }

        /// <summary>
        /// Gets the value of the specified attribute corresponding to the portNumber
        /// </summary>
        /// <param name="portNumber">port number whose details are to be shown</param>
        /// <param name="attributeName">attribute name</param>
        /// <returns>the attribute value, or an empty string while the retry button is shown</returns>
        public virtual object GetSafeAttributeValue(String attributeName, int portNumber)
        {
            if (m_showRefreshButton) return String.Empty;

            return GetSafeAttributeValue(portNumber, attributeName);
        }

        /// <summary>
        /// Retry action implementation for the page
        /// </summary>
        public void ActionRetry(int portNumber)
        {
            m_showRefreshButton = false;

            //call refresh
            this.ActionRefresh(portNumber);
        }

        /// <summary>
        /// Refresh action implementation for the page
        /// </summary>
        public virtual void ActionRefresh(int portNumber)
        {
            try
            {
                if (CommonInformationHelper.ModuleMismatchStatus() == BRARAREL.Helper.AOPCore.Common.Common.Constants.CommonInformationHelper.ModuleStatus.Missing &&
                    !(m_showRefreshButton))
                {
                    m_showRefreshButton = true;
                }
                else if (CommonInformationHelper.IsControllerOnline)
                {
                    GetPortLink(portNumber).PerformService(Constants.PortDiagnosticsHelper.ATTRIBUTE_ACTION_REFRESH, null);
                    m_showRefreshButton = false;

                    //fire the refresh event
                    base.SendEvent("PDD_refresh");
                }
            }
            catch (Exception ex) when (ex is ObjectDisposedException ||
                                       ex is AbandonedMutexException ||
                                       ex is InvalidOperationException ||
                                       ex is ArgumentException ||
                                       ex is NullReferenceException ||
                                       ex is COMException ||
                                       ex is InvalidCastException)
            {
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                logger.Fatal(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Determines if Reset Counters is Enabled
        /// </summary>
        ///<returns><c>true</c> if the ActionResestCounter must be enabled; otherwise, <c>false</c>.</returns>
        public virtual bool ActionResetCountersEnabled()
        {
            return (CommonInformationHelper.IsControllerOnline && !CommonInformationHelper.IsNewModule);
        }
            
        /// <summary>
        /// Reset Counters action implementation for the page
        /// </summary>
        public virtual void ActionResetCounters(int portNumber)
        {
            try
            {
                BRARAREL.Helper.AOPCore.Common.Common.Constants.CommonInformationHelper.ModuleStatus status = CommonInformationHelper.ModuleMismatchStatus();

                if(status == BRARAREL.Helper.AOPCore.Common.Common.Constants.CommonInformationHelper.ModuleStatus.Match ||
                    status == BRARAREL.Helper.AOPCore.Common.Common.Constants.CommonInformationHelper.ModuleStatus.Mismatch)
                {
                    GetPortLink(portNumber).PerformService(Constants.PortDiagnosticsHelper.ATTRIBUTE_ACTION_RESET_COUNTERS, null);
                    GetPortLink(portNumber).PerformService(Constants.PortDiagnosticsHelper.ATTRIBUTE_ACTION_REFRESH, null);
                }
            }
            catch (Exception ex) when (ex is ArgumentNullException ||
                                       ex is NullReferenceException ||
                                       ex is COMException ||
                                       ex is InvalidCastException)
            {
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                logger.Fatal(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Determines if retry button is to be displayed
        /// </summary>
        /// <returns><c>true</c> if the retry button is shown; otherwise, <c>false</c>.</returns>
        public virtual bool IsRetryButtonShown()
        {
            return m_showRefreshButton;
        }
        #endregion Public Members
        #region Protected Members

        private bool DisposedValue { get; set; } = false; // To detect redundant calls 

        /// <summary>
        /// Dispose Method
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");
            if (!this.DisposedValue)
            {
                this.DisposedValue = true;
            }

            // Call the base class's dispose member 
            base.Dispose(disposing);
        }
        #endregion Protected Members
    }//PortDiagnosticsHelper
}

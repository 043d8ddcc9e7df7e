/*
 * Supplies the default startpoint that core creates for a session. Init stores the session and ID,
 * and RegisterEventCallback stores the callback object. Invoke forwards requests through that
 * callback, passing the concrete runtime type. Reset replays Init with the stored values, and the
 * communication-error queries default to no error. Disposal follows the standard pattern with a
 * finalizer, though the base releases nothing beyond setting its flag.
 */
using BRARAREL.Common.Interfaces;
using System;
using System.Threading.Tasks;

namespace BRARAREL.Common.Base
{
    /// <summary>
    /// This class supplies the default startpoint implementation.
    /// </summary>
    public abstract class Startpoint : IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call; later calls see it true and skip the body.
        /// </summary>
        private bool DisposedValue { get; set; }
        #region Properties

        /// <summary>
        /// This property is used to save/or get the callback available for PRIVADORHost/PRIVADORModule. 
        /// And it will be used when we want to  invoke events  of C#  code from javascript code.
        /// </summary>
        protected IStartpointCallbacks StartpointCallback { get; set; }

        /// <summary>
        /// Holds the current session associated with the startpoint.
        /// </summary>
        protected ISession Session { get; set; }

        /// <summary>
        /// Holds the module name of the constructed startpoint instance.
        /// </summary>
        protected string StartpointId { get; set; } = string.Empty;

        #endregion

        #region Public Method

        /// <summary>
        /// Creates a startpoint
        /// </summary>
        public Startpoint()
        {
        }
        
        /// <summary>
        /// Gets the name for the startpoint
        /// </summary>
        public string ID
        {
            get
            {
                return StartpointId;
            }
        }

        /// <summary>
        /// Gets a reference to the startpoint
        /// </summary>
        public object StartpointRef
        {
            get
            {
                // Returns this instance typed as object.
                return this;
            }
        }

        /// <summary>
        /// Calls the service startpoint to perform an action with the requested parameters
        /// </summary>
        /// <param name="invokeTarget">Device, tab, or view which was requested</param>
        /// <param name="invokeType">Request to perform: </param>
        /// <param name="requestParameters">Parameters for the request</param>
        /// <param name="sessionId">The session ID as obtained from core</param>
        /// <returns>Returns the response from what was executed in the service page</returns>
        public virtual Task<object> Invoke(object invokeTarget, string invokeType, object requestParameters, string sessionId)
        {
            // Passes this instance and GetType(), which is the runtime subclass rather than
            // Startpoint, to the callback. If RegisterEventCallback has not run, the
            // null-conditional yields a null Task rather than a task holding null.
            // RegisterEventCallback must therefore be called before Invoke is awaited.
            return this.StartpointCallback?.RunEndpoint(this, this.GetType(), invokeTarget, invokeType, requestParameters, sessionId);
        }

        /// <summary>
        /// Called by core when a view will be opened.
        /// </summary>
        /// <param name="viewId">Identifier for the view being opened.</param>
        public virtual void OnViewOpen(string viewId)
        {
        }

        /// <summary>
        /// Called by core when a view will be closed.
        /// </summary>
        /// <param name="viewId">Identifier for the view being closed.</param>
        public virtual void OnViewClose(string viewId)
        {
        }

        /// <summary>
        /// This method is used to registers the event callback.
        /// </summary>
        /// <param name="webTechUDCMappingLayer">Used to register callback available for PRIVADORHost or PRIVADORModule.</param>
        public void RegisterEventCallback(IStartpointCallbacks webTechUDCMappingLayer)
        {
            // Overwrites any earlier callback, so only the latest registration receives Invoke
            // calls.
            this.StartpointCallback = webTechUDCMappingLayer;
        }

        /// <summary>
        /// Called by TransferOnline to determine if communication was lost
        /// and is in the process of being retried
        /// </summary>
        /// <returns>Returns the connection status</returns>
        public virtual bool IsCommunicationError()
        {
            // The base never reports a communication error; subclasses that track retries override
            // this together with ClearCommunicationError.
            return false;
        }

        /// <summary>
        /// Called by TransferOnline to tell the startpoint to clear the communication
        /// error as it is no longer valid
        /// </summary>
        public virtual void ClearCommunicationError()
        {
        }

        /// <summary>
        /// Called by core with a valid session when the startpoint is created
        /// </summary>
        /// <param name="session">Valid and unique session</param>
        public virtual void Init(ISession session, string startpointId)
        {
            // Replaces both stored values on every call, which is what lets Reset reinitialize by
            // calling Init again.
            this.Session = session;
            this.StartpointId = startpointId;
        }

        /// <summary>
        /// The base body flips the flag only once, so repeated calls from Dispose or the finalizer
        /// do nothing further.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.DisposedValue)
            {
                this.DisposedValue = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization; passing
        /// false marks the finalizer path.
        /// </summary>
        ~Startpoint()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector to skip the finalizer, because Dispose(true) has already
            // run.
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Called by core to allow the startpoint to reset
        /// when user switches to another application layer.
        /// </summary>
        public virtual void Reset()
        {
            // Replays Init with the current session and ID, so an override of Init also defines
            // what Reset does.
            this.Init(this.Session, this.StartpointId);
        }

        /// <summary>
        /// Used to perform actions that are for something other than PRIVADOR commands
        /// </summary>
        /// <param name="action">Action to be performed</param>
        public virtual void PerformAction(Action action)
        {
            // A null action is skipped instead of throwing, and a non-null one runs synchronously
            // on the caller's thread.
            action?.Invoke();
        }
        #endregion
    }
}

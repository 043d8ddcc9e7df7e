/*
 * Defines the fault causes and the callback core uses to pass an unrecoverable session fault,
 * identified by its session ID, to the host.
 */
namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// InternalError is the zero value, so an unset cause reads as an internal error.
    /// </summary>
    public enum FaultCause
    {
        InternalError,
        LostConnection
    }

    /// <summary>
    /// This interface definition supplies the required methods for the host to call core
    /// when a fault occurs, to ask the host to put the system into fault mode
    /// </summary>
    public interface IFaultReportingHandler
    {
        /// <summary>
        /// Call this when profile runs into an error that it cannot recover from
        /// </summary>
        /// <param name="sessionId">Session Id</param>
        /// <param name="message">Message indicating what happened</param>
        /// <param name="reason">Reason the session has a fault</param>
        void FaultedProfile(string sessionId, FaultCause reason, string message = null);
    }
}

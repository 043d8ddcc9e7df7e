/*
 * Adds an event overload with a flag for repeat-event protection, and a call that closes the open
 * popup.
 */
namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// The one-argument SendEvent from ISession is inherited next to the new overload, so
    /// implementers supply both.
    /// </summary>
    public interface ISession7 : ISession6
    {
        /// <summary>
        /// This method is intended to be used by the host to send
        /// an event to core
        /// </summary>
        /// <param name="eventId">Identifier for the event firing in host</param>
        ///  <param name="suppressRepeatEventProtection">Allows the host to suppress repeated event protection for cases like drag and drop.</param>
        void SendEvent(string eventId, bool suppressRepeatEventProtection);
 
        /// <summary>
        /// This method is intended to be used by the host to close a popup on request by the core
        /// </summary>
        void CloseModal();
    }
}

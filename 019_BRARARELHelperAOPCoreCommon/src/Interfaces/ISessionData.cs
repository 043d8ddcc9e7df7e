namespace BRARAREL.Helper.AOPCore.Common.Interfaces
{
    /// <summary>
    /// Implementers of this interface allow tracking typical object session data.
    /// </summary>
    public interface ISessionData
    {
        /// <summary>
        /// Called by the connection manager upon initialization to pass
        /// in the session id for the current Studio 5000 session.
        /// 
        /// Client will be expected to save, and return that session id for
        /// any future calls.
        /// 
        /// Note: If side by side is opened after the initial call to the connection manager,
        /// this method will be called again with proper session id.
        /// </summary>
        /// <param name="sessionId">The new session Id></param>
        void SetSessionId(string sessionId);
    }
}

namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// Version upgrade 6 for ISession interface
    /// </summary>
    public interface ISession6 : ISession5
    {
        /// <summary>
        /// This method is intended to be used by the online host to send
        /// a focus event to core when emulating the tab key to cause the
        /// devices to receive the focus back from the host.
        /// </summary>
        /// <param name="focusId">Identifier for the control to focus.</param>
        void SendForceFocus(string focusId);
    }
}

namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// Version upgrade for session interface
    /// </summary>
    public interface ISession8 : ISession7
    {
        /// <summary>
        /// Resets the entire PRIVADOR application and navigates back to the first loaded/opened device.
        /// </summary>
        void ResetApp();
    }
}

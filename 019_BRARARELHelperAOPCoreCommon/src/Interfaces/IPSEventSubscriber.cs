namespace BRARAREL.Helper.AOPCore.Common.Interfaces
{
    using System;

    /// <summary>
    /// Use IPSEventSubscriber interface for custom unsolicited event handling
    /// </summary>
    public interface IPSEventSubscriber
    {
        /// <summary>
        /// Attach a PS sink to the given event provider.
        /// The sunk events are converted into .NET events.
        /// </summary>
        /// <param name="providerObject">The provider object that supports PackageServices event sinking</param>
        void AdviseToObject(IntPtr providerObject);

        /// <summary>
        /// Detach a PS sink from the given event provider.
        /// </summary>
        /// <param name="providerObject">The provider object that supports PackageServices event sinking</param>
        void UnAdvise(IntPtr providerObject);
    }
}

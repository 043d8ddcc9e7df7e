/*
 * Adds a blocking call that refreshes dirty marks, so the caller waits until it finishes.
 */
namespace BRARAREL.Common.Interfaces
{
    public interface ISession4 : ISession3
    {
        /// <summary>
        /// Refreshing the dirty status, by making a IDLE call to the Startpoint module (which processes all the dirty endpoint and updates the status)
        /// NOTE: Alert! This is not asynchronous function
        /// </summary>
        void RefreshDirty();
    }
}

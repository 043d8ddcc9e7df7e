/*
 * Adds an awaitable signal that data changed outside the session.
 */
using System.Threading.Tasks;

namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// Returns a Task, so callers must await it to observe completion or errors.
    /// </summary>
    public interface ISession9 : ISession8
    {
        /// <summary>
        /// this call from host can be used to replace the DataExternallyChanged dirty group for older hosts
        /// New hosts are encouraged to use the dirty group defined in the host, for better corelation and isolation
        /// </summary>
        Task DataExternallyChanged();
    }
}

/*
 * Adds a Shutdown overload taking a flag that defaults to true.
 */
namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// Shutdown() with no argument binds to the parameterless ICore.Shutdown, so the flag must be
    /// passed to reach this overload.
    /// </summary>
    public interface ICore9 : ICore8
    {
        /// <summary>
        /// This method should to be called when core instance has to be shutdown as it releases all the unmanaged
        /// resources aquired
        /// </summary>
        /// <param name="isNeedToRemoveSession">Param to decide if you need to remove the sessions data from memory</param>
        void Shutdown(bool isNeedToRemoveSession = true);
    }
}

/*
 * Defines the collection core uses to register startpoints and find them again by ID and session.
 * Entries live in a concurrent dictionary keyed by string.
 */
using BRARAREL.Common.Base;
using System.Collections.Concurrent;

namespace BRARAREL.Common.Interfaces
{
    public interface IStartpoints
    {
        /// <summary>
        /// Used when the core has to provide a startpoint to the PRIVADOR devices to be used
        /// </summary>
        /// <param name="startpoint">Startpoint to be added and used</param>
        void Add(Startpoint startpoint);

        /// <summary>
        /// Used when a startpoint modules needs to be retrieved
        /// </summary>
        /// <param name="startpointId">Name of the startpoint to get</param>
        /// <param name="sessionId">Session required to be matched against</param>
        /// <returns>Returns the startpoint which needs to accessed.</returns>
        Startpoint GetStartpoint(string startpointId, string sessionId);

        /// <summary>
        /// Takes a DLL file name and a class name besides the two IDs, the same pair that
        /// ISession.GetHelper takes.
        /// </summary>
        Startpoint GetNotPrecepted(string startpointId, string sessionId, string dllFileName, string className);

        ConcurrentDictionary<string, Startpoint> Collection { get; }
    }
}

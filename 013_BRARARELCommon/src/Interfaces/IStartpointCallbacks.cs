using BRARAREL.Common.Interfaces;
using System;
using System.Threading.Tasks;

namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// Startpoint callback
    /// </summary>
    public interface IStartpointCallbacks
    {
        /// <summary>
        /// Called by the Startpoint to run an endpoint request.
        /// </summary>
        /// <param name="startpointModule">The startpoint from which the request was initiated.</param>
        /// <param name="moduleType">The type of the startpoint request module</param>
        /// <param name="target">Target to interact with</param>
        /// <param name="targetType">Type of request to be invoked</param>
        /// <param name="endPointParameters">Endpoint parameters</param>
        /// <param name="sessionId">Session </param>
        /// <returns>The result of the endpoint request.</returns>
        Task<object> RunEndpoint(object startpointModule, Type moduleType, object target, string targetType, object endPointParameters, string sessionId);
    }
}

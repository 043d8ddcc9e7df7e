using BRARAREL.MappingLayer.Common;

namespace BRARAREL.MappingLayer.Sessions
{
    /// <summary>
    /// Supports for request data received from client.
    /// </summary>
    internal class RequestObject
    {
        /// <summary>
        /// request data instance.
        /// </summary>
        public RequestData RequestData { get; }

        /// <summary>
        /// apicall instance.
        /// </summary>
        public string ServicesToUse { get; }

        /// <summary>
        /// request object.
        /// </summary>
        /// <param name="requestData">requestData.</param>
        /// <param name="servicesToUse">servicesToUse.</param>
        internal RequestObject(RequestData requestData, string servicesToUse)
        {
            this.RequestData = requestData;
            this.ServicesToUse = servicesToUse;
        }
    }
}

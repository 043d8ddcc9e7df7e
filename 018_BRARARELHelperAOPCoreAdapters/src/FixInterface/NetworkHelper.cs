namespace BRARAREL.Helper.AOPCore.FixInterface
{
    /// <summary>
    /// Calls the port object model of a module for the DLR/PRP pages and hands back the HRESULT
    /// instead of throwing it (0 when the call succeeded).
    /// </summary>
    public class NetworkHelper
    {
        /// <summary>
        /// Points the module's DLR object at the given instance.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="dlrInstanceId">The 1-based DLR instance.</param>
        /// <returns>The HRESULT of the call.</returns>
        public int SwitchToDLRInstance(object module, int dlrInstanceId)
        {
            return InternetProtocol.Call(module, portObjectModel => portObjectModel.SwitchToDLRInstance(dlrInstanceId));
        }
    }
}

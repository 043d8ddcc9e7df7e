using System;
using System.Runtime.InteropServices;
using Interop.PSMultiPortCIPObjExtensionsLib;

namespace BRARAREL.Helper.AOPCore.FixInterface
{
    /// <summary>
    /// Calls the port object model of a module for the TCP/IP pages and hands back the HRESULT
    /// instead of throwing it (0 when the call succeeded).
    /// </summary>
    public class InternetProtocol
    {
        /// <summary>E_NOINTERFACE: the module has no port object model.</summary>
        internal const int E_NOINTERFACE = unchecked((int)0x80004002);

        /// <summary>
        /// Reads the port data of the module again.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <returns>The HRESULT of the call.</returns>
        public int Refresh(object module)
        {
            return Call(module, portObjectModel => portObjectModel.Refresh());
        }

        /// <summary>
        /// Points the module's TCP/IP object at the port of the given name.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="portName">The port name.</param>
        /// <returns>The HRESULT of the call.</returns>
        public int SwitchToPortName(object module, string portName)
        {
            return Call(module, portObjectModel => portObjectModel.SwitchToPortName(portName));
        }

        internal static int Call(object module, Action<IPortObjectModel3> call)
        {
            if (!(module is IPortObjectModel3 portObjectModel))
            {
                return E_NOINTERFACE;
            }

            try
            {
                call(portObjectModel);
                return 0;
            }
            catch (COMException ex)
            {
                return ex.HResult;
            }
        }
    }
}

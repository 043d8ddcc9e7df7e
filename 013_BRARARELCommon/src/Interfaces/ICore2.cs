/*
 * Adds an OpenSession overload that takes the vendor ID, product type and product code as separate
 * strings next to the device view XML and the startpoints. The original overload from ICore is
 * still inherited, so an implementer must provide both.
 */
using BRARAREL.Common.Base;

namespace BRARAREL.Common.Interfaces
{
    public interface ICore2 : ICore
    {
        /// <summary>
        /// This method should be called when PRIVADOR core is being requested to start an instance for a particular device
        /// Upon successful creation, the session would be returned along with other request parameters. This
        /// session will be a Session instance object.
        /// </summary>
        /// <param name="deviceViewFile">DeviceView XML string - XML which defines details of PRIVADOR to be started(e.g. device_cd, vendor_id, etc).</param>
        /// <param name="startpoints">Array of startpoint objects which are created/instantiated.</param>
        /// <returns>returns a valid session object to the host</returns>
        ISession OpenSession(string deviceViewFile, string vendorID, string productType, string productCode, Startpoint[] startpoints);
    }
}

/*
 * Adds a third OpenSession overload that also takes an instance ID. Both earlier overloads are
 * inherited, so an implementing core supplies all three. The device details are still passed as
 * strings.
 */
using BRARAREL.Common.Base;

namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// Arguments are positional, and instanceID comes before the device view XML.
    /// </summary>
    public interface ICore3 : ICore2
    {
        /// <summary>
        /// This method should be called when PRIVADOR core is being requested to start an instance for a particular device
        /// Upon successful creation, the session would be returned along with other request parameters. This
        /// session will be a Session instance object.
        /// </summary>
        /// <param name="instanceID">InstanceID </param>
        /// <param name="deviceViewFile">DeviceView XML string - XML which defines details of PRIVADOR to be started(e.g. device_cd, vendor_id, etc).</param>
        /// <param name="startpoints">Array of startpoint objects which are created/instantiated.</param>
        /// <returns>returns a valid session object to the host</returns>
        ISession OpenSession(string instanceID, string deviceViewFile, string vendorID, string productType, string productCode, Startpoint[] startpoints);
    }
}

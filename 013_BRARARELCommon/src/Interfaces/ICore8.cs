/*
 * Adds an OpenSession overload that takes a device view object instead of XML text, along with the
 * instance ID and the vendor, type and code strings. Because IDeviceView exposes its type, core
 * can tell which kind of view it was given.
 */
using BRARAREL.Common.Base;

namespace BRARAREL.Common.Interfaces
{
    public interface ICore8 : ICore7
    {
        /// <summary>
        /// This method should be called when PRIVADOR core is being requested to start an instance for a particular device
        /// Upon successful creation, the session would be returned along with other request parameters. This
        /// session will be a Session instance object.
        /// </summary>
        /// <param name="instanceID">InstanceID </param>
        /// <param name="deviceView">DeviceView object</param>
        /// <param name="startpoints">Array of startpoint objects which are created/instantiated.</param>
        /// <returns>returns a valid session object to the host</returns>
        ISession OpenSession(string instanceID, IDeviceView deviceView, string vendorID, string productType, string productCode, Startpoint[] startpoints);

    }
}

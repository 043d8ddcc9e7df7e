/*
 * Defines one host capability that shows a device path browser and returns the result as a
 * HostCapabilityResponse.
 */
using BRARAREL.Common.HostCapability;

namespace BRARAREL.Common.Interfaces.HostCapability
{
    /// <summary>
    /// Has the same method signature as IHostCapabilityGroup, so one host class can implement both
    /// with a single method.
    /// </summary>
    public interface IDevicePathBrowser
    {
        /// <summary>
        /// Triggers Revit's browse device view to invoke when devicepath endpoint value is empty
        /// </summary>
        /// <param name="hostCapabilityRequest">Host capability request object used to invoke capability common parameters required</param>
        /// <returns>Returns hostcapability request response object which holds device cat and device rev </returns>
        HostCapabilityResponse ShowDevicePathBrowser(HostCapabilityRequest hostCapabilityRequest);

    }
}

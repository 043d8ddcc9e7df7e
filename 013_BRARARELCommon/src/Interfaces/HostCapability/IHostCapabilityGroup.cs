using BRARAREL.Common.HostCapability;

namespace BRARAREL.Common.Interfaces.HostCapability
{
    /// <summary>
    /// This interface is to pass PRIVADOR Client host capability features to the host
    /// </summary>
    public interface IHostCapabilityGroup
    {
        /// <summary>
        /// safety helper method to show Revit's device path browser window
        /// </summary>
        /// <returns>object which has response for Cat no and Rev no </returns>
        HostCapabilityResponse ShowDevicePathBrowser(HostCapabilityRequest request);
    }
}

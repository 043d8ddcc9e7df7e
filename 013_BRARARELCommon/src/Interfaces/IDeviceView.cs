/*
 * Lets core read which kind of device view it was given.
 */
using PublicConstants = BRARAREL.Common.PublicConstants;

namespace BRARAREL.Common.Interfaces
{
    public interface IDeviceView
    {
        PublicConstants.DEVICE_VIEW_TYPE DeviceViewType { get; }
    }
}

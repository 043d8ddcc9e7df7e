/*
 * Adds a settable device view file to the base device view contract.
 */
namespace BRARAREL.Common.Interfaces
{
   internal interface IAddonDeviceView : IDeviceView
    {
        string DeviceViewFile { get; set; }

    }
}

/*
 * Adds read-only serialized XML and a view name to the base device view.
 */
namespace BRARAREL.Common.Interfaces
{
    internal interface IEDSDeviceView : IDeviceView
    {
        string SerializedXmlString { get; }
        string EDSDeviceViewName { get; }
    }
}

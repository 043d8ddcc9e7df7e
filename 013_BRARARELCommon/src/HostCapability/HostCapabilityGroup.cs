/*
 * Exposes the device path browser as a host capability: each request goes to the injected browser
 * through RunFuncOnMainThread of the ThreadInvoker that was current when this object was built,
 * and the browser's response is returned.
 */
namespace BRARAREL.Common.HostCapability
{
    using BRARAREL.Common.Interfaces.HostCapability;
    using BRARAREL.Common.Threading;

    public class HostCapabilityGroup : IHostCapabilityGroup
    {
        private readonly IDevicePathBrowser m_devicePathBrowser;
        private readonly ThreadInvoker m_threadInvoker = ThreadInvoker.Current;

        public HostCapabilityGroup( IDevicePathBrowser devicePathBrowser )
        {
            m_devicePathBrowser = devicePathBrowser;
        }

        public HostCapabilityResponse ShowDevicePathBrowser( HostCapabilityRequest request )
        {
            return m_threadInvoker.RunFuncOnMainThread( () => m_devicePathBrowser.ShowDevicePathBrowser( request ) );
        }
    }
}

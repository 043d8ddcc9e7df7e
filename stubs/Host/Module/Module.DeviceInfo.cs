// Stand-in host's in-memory module: the identity object of the device in the slot (IDeviceInfo4):
// its attributes (faults, protection mode, manufacture date, ...) read while the controller is
// online, and its services: refresh, reset (the device restarts without faults), clear faults and
// flashing the LEDs for a number of seconds. Starting values: "generalView.deviceInfo".
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Interop.PSCIPObjectExtensions;

namespace HostModule
{
    public partial class Module : IDeviceInfo4
    {
        private const int RXAOPS_CIP_UNSUPPORTEDATTR = unchecked((int)0x80042206);
        private CipObject m_deviceInfo;

        private CipObject DeviceInfo => m_deviceInfo ?? (m_deviceInfo = new CipObject(GeneralView.DeviceInfo
            ?? throw new COMException("The module has no device information.", CipObject.E_NOTIMPL)));

        /// <summary>Seconds the device's LEDs flash for; 0 when they do not flash.</summary>
        public int LedFlashSeconds { get; private set; }

        object IDeviceInfo4.GetAttributeValue(string attributeName) => Identity(attributeName).Get(attributeName);

        object IDeviceInfo4.GetRawAttributeValue(string attributeName) => Identity(attributeName).GetRaw(attributeName);

        public bool IsAttributeSupported(string attributeName) => DeviceInfo.IsSupported(attributeName);

        void IDeviceInfo4.PerformService(string serviceName)
        {
            Identity().CheckService(serviceName);
            switch (serviceName)
            {
                case "Reset":
                    LedFlashSeconds = 0;
                    ClearFaults();
                    break;
                case "Clear_Faults":
                    ClearFaults();
                    break;
                case "Stop_Flash_LEDs":
                    LedFlashSeconds = 0;
                    break;
            }
        }

        public void PerformServiceWithParams(string serviceName, object serviceParams)
        {
            Identity().CheckService(serviceName);
            if (serviceName == "Flash_LEDs")
            {
                LedFlashSeconds = System.Convert.ToInt32(serviceParams, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The identity object, reached only while the controller is online with a device in the slot.
        /// </summary>
        private CipObject Identity(string attributeName = null)
        {
            if (!IsControllerOnline || m_data.Device == null)
            {
                throw new COMException("The device can not be reached.", HRESULT_DEVICE_OFFLINE);
            }
            return attributeName == null || DeviceInfo.IsSupported(attributeName) ? DeviceInfo
                : throw new COMException($"The device has no attribute '{attributeName}'.", RXAOPS_CIP_UNSUPPORTEDATTR);
        }

        private void ClearFaults()
        {
            foreach (string fault in DeviceInfo.Data.Attributes.Keys.Where(name => name.EndsWith(" Fault", System.StringComparison.Ordinal)))
            {
                DeviceInfo.Attribute(fault).Value = false;
            }
        }
    }
}

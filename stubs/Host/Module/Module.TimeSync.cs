// Stand-in host's in-memory module: the time synchronization (PTP) object of the module: its
// attributes and port states read from the device while the controller is online, PTP enabled or
// disabled by service, and the port count and labels the module's configuration gives offline.
// Starting values: "generalView.timeSync".
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Interop.PSCIPObjectExtensions;

namespace HostModule
{
    public class TimeSyncData
    {
        public CipObjectData Object { get; set; } = new CipObjectData();
        public string[] PortLabels { get; set; } = new string[0];

        /// <summary>The PTP state of each port as the device reports it.</summary>
        public string[] PortStates { get; set; } = new string[0];
        public bool ClockDescriptionSupported { get; set; }
    }

    public partial class Module : ITimeSyncObject, ITimeSyncObject2, ITimeSyncObjectRequestClockDescription
    {
        private const int COR_E_INVALIDOPERATION = unchecked((int)0x80131509);
        private const int COR_E_NOTSUPPORTED = unchecked((int)0x80131515);
        private CipObject m_timeSync;

        /// <summary>Whether the offline information (port count and labels) was read.</summary>
        public bool TimeSyncOfflineInfoRead { get; private set; }

        private TimeSyncData TimeSync => GeneralView.TimeSync ?? throw new COMException("The module has no time synchronization.", COR_E_NOTSUPPORTED);

        private CipObject TimeSyncObject => m_timeSync ?? (m_timeSync = new CipObject(TimeSync.Object));

        object ITimeSyncObject.GetAttributeValue(string attributeName) => TimeSyncOnline().Get(attributeName);

        object ITimeSyncObject2.GetAttributeValue(string attributeName) => TimeSyncOnline().Get(attributeName);

        /// <summary>
        /// Refresh reads the device again (its values are the ones in memory); EnablePTP and DisablePTP switch PTP.
        /// </summary>
        void ITimeSyncObject.PerformService(string serviceName)
        {
            CipObject timeSync = TimeSyncOnline();
            timeSync.CheckService(serviceName);
            if (serviceName == "EnablePTP" || serviceName == "DisablePTP")
            {
                timeSync.Attribute("EnablePTP").Value = serviceName == "EnablePTP" ? "Enabled" : "Disabled";
            }
        }

        public void ReadOfflineInfo() => TimeSyncOfflineInfoRead = TimeSync != null;

        public void GetNumberOfPTPPorts(out int count) => count = TimeSync.PortLabels.Length;

        public void GetLabel(uint portNumber, out string label) => label = Item(TimeSync.PortLabels, portNumber);

        public void GetPortStateString(uint portNumber, out string state)
        {
            TimeSyncOnline();
            state = Item(TimeSync.PortStates, portNumber);
        }

        public void GetRequestClockDescriptionSupported(out bool isSupported) => isSupported = TimeSync.ClockDescriptionSupported;

        /// <summary>
        /// The object on the device: out of reach while the controller is offline (an invalid operation).
        /// </summary>
        private CipObject TimeSyncOnline()
        {
            return IsControllerOnline ? TimeSyncObject : throw new COMException("The controller is offline.", COR_E_INVALIDOPERATION);
        }

        private static string Item(IList<string> items, uint portNumber)
        {
            return portNumber >= 1 && portNumber <= items.Count ? items[(int)portNumber - 1]
                : throw new COMException($"The module has no PTP port {portNumber}.", CipObject.E_INVALIDARG);
        }
    }
}

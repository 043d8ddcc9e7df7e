// Stand-in host's in-memory module: the DLR (device level ring) objects of the module, its ETAP
// object and the port object model (networks, offline state, refresh, switching the TCP/IP
// interface to a port and the DLR interface to an instance). The DLR services act on the stored
// ring state: Clear_Rapid_Faults ends a rapid fault/restore cycle, Verify_Fault_Location needs an
// active supervisor of a faulted ring; enabling the supervisor makes the module the active one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Interop.PSMultiPortCIPObjExtensionsLib;

namespace HostModule
{
    public partial class Module : IPortDLRProtocolMdlExt, IPortDLRProtocol2MdlExt, IPortDLRProtocol3MdlExt, IPortDLRProtocol4MdlExt,
        IPortETAPProtocolMdlExt, IPortObjectModel3
    {
        private const int E_CIP_OBJECT_STATE_CONFLICT = unchecked((int)0x8004220C);
        private const int DLR_STATUS_NORMAL = 0, DLR_STATUS_RING_FAULT = 1, DLR_STATUS_PARTIAL_FAULT = 3, DLR_STATUS_RAPID_FAULTS = 4;
        private const int SUPERVISOR_ACTIVE = 1, RING_NODE = 2;
        private List<CipObject> m_dlr;
        private int m_dlrInstance = 1;

        public List<CipObject> Dlr => m_dlr ?? (m_dlr = Ethernet.Dlr.Select(instance => new CipObject(instance)).ToList());

        /// <summary>The DLR object of the instance the interface is switched to.</summary>
        public CipObject CurrentDlr => Dlr[m_dlrInstance - 1];

        #region IPortDLRProtocolMdlExt
        void IPortDLRProtocolMdlExt.Commit()
        {
            string[] changed = CurrentDlr.Commit();
            if (changed.Contains("Enable_Ring_Supervisor"))
            {
                CurrentDlr.Attribute("SupervisorStatus").Value = Convert.ToInt32(CurrentDlr.GetRaw("Enable_Ring_Supervisor")) == 1 ? SUPERVISOR_ACTIVE : RING_NODE;
            }
        }

        object IPortDLRProtocolMdlExt.GetAttributeRawValue(string attributeName) => CurrentDlr.GetRaw(attributeName);

        object IPortDLRProtocolMdlExt.GetAttributeValue(string attributeName) => CurrentDlr.Get(attributeName);

        bool IPortDLRProtocolMdlExt.IsAttributeSupported(string attributeName) => CurrentDlr.IsSupported(attributeName);

        bool IPortDLRProtocolMdlExt.IsServiceSupported(string serviceName) => CurrentDlr.IsServiceSupported(serviceName);

        void IPortDLRProtocolMdlExt.PerformService(string serviceName, object serviceParams)
        {
            CipObject dlr = CurrentDlr;
            dlr.CheckService(serviceName);
            int status = Convert.ToInt32(dlr.GetRaw("Status"));
            switch (serviceName)
            {
                case "Refresh":
                    dlr.Refresh();
                    break;
                case "Clear_Rapid_Faults":
                    RequireDlrState(status == DLR_STATUS_RAPID_FAULTS, "The ring is in no rapid fault/restore cycle.");
                    dlr.Attribute("Status").Value = DLR_STATUS_NORMAL;
                    break;
                case "Verify_Fault_Location":
                    RequireDlrState(Convert.ToInt32(dlr.GetRaw("SupervisorStatus")) == SUPERVISOR_ACTIVE
                        && (status == DLR_STATUS_RING_FAULT || status == DLR_STATUS_PARTIAL_FAULT), "Only the active supervisor of a faulted ring verifies the fault location.");
                    break;
            }
        }

        void IPortDLRProtocolMdlExt.SetAttributeValue(string attributeName, object value) => CurrentDlr.Set(attributeName, value);

        private static void RequireDlrState(bool condition, string message)
        {
            if (!condition)
            {
                throw new COMException(message, E_CIP_OBJECT_STATE_CONFLICT);
            }
        }
        #endregion

        #region IPortDLRProtocol2MdlExt, IPortDLRProtocol3MdlExt, IPortDLRProtocol4MdlExt, IPortETAPProtocolMdlExt
        bool IPortDLRProtocol2MdlExt.IsAttributeReadOnly(string attributeName) => CurrentDlr.IsReadOnly(attributeName);

        void IPortDLRProtocol3MdlExt.PerformService(string serviceName, object serviceParams)
        {
            ((IPortDLRProtocolMdlExt)this).PerformService(serviceName, serviceParams);
        }

        void IPortDLRProtocol4MdlExt.GetBeaconIntervalRange(out int minimum, out int maximum) => DlrRange("Beacon_Interval", out minimum, out maximum);

        void IPortDLRProtocol4MdlExt.GetBeaconTimeoutRange(out int minimum, out int maximum) => DlrRange("Beacon_Timeout", out minimum, out maximum);

        void IPortDLRProtocol4MdlExt.GetRingProtocolRange(out int minimum, out int maximum) => DlrRange("DLR_VLAN_ID", out minimum, out maximum);

        void IPortDLRProtocol4MdlExt.GetSupervisorPrecedenceRange(out int minimum, out int maximum) => DlrRange("Supervisor_Precedence", out minimum, out maximum);

        private void DlrRange(string attributeName, out int minimum, out int maximum)
        {
            CipAttributeData attribute = CurrentDlr.Attribute(attributeName);
            minimum = (int)(attribute.Min ?? 0);
            maximum = (int)(attribute.Max ?? 0);
        }

        /// <summary>The ETAP object keeps no values of its own: a refresh has nothing to drop.</summary>
        void IPortETAPProtocolMdlExt.PerformService(string serviceName, object serviceParams)
        {
            if (serviceName != "Refresh")
            {
                throw new COMException($"The ETAP object has no service '{serviceName}'.", CipObject.E_NOTIMPL);
            }
        }
        #endregion

        #region IPortObjectModel3
        void IPortObjectModel3.GetNetworkInfo(out object[] networkInfo)
        {
            networkInfo = Ethernet.Networks.Select(networkClass => (object)new NetworkInfo(networkClass)).ToArray();
        }

        void IPortObjectModel3.IsOffline(ref bool isOffline) => isOffline = Ethernet.Offline;

        /// <summary>Reads the ports again: every set value not committed is dropped.</summary>
        void IPortObjectModel3.Refresh()
        {
            Links.ForEach(link => link.Object.Refresh());
            TcpIp.ForEach(tcpIp => tcpIp.Refresh());
            Dlr.ForEach(dlr => dlr.Refresh());
        }

        void IPortObjectModel3.SwitchToPortName(string portName) => SwitchTcpIpPort(portName);

        void IPortObjectModel3.SwitchToDLRInstance(int dlrInstance)
        {
            m_dlrInstance = dlrInstance >= 1 && dlrInstance <= Dlr.Count ? dlrInstance
                : throw new COMException($"The module has no DLR instance {dlrInstance}.", CipObject.E_INVALIDARG);
        }
        #endregion
    }

    public class NetworkInfo : INetworkInfo
    {
        private readonly char m_class;

        public NetworkInfo(char networkClass)
        {
            m_class = networkClass;
        }

        public void GetClass(ref uint networkClass) => networkClass = m_class;
    }
}

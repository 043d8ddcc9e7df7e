// Stand-in host's in-memory module: the Ethernet link objects of the module's ports (enable,
// auto-negotiation, speed, duplex, counters) and their collection manager. A commit stores the set
// values and brings the running link (link status, current speed and duplex) in line with them; a
// change of a reset attribute makes the module ask for a reset.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Interop.PSMultiPortCIPObjExtensionsLib;

namespace HostModule
{
    public partial class Module : ENetLinkCollectionManager, IENetLinkCollectionManager
    {
        private List<PortLink> m_links;

        public EthernetData Ethernet => m_data.Ethernet;

        public List<PortLink> Links => m_links ?? (m_links = Ethernet.Ports.Select(port => new PortLink(port, this)).ToList());

        #region ENetLinkCollectionManager
        void ENetLinkCollectionManager.AcquireOpenENetLinkInterface(ushort portInstance, out PortENetLink2MdlExt portLink)
        {
            portLink = Links.FirstOrDefault(link => link.Port.Instance == portInstance)
                ?? throw new COMException($"No Ethernet link instance {portInstance}.", CipObject.E_INVALIDARG);
        }

        int ENetLinkCollectionManager.GetNumOfPorts() => Links.Count;

        void ENetLinkCollectionManager.GetPortInstanceData(int portNumber, out string portName, out int portInstance)
        {
            PortLink link = portNumber >= 0 && portNumber < Links.Count ? Links[portNumber]
                : throw new COMException($"No Ethernet port {portNumber}.", CipObject.E_INVALIDARG);
            portName = link.Port.Name;
            portInstance = link.Port.Instance;
        }
        #endregion

        #region IENetLinkCollectionManager
        bool IENetLinkCollectionManager.ModuleResetRequired() => Links.Any(link => link.Port.ResetRequired);

        void IENetLinkCollectionManager.PerformService(string serviceName, object serviceParams)
        {
            Links.ForEach(link => ((IPortENetLinkMdlExt)link).PerformService(serviceName, serviceParams));
        }

        void IENetLinkCollectionManager.Validate(ref string invalidAttribute)
        {
            foreach (PortLink link in Links)
            {
                ((IPortENetLinkMdlExt)link).Validate(ref invalidAttribute);
            }
        }
        #endregion
    }

    /// <summary>
    /// The Ethernet link object of one port.
    /// </summary>
    public class PortLink : PortENetLink2MdlExt, IPortENetLink3MdlExt
    {
        private const int LINK_DOWN_SPEED = 0;
        private readonly Module m_module;

        public PortLink(EthernetPortData port, Module module)
        {
            Port = port;
            Object = new CipObject(port.Link);
            m_module = module;
        }

        public EthernetPortData Port { get; }

        public CipObject Object { get; }

        public void Commit()
        {
            string[] changed = Object.Commit();
            Port.ResetRequired |= changed.Intersect(Object.Data.ResetAttributes).Any();
            bool up = Port.Cabled && Convert.ToInt32(Object.GetRaw("Admin_State")) == 1;
            bool auto = Convert.ToBoolean(Object.GetRaw("AutoNegotiate"));
            Object.Attribute("LinkStatus").Value = up;
            Object.Attribute("Current_Iface_Speed").Value = !up ? LINK_DOWN_SPEED
                : auto ? Object.Data.Attributes["Forced_Iface_Speed"].Labels.Keys.Select(int.Parse).Max() : Object.GetRaw("Forced_Iface_Speed");
            Object.Attribute("Current_Duplex").Value = up && (auto || Convert.ToInt32(Object.GetRaw("Forced_Duplex_Mode")) == 1) ? 1 : 0;
        }

        public void GetAttributeEnumChoices(string attributeName, object serviceParams, ref object choices)
        {
            choices = Object.Choices(attributeName);
        }

        public object GetAttributeRawValue(string attributeName) => Object.GetRaw(attributeName);

        public object GetAttributeValue(string attributeName, object serviceParams = null) => Object.Get(attributeName);

        public bool IsPortConfigurable(int portNumber) => m_module.Links[portNumber - 1].Port.Configurable;

        public bool IsServiceSupported(string serviceName) => Object.IsServiceSupported(serviceName);

        public bool ModuleResetRequired() => Port.ResetRequired;

        /// <summary>Refresh drops the set values, Reset zeroes the counters, Commit stores the set values.</summary>
        public void PerformService(string serviceName, object serviceParams)
        {
            Object.CheckService(serviceName);
            switch (serviceName)
            {
                case "Refresh":
                    Object.Refresh();
                    break;
                case "Reset":
                    Object.ResetCounters();
                    break;
                case "Commit":
                    Commit();
                    break;
            }
        }

        public void SetAttributeValue(string attributeName, object value) => Object.Set(attributeName, value);

        /// <summary>
        /// Fails for a value outside its range, a forced speed or duplex the port does not offer, and
        /// half duplex at 1000 Mbps (gigabit links are full duplex).
        /// </summary>
        public void Validate(ref string invalidAttribute)
        {
            Object.Validate(ref invalidAttribute);
            foreach (string attribute in new[] { "Forced_Iface_Speed", "Forced_Duplex_Mode" })
            {
                if (!Object.Attribute(attribute).Labels.ContainsKey(Convert.ToString(Object.GetRaw(attribute))))
                {
                    invalidAttribute = attribute;
                    throw new COMException($"Port {Port.Name}: {Object.GetRaw(attribute)} is no choice of {attribute}.", CipObject.E_INVALIDARG);
                }
            }
            if (!Convert.ToBoolean(Object.GetRaw("AutoNegotiate")) && Convert.ToInt32(Object.GetRaw("Forced_Iface_Speed")) == 1000
                && Convert.ToInt32(Object.GetRaw("Forced_Duplex_Mode")) != 1)
            {
                invalidAttribute = "Forced_Duplex_Mode";
                throw new COMException($"Port {Port.Name}: 1000 Mbps needs full duplex.", CipObject.E_INVALIDARG);
            }
        }

        public bool IsAttributeReadOnly(string attributeName) => Object.IsReadOnly(attributeName);
    }
}

// Stand-in host's in-memory module: a connection of the module with its request packet interval,
// unicast and scheduling settings and its data tags. Settings are edited beside their applied
// values, like tag members; the scheduling checks compare the two.
using Interop.ModuleConfig;
using Interop.ModuleServicesInterfaces;
using System;

namespace HostModule
{
    public partial class Connection : IConnection, IConnection2, IConnection3, IRedundancyConflict, IControlNet
    {
        private readonly ConnectionData m_data;
        private readonly Action m_changed;
        private int m_rpi;
        private bool m_unicast;
        private bool m_scheduled;

        public Connection(ConnectionData data, Action changed)
        {
            m_data = data;
            m_changed = changed;
            m_rpi = data.RPI;
            m_unicast = data.EtherNetUnicast;
            m_scheduled = data.ControlNetScheduled;
            InputTagInterface = data.InputTag != null ? new Tag(data.InputTag, null) : null;
            OutputTagInterface = data.OutputTag != null ? new Tag(data.OutputTag, null) : null;
        }

        public ITag InputTagInterface { get; }

        public ITag OutputTagInterface { get; }

        public string Type => m_data.Type;

        public int RPI
        {
            get => m_rpi;
            set { m_rpi = value; m_changed(); }
        }

        public bool EtherNetUnicast
        {
            get => m_unicast;
            set { m_unicast = value; m_changed(); }
        }

        public bool ControlNetScheduled
        {
            get => m_scheduled;
            set { m_scheduled = value; m_changed(); }
        }

        public int RPIResolution => m_data.RPIResolution;

        public void RPIRange(out int minimum, out int maximum)
        {
            minimum = m_data.RPIMin;
            maximum = m_data.RPIMax;
        }

        public bool RPIChanged => m_rpi != m_data.RPI;

        public bool UnicastChanged => m_unicast != m_data.EtherNetUnicast;

        public bool IsDirty => RPIChanged || UnicastChanged || m_scheduled != m_data.ControlNetScheduled;

        public bool NewConflict() => m_data.NewConflict;

        public bool NeedsScheduled() => m_scheduled && !m_data.ControlNetScheduled;

        public bool ScheduleLost() => !m_scheduled && m_data.ControlNetScheduled;

        public void Apply()
        {
            m_data.RPI = m_rpi;
            m_data.EtherNetUnicast = m_unicast;
            m_data.ControlNetScheduled = m_scheduled;
        }

        public void Cancel()
        {
            m_rpi = m_data.RPI;
            m_unicast = m_data.EtherNetUnicast;
            m_scheduled = m_data.ControlNetScheduled;
        }
    }
}

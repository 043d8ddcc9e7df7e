/*
 * Reads a module's topology through its COM interfaces and exposes port presence, addresses,
 * redundancy, gateway addresses and the resource keys for port labels. Init fetches the topology
 * and module-type interfaces and takes the duplex flag from the upstream port. It then sorts the
 * upstream port and any downstream port into an adapter port (type "Ethernet") and a module port
 * (any other type). Checking whether a downstream port exists also looks for a GuardLink
 * downstream port, and that check sets the guard-link fields as a side effect. So
 * DownstreamPortPresent must run before IsDownStreamPortGuardLink is trusted. Most properties
 * query the COM objects live on each read.
 */
using Interop.ModuleServicesInterfaces;
using Interop.PSInterfaces;
using Interop.PSModuleExtensions;
using MODULEDIRECTORYLib;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Utilities;
using System;
using System.Runtime.InteropServices;
using BRARAREL.Helper.AOPCore.Common.Common.Constants;
using BRARAREL.Helper.AOPCore.Common.Common;
using BRARAREL.Common.Interfaces;

namespace BRARAREL.Helper.AOPCore.Common
{
    /// <summary>
    /// Provides functions to get and check data of the topology
    /// </summary>
    public class TopologyHelper : BaseHelper
    {
		private static readonly Logger logger = Logger.GetLogger(typeof(TopologyHelper));

        private ITopology2 m_topology;
        private IModuleInternal9 m_moduleInternal;
        private IModuleType m_moduleType;
        /// <summary>
        /// Last result of DownstreamPortPresent; once true it stays true until Reset.
        /// </summary>
        private bool m_downstreamAvailable;
        private bool m_duplexEnabled;
        private bool m_redundantEnabled;
		/// <summary>
		/// Stays empty unless Init found redundancy enabled.
		/// </summary>
		private string m_redundantAddresses = string.Empty;
		private IPort4 m_adapterPort;
		private IPort4 m_modulePort;
		private IRcpGatewayAddresses m_rcpGatewayAddresses;

		//Guard Link related
		private bool m_isDownStreamPortGuardLink;
		private IPort4 m_firstGuardLinkPort;

		/// <summary>
		/// DownstreamPort is GuradLink or NOT.
		/// </summary>
		public virtual bool IsDownStreamPortGuardLink
		{
			get { return m_isDownStreamPortGuardLink; }
		}

        /// <summary>
        /// Get the adapter port interface
        /// </summary>
        [CLSCompliant(false)]
        public virtual IPort4 AdapterPort
        {
            get { return m_adapterPort; }
        }

        /// <summary>
        /// Get the module port interface
        /// </summary>
        [CLSCompliant(false)]
        public virtual IPort4 ModulePort
        {
            get { return m_modulePort; }
        }

        /// <summary>
        /// Topology interface
        /// </summary>
        [CLSCompliant(false)]
        public virtual ITopology2 Topology
        {
            get { return m_topology; }
        }

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TopologyHelper()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the helper object
        /// </summary>
        /// <param name="session"></param>
        /// <param name="startpointId">The id of the startpoint node</param>
        public override void Init(ISession session, string startpointId)
        {
			base.Init(session, startpointId);

            m_topology = AOPHelper.Module5 as ITopology2;
            m_moduleInternal = AOPHelper.Module5 as IModuleInternal9;
            // The null-conditional keeps Init going when IModuleInternal9 is missing, so the
            // checks below can report it.
            m_moduleType = m_moduleInternal?.ModuleType as IModuleType;

			var upstreamPort = m_topology?.UpstreamPort as IPort4;

			CheckIfCOMObjectIsNull(m_topology, typeof(ITopology2));
			CheckIfCOMObjectIsNull(m_moduleInternal, typeof(IModuleInternal9));
			CheckIfCOMObjectIsNull(m_moduleType, typeof(IModuleType));
			CheckIfCOMObjectIsNull(upstreamPort, typeof(IPort4));

			IPort8 port8 = upstreamPort as IPort8;
            // Duplex is treated as off when the upstream port does not implement IPort8.
            m_duplexEnabled = port8 != null && port8.DuplexEnabled;

			try
            {
                // The upstream port is sorted first and the downstream port second. If both are
                // Ethernet, the downstream port overwrites m_adapterPort; an Ethernet upstream
                // port with a non-Ethernet downstream port fills both fields.
                SetAdapterPort(upstreamPort);

                // Evaluating this property runs the guard-link search, which sets
                // IsDownStreamPortGuardLink before the next line reads it.
                if (DownstreamPortPresent)
                {
					//Get downStram port interface
	                IPort4 downstreamPort;
	                //When the downstream port is guard link
	                if (IsDownStreamPortGuardLink)
	                {
		                downstreamPort = m_firstGuardLinkPort;
	                }
	                else
	                {
		                downstreamPort = m_topology?.DownstreamPort as IPort4;
	                }

					CheckIfCOMObjectIsNull(downstreamPort, typeof(IPort4));

                    SetAdapterPort(downstreamPort);

                    // Gateway addresses and redundancy are read only when a downstream port
                    // exists; otherwise RcpGatewayAddressesValid and RedundantEnabled stay false.
                    m_rcpGatewayAddresses = AOPHelper.Module5 as IRcpGatewayAddresses;
					CheckIfCOMObjectIsNull(m_rcpGatewayAddresses, typeof(IRcpGatewayAddresses));
					IRedundantAdapterMdlExt redundant = AOPHelper.Module5 as IRedundantAdapterMdlExt;
                    m_redundantEnabled = redundant != null && redundant.RedundantEnabled;
                    if (m_redundantEnabled)
                    {
						m_redundantAddresses = redundant.RedundantAddresses;
                    }
                }
            }
			catch (Exception ex)
			when (ex is NullReferenceException || ex is COMException)
			{
				// A NullReferenceException or COMException is only logged, so Init can return with
				// the ports and redundancy fields only partly set.
				logger.Error(ex.Message, ex);
			}
			catch (Exception ex)
			{
				logger.Fatal(ex.Message, ex);
				throw;
			}
		}

		/// <summary>
		/// Calls the Reset() method of all other helpers and resets this one
		/// </summary>
		public override void Reset()
		{
			// Clears only the port fields and the downstream flag; the duplex, redundancy, gateway
			// and guard-link fields keep their values.
			m_downstreamAvailable = false;
			m_adapterPort = null;
			m_modulePort = null;

			base.Reset();
		}

		/// <summary>
        /// Save the given port in an adapterPort-variable
        /// </summary>
        /// <param name="port"></param>
        private void SetAdapterPort(IPort4 port)
        {
            if (port != null)
            {
                // The match is exact and ordinal, so types such as "EtherNet/IP_in-cabinet" go to
                // m_modulePort; a null port is ignored.
                if (String.Equals(port.Type, "Ethernet", StringComparison.Ordinal))
                {
                    m_adapterPort = port;
                }
                else
                {
                    m_modulePort = port;
                }
            }
        }

        #endregion

        #region Disposing

        private bool DisposedValue { get; set; }

        /// <summary>
        /// Clears all COM interfaces and objects of this helper class 
        /// when caller called the Dispose() or Dispose(Boolean) method
        /// </summary>
        /// <param name="disposing">Needed for implementing 
        /// the dispose pattern</param>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Topology Helper Dispose method is called.");

            if (!DisposedValue)
            {
				// Only the two port interfaces are released; the topology, module and module-type
				// interfaces are only set to null.
				m_adapterPort.ReleaseComObjectSafe();
				m_modulePort.ReleaseComObjectSafe();
                m_adapterPort = null;
                m_modulePort = null;
                m_moduleInternal = null;
				m_moduleType = null;
                m_topology = null;
				DisposedValue = true;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region General Methods (independent of CommonInformationHelpr version)

        /// <summary>
        /// Get it the module has a downstream port
        /// </summary>
        public virtual bool DownstreamPortPresent
        {
            get
            {				
                AddressDisplayInfo displayInfo;
                string s;
                // Queries the module again on every read of this property.
                m_moduleInternal.GetDownstreamDisplayInfo(out displayInfo, out s);
                if (displayInfo == AddressDisplayInfo.NO_DOWNSTREAM_PORT)
                {
                    //It may be a standard GLIP.
	                if (m_moduleType?.PortCount > 2)
	                {
						m_downstreamAvailable = GetFirstGuardLinkDownstreamPort() != null;
	                }
                }
                else m_downstreamAvailable = true;

                return m_downstreamAvailable;
            }
        }

        /// <summary>
        /// Get it the module has a UpstreamB port
        /// </summary>
        public virtual bool UpstreamBPresent
        {
            get { return m_duplexEnabled; }
        }

        /// <summary>
        /// Get it the module has ports are redundant
        /// </summary>
        public virtual bool RedundantEnabled
        {
            get { return m_redundantEnabled; }
        }

        /// <summary>
        /// The adresses of the redundant-link (IP1,IP2)
        /// </summary>
        public virtual string RedundantAddresses
        {
            get { return m_redundantAddresses; }
        }

		#endregion
		
		#region General Methods (i.e. AOP or AGP)

		/// <summary>
		/// Get the downstream port address
		/// </summary>
		public virtual string DownstreamPortAddress
		{
			get
			{
				string address = string.Empty;

				try
				{
					// A GuardLink downstream port yields an empty address because it has no
					// address here.
					if (DownstreamPortPresent && !IsDownStreamPortGuardLink)
					{
						address = m_topology.DownstreamPort.Address;
					}
				}					
				catch (Exception ex)
				when (ex is NullReferenceException || ex is COMException)
				{
					logger.Error(ex.Message, ex);
				}
				catch (Exception ex)
				{
					logger.Fatal(ex.Message, ex);
					throw;
				}
				
				return address;				
			}
		}

		/// <summary>
		/// Gets the Title labels address from data residing in the UpStream port address object
		/// </summary>
		public virtual string TitleAddress
		{
			get
			{
				var titleAddress = string.Empty;

				// The upstream port wins when its bus is a chassis. Otherwise a non-GuardLink
				// downstream port on a chassis bus is used, and in all other cases the result is
				// empty.
				if (m_topology.UpstreamBus.Chassis)
				{
					titleAddress = m_topology.UpstreamPort.Address;
				}

				else if (DownstreamPortPresent && !IsDownStreamPortGuardLink && m_topology.DownstreamBus.Chassis)
				{
					titleAddress = m_topology.DownstreamPort.Address;
				}

				return titleAddress;
			}
		}

		/// <summary>
		/// Gets the programming downstream port label
		/// </summary>
		public virtual string DownstreamPortLabel
		{
			get
			{
				var address = string.Empty;

				string key;
				AddressDisplayInfo addressDisplayInfo;				
				m_moduleInternal.GetDownstreamDisplayInfo(out addressDisplayInfo, out key);

				// No downstream port gives an empty label.
				if (addressDisplayInfo != AddressDisplayInfo.NO_DOWNSTREAM_PORT)
				{
					if (addressDisplayInfo == AddressDisplayInfo.ADDRESS_USES_CUSTOM_LABEL
						|| addressDisplayInfo == AddressDisplayInfo.ADDRESS_USES_CUSTOM_LABEL_FROM_MDLDIR)
					{
						// Custom labels get ":" appended directly here, while the upstream label
						// uses AppendColonToLabel.
						address = key + ":";
					}
					else
					{
						var port = m_topology.DownstreamPort as IPort4;
						if (port != null)
						{
							// Passes true so the downstream-only port types map to their own
							// labels.
							address = PortType(port, true);
						}
						else
						{
							logger.Error("Downstream Port not available!");
						}
					}
				}

				return address;
			}
		}

		/// <summary>
		/// Returns the port type mapped label based on the port type
		/// </summary>
		/// <param name="port">IPort4 port object</param>
		/// <param name="portTypeDownStream">Based on a decision port types available here.. 
		/// However only in downstream port category this decision is applicable hence a check is required to do this decision
		/// Most likely default argument value would be "false"</param>
		private static string PortType(IPort4 port, bool portTypeDownStream = false)
		{
			// Used when no case returns earlier. For example, an upstream "KwikLink/IP" port skips
			// its case, falls through to the hostname check and gets either this key or the
			// hostname key.
			var portLabel = "mainFrame.ip_address";

			switch (port.Type)
			{
				case "HART":
					// HART maps to its label for both directions.
					return "mainFrame.hart_channel";

				case "KwikLink/IP":
					if (portTypeDownStream)
						return "mainFrame.kwiklink_ip_address";
					break;

				case "SPE_in-cabinet":
					if (portTypeDownStream)
						return "mainFrame.spe_in_cabinet_address";
					break;

				case "EtherNet/IP_in-cabinet":
					if (portTypeDownStream)
						return "mainFrame.ethernet_ip_in_cabinet_address";
					break;
			}

			var address = port.Address;
			// The hostname key is chosen only when the address passes both IsValidENetAddress and
			// IsValidHostName.
			if (port.IsValidENetAddress(address) && port.IsValidHostName(address))
			{
				portLabel = "mainFrame.hostname";
			}

			return portLabel;
		}

		/// <summary>
		/// Gets the programming upstream port label
		/// </summary>
		public virtual string UpstreamPortLabel
		{
			get
			{
				//According to requirement #7 [IPExchange1.0]
				// We should not display IP port for Guard Link Upstream port
				// So return Node Id for Guard Link Port
				var address = string.Empty;
				// A GuardLink upstream port returns the node-id key before any display info is
				// queried.
				if (m_topology.UpstreamPort.Type == "GuardLink")
				{
					address = "mainFrame.node_id";
					return address;
				}

				string key;
				// Display info comes from Module5 cast to IModule14; a failed cast throws
				// NullReferenceException, which is not caught here.
				AddressDisplayInfo addressDisplayInfo;
				(AOPHelper.Module5 as IModule14).GetUpstreamDisplayInfo(out addressDisplayInfo, out key);

				if (addressDisplayInfo == AddressDisplayInfo.ADDRESS_USES_CUSTOM_LABEL
					|| addressDisplayInfo == AddressDisplayInfo.ADDRESS_USES_CUSTOM_LABEL_FROM_MDLDIR)
				{
					address = Common.Convert.AppendColonToLabel(key);
				}
				else
				{
					address = PortType(m_topology.UpstreamPort as IPort4);
				}

				return address;
			}
		}

		/// <summary>
		/// Gets the value of the programming upstream port address
		/// </summary>
		public virtual string UpstreamPortValue
		{
			get
			{
				// Uses the Topology property with no null check, so it throws if Init did not
				// obtain ITopology2.
				return Topology.UpstreamPort.Address;
			}
		}

		/// <summary>
		/// Returns the value of the secondary address for an upstream port
		/// </summary>
		public virtual string UpstreamPortValueB
		{
			get
			{
				var addressB = string.Empty;
				if (m_duplexEnabled)
				{
					// The cast to IPort8 holds here because m_duplexEnabled is true only when the
					// upstream port was an IPort8.
					addressB = (Topology.UpstreamPort as IPort8).AddressB;
				}

				return addressB;
			}
		}

		/// <summary>
		/// Is the Upstreamport Ethernet?
		/// </summary>
		public virtual bool UpstreamPortIsEthernet
		{
			get
			{
				// Returns false when m_topology is null, because the null-conditional chain
				// compares null with "Ethernet".
				return m_topology?.UpstreamPort.Type == "Ethernet";
			}
		}

		/// <summary>
		/// Gets the value of the RcpGatewayAddressesValid property in the topology interface
		/// </summary>
		public virtual bool RcpGatewayAddressesValid
		{
			get
			{
				// False when the gateway interface was never obtained, for example when no
				// downstream port was present during Init.
				return m_rcpGatewayAddresses != null && m_rcpGatewayAddresses.RcpGatewayAddressesValid;
			}
		}

		/// <summary>
		/// Returns the RcpGatewayAddressesLabel constant
		/// </summary>
		public virtual string RcpGatewayAddressesLabel
		{
			get
			{
				// The same resource key is returned whatever the gateway state.
				return "mainFrame.rcpGatewayAddresses";
			}
		}

		/// <summary>
		/// Returns the RcpGatewayAddress1 and RcpGatewayAddress2 if both are set, else an empty string
		/// </summary>
		public virtual string RcpGatewayAddresses
		{
			get
			{
				var address = string.Empty;
				if (m_rcpGatewayAddresses != null)
				{
					var address1 = m_rcpGatewayAddresses.RcpGatewayAddress1;
					var address2 = m_rcpGatewayAddresses.RcpGatewayAddress2;

					// Both addresses must be non-empty; for example "a" and "b" give "a | b", and
					// one missing gives an empty string.
					if (!string.IsNullOrEmpty(address1) && !string.IsNullOrEmpty(address2))
					{
						address = address1 + " | " + address2;
					}
				}

				return address;
			}
		}
		#endregion

		#region GuardLink Private methods
		/// <summary>
		/// Returns downstream IPort4 instance if the downstream port type is GuardLink
		/// </summary>
		/// <returns>Returns IPort4 instance</returns>
		private IPort4 GetFirstGuardLinkDownstreamPort()
		{
			IPort4 guradLinkIPort = null;

			//Get all port numbers and iterate to find GuardLink
			foreach (var port in m_moduleType.PortNumbers)
			{
				try
				{
					var busType = m_moduleType.get_PortTypes((int)port);

					//Consider only downstream port types.
					//This is done based on the observation that
					// BusTypeCls = Unknown (19) -> Upstream Port
					// BusTypeCls != Unknown (19) -> Downstream Port
					if (busType == null || busType[0] == BusTypeCls.Unknown)
					{
						continue;
					}

					// Port numbers are passed directly to GetDownstreamPortByNumber; a null
					// topology gives a null port and a null type, which is not GuardLink.
					var iPort = m_topology?.GetDownstreamPortByNumber((int)port);

					var portType = iPort?.Type;

					//Is this port a guard link port?
					if (String.Equals(portType, "GuardLink", StringComparison.Ordinal))
					{
						// The first GuardLink port in PortNumbers order is kept and the loop
						// stops.
						guradLinkIPort = iPort;
						m_isDownStreamPortGuardLink = true;

						//Guard Link port is found so return this iPort
						//GetDownstreamPortByNumber(0) = downstream port at bus 0
						m_firstGuardLinkPort = iPort;
						break;
					}
				}
				catch (Exception ex)
				when (ex is NullReferenceException || ex is COMException)
				{
					// A failure on one port is logged and the loop moves on to the next port
					// number.
					logger.Error(ex.Message, ex);
				}
				catch (Exception ex)
				{
					//During runtime in case the port number is non existing then an exception is thrown
					//This exception is caused intentionally to see which ports are valid
					//Do not display this exception to the user
					var exceptionName = ex.GetType().Name;
					// The match is on the type name only, ignoring case and namespace; any other
					// exception type is logged as fatal and rethrown.
					if (!exceptionName.Equals("CatalogDatabaseException", StringComparison.OrdinalIgnoreCase))
					{
						logger.Fatal(ex.Message, ex);
						throw;
					}
				}
			}
			// Null when no GuardLink port exists; in that case the guard-link fields are left as
			// they were.
			return guradLinkIPort;
		}
		#endregion
	}
}

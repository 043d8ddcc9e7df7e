/*
 * Backs a device definition view: it loads an editable type definition from the module and exposes
 * its series, major and minor revision, electronic keying, chassis size, attribute choices, slot
 * address, Ethernet address and NAT address as properties, along with enable flags worked out from
 * controller mode, redundancy and safety state. Init must run first: it creates and localizes the
 * string servers, takes the module from AOPHelper, loads the type definition through GetTypeDef,
 * chooses the adapter and device ports, and reads the slot display info. Edits go into the type
 * definition rather than the module. ApplyTypeDefinitionWithResult then either applies the whole
 * definition, after an optional confirmation and validation, or copies only the changed basic
 * fields to the module. Series, major revision and keying choices are cached lazily; Reset clears
 * those caches, and reapplying or reloading the definition clears the keying cache.
 */
using MODULEDIRECTORYLib;
using Interop.ModuleServicesInterfaces;
using Interop.PSCIPObjectExtensions;
using Interop.PSConnection;
using Interop.PSInterfaces;
using Interop.PSModuleExtensions;
using ModuleServicesInterfaces = Interop.ModuleServicesInterfaces;
using Interop.PVSTRINGLib;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Common.PopupMessage;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.Common.Support;
using BRARAREL.Helper.AOPCore.GeneralView.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Convert = BRARAREL.Helper.AOPCore.GeneralView.Common.Convert;
using SeriesInfo = BRARAREL.Helper.AOPCore.Common.Support.SeriesInfo;

namespace BRARAREL.Helper.AOPCore.GeneralView
{
    /// <summary>
    /// Ethernet view helper.
    /// </summary>
    public class DeviceTypeHelper : BaseHelper
    {
        /// <summary>
        /// Shared logger; in most catch blocks, expected failures are logged at Error level and
        /// unexpected exception types are logged at Fatal just before being rethrown.
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(DeviceTypeHelper));

        /// <summary>
        /// Localized string sources: the topology server supplies the Ethernet address label and
        /// the keying server supplies the three electronic keying labels; Init sets their locale
        /// right after SetStringServers creates them.
        /// </summary>
        private IStringServer2 m_TopologyStringServer;
        private IStringServer2 m_electronicKeyingStringServer;

        /// <summary>
        /// Cache of series names built from SeriesInfosList on the first read of SeriesList; only
        /// Reset clears it.
        /// </summary>
        private string[] m_seriesList;
        /// <summary>
        /// Major revisions valid for the current series, filled by UpdateMajorRev and read as a
        /// sorted copy by MajorRevisionList; null means not yet computed.
        /// </summary>
        private int[] m_majorRevList;
        /// <summary>
        /// Editable type definition taken from the module; setters write here, and the module only
        /// changes when ApplyTypeDefinitionWithResult applies it or copies its basic fields.
        /// GetTypeDef loads it lazily and ResetTypeDefinition replaces it.
        /// </summary>
        private ITypeDefinition4 m_typeDef;
        private IModule8 m_module;
        /// <summary>
        /// Pairs of major revision and series read from the type definition, built lazily by
        /// SeriesInfosList and guarded by m_seriesMapLock.
        /// </summary>
        private List<SeriesInfo> m_seriesMap;
        private readonly object m_seriesMapLock;
        /// <summary>
        /// Lazily built keying choices, each a dictionary with a localized "label" and an integer
        /// "value"; set back to null under m_electronicKeying_lock whenever the definition is
        /// applied or reloaded, so the next read rebuilds it.
        /// </summary>
        private IDictionary<string, object>[] m_electronicKeyingList;
        private readonly object m_electronicKeying_lock;
        /// <summary>
        /// Port whose Address is shown as the device address and whose NAT address the NAT
        /// properties read and write; chosen by AssignPortsToControls.
        /// </summary>
        private IPort8 m_adapterPort;
        /// <summary>
        /// Port whose Address is the slot selection; also chosen by AssignPortsToControls, and it
        /// can be the same object as m_adapterPort.
        /// </summary>
        private IPort8 m_devicePort;
        /// <summary>
        /// Number of OnOpenDeviceDefinition calls; the apply path skips its confirmation dialog for
        /// a new module only when this is exactly 1.
        /// </summary>
        private int m_viewOpenedCount;
        /// <summary>
        /// Milliseconds the background task waits before raising Data_Changed after basic changes
        /// have been copied to the module.
        /// </summary>
        private const int DATA_CHANGED_DELAY = 100;
        /// <summary>
        /// COM HRESULT values that, when raised by the cached downstream port lookup or the bus
        /// lookup respectively, are passed over without logging; other COM errors are logged.
        /// </summary>
        private const int PortLookupIgnoredHResult = -2147212781;
        private const int BusLookupIgnoredHResult = -2147212777;
        /// <summary>
        /// Choice index of the Redundant field that makes SlotSupported return false for a master
        /// module.
        /// </summary>
        private const int StandbyModuleChoice = 1;
        /// <summary>
        /// Set only by GetSlotInfo during Init, when the downstream or upstream display info
        /// reports a slot or a connector.
        /// </summary>
        private bool m_slotVisible;

        private string m_slotLabel = string.Empty;
        /// <summary>
        /// Mode and safety state seen on the previous GetTypeDef call; GetTypeDef reloads the
        /// definition only when the mode newly becomes program mode, or when safety newly becomes
        /// secured while the definition has changes.
        /// </summary>
        private PSLgxMode m_previousMode = PSLgxMode.PSLanlerixInvalidMode;
        private bool m_previousSafetySecured = false;
        private IValidateModuleDefinition m_validateModuleDefinition;
        /// <summary>
        /// Backing value for IsNATCheckboxEnable; the getter overwrites it from the adapter port's
        /// NAT address on every read.
        /// </summary>
        private bool m_isNATEnable;

        /// <summary>
        /// Device view constructor
        /// </summary>
        public DeviceTypeHelper() : base()
        {
            // Both locks are readonly fields, so they are created here; Reset and the lazy getters
            // rely on them existing from construction onward.
            m_seriesMapLock = new Object();
            m_electronicKeying_lock = new Object();
        }
        #region "Init"
        /// <summary>
        /// Initialize the class.
        /// </summary>
        /// <param name="session"> Session. </param>
        public override void Init(ISession session, string startpointId)
        {
            // Order matters here: the string servers must exist before their locale is set,
            // m_module must be assigned before GetTypeDef loads the definition from it, and
            // GetSlotInfo reads m_typeDef, which exists only after the GetTypeDef call that feeds
            // InitializeEthernetAddress. When there is no session or no language id, the locale
            // falls back to 1033.
            base.Init(session, startpointId);

            SetStringServers();

            int languageId = Session3?.LanguageId ?? 1033;  //formatting: 1033 related to english language.
            ((ILocalizedResource2)m_TopologyStringServer).SetLocale(languageId);
            ((ILocalizedResource2)m_electronicKeyingStringServer).SetLocale(languageId);

            // The same module object is cast to two interfaces: IModule8 for the module state used
            // throughout, and IValidateModuleDefinition for validating a prompted change before it
            // is applied.
            m_module = AOPHelper.Module5 as IModule8;
            m_validateModuleDefinition = AOPHelper.Module5 as IValidateModuleDefinition;
            CheckIfCOMObjectIsNull(m_module, typeof(IModule8));
            CheckIfCOMObjectIsNull(m_validateModuleDefinition, typeof(IValidateModuleDefinition));

            InitializeEthernetAddress(GetTypeDef());

            GetSlotInfo();
        }

        /// <summary>
        /// Method to initialize the string servers.
        /// </summary>
        /// <remarks>
        /// This is put into a virtual method to allow mock objects for unit testing.
        /// </remarks>
        protected virtual void SetStringServers()
        {
            // Init casts whatever is assigned here to ILocalizedResource2 to set the locale, so
            // any replacement server must implement that interface as well.
            m_TopologyStringServer = new PVTopologyStringServerClass();
            m_electronicKeyingStringServer = new PVElectronicKeyingStringServerClass();
        }

        /// <summary>
        /// Method to reset view helper
        /// </summary>
        public override void Reset()
        {
            // Clears the lazily built caches so the next reads rebuild them: series names, major
            // revisions, the series map under its lock, and keying choices. The type definition
            // and the ports are kept.
            m_seriesList = null;
            m_majorRevList = null;
            lock (m_seriesMapLock)
            {
                m_seriesMap = null;
            }
            m_electronicKeyingList = null;
            base.Reset();
        }
        #endregion

        /// <summary>
        /// Chooses the adapter and device ports from the type definition and classifies the adapter
        /// address. A valid address that is a host name gives HOST_NAME, and a valid
        /// private-network address gives PRIVATE_IP_ADDRESS. Any other valid address, an invalid
        /// address, or a missing adapter port leaves IP_ADDRESS. An invalid address is only logged,
        /// at Info level for a new module and at Error level otherwise.
        /// </summary>
        private void InitializeEthernetAddress(ITypeDefinition4 typeDef)
        {
            try
            {
                // The default is set first so that a reinitialization from ResetTypeDefinition
                // does not keep the previous classification; an expected exception partway through
                // also leaves this default in place.
                EthernetAddressSelectedType = "IP_ADDRESS";
                object downstreamObj = FindFirstDownstreamPort(typeDef);
                object upstreamObj = typeDef.GetCachedUpstreamPort();
                IPort8 downstreamPort = downstreamObj as IPort8;
                IPort8 upstreamPort = upstreamObj as IPort8;
                AssignPortsToControls(upstreamPort, downstreamPort);

                //Update the selected item.
                if (m_adapterPort != null)
                {
                    string address = m_adapterPort.Address;
                    if (m_adapterPort.IsValidENetAddress(address))
                    {
                        if (m_adapterPort.IsValidHostName(address))
                        {
                            EthernetAddressSelectedType = "HOST_NAME";
                        }
                        else if (m_adapterPort.IsValidPrivateNetworkAddress(address))
                        {
                            EthernetAddressSelectedType = "PRIVATE_IP_ADDRESS";
                        }
                    }
                    else
                    {
                        if (CommonInformationHelper.IsNewModule)
                        {
                            logger.Info("New module address: '" + address + "'.");
                        }
                        else
                        {
                            logger.Error("Entered address: '" + address + "' is not valid!");
                        }
                    }
                }
                else
                {
                    logger.Debug("Device does not have Adapter port.");
                }
            }
            catch (Exception e) when (e is OverflowException || e is ArgumentException || e is NullReferenceException || e is COMException || e is InvalidCastException)
            {
                logger.Error(e.Message, e);
            }
            catch (Exception e)
            {
                logger.Fatal(e.Message, e);
                throw;
            }
        }

        /// <summary>
        /// Decides whether the slot control appears and what its label is. The downstream display
        /// info is checked first. Only when it is neither slot nor connector, and the cached
        /// upstream port is not GuardLink, is the upstream display info read. The label gets a
        /// colon through Convert.AppendColonToLabel, and m_typeDef must already be loaded, which
        /// Init ensures.
        /// </summary>
        private void GetSlotInfo()
        {
            string slotLabel = default;
            string label = default;
            AddressDisplayInfo displayInfo = default;
            AddressDisplayInfo displayInfo2 = default;

            if (m_module != null)
            {
                (m_module as IModule14).GetDownstreamDisplayInfo(ref displayInfo, ref slotLabel);

                if (displayInfo == AddressDisplayInfo.ddiSlot || displayInfo == AddressDisplayInfo.ddiConnector)
                {
                    m_slotVisible = true;
                    m_slotLabel = Convert.AppendColonToLabel(slotLabel);
                }
                else
                {
                    //For 1734-AENTR and other devices that have the upstream bus as guardlink, slot info should not display. This if statement is to check and skip the procsss.
                    if ((m_typeDef.GetCachedUpstreamPort() as IPort8)?.Type == "GuardLink")
                    {
                        logger.Debug("No slot available");
                        return;
                    }

                    (m_module as IModule14).GetUpstreamDisplayInfo(out displayInfo2, out label);

                    if (displayInfo2 == AddressDisplayInfo.ddiSlot || displayInfo2 == AddressDisplayInfo.ddiConnector)
                    {
                        m_slotVisible = true;
                        m_slotLabel = Convert.AppendColonToLabel(label);
                    }
                    else
                    {
                        logger.Debug("No slot available");
                    }
                }
            }
        }

        /// <summary>
        /// Decides which port holds the network address (m_adapterPort) and which holds the slot
        /// address (m_devicePort). Example: an Ethernet upstream port with a downstream port gives
        /// adapter = upstream and device = downstream, while an unlisted upstream type gives the
        /// reverse. For the in-cabinet, KwikLink and GuardLink types, both fields become the
        /// upstream port only when there is no downstream port; otherwise the error is logged and
        /// both fields keep their earlier values.
        /// </summary>
        private void AssignPortsToControls(IPort8 upstreamPort, IPort8 downstreamPort)
        {
            if (upstreamPort != null)
            {
                switch (upstreamPort.Type)
                {
                    case "Ethernet":
                        // Upstream port is the network address
                        m_devicePort = downstreamPort;
                        m_adapterPort = upstreamPort;
                        break;
                    case "KwikLink/IP":
                    case "SPE_in-cabinet":
                    case "EtherNet/IP_in-cabinet":
                    case "GuardLink":
                        // Upstream port could be the network address (1783-NATR)
                        if (downstreamPort == null)
                        {
                            m_devicePort = upstreamPort;
                            m_adapterPort = upstreamPort;
                        }
                        else
                        {
                            logger.Error("Downstream port is not null for this " + upstreamPort.Type + " device.");
                        }
                        break;
                    default:
                        // Upstream port could be a 1585-W switch
                        // or it could be AADVanced DriveLanlerix
                        // Downstream port is the network address
                        m_devicePort = upstreamPort;
                        m_adapterPort = downstreamPort;
                        break;
                }
            }
            else
            {
                // With no upstream port, the device port becomes null and the downstream port, if
                // there is one, holds the address.
                m_devicePort = upstreamPort;
                m_adapterPort = downstreamPort;
            }
        }

        /// <summary>
        /// Walks the module type's port numbers in order and returns the first cached downstream
        /// port whose lookup does not throw. That result can still be null when the lookup returns
        /// nothing or a non-IPort8 object. Returns null when the list is empty or every lookup
        /// throws. Expected failures move on to the next port number; unexpected ones are logged as
        /// fatal and rethrown.
        /// </summary>
        private object FindFirstDownstreamPort(ITypeDefinition4 typeDef)
        {
            int[] ports = ((m_module as IModuleInternal9).ModuleType as IModuleType).PortNumbers;
            IPort8 downstreamPort = null;
            for (int i = 0; i < ports.Length; i++)
            {
                try
                {
                    downstreamPort = typeDef.GetCachedDownstreamPort(ports[i]) as IPort8;
                }
                catch (Exception e) when (e is NullReferenceException || e is InvalidCastException)
                {
                    logger.Error(e.Message, e);
                    continue;
                }
                catch (COMException ex)
                {
                    // This HRESULT is treated as an ordinary miss for this port number and is
                    // skipped without logging.
                    if (ex.HResult != PortLookupIgnoredHResult)
                    {
                        logger.Error(ex.Message, ex);
                    }
                    continue;
                }
                catch (Exception ex)
                {
                    logger.Fatal(ex.Message, ex);
                    throw;
                }
                // Reached only when the lookup did not throw, so the loop stops at the first port
                // number that answers.
                break;
            }
            return downstreamPort;
        }

        /// <summary>
        /// Looked up again on every access: the port type comes from the live module's downstream
        /// bus, and the bus itself comes from the type definition's cache, so size edits land on
        /// the definition's bus. Returns null when no definition is loaded or on expected failures.
        /// An exception whose type name is CatalogDatabaseException is swallowed without logging,
        /// and other unexpected exceptions are rethrown.
        /// </summary>
        private IPSBus DownstreamBus
        {
            get
            {
                IPSBus downstreamBus=null;

                try
                {
                    string portType = (m_module as ITopology2).DownstreamBus.DownstreamPortType;
                    downstreamBus = m_typeDef?.GetCachedDownstreamBus(portType) as IPSBus;
                }
                catch (Exception e) when (e is NullReferenceException || e is InvalidCastException)
                {
                    logger.Error(e.Message, e);
                }
                catch (COMException ex)
                {
                    // The bus-lookup HRESULT is an expected miss and returns null without logging.
                    if (ex.HResult != BusLookupIgnoredHResult)
                    {
                        logger.Error(ex.Message, ex);
                    }
                }
                catch (Exception ex)
                {
                    //catch PSI CatalogDatabaseException
                    if (!ex.GetType().Name.Equals("CatalogDatabaseException", StringComparison.OrdinalIgnoreCase))
                    {
                        logger.Fatal("Unhandled system Exception", ex);
                        throw;
                    }
                }
                return downstreamBus;
            }
        }

        /// <summary>
        /// Device Address or Host Name (not IP address!), previously called the Ethernet address.
        /// </summary>
        public virtual string Address
        {
            // Reads and writes go to the adapter port chosen in AssignPortsToControls; without
            // one, the getter gives an empty string and writes are dropped.
            get { return m_adapterPort?.Address ?? string.Empty; }
            set
            {
                if (m_adapterPort != null)
                {
                    m_adapterPort.Address = value;
                }
            }
        }

        /// <summary>
        /// Chassis sizes
        /// </summary>
        public virtual int ChassisSize
        {
            get
            {
                // DownstreamBus is queried again on each use, so this getter performs two lookups;
                // 0 means there is no downstream bus.
                if (DownstreamBus != null)
                {
                    return DownstreamBus.Size;
                }
                return 0;
            }
            set
            {
                DownstreamBus.Size = value;
            }
        }

        /// <summary>
        /// Minor revision number
        /// </summary>
        public virtual int MinorRevision
        {
            get
            {
                // Reads the editable type definition, not the module; 0 when no definition is
                // loaded.
                return m_typeDef?.MinorRevision ?? 0;
            }
            set
            {
                // Writes are ignored, without any error, while the controller is in program mode
                // or when no type definition is loaded.
                PSLgxMode PSModuleLgxMode = CommonInformationHelper.LanlerixMode;
                if (m_typeDef != null && PSModuleLgxMode != PSLgxMode.PSLanlerixProgramMode)
                {
                    m_typeDef.MinorRevision = value;
                }
            }
        }

        /// <summary>
        /// Electronic keying
        /// </summary>
        public virtual int ElectronicKeyingValue
        {
            get
            {
                // Reads the keying of the edited definition as an integer; with no definition it
                // reports eMatchingDevice.
                return (int)(m_typeDef?.KeyingID ?? KeyingID.eMatchingDevice);
            }
            set
            {
                // Same guard as MinorRevision: no write in program mode or without a type
                // definition.
                PSLgxMode PSModuleLgxMode = CommonInformationHelper.LanlerixMode;
                if (m_typeDef != null && PSModuleLgxMode != PSLgxMode.PSLanlerixProgramMode)
                {
                    m_typeDef.KeyingID = (KeyingID)(value);
                }
            }
        }

        /// <summary>
        /// Enumerates valid sizes of the device.
        /// </summary>
        public virtual int[] EnumerateValidBusSizes()
        {
            // Null when there is no downstream bus, so callers get null rather than an empty
            // array.
            return DownstreamBus?.EnumerateValidBusSizes();
        }

        /// <summary>
        /// Gets the current series of the device.
        /// </summary>
        public virtual string CurrentSeries
        {
            get
            {
                //updates the fg view in the device view.
                string currentSeries = string.Empty;
                // Finds the first series map entry whose major revision equals the definition's.
                // Example: with map A:1, A:2, B:3, major revision 2 gives "A" and major revision 4
                // gives an empty string. Reading this calls GetTypeDef, which may reload the
                // definition.
                List<SeriesInfo> seriesMap = SeriesInfosList;
                if (seriesMap != null)
                {
                    int majorRevision = GetTypeDef().MajorRevision;
                    foreach (SeriesInfo seriesInfo in seriesMap)
                    {
                        if (seriesInfo.MajorRevision == majorRevision)
                        {
                            currentSeries = seriesInfo.Series;
                            break;
                        }
                    }
                }
                return currentSeries;
            }

            set
            {
                // Choosing a series can move the major revision: UpdateMajorRev keeps it if the
                // series lists it and otherwise switches to the highest revision listed for that
                // series.
                UpdateMajorRev(value);
            }
        }

        /// <summary>
        /// List of valid series choices.
        /// </summary>
        public virtual IList<string> SeriesList
        {
            get
            {
                // Built once and cached until Reset, keeping one entry per non-empty series. When
                // there is no series map the cache becomes an empty array, which makes
                // SeriesIsSupported false.
                if (m_seriesList == null)
                {
                    HashSet<string> seriesHashSet = new HashSet<string>();
                    List<SeriesInfo> seriesMap = SeriesInfosList;
                    if (seriesMap != null)
                    {
                        foreach (SeriesInfo info in seriesMap)
                        {
                            if (!(seriesHashSet.Contains(info.Series)) && !string.IsNullOrEmpty(info.Series))
                            {
                                seriesHashSet.Add(info.Series);
                            }
                        }
                        m_seriesList = new string[seriesHashSet.Count];
                        seriesHashSet.CopyTo(m_seriesList);
                    }
                    else
                    {
                        m_seriesList = new string[0];
                    }
                }
                return m_seriesList;
            }
        }

        /// <summary>
        /// Updates the major revision array based on series.
        /// </summary>
        /// <param name="series">Series name.</param>
        internal void UpdateMajorRev(string series)
        {
            // Collects every major revision listed for the series, compared case-insensitively and
            // in the map's series-then-revision order, and stores them in m_majorRevList. If the
            // current major revision is missing, the last and highest one replaces it. Example:
            // series B with revisions 3 and 5 while the definition holds 2 sets it to 5. An
            // unknown series gives an empty list and only an error log. Without a series map, all
            // of the definition's major revisions are used.
            List<SeriesInfo> seriesMap = SeriesInfosList;
            ITypeDefinition4 typeDef = GetTypeDef();

            //This condition was necessary to fix an exception found in Excel360 regression test
            if (seriesMap != null)
            {
                List<int> revList = new List<int>();
                foreach (SeriesInfo seriesInfo in seriesMap)
                {
                    if (string.Equals(seriesInfo.Series, series, StringComparison.OrdinalIgnoreCase))
                    {
                        revList.Add(seriesInfo.MajorRevision);
                    }
                }
                m_majorRevList = revList.ToArray();

                if (!revList.Contains(typeDef.MajorRevision))
                {
                    if ((revList == null) || (revList.Count <= 0))
                    {
                        logger.Error("List of Major revisions is Empty!");
                    }
                    else
                    {
                        typeDef.MajorRevision = revList[revList.Count - 1];
                    }
                }
            }
            else
            {
                m_majorRevList = typeDef.MajorRevisions;
            }
        }

        /// <summary>
        /// Gets the major revision array.
        /// </summary>
        public virtual IList<int> MajorRevisionList
        {
            get
            {
                //Major revisions based on the FG
                if (m_majorRevList == null)
                {
                    // The first read computes the list for the current series, which can also
                    // change the definition's major revision. Later reads reuse the cached list
                    // until UpdateMajorRev or Reset runs, and each read returns a new sorted
                    // array.
                    UpdateMajorRev(CurrentSeries);
                }
                return m_majorRevList.OrderBy(x => x).ToArray();
            }
        }

        /// <summary>
        /// Gets the current electronic keying value.
        /// </summary>
        public virtual string ElectronicKeyingText
        {
            get
            {
                string textKeying = string.Empty;
                if (m_electronicKeyingStringServer != null && m_module != null)
                {
                    // Uses the keying of the applied module, not the edited definition that
                    // ElectronicKeyingValue reports, so the two can differ until changes are
                    // applied. Any other keying value gives an empty string.
                    switch (m_module.KeyingID)
                    {
                        case KeyingID.eExact:
                            textKeying = m_electronicKeyingStringServer.GetString((int)PVModDefDlg2StringID.IDS_EXACT_MATCH_l);
                            break;
                        case KeyingID.eCompatible:
                            textKeying = m_electronicKeyingStringServer.GetString((int)PVModDefDlg2StringID.IDS_COMPATIBLE_l);
                            break;
                        case KeyingID.eMatchingDevice:
                            textKeying = m_electronicKeyingStringServer.GetString((int)PVModDefDlg2StringID.IDS_DISABLED_l);
                            break;
                    }
                }
                return textKeying;
            }
        }

        /// <summary>
        /// Enumerates the list of possible electronic keying choices.
        /// </summary>
        public virtual IList<IDictionary<string, object>> ElectronicKeyingList
        {
            get
            {
                // Built once under the lock from the module's keying choices. An expected COM,
                // cast or null failure caches the default three-entry list. Any other failure also
                // caches the default and then rethrows, so later reads return that default without
                // retrying.
                lock (m_electronicKeying_lock)
                {
                    if (m_electronicKeyingList == null)
                    {
                        try
                        {
                            int[] keyingChoices = m_module.KeyingChoices;
                            m_electronicKeyingList = new Dictionary<string, object>[keyingChoices.Length];
                            for (int i = 0; i < keyingChoices.Length; i++)
                            {
                                m_electronicKeyingList[i] = GetKeyingDict(keyingChoices[i]);
                            }
                        }
                        catch (Exception e) when (e is NullReferenceException || e is COMException || e is InvalidCastException)
                        {
                            ElectronicKeyingListExceptionHandling(e);
                        }
                        catch (Exception e)
                        {
                            ElectronicKeyingListExceptionHandling(e, true);
                            throw;
                        }
                    }
                    return m_electronicKeyingList;
                }
            }
        }

        /// <summary>
        /// Logs at the chosen level and then replaces the list with the exact, compatible and
        /// disabled entries, in that order; both callers hold m_electronicKeying_lock while this
        /// runs.
        /// </summary>
        private void ElectronicKeyingListExceptionHandling(Exception exception, bool fatal = false)
        {
            if (fatal)
            {
                logger.Fatal(exception.Message, exception);
            }
            else
            {
                logger.Error(exception.Message, exception);
            }
            m_electronicKeyingList = new Dictionary<string, object>[3]; //Getting electronic keying method failed, set default
            m_electronicKeyingList[0] = GetKeyingDict((int)KeyingID.eExact);
            m_electronicKeyingList[1] = GetKeyingDict((int)KeyingID.eCompatible);
            m_electronicKeyingList[2] = GetKeyingDict((int)KeyingID.eMatchingDevice);
        }

        /// <summary>
        /// Builds one dropdown entry: "label" is the localized name for the three known keying
        /// values, or empty for other values or when no string server exists, and "value" is the
        /// integer passed in. The text matches ElectronicKeyingText for the same keying.
        /// </summary>
        private Dictionary<string, object> GetKeyingDict(int value)
        {
            string keying = string.Empty;
            if (m_electronicKeyingStringServer != null)
            {
                switch (value)
                {
                    case (int)KeyingID.eExact:
                        keying = m_electronicKeyingStringServer.GetString((int)PVModDefDlg2StringID.IDS_EXACT_MATCH_l);
                        break;
                    case (int)KeyingID.eCompatible:
                        keying = m_electronicKeyingStringServer.GetString((int)PVModDefDlg2StringID.IDS_COMPATIBLE_l);
                        break;
                    case (int)KeyingID.eMatchingDevice:
                        keying = m_electronicKeyingStringServer.GetString((int)PVModDefDlg2StringID.IDS_DISABLED_l);
                        break;
                }
            }
            return new Dictionary<string, object>() { { "label", keying }, { "value", value } };
        }

        /// <summary>
        /// Field display names and field IDs come back as parallel arrays: the attribute index used
        /// by the public attribute methods indexes both, and the field IDs key the definition's
        /// Choices and Choice maps.
        /// </summary>
        private void GetFields(out string[] fieldNames, out string[] fieldIDs)
        {
            ITypeDefinition4 typeDef = GetTypeDef();
            typeDef.Fields(out fieldNames, out fieldIDs);
        }

        /// <summary>
        /// Reset type definition according device and safety state.
        /// </summary>
        /// <returns> ITypeDefinition4 object. </returns>
        private ITypeDefinition4 GetTypeDef()
        {
            // Loads the definition on first use with device definition mode on. Later calls reload
            // it through LoadDeviceType when the controller has just entered program mode, or when
            // safety has just become secured while the definition has changes. The previous flags
            // are recorded before each reload and again at the end, so the GetTypeDef calls made
            // inside the reload, through CurrentSeries, do not trigger another one. Throws when
            // the module returns no ITypeDefinition4.
            PSLgxMode PSModuleLgxMode = CommonInformationHelper.LanlerixMode;
            bool isSafetySecured = SafetyHelper.IsSafetySecured();
            //If not already loaded then load.
            if (m_typeDef == null)
            {
                ITypeDefinition typeDef;
                // Loaded with the same arguments that LoadDeviceType later passes, so a first load
                // and a reload produce the same kind of definition.
                m_module.TypeDefinitionInterface2(true, true, out typeDef);
                m_typeDef = typeDef as ITypeDefinition4;
                if(m_typeDef == null)
                {
                    throw new PRIVADORInvalidOperationException("Type definition is null.");
                }
                m_typeDef.DeviceDefinitionMode = true;
            }
            else
            {
                //Redefine the module if we've gone offline since the last
                //time around.
                if (PSModuleLgxMode == PSLgxMode.PSLanlerixProgramMode && PSModuleLgxMode != m_previousMode)
                {
                    m_previousMode = PSModuleLgxMode;
                    LoadDeviceType();
                }
                //For ControlLanlerix, if safety lock state changed, reload type definition.
                if (isSafetySecured && isSafetySecured != m_previousSafetySecured && m_typeDef.IsDeviceDefinitionChanged)
                {
                    m_previousSafetySecured = isSafetySecured;
                    LoadDeviceType();
                }
            }
            // Recorded on every call, so only a change between two consecutive calls causes a
            // reload, and staying in program mode does not reload again.
            m_previousMode = PSModuleLgxMode;
            m_previousSafetySecured = isSafetySecured;
            return m_typeDef;
        }

        /// <summary>
        /// Gets or sets the major revision.
        /// </summary>
        public virtual int MajorRevision
        {
            get
            {
                // Unlike MinorRevision, this goes through GetTypeDef, so it loads or reloads the
                // definition as needed, and writes are not blocked in program mode.
                ITypeDefinition4 typeDef = GetTypeDef();
                return typeDef.MajorRevision;
            }
            set
            {
                ITypeDefinition4 typeDef = GetTypeDef();
                typeDef.MajorRevision = value;
            }
        }

        /// <summary>
        /// Returns the number attribute fields.
        /// </summary>
        /// <returns>Number of attribute fields.</returns>
        public virtual int GetAttributeCount()
        {
            string[] fields = null;
            string[] fieldIDs = null;

            GetFields(out fields, out fieldIDs);
            // The count comes from the field IDs; each attribute method calls GetTypeDef, so any
            // of them may reload the definition.
            return fieldIDs.Length;
        }

        /// <summary>
        /// Gets the device definition field name.
        /// </summary>
        /// <param name="attributeIndex">Device definition field index.</param>
        /// <returns>Device definition field display name.</returns>
        public virtual string GetAttributeLabel(int attributeIndex)
        {
            string[] fields = null;
            string[] fieldIDs = null;

            GetFields(out fields, out fieldIDs);
            // An index outside 0 to GetAttributeCount() - 1 throws IndexOutOfRangeException from
            // the array access.
            return (Convert.AppendColonToLabel(fields[attributeIndex]));
        }

        /// <summary>
        /// Gets the cached device definition value for a specific attribute
        /// field.
        /// </summary>
        /// <param name="attributeIndex">Device definition attribute index.</param>
        /// <returns>Device definition choices.</returns>
        public virtual string[] GetAttributeChoices(int attributeIndex)
        {
            string[] fields = null;
            string[] fieldIDs = null;

            GetFields(out fields, out fieldIDs);
            // For the Configured_By field, the "External Means" choice is removed only when the
            // session's ExternalMeans feature flag exists and is false; a missing flag leaves the
            // list as it is. GetAttributeValue and SetAttributeValue use the raw list, so their
            // indices stay aligned with the definition.
            string[] attributeChoices = GetAttributeChoicesRawData(attributeIndex);
            bool externalMeansEnabled;
            if (fieldIDs[attributeIndex] == "Configured_By" && Session13.FeatureFlag.TryGetValue("ExternalMeans", out externalMeansEnabled) && !externalMeansEnabled)
            {
                attributeChoices = attributeChoices.Where(item => item != "External Means").ToArray();
            }
            return attributeChoices;
        }

        /// <summary>
        /// Gets the cached device definition value for a specific attribute
        /// field.
        /// </summary>
        /// <param name="attributeIndex">Device definition attribute index.</param>
        /// <returns>Device definition choices.</returns>
        public virtual string[] GetAttributeChoicesRawData(int attributeIndex)
        {
            string[] fields = null;
            string[] fieldIDs = null;

            GetFields(out fields, out fieldIDs);
            ITypeDefinition4 typeDef = GetTypeDef();

            // Returns the definition's full, unfiltered choice list for the field; the stored
            // Choice index counts positions in this list.
            return typeDef.Choices[fieldIDs[attributeIndex]];
        }

        /// <summary>
        /// Gets the value of an attribute.
        /// </summary>
        /// <param name="attributeIndex">Attribute index.</param>
        public virtual string GetAttributeValue(int attributeIndex)
        {
            string[] fields = null;
            string[] fieldIDs = null;

            GetFields(out fields, out fieldIDs);
            string[] attributeChoices = GetAttributeChoicesRawData(attributeIndex);

            ITypeDefinition4 typeDef = GetTypeDef();
            // The stored choice is an index into the raw choice list. Example: choices A, B, C
            // with index 1 give "B".
            int attributeChoiceIndex = typeDef.Choice[fieldIDs[attributeIndex]];

            return attributeChoices[attributeChoiceIndex];
        }

        /// <summary>
        /// Sets the value of an attribute.
        /// </summary>
        /// <param name="attributeIndex">Attribute index.</param>
        /// <param name="value">Attribute value.</param>
        public virtual void SetAttributeValue(int attributeIndex, string value)
        {
            string[] fields = null;
            string[] fieldIDs = null;
            GetFields(out fields, out fieldIDs);
            // Turns the text back into its position in the raw choice list, stores that index, and
            // then raises DeviceData_Changed through SendEvent. Example: value C among A, B, C
            // stores 2.
            List<string> choicesList = new List<string>(GetAttributeChoicesRawData(attributeIndex));
            int attributeChoiceIndex = choicesList.IndexOf(value);

            ITypeDefinition4 typeDef = GetTypeDef();
            typeDef.Choice[fieldIDs[attributeIndex]] = attributeChoiceIndex;
            SendEvent("DeviceData_Changed");
        }

        /// <summary>
        /// Gets the label for the slot control.
        /// </summary>
        public virtual string SlotLabel { get { return m_slotLabel; } }

        /// <summary>
        /// True if the slot drop down should be displayed.
        /// </summary>
        public virtual bool SlotVisible { get { return m_slotVisible; } }

        /// <summary>
        /// If the slot control is enabled.
        /// </summary>
        public virtual bool SlotControlEnabled
        {
            get
            {
                // Starts enabled and turns off for any blocking condition: safety secured,
                // redundancy secondary, no module, or a module that cannot change slot. A new
                // module is then blocked while the controller is in hard run or unknown mode, and
                // an existing module is blocked unless the controller is offline. A single
                // available address that is already selected also disables it. Reading
                // SlotControlSelectedValue here may write a default address to the device port.
                bool isEnabled = true;
                if (SafetyHelper.IsSafetySecured() ||
                    CommonInformationHelper.IsRedundancyStateSecondary() ||
                    (m_module == null))
                {
                    isEnabled = false;
                }
                else
                {
                    if (m_module.CanChangeSlot)
                    {
                        if (CommonInformationHelper.IsNewModule)
                        {
                            isEnabled = (CommonInformationHelper.IsControllerInHardRunMode ||
                                        CommonInformationHelper.IsControllerInUnknownMode) ? false : isEnabled;
                        }
                        else
                        {
                            isEnabled = ((CommonInformationHelper.LanlerixMode != PSLgxMode.PSLanlerixOfflineMode)) ? false : isEnabled;
                        }
                        if (SlotControlStringsList != null && SlotControlStringsList.Count == 1)
                        {
                            isEnabled = ((SlotControlStringsList[0] == SlotControlSelectedValue)) ? false : isEnabled;
                        }
                    }
                    else
                    {
                        isEnabled = false;
                    }
                }
                return isEnabled;
            }
        }

        /// <summary>
        /// Gets and sets the slot drop down selected item.
        /// </summary>
        public virtual string SlotControlSelectedValue
        {
            get
            {
                // When the device port has no address, or there is no device port, the first
                // available slot address is returned and passed to the setter, which writes it
                // only if a device port exists.
                string address = (m_devicePort != null) ? m_devicePort.Address : string.Empty;
                if (string.IsNullOrEmpty(address))
                {
                    string[] addresses = SlotControlStringsList?.ToArray();
                    if (addresses != null && addresses.Length > 0)
                    {
                        address = addresses[0];
                        //Due to bug 27378982 [Experience: 4069] after mode change from Developer to Advanced,
                        //slot drop down displays incorrect slot value.
                        SlotControlSelectedValue = address; // set the value
                    }
                }
                return address;
            }
            set
            {
                if (m_devicePort != null)
                {
                    m_devicePort.Address = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the slot collection control.
        /// </summary>
        public virtual IList<string> SlotControlStringsList
        {
            get
            {
                // Available addresses come from the upstream bus when it is a chassis, and
                // otherwise from the definition's downstream bus, which may be null; both cases
                // take the connector offset and width from the topology helper.
                if (TopologyHelper.Topology.UpstreamBus.Chassis)
                {
                    //UpstreamBus IS a rack.
                    return TopologyHelper.Topology.UpstreamBus.EnumerateAvailableAddresses(TopologyHelper.Topology.ConnectorOffset, TopologyHelper.Topology.Width);
                }
                else
                {
                    return DownstreamBus?.EnumerateAvailableAddresses(TopologyHelper.Topology.ConnectorOffset, TopologyHelper.Topology.Width);
                }
            }
        }

        #region "Ethernet address"

        /// <summary>
        /// True if the Ethernet address control should be displayed.
        /// </summary>
        public virtual bool EthernetAddressVisible
        {
            get
            {
                // Shown only for an adapter port whose type is exactly "Ethernet", compared
                // case-sensitively; other adapter types, such as the in-cabinet ones, keep it
                // hidden.
                return (m_adapterPort != null && string.Equals("Ethernet", m_adapterPort.Type, StringComparison.Ordinal));
            }
        }

        /// <summary>
        /// Gets the label for the Ethernet address control.
        /// </summary>
        public virtual string EthernetAddressLabel
        {
            get
            {
                if (m_TopologyStringServer != null)
                {
                    // The label is localized by the topology string server and gets a colon
                    // appended; it is empty when no server exists.
                    return Convert.AppendColonToLabel(m_TopologyStringServer.GetString((int)PVEthernetIPDLGStringID.IDS_ETHERNET_ADDRESS_l));
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets and sets the Ethernet address drop down list.
        /// </summary>
        public virtual string EthernetAddressSelectedType { get; set; } = string.Empty;

        #endregion

        /// <summary>
        /// Applies the validation and applying of devive definetion made.
        /// </summary>
        /// <remarks>
        /// The logic of this method is basing in C&PS DSType::ApplyDeviceDefinition
        /// </remarks>
        /// <returns>True if the device type definition was applied. False if not.</returns>
        [Obsolete("ApplyTypeDefinition is deprecated, please use ApplyTypeDefinitionWithResult instead.")]
        public virtual async Task<bool> ApplyTypeDefinition()
        {
            // Only DEVICE_TYPE_CANCEL maps to false, so NO_CHANGE and DEVICE_TYPE_NO_CHANGE both
            // report true.
            bool actionResult = true;
            string result = await ApplyTypeDefinitionWithResult().ConfigureAwait(true);
            if (result == "DEVICE_TYPE_CANCEL")
            {
                actionResult = false;
            }
            return actionResult;
        }

        /// <summary>
        /// Incorporate the number of sessions opened on the view.
        /// </summary>
        public virtual void OnOpenDeviceDefinition()
        {
            // Never decremented here; ApplyTypeDefinitionWithResult compares it with 1 to
            // recognise the first opening of the view.
            m_viewOpenedCount += 1;
        }

        /// <summary>
        /// Applies the whole definition to the module, resets the session, and logs the user name
        /// before the apply, after it and after the reset. Does nothing without a definition or a
        /// module. The keying cache is cleared under its lock so the next read rebuilds it from the
        /// module.
        /// </summary>
        private void ApplyTypeDefWithReset()
        {
            if (m_typeDef != null && m_module != null)
            {
                string oldUserName = m_typeDef.UserName;

                m_module.ApplyTypeDefinition((ITypeDefinition)m_typeDef);

                //Reset type def after apply
                string afterApply = m_module.UserName;
                Session.Reset();
                //Reload type def after reset
                string afterReset = m_module.UserName;
                logger.Info("UserName: Before apply: " + oldUserName + " After apply: " + afterApply + " After reset: " + afterReset);

                lock (m_electronicKeying_lock)
                {
                    //Clean electronic keying for reload
                    m_electronicKeyingList = null;
                }
            }
        }

        /// <summary>
        /// Applies the validation and applying of devive definetion made.
        /// </summary>
        /// <remarks>
        /// The logic of this method is basing in C&PS DSType::ApplyDeviceDefinition
        /// </remarks>
        /// <returns>True if the device type definition was applied. False if not.</returns>
        public virtual async Task<string> ApplyTypeDefinitionWithResult()
        {
            // Result strings: NO_CHANGE when nothing is loaded or nothing changed;
            // DEVICE_TYPE_CHANGED after a full apply; DEVICE_TYPE_CANCEL when the user declines or
            // a COM error arises during validation or apply; DEVICE_TYPE_NO_CHANGE when no prompt
            // is needed and only the basic fields are copied to the module.
            string actionResult = string.Empty;

            if (m_typeDef != null && m_typeDef.IsDeviceDefinitionChanged && m_module != null)
            {
                if (m_typeDef.DeviceDefinitionPrompt)
                {
                    // A new module on its first view opening is applied directly without asking;
                    // every other case that needs a prompt goes through the Yes/Cancel dialog.
                    if (m_viewOpenedCount == 1 && m_module.NewModule)
                    {
                        ApplyTypeDefWithReset();
                        actionResult = "DEVICE_TYPE_CHANGED";
                        SendEvent("DeviceData_Changed_AfterSet");
                    }
                    else
                    {
                        PopupMessageBaseRequest request = new RequestYesCancel(this.Session.SessionId, "dialog.applyChanges", "dialog.applyChangesText", "warn", "PVModDefDlg2::helpID_403431");
                        var userResult = await Session.SendDialogRequest(request).ConfigureAwait(false);
                        logger.Debug("User action: " + userResult.Action);

                        // Only action "1" proceeds; any other action cancels without calling the
                        // apply.
                        if (userResult.Action == "1")
                        {
                            try
                            {
                                // Validation runs before the apply. A COMException from either
                                // step is shown in an error dialog and becomes DEVICE_TYPE_CANCEL.
                                if (m_validateModuleDefinition != null)
                                {
                                    m_validateModuleDefinition.Validate(m_typeDef);
                                }
                                ApplyTypeDefWithReset();
                                actionResult = "DEVICE_TYPE_CHANGED";
                                SendEvent("DeviceData_Changed_AfterSet");
                                // Only this confirmed path marks the type definition dirty; the
                                // direct new-module path does not.
                                CommonInformationHelper.TypeDefinitionIsDirty = true;
                            }
                            catch (COMException comEx)
                            {
                                await MessagesSupport.ShowOkMessage(this.Session, "dialog.executionFailed", comEx.Message, "error", HelpFile.GetFullHelpId(comEx)).ConfigureAwait(true);

                                actionResult = "DEVICE_TYPE_CANCEL";
                            }
                        }
                        else
                        {
                            actionResult = "DEVICE_TYPE_CANCEL";
                        }
                    }
                }
                else
                {
                    // Copies name, description, minor revision, keying, chassis size and port
                    // addresses, each only if marked changed, straight to the module without
                    // applying the whole definition.
                    ApplyBasicDefinitionChanged();

                    //Bring back the click control before going into device property event
                    _ = Task.Run(() =>
                     {
                         System.Threading.Thread.Sleep(DATA_CHANGED_DELAY);
                         SendEvent("Data_Changed");
                     });

                    actionResult = "DEVICE_TYPE_NO_CHANGE";
                }
            }
            else
            {
                actionResult = "NO_CHANGE";
            }
            return actionResult;
        }

        /// <summary>
        /// Reset device definition by device and safety control access.
        /// The effect of this method is not same with ResetTypeDefinition().
        /// </summary>
        public virtual void LoadDeviceType()
        {
            // Always reinitializes, unlike the parameterless ResetTypeDefinition, which skips
            // initialization for some catalog numbers.
            ResetTypeDefinition(true);
        }

        /// <summary>
        /// Reset (reload) device definition.
        /// </summary>
        public virtual void ResetTypeDefinition()
        {
            // When the catalog number contains "5015", the definition is fetched with initialize
            // set to false: device definition mode, major revision and Ethernet address are not
            // reset, but the keying cache is still cleared.
            ResetTypeDefinition(!AOPHelper.Module5.CatalogNumber.Contains("5015"));
        }

        /// <summary>
        /// Reloads the type definition.
        /// </summary>
        private void ResetTypeDefinition(bool initialize)
        {
            // Replaces m_typeDef with a fresh definition from the module; does nothing without a
            // module and throws if the module returns no ITypeDefinition4. The series map and
            // series list caches are not cleared here, so they keep their earlier content until
            // Reset.
            if (m_module != null)
            {
                ITypeDefinition typeDef;
                m_module.TypeDefinitionInterface2(initialize, true, out typeDef);
                m_typeDef = typeDef as ITypeDefinition4;
                if (m_typeDef == null)
                {
                    throw new PRIVADORInvalidOperationException("Type definition is null!");
                }

                //Reapply an device definition mode
                if (initialize)
                {
                    m_typeDef.DeviceDefinitionMode = true;
                    // With initialize set, the major revision is realigned with the current
                    // series, and the ports and address type are picked again from the new
                    // definition.
                    UpdateMajorRev(CurrentSeries);
                    InitializeEthernetAddress(m_typeDef);
                }

                lock (m_electronicKeying_lock)
                {
                    //Clean electronic keying for reload
                    m_electronicKeyingList = null;
                }
            }
        }

        /// <summary>
        /// Reads parallel revision and series arrays from the type definition, sorts them by series
        /// and then by revision, pairs them through Convert.DropdownListFromArrays, and keeps each
        /// entry whose revision is not 0. Example: series B, A, A with revisions 3, 2, 1 sort to
        /// A:1, A:2, B:3. Each entry's first value becomes the major revision and its second the
        /// series. Stays null until a definition exists, and is then cached under the lock until
        /// Reset.
        /// </summary>
        private List<SeriesInfo> SeriesInfosList
        {
            get
            {
                lock (m_seriesMapLock)
                {
                    if ((m_seriesMap == null) && (m_typeDef != null))
                    {
                        int[] revsList = null;
                        string[] seriesList = null;
                        m_typeDef.GetSeries(ref revsList, ref seriesList);
                        if (revsList != null && seriesList != null)
                        {
                            // The index permutation sorts both arrays together, so each series
                            // stays paired with its revision.
                            int[] order = Enumerable.Range(0, revsList.Length).OrderBy(i => seriesList[i]).ThenBy(i => revsList[i]).ToArray();
                            revsList = order.Select(i => revsList[i]).ToArray();
                            seriesList = order.Select(i => seriesList[i]).ToArray();
                            object[] dropdown = Convert.DropdownListFromArrays(seriesList, revsList);
                            if (dropdown != null)
                            {
                                m_seriesMap = new List<SeriesInfo>();
                                for (int i = 0; i < dropdown.Length; i++)
                                {
                                    if (revsList[i] != 0)
                                    {
                                        m_seriesMap.Add(new SeriesInfo { MajorRevision = (int)((Dictionary<string, object>)dropdown[i]).ElementAt(0).Value, Series = (string)((Dictionary<string, object>)dropdown[i]).ElementAt(1).Value });
                                    }
                                }
                            }
                        }
                    }
                    return m_seriesMap;
                }
            }
        }

        /// <summary>
        /// Device enabled.
        /// </summary>
        public virtual bool EthernetAddressEnabled
        {
            get
            {
                // Editable for a new module or when the controller is offline, and only if the
                // common default enable state also allows it.
                return (CommonInformationHelper.IsNewModule || !CommonInformationHelper.IsControllerOnline) && CommonInformationHelper.DefaultEnableState();
            }
        }

        /// <summary>
        /// User description enable state.
        /// To properly enable/disable this control, call OnValidate() when safety/device/condition state changes.
        /// </summary>
        public virtual bool DescriptionEnabled
        {
            get
            {
                // Both locals hold negated states: isRedundancyState is true when the module is
                // not redundancy secondary, and isSafetySecured is true when safety is not
                // secured. All three conditions must hold, and a missing module counts as not
                // changeable.
                bool isRedundancyState = !CommonInformationHelper.IsRedundancyStateSecondary();
                bool isSafetySecured = !SafetyHelper.IsSafetySecured();
                bool canChangeUserDescription = m_module?.CanChangeDescription ?? false;
                return isRedundancyState && isSafetySecured && canChangeUserDescription;
            }
        }

        /// <summary>
        /// Device name enable state.
        /// To properly enable/disable this control, call OnValidate() when safety/device/condition state changes.
        /// </summary>
        public virtual bool UserNameEnabled
        {
            get
            {
                // Besides returning the enable state, this getter updates the values GetTypeDef
                // compares against. Outside program mode it records the current mode, and when
                // safety is not secured it clears the previous secured flag, so the next
                // GetTypeDef sees a fresh entry into program mode or secured safety and reloads.
                bool defaultState = CommonInformationHelper.DefaultEnableState();
                bool canChangeUserName = m_module?.CanChangeUserName ?? false;

                //Production code, do NOT remove
                PSLgxMode PSModuleLgxMode = CommonInformationHelper.LanlerixMode;
                if (PSModuleLgxMode != PSLgxMode.PSLanlerixProgramMode)
                {
                    m_previousMode = PSModuleLgxMode;
                }
                if (!SafetyHelper.IsSafetySecured())
                {
                    m_previousSafetySecured = false;
                }
                return defaultState && canChangeUserName;
            }
        }

        /// <summary>
        /// Device name (user name) required for IP mapped modules.
        /// </summary>
        public virtual bool UserNameRequired
        {
            get
            {
                // Passing null makes GetDeviceNameRequired fall back to its adapter-port rule.
                return GetDeviceNameRequired(null);
            }
        }

        /// <summary>
        /// GatewayHelper.GetDeviceNameRequired using in native bridging.
        /// </summary>
        /// <param name="isDeviceNameRequired">Is device name required.</param>
        /// <returns>Device name required.</returns>
        public virtual bool GetDeviceNameRequired(bool? isDeviceNameRequired)
        {
            // For host RAIDER the name is always required. Otherwise an explicit value from the
            // caller wins, and with none the name is required only when the adapter port type is
            // exactly Ethernet or HART.
            if (!string.Equals("RAIDER", Session.HostId, StringComparison.Ordinal))
            {
                if (isDeviceNameRequired == null)
                {
                    return ((m_adapterPort != null) && (string.Equals("Ethernet", m_adapterPort.Type, StringComparison.Ordinal) ||
                                                        string.Equals("HART", m_adapterPort.Type, StringComparison.Ordinal)));
                }
                else
                {
                    return (bool)isDeviceNameRequired;
                }
            }
            return true;
        }

        /// <summary>
        /// Module family enable state.
        /// To properly enable/disable this control, call OnValidate() when safety/device/condition state changes.
        /// </summary>
        public virtual bool SeriesEnabled
        {
            get
            {
                // States 1 and 2 enable the control, while 0 and any other value disable it;
                // SeriesList must also hold at least one series.
                bool enabled = false;
                switch (DeviceAttributesChangeable)
                {
                    case 0:
                        //New module in HARD-RUN
                        enabled = false;
                        break;
                    case 1:
                        enabled = true;
                        break;
                    case 2:
                        enabled = true;
                        break;
                    default:
                        enabled = false;
                        break;
                }
                return SeriesIsSupported && enabled;
            }
        }

        /// <summary>
        /// Module family enable state.
        /// To properly enable/disable this control, call OnValidate() when safety/device/condition state changes.
        /// </summary>
        public virtual bool SeriesIsSupported
        {
            get
            {
                // Reading SeriesList builds and caches it on first use.
                return (SeriesList.Count > 0);
            }
        }

        /// <summary>
        /// Major revision number of module.
        /// To properly enable/disable this control, call OnValidate() when safety/device/condition state changes.
        /// </summary>
        public virtual bool MajorRevisionDisabled
        {
            get
            {
                // update enabled.
                bool enabled = false;

                // Inverted sense: returns true, meaning disabled, for state 0 or an unknown state,
                // and false for states 1 and 2; unknown states are also logged.
                switch (DeviceAttributesChangeable)
                {
                    case 0:
                        //New module in HARD-RUN
                        enabled = false;
                        break;
                    case 1:
                        enabled = true;
                        break;
                    case 2:
                        //Module connected.
                        enabled = true;
                        break;
                    default:
                        logger.Error("Undefined state.");
                        break;
                }

                return !enabled;
            }
        }

        /// <summary>
        /// Indicates if the MinorRevision control is disabled/read-only.
        /// To properly enable/disable this control, call OnValidate() when safety/device/condition state changes.
        /// </summary>
        public virtual bool MinorRevisionDisabled
        {
            get
            {
                // Disabled whenever keying is eMatchingDevice; otherwise it follows the
                // definition's CanChangeMinorRevision, and a missing definition also means
                // disabled.
                if (m_typeDef?.KeyingID == KeyingID.eMatchingDevice)
                {
                    return true;
                }

                return !(m_typeDef?.CanChangeMinorRevision ?? false);
            }
        }

        /// <summary>
        /// The device attribute controls are enabled.
        /// To properly enable/disable this control, call OnValidate() when safety/device/condition state changes.
        /// </summary>
        public virtual bool DeviceAttributesEnabled { get { return DeviceAttributesChangeable == 1; } }

        /// <summary>
        ///  To evaluate if device attributes changeable.
        /// </summary>
        /// <returns>Integer indicates device attribute changeable, 0:Disable, 1:Enable, 2:Not care</returns>
        private int DeviceAttributesChangeable
        {
            get
            {
                //Redundancy secondary.
                //PFE with AOP Safety Lock in "Secured"
                if (CommonInformationHelper.IsRedundancyStateSecondary() || SafetyHelper.IsSafetySecured())
                {
                    return 0;
                }

                return LanlerixAllowsDeviceDefinitionChanges;
            }
        }

        /// <summary>
        /// Offline always gives 1. Online, hard run or unknown mode gives 0; otherwise a new module
        /// gives 1 and an existing module takes its value from CanChangeModDefOnline. Expected COM,
        /// cast, null or argument failures leave 0, which disables the controls.
        /// </summary>
        private int LanlerixAllowsDeviceDefinitionChanges
        {
            get
            {
                int eStatus = 0;
                try
                {
                    if (CommonInformationHelper.IsControllerOnline)
                    {
                        if ((m_module != null && m_module.NewModule))
                        {
                            //Don't allow attribute changes to be made if this is a new module and the controller is in HARD-RUN.
                            if (!(CommonInformationHelper.IsControllerInHardRunMode || CommonInformationHelper.IsControllerInUnknownMode))
                            {
                                eStatus = 1;
                            }
                        }
                        else
                        {
                            //Not in HARD-Run state
                            if (!(CommonInformationHelper.IsControllerInHardRunMode || CommonInformationHelper.IsControllerInUnknownMode))
                            {
                                eStatus = CanChangeModDefOnline;
                            }
                        }
                    }
                    else
                    {
                        //If Module defn is offline, no need to check CanChangeModDef
                        eStatus = 1;
                    }
                }
                catch (Exception e) when (e is ArgumentNullException || e is NullReferenceException || e is COMException || e is InvalidCastException)
                {
                    logger.Error(e.Message, e);
                }
                catch (Exception e)
                {
                    logger.Fatal(e.Message, e);
                    throw;
                }
                return eStatus;
            }
        }

        /// <summary>
        /// CanChangeModDefOnline.
        /// </summary>
        private int CanChangeModDefOnline
        {
            get
            {
                // Stays 0 when there is no module or the query fails with an expected exception.
                int eStatus = 0;
                if (m_module != null)
                {
                    try
                    {
                        eStatus = ModuleRedefToInt(m_module.CanChangeModDefOnline);
                    }
                    catch (Exception e) when (e is NullReferenceException || e is COMException || e is InvalidCastException)
                    {
                        logger.Error(e.Message, e);
                    }
                    catch (Exception e)
                    {
                        logger.Fatal(e.Message, e);
                        throw;
                    }
                }
                return eStatus;
            }
        }

        /// <summary>
        /// Maps the module's redefinition permission to the state codes used above: ApplyNow gives
        /// 0, ApplyDontAsk gives 1 and DoNotAllow gives 2; an unknown value is logged and gives 0.
        /// </summary>
        private static int ModuleRedefToInt(AllowModuleRedefinition moduleRedef)
        {
            int eStatus = 0;
            switch (moduleRedef)
            {
                case AllowModuleRedefinition.eAllowModuleRedefinitionApplyNow:
                    eStatus = 0;
                    break;
                case AllowModuleRedefinition.eAllowModuleRedefinitionApplyDontAsk:
                    eStatus = 1;
                    break;
                case AllowModuleRedefinition.eDoNotAllowModuleRedefinition:
                    eStatus = 2;
                    break;
                default:
                    logger.Error("Unknown value: " + moduleRedef.ToString());
                    break;
            }
            return eStatus;
        }

        /// <summary>
        /// Occurs when OnValidate async method throw exception.
        /// </summary>
        /// <param name="invalidMemberName">The name of invalid member.</param>
        /// <param name="exception">An exception occurred.</param>
        /// <returns>Task, True if there is error display is required to smooth native bridging.</returns>
        protected override async Task<bool> OnValidateOrApplyError(string invalidMemberName, Exception exception)
        {
            // Returns true only for adapter modules when the failing member is UserName,
            // CanChangeUserName or BusAddress. In those cases a warning dialog is shown here,
            // titled for a new module or for a property change.
            bool forwardErrorDisplay = false;

            //Set forwardErrorDisplay to true to forward error display item to native areas
            //so not display for twice
            if (CommonInformationHelper.IsAdapter)
            {
                switch (invalidMemberName)
                {
                    case "UserName":
                    case "CanChangeUserName":
                    case "BusAddress":
                        PopupMessageBaseRequest request = new RequestOk(this.Session.SessionId, CommonInformationHelper.IsNewModule ? "dialog.newModuleFailed" : "dialog.modifyPropertiesFailed", exception?.Message, "warn", HelpFile.GetFullHelpId(exception));
                        await this.Session.SendDialogRequest(request).ConfigureAwait(true);
                        forwardErrorDisplay = true;
                        break;
                }
            }
            return forwardErrorDisplay;
        }

        /// <summary>
        /// Occurs after OnApply method executed.
        /// </summary>
        protected override void OnPostApply()
        {
            // After each apply the definition is reloaded, following the catalog-number rule of
            // the parameterless ResetTypeDefinition.
            ResetTypeDefinition();
        }

        /// <summary>
        /// Guards Dispose so references are released only once; base.Dispose is still called on
        /// every call.
        /// </summary>
        private bool DisposedValue { get; set; } = false;

        /// <summary>
        /// Protected implementation of Dispose pattern.
        /// </summary>
        /// <param name="disposing">Indicates if this object should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");
            if (!DisposedValue)
            {
                m_TopologyStringServer = null;
                m_electronicKeyingStringServer = null;
                m_typeDef = null;
                m_module = null;
                m_adapterPort = null;
                m_devicePort = null;
                m_validateModuleDefinition = null;

                DisposedValue = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is to verify if Slot dropdown list is applicable for the device.
        /// </summary>
        /// <returns>true if supported, else false</returns>
        public bool SlotSupported()
        {
            // Slots are unsupported only when the definition has a Redundant field, the module
            // role is master, and that field's choice equals StandbyModuleChoice; the scan stops
            // at the first Redundant field, and in every other case slots are supported.
            bool returnResult = true;
            string[] fields = null;
            string[] fieldIDs = null;

            GetFields(out fields, out fieldIDs);
            for (int attributeIndex = 0; attributeIndex < fieldIDs.Length; attributeIndex++)
            {
                //fieldIDs[attributeIndex] contains identifier for field like Redundant
                if (fieldIDs[attributeIndex] == "Redundant" && AOPHelper.Module5.ModuleRole == ModuleServicesInterfaces.ModuleRole.eMasterModule)
                {
                    returnResult = !(GetTypeDef().get_Choice(fieldIDs[attributeIndex]) == StandbyModuleChoice);
                    break;
                }
            }
            return returnResult;
        }

        /// <summary>
        /// This method returns true if Slot dropdown is to be made visible to the user
        /// </summary>
        /// <returns></returns>
        public bool IsSlotVisible()
        {
            // Needs both the redundancy check and the slot visibility that GetSlotInfo set during
            // Init.
            return (SlotSupported() && SlotVisible);
        }

        /// <summary>
        /// This method returns true if Redundancy dropdown is to be made visible to the user
        /// </summary>
        /// <returns></returns>
        public bool IsRedundantSlotVisible()
        {
            // Depends only on SlotSupported, so it is never true at the same time as
            // IsSlotVisible.
            return (!SlotSupported());
        }

        /// <summary>
        /// This method ensures that the modified content or changes are applied to the boot file(Boot.gal)
        /// </summary>
        private void ApplyBasicDefinitionChanged()
        {
            // Copies each field the definition marks as changed to the module. Name, description,
            // minor revision and keying go through AOPHelper.Module5, then chassis size for
            // adapters, then the upstream port address and NAT address. Last comes the first
            // downstream port's address, unless that port is GuardLink. The definition must be
            // loaded; ApplyTypeDefinitionWithResult checks this before calling.
            ITopology2 topology = m_module as ITopology2;

            //From CandPS: DSType::BasicDefinitionChanged()
            if (m_typeDef.UserNameChanged)
            {
                AOPHelper.Module5.UserName = m_typeDef.UserName;
            }
            if (m_typeDef.UserDescriptionChanged)
            {
                AOPHelper.Module5.UserDescription = m_typeDef.UserDescription;
            }
            if (m_typeDef.MinorRevisionChanged)
            {
                AOPHelper.Module5.MinorRevision = m_typeDef.MinorRevision;
            }
            if (m_typeDef.KeyingIDChanged)
            {
                AOPHelper.Module5.KeyingID = m_typeDef.KeyingID;
            }

            // ChassisSize reads the size from the definition's downstream bus, so the module's
            // downstream bus receives the edited value.
            if (CommonInformationHelper.IsAdapter && DownstreamBus != null && (DownstreamBus as IPSBus4).SizeChanged)
            {
                topology.DownstreamBus.Size = ChassisSize;
            }

            // A failure while copying upstream port values is logged and skipped, and the
            // downstream port step still runs.
            try
            {
                IPort8 upstreamPort = m_typeDef.GetCachedUpstreamPort() as IPort8;
                if (upstreamPort != null)
                {
                    if (upstreamPort.AddressChanged)
                    {
                        topology.UpstreamPort.Address = upstreamPort.Address;
                    }
                    if (upstreamPort.NATAddressChanged)
                    {
                        (topology.UpstreamPort as IPort8).NATAddress = upstreamPort.NATAddress;
                    }
                }
            }
            catch (Exception e) when (e is OverflowException || e is ArgumentException || e is NullReferenceException || e is COMException || e is InvalidCastException)
            {
                logger.Error(e.Message, e);
            }
            catch (Exception e)
            {
                logger.Fatal(e.Message, e);
                throw;
            }

            // Uses the same first-port search as initialization, so the copied address comes from
            // the port that AssignPortsToControls considered.
            IPort8 downstreamPort = FindFirstDownstreamPort(m_typeDef) as IPort8;
            if (downstreamPort != null && downstreamPort.Type != "GuardLink" && downstreamPort.AddressChanged)
            {
                topology.DownstreamPort.Address = downstreamPort.Address;
            }
        }

        /// <summary>
        /// Get or set NATAddress value.
        /// </summary>
        public virtual string NATAddress
        {
            get
            {
                try
                {
                    // Any failure, including a missing adapter port, is wrapped in
                    // PRIVADORInvalidOperationException with the original exception as the inner
                    // one.
                    return m_adapterPort.NATAddress;
                }
                catch (Exception ex)
                {
                    throw new PRIVADORInvalidOperationException("Get NATAddres failed.", ex);
                }
            }
            set
            {
                try
                {
                    m_adapterPort.NATAddress = value;
                }
                catch (Exception ex)
                {
                    throw new PRIVADORInvalidOperationException("Set NATAddress " + value + " failed.", ex);
                }
            }
        }

        /// <summary>
        /// Get or set IsNATCheckboxEnable.
        /// </summary>
        public virtual bool IsNATCheckboxEnable
        {
            get
            {
                try {
                    // The checkbox state is recomputed from the adapter port on every read: a
                    // non-empty NAT address means checked.
                    if (!string.IsNullOrEmpty(m_adapterPort.NATAddress))
                    {
                        m_isNATEnable = true;
                    }
                    else
                    {
                        m_isNATEnable = false;
                    }
                } catch (Exception ex) {
                    throw new PRIVADORInvalidOperationException("Get IsNATCheckboxEnable failed.", ex);
                }
                return m_isNATEnable;
            }
            set
            {
                try
                {
                    // Checking only sets the flag, and the next read recomputes it from the
                    // address, so it reads back false until a NAT address is stored; unchecking
                    // clears the port's NAT address to null.
                    if (value)
                    {
                       m_isNATEnable = true;
                    }
                    else
                    {
                       m_isNATEnable = false;
                       m_adapterPort.NATAddress = null;
                    }
                }
                catch (Exception ex)
                {
                    throw new PRIVADORInvalidOperationException("Set IsNATCheckboxEnable failed.", ex);
                }
            }
        }

        /// <summary>
        /// Device enabled.
        /// </summary>
        public virtual bool IsNATDisableOnOnline
        {
            get
            {
                // Same rule as EthernetAddressEnabled: editable for a new module or an offline
                // controller, subject to the default enable state.
                return (CommonInformationHelper.IsNewModule || !CommonInformationHelper.IsControllerOnline) && CommonInformationHelper.DefaultEnableState();
            }
        }
    }
}

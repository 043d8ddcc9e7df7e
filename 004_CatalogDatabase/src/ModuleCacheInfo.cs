/*
 * Keeps the per-device facts the catalog reads often: a port-number-to-port-type map, composite
 * ports, production and safety flags, catalog number, series per major revision, version limits,
 * installer data and free-form string properties. EDSAdapter builds one per exported device
 * through CatalogDatabaseUtility.BuildCacheInfo, marks it as an EDS module and stores it in the
 * shared ModulesInDB dictionary. It later reads the entry's first port type when it creates a
 * device adapter. Lookups that cannot find a port or extended property throw
 * CatalogDatabaseException with text from the ResourceManager passed in, while a missing series
 * yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Resources;


namespace CatalogDatabase
{
    
    /// <summary>
    /// 
    /// This class helps the runtime catalog cache only what properties and information it needs
    /// for the purpose of efficiency. The point of the database either can not store 
    /// or is really slow in retrieving information like these. In this way we can store what the
    /// database can't hold very effeciently.
    /// 
    /// </summary>
    public class ModuleCacheInfo
    {
        #region Member Variables
        /// <summary>
        /// Maps port number to port type. Each number holds only one type, and an EDS module can
        /// answer for any port through the entry at 99.
        /// </summary>
        private Dictionary<long, string> m_PortTypes;
        /// <summary>
        /// Port numbers flagged as composite; membership is the only state kept.
        /// </summary>
        private HashSet<long> m_CompositePorts;
        private bool m_CanProduceFromBuffer;
        private bool m_CanProduceFromTag;
        private bool m_CanProduceFromSafetyTag;
        private bool m_IsSafetyOnly;
        /// <summary>
        /// Set by EDSAdapter for modules loaded from EDS data; it turns on the port-99 fallback in
        /// GetPortType.
        /// </summary>
        private bool m_IsEDSModule;
        // This is a string key value pair for expansion and backward compatibility. If the 
        // generic device adapter needs a property it can't already get from the ModuleCacheInfo 
        // it can store it here and turn it into a string to add here.
        // This will take more effort for each new property but it will make it so the catalog 
        // database cache schema stays the same for the most part.
        private Dictionary<string, string> m_ExtendedProperties;

        // CatalogNumbers are not unique like they used to be in the DralaTia 500 catalog. Catalog
        // Numbers are supposed to be unique but there are cases where different exclusive devices
        // might have the same catalog number. It is more of a series than catalog number.
        private string m_CatalogNumber;

        // The m_Series member has to be different than a simple string. For Star Topology
        // we need to have a Series for a device depend upon the Major Revision. What this
        // means is that we need to have a Series member as a dictionary where we can hold
        // different series values for different major revisions.
        private Dictionary<byte, string> m_SeriesDict;

        //
        // Device Support Version information
        //

		private int m_MaxLanlerixVersion;
		private int m_MinLanlerixVersion;
		private int m_MinAOPVersion; 
        private string m_ProfileStyle;
        
        //
        // MSI Information
        //
        private string m_MsiUpgradeCode;
        private string m_MsiFeatureName;

        //
        // ICE2 Support Version information
        //
        private int m_MaxICE2Version;
        /// <summary>
        /// Both ICE2 limits start at -1 in the constructor, while the Lanlerix and AOP limits start at
        /// the default 0.
        /// </summary>
        private int m_MinICE2Version;

        //
        // Electronic Key MajorRev/MinorRev Adjustment information
        // 
        private sbyte m_ElectronicKeyMajRevAdjustment;
        /// <summary>
        /// Signed, so an adjustment can lower or raise a revision; both start at zero.
        /// </summary>
        private sbyte m_ElectronicKeyMinRevAdjustment;
        #endregion

        /// <summary>
        /// All collections are created here, so no accessor has to test for null.
        /// </summary>
        public ModuleCacheInfo()
        {
            m_PortTypes = new Dictionary<long, string>();
            m_CompositePorts = new HashSet<long>();
            m_SeriesDict = new Dictionary<byte, string>();
            m_ExtendedProperties = new Dictionary<string, string>();
            m_MaxICE2Version = -1;
            m_MinICE2Version = -1;
            m_ElectronicKeyMajRevAdjustment = 0;
            m_ElectronicKeyMinRevAdjustment = 0;
        }
        #region Port methods

        /// <summary>
        /// Keys are copied in the dictionary's enumeration order. GetPortTypes walks the value
        /// collection of the same dictionary, whose order matches the keys, so index i of both
        /// arrays describes the same port as long as nothing changes in between.
        /// </summary>
        public long[] GetPortNumbers(ResourceManager locRM)
        {
            long[] portNumbers = new long[m_PortTypes.Count];

            Dictionary<long, string>.KeyCollection.Enumerator enumerator = m_PortTypes.Keys.GetEnumerator();

            for (int i = 0; i < m_PortTypes.Count; i++)
            {
                enumerator.MoveNext();
                portNumbers.SetValue(enumerator.Current, i);
            }
            return portNumbers;
        }

        /// <summary>
        /// Values come out in the same order GetPortNumbers uses for the keys.
        /// </summary>
        public string[] GetPortTypes(ResourceManager locRM)
        {
            string[] portTypes = new string[m_PortTypes.Count];

            Dictionary<long, string>.ValueCollection.Enumerator enumerator = m_PortTypes.Values.GetEnumerator();

            for (int i = 0; i < m_PortTypes.Count; i++)
            {
                enumerator.MoveNext();
                portTypes.SetValue(enumerator.Current, i);
            }
            return portTypes;
        }

        /// <summary>
        /// The exact port is tried first. For an EDS module, a missing port falls back on port 99;
        /// otherwise the call throws. E.g. an EDS module holding only 99 "Ethernet" returns
        /// "Ethernet" for port 2, while the same entry without the EDS flag throws PORT_NOT_FOUND.
        /// </summary>
        public string GetPortType(long portNumber, ResourceManager locRM)
        {
            string portType = string.Empty;
            if (m_PortTypes.TryGetValue(portNumber, out portType))
            {
                return portType;
            }
            else if (m_IsEDSModule && m_PortTypes.TryGetValue(99L, out portType))
            {
                return portType;
            }
            else
            {
                throw new CatalogDatabaseException(locRM.GetString("PORT_NOT_FOUND"), CatalogDatabaseHRESULT.E_PORT_NOT_FOUND);
            }
        }
		
		/// <summary>
		/// Returns the value of whichever entry the dictionary enumerates first and throws when
		/// there are none; EDSAdapter passes this value to every device adapter it creates.
		/// </summary>
		public string GetFirstPortType(ResourceManager locRM)
		{
			if (m_PortTypes.Count == 0) throw new CatalogDatabaseException(locRM.GetString("PORT_NOT_FOUND"), CatalogDatabaseHRESULT.E_PORT_NOT_FOUND);

            Dictionary<long, string>.Enumerator Enumerator = m_PortTypes.GetEnumerator();
            Enumerator.MoveNext();
            return Enumerator.Current.Value;
		}

        /// <summary>
        /// Adding a new number always succeeds, and repeating the same type for a number is
        /// accepted silently. A different type throws: e.g. with port 1 already "Ethernet", setting
        /// "DeviceNet" fails.
        /// </summary>
        public void SetPortType(long portNumber, string portType, ResourceManager locRM)
        {
            string existingPortType;

            if (!m_PortTypes.TryGetValue(portNumber, out existingPortType))
            {
                m_PortTypes.Add(portNumber, portType);
                return;
            }
            
            // if the port type is the same as the existing port type.  That's OK, just return.
            if (existingPortType.CompareTo(portType) != 0)
                throw new CatalogDatabaseException(locRM.GetString("PORT_NUMBER_HAS_PORT_TYPE_ALREADY"), CatalogDatabaseHRESULT.E_PORT_NUMBER_HAS_PORT_TYPE_ALREADY);
        }

        /// <summary>
        /// An unknown port number is ignored.
        /// </summary>
        public void RemovePortType(long portNumber)
        {
            if (m_PortTypes.ContainsKey(portNumber))
                m_PortTypes.Remove(portNumber);
        }

        /// <summary>
        /// An unknown port simply returns false, never an exception.
        /// </summary>
        public bool IsCompositePort(long portNumber, ResourceManager locRM)
        {
            return m_CompositePorts.Contains(portNumber);
        }

        /// <summary>
        /// Adding a port twice leaves a single entry.
        /// </summary>
        public void AddCompositePort(long portNumber, ResourceManager locRM)
        {
            if (m_CompositePorts.Contains(portNumber) == false)
            {
                m_CompositePorts.Add(portNumber);
            }
        }

        #endregion

        #region Property Accessors

        public bool CanProduceFromBuffer
        {
            get { return m_CanProduceFromBuffer; }
            set { m_CanProduceFromBuffer = value; }
        }

        public bool CanProduceFromTag
        {
            get { return m_CanProduceFromTag; }
            set { m_CanProduceFromTag = value; }
        }

        public bool CanProduceFromSafetyTag
        {
            get { return m_CanProduceFromSafetyTag; }
            set { m_CanProduceFromSafetyTag = value; }
        }
        
        public sbyte ElectronicKeyMajRevAdjustment
        {
            get { return m_ElectronicKeyMajRevAdjustment; }
            set { m_ElectronicKeyMajRevAdjustment = value; }
        }
        
        public sbyte ElectronicKeyMinRevAdjustment
        {
            get { return m_ElectronicKeyMinRevAdjustment; }
            set { m_ElectronicKeyMinRevAdjustment = value; }
        }
        
        public bool IsSafetyOnly
        {
            get { return m_IsSafetyOnly; }
            set { m_IsSafetyOnly = value; }
        }

        public bool EDSModule
        {
            get { return m_IsEDSModule; }
            set { m_IsEDSModule = value; }
        }

        /// <summary>
        /// A missing key throws instead of returning null, so callers must know the key was stored.
        /// </summary>
        public string GetExtendedProperty(string key, ResourceManager locRM)
        {
            string property;

            if (!m_ExtendedProperties.TryGetValue(key, out property))
            {
                throw new CatalogDatabaseException(locRM.GetString("EXTENDED_PROPERTY_NOT_FOUND"), CatalogDatabaseHRESULT.E_EXTENDED_PROPERTY_NOT_FOUND);
            }

            return property;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when the key already exists, so each key can be
        /// set only once.
        /// </summary>
        public void SetExtendedProperty(string key, string value)
        {
            m_ExtendedProperties.Add(key, value);
        }

        public string CatalogNumber
        {
            get { return m_CatalogNumber; }
            set { m_CatalogNumber = value; }
        }

        /// <summary>
        /// A major revision with no stored series yields an empty string.
        /// </summary>
        public string GetSeries(byte majorRev)
        {
            string series;

            if (!m_SeriesDict.TryGetValue(majorRev, out series))
            {
                series = string.Empty;
            }

            return series;
        }

        /// <summary>
        /// The first series stored for a major revision wins; later calls for the same revision are
        /// ignored.
        /// </summary>
        public void SetSeries(byte majorRev, string series)
        {
            if (!m_SeriesDict.ContainsKey(majorRev))
            {
                m_SeriesDict.Add(majorRev, series);
            }
        }

        //
        // Device Support Version
        //
        
		public int MaxLanlerixVersion 
		{ 
			get { return m_MaxLanlerixVersion; } 
			set { m_MaxLanlerixVersion = value; } 
		}
		
		public int MinLanlerixVersion 
		{ 
			get { return m_MinLanlerixVersion; } 
			set { m_MinLanlerixVersion = value; } 
		}
		
		public int MinAOPVersion 
		{ 
			get { return m_MinAOPVersion; } 
			set { m_MinAOPVersion = value; } 
		}

        public string ProfileStyle
        {
            get { return m_ProfileStyle; }
            set { m_ProfileStyle = value; }
        }

        //
        // MSI Information
        //
        public string MsiUpgradeCode
        {
            get { return m_MsiUpgradeCode; }
            set { m_MsiUpgradeCode = value; }
        }

        public string MsiFeatureName
        {
            get { return m_MsiFeatureName; }
            set { m_MsiFeatureName = value; }
        }

        //
        // ICE2 Support Version
        //
        
        public int MaxICE2Version
        {
            get { return m_MaxICE2Version; }
            set { m_MaxICE2Version = value; }
        }
        
        public int MinICE2Version
        {
            get { return m_MinICE2Version; }
            set { m_MinICE2Version = value; }
        }
        #endregion
    }
}

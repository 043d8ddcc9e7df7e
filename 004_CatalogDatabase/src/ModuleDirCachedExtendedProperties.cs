/*
 * Holds a fixed set of extended property names, each mapped to 0x01. The set is filled once in the
 * constructor and never changes afterward. Callers test a name with IsCachedExtendedProperty or
 * walk the names with foreach through GetEnumerator.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using MODULEDIRECTORYLib;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace CatalogDatabase
{
    #region ModuleDirCachedExtendedProperties

    public sealed class ModuleDirCachedExtendedProperties
    {
        private Dictionary<String, Byte> m_CachedExtendedPropertiesKeys;

        public ModuleDirCachedExtendedProperties()
        {
            m_CachedExtendedPropertiesKeys = new Dictionary<string, byte>();
            m_CachedExtendedPropertiesKeys.Add("SupportsEvents", 0x01);
		    m_CachedExtendedPropertiesKeys.Add("MinICE2MajorRev", 0x01);
		    m_CachedExtendedPropertiesKeys.Add("RestrictsUnicastBeforeRevision", 0x01);
		    m_CachedExtendedPropertiesKeys.Add("RoutesUnicast", 0x01);
		    m_CachedExtendedPropertiesKeys.Add("MulticastOnly", 0x01);
		    m_CachedExtendedPropertiesKeys.Add("UnicastOnly", 0x01);
        }

        public Boolean IsCachedExtendedProperty(String key)
        {
            // The match is exact and case-sensitive, because the dictionary uses the default
            // string comparer.
            return m_CachedExtendedPropertiesKeys.ContainsKey(key);
        }

        /// <summary>
        /// A public GetEnumerator lets foreach walk the names without the class implementing
        /// IEnumerable. Only the keys are enumerated.
        /// </summary>
        public Dictionary<string, byte>.KeyCollection.Enumerator GetEnumerator()
        {
            Dictionary<String, Byte>.KeyCollection keys = m_CachedExtendedPropertiesKeys.Keys;
            return keys.GetEnumerator();
        }
    }
    #endregion
}

/*
 * Reads the registration of one EDS entry from HKEY_CLASSES_ROOT\CLSID\<guid>, and deletes such
 * entries. The guid constructor or UpdateGUID opens the entry key and its nested RSI, RSI\Topology
 * and Topology\ASA Info keys once and caches them. Each getter then reads a default or named value
 * from a cached key or one of its subkeys, returning null when any key or value on that path is
 * missing. The parameterless constructor opens CLSID for writing and leaves notSetCLSID true, so
 * getters return null, and the list getters false, until UpdateGUID supplies a guid.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using GalveFen;

namespace RenvaLin
{
    #region class EDSInRegistry
    public class EDSInRegistry
    {
        #region Variable

        /// <summary>
        /// Root of all lookups; CLSID is opened beneath it.
        /// </summary>
        private RegistryKey ClassesRoot = Registry.ClassesRoot;

        /// <summary>
        /// Opened read-only by the guid constructor and writable by the parameterless one;
        /// DeleteEDS and GetLocalizedProductNames work directly below it.
        /// </summary>
        private RegistryKey CLSID;

        /// <summary>
        /// The CLSID\&lt;guid&gt; key, or null when that guid has no key.
        /// </summary>
        private RegistryKey EDS;

        /// <summary>
        /// RSI subkey of EDS, null when EDS or the subkey is missing; most getters check it before
        /// reading.
        /// </summary>
        private RegistryKey RSI;

        /// <summary>
        /// Not opened at construction; GetTopologyChassis and GetTopologyDevice reopen it on each
        /// call and overwrite it.
        /// </summary>
        private RegistryKey ObjectExtensions;

        /// <summary>
        /// Topology subkey of RSI, null when RSI lacks it; read by the topology, catalog, slot and
        /// port getters.
        /// </summary>
        private RegistryKey Topology;

        /// <summary>
        /// ASA Info subkey of Topology, read by the four version getters.
        /// </summary>
        private RegistryKey ASAInfo;

        /// <summary>
        /// True only after the parameterless constructor and before UpdateGUID; every public reader
        /// checks it first.
        /// </summary>
        private bool notSetCLSID;

        /// <summary>
        /// Guid of the current entry, used by GetLocalizedProductNames to build its key.
        /// </summary>
        private string guid;

        #endregion Variable

        #region Method

        #region constructor

        /// <summary>
        /// Opens CLSID read-only and caches the keys for guid; OpenSubKey returns null for a
        /// missing key, so each nested open is guarded by a null check of its parent.
        /// </summary>
        public EDSInRegistry(string guid)
        {
            CLSID = ClassesRoot.OpenSubKey("CLSID");
            // If the guid has no key, EDS is null and the getters that need it return null.
            EDS = CLSID.OpenSubKey(guid);
            RSI = EDS == null ? null : EDS.OpenSubKey("RSI");
            if (RSI != null)
            {
                Topology = RSI.OpenSubKey("Topology");
                if (Topology != null)
                {
                    ASAInfo = Topology.OpenSubKey("ASA Info");
                }
            }

            this.guid = guid;
            notSetCLSID = false;
        }

        /// <summary>
        /// CLSID is opened writable here and no entry key is opened, so UpdateGUID must run before
        /// any read.
        /// </summary>
        public EDSInRegistry()
        {
            CLSID = ClassesRoot.OpenSubKey("CLSID", true);
            notSetCLSID = true;
        }

        /// <summary>
        /// Reuses the already open CLSID key, so an instance from the parameterless constructor
        /// keeps its writable handle; returning this allows chaining such as new
        /// EDSInRegistry().UpdateGUID(guid).GetProductName().
        /// </summary>
        public EDSInRegistry UpdateGUID(string guid)
        {
            this.guid = guid;
            // The keys from the previous guid are overwritten, and Topology and ASAInfo are
            // cleared first so they are null when the new guid lacks them.
            EDS = CLSID.OpenSubKey(guid);
            RSI = EDS == null ? null : EDS.OpenSubKey("RSI");
            Topology = null;
            ASAInfo = null;
            if (RSI != null)
            {
                Topology = RSI.OpenSubKey("Topology");
                if (Topology != null)
                {
                    ASAInfo = Topology.OpenSubKey("ASA Info");
                }
            }
            notSetCLSID = false;

            return this;
        }

        #endregion constructor

        #region read registry

        /// <summary>
        /// Returns the default value of the entry key, the value with an empty name, as text.
        /// </summary>
        public string GetProductName()
        {
            if (notSetCLSID || EDS == null)
            {
                return null;
            }
            object obj = EDS.GetValue("");

            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the default value of the DefaultIcon subkey of the entry key.
        /// </summary>
        public string GetDefaultIcon()
        {
            if (notSetCLSID || EDS == null)
            {
                return null;
            }
            RegistryKey subKey = EDS.OpenSubKey("DefaultIcon");

            if (subKey == null)
            {
                return null;
            }

            object obj = subKey.GetValue("");
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads NoIconSpecified from DefaultIcon; Convert.ToInt32 accepts a DWORD or numeric text,
        /// and non-numeric text throws FormatException.
        /// </summary>
        public int? GetNoIconSpecified()
        {
            if (notSetCLSID || EDS == null)
            {
                return null;
            }
            RegistryKey subKey = EDS.OpenSubKey("DefaultIcon");

            if (subKey == null)
            {
                return null;
            }

            object obj = subKey.GetValue("NoIconSpecified");
            if (obj != null)
            {
                return Convert.ToInt32(obj);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// FileVersion is a named value on the RSI key itself, not on a subkey.
        /// </summary>
        public int? GetFileVersion()
        {
            if (notSetCLSID)
            {
                return null;
            }
            if (RSI == null)
            {
                return null;
            }

            object obj = RSI.GetValue("FileVersion");

            if (obj != null)
            {
                return Convert.ToInt32(obj);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Default value of RSI\Description.
        /// </summary>
        public string GetDescription()
        {
            if (notSetCLSID)
            {
                return null;
            }
            if (RSI == null)
            {
                return null;
            }

            RegistryKey subKey = RSI.OpenSubKey("Description");

            if (subKey == null)
            {
                return null;
            }

            object obj = subKey.GetValue("");
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Default value of RSI\EDS.
        /// </summary>
        public string GetEDSFileName()
        {
            if (notSetCLSID)
            {
                return null;
            }
            if (RSI == null)
            {
                return null;
            }

            RegistryKey subKey = RSI.OpenSubKey("EDS");

            if (subKey == null)
            {
                return null;
            }

            object obj = subKey.GetValue("");
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Default value of RSI\DeviceNet; the named values of the same key are read by
        /// GetDeviceNetApplets.
        /// </summary>
        public string GetDeviceNet()
        {
            if (notSetCLSID)
            {
                return null;
            }
            if (RSI == null)
            {
                return null;
            }

            RegistryKey subKey = RSI.OpenSubKey("DeviceNet");

            if (subKey == null)
            {
                return null;
            }

            object obj = subKey.GetValue("");
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads RSI\ObjectExtensions\TopologyChassis; the ObjectExtensions field is reopened on
        /// each call, so it holds the key from the latest call.
        /// </summary>
        public string GetTopologyChassis()
        {
            if (notSetCLSID)
            {
                return null;
            }
            if (RSI == null)
            {
                return null;
            }

            ObjectExtensions = RSI.OpenSubKey("ObjectExtensions");

            if (ObjectExtensions == null)
            {
                return null;
            }

            RegistryKey subKey = ObjectExtensions.OpenSubKey("TopologyChassis");

            if (subKey == null)
            {
                return null;
            }

            object obj = subKey.GetValue("");
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same path as GetTopologyChassis, ending in the TopologyDevice subkey.
        /// </summary>
        public string GetTopologyDevice()
        {
            if (notSetCLSID)
            {
                return null;
            }
            if (RSI == null)
            {
                return null;
            }

            ObjectExtensions = RSI.OpenSubKey("ObjectExtensions");

            if (ObjectExtensions == null)
            {
                return null;
            }

            RegistryKey subKey = ObjectExtensions.OpenSubKey("TopologyDevice");

            if (subKey == null)
            {
                return null;
            }

            object obj = subKey.GetValue("");
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Default value of the cached Topology key; null when RSI or Topology was missing when the
        /// guid was set.
        /// </summary>
        public string GetTopology()
        {
            if (notSetCLSID)
            {
                return null;
            }
            if (Topology == null)
            {
                return null;
            }

            object obj = Topology.GetValue("");

            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Named value Catalog of the cached Topology key.
        /// </summary>
        public string GetTopologyCatalog()
        {
            if (notSetCLSID)
            {
                return null;
            }
            if (Topology == null)
            {
                return null;
            }

            object obj = Topology.GetValue("Catalog");
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Default value of Topology\Slots.
        /// </summary>
        public string GetSlots()
        {
            if (notSetCLSID)
            {
                return null;
            }
            if (Topology == null)
            {
                return null;
            }

            RegistryKey subKey = Topology.OpenSubKey("Slots");

            if (subKey == null)
            {
                return null;
            }

            object obj = subKey.GetValue("");
            if (obj != null)
            {
                return obj.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The four version getters read named values of the cached ASA Info key through
        /// Convert.ToInt32, so a missing value gives null and non-numeric text throws.
        /// </summary>
        public int? GetMajorVersion()
        {
            if (notSetCLSID)
            {
                return null;
            }
            if (ASAInfo == null)
            {
                return null;
            }

            object obj = ASAInfo.GetValue("Major Version");

            if (obj != null)
            {
                return Convert.ToInt32(obj);
            }
            else
            {
                return null;
            }
        }

        public int? GetMinorVersion()
        {
            if (notSetCLSID)
            {
                return null;
            }
            if (ASAInfo == null)
            {
                return null;
            }

            object obj = ASAInfo.GetValue("Minor Version");

            if (obj != null)
            {
                return Convert.ToInt32(obj);
            }
            else
            {
                return null;
            }
        }

        public int? GetAlphaVersion()
        {
            if (notSetCLSID)
            {
                return null;
            }
            if (ASAInfo == null)
            {
                return null;
            }

            object obj = ASAInfo.GetValue("Alpha Version");

            if (obj != null)
            {
                return Convert.ToInt32(obj);
            }
            else
            {
                return null;
            }
        }

        public int? GetUseThisMinorVersion()
        {
            if (notSetCLSID)
            {
                return null;
            }
            if (ASAInfo == null)
            {
                return null;
            }

            object obj = ASAInfo.GetValue("Use This Minor Version");

            if (obj != null)
            {
                return Convert.ToInt32(obj);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Appends to the caller's lists without clearing them, keeping both index-aligned. Returns
        /// false only when no guid is set; a missing entry key or Implemented Categories key gives
        /// true with nothing added.
        /// </summary>
        public bool GetCategories(List<string> CLSIDs, List<string> Names)
        {
            if (notSetCLSID)
            {
                return false;
            }
            if (EDS == null)
            {
                return true;
            }

            RegistryKey subKey = EDS.OpenSubKey("Implemented Categories");

            if (subKey == null)
            {
                return true;
            }

            // Each subkey name goes to CLSIDs and its default value to Names; subkeys without a
            // default value are skipped.
            foreach (string clsid in subKey.GetSubKeyNames())
            {
                RegistryKey subSubKey = subKey.OpenSubKey(clsid);

                object obj = subSubKey.GetValue("");
                if (obj != null)
                {
                    CLSIDs.Add(clsid);
                    Names.Add(obj.ToString());
                }
            }
            return true;
        }

        /// <summary>
        /// Each named value of RSI\DeviceNet adds its name to Versions and its data to Applets; the
        /// default value, whose name is empty, is skipped because GetDeviceNet returns it.
        /// </summary>
        public bool GetDeviceNetApplets(List<string> Versions, List<string> Applets)
        {
            if (notSetCLSID)
            {
                return false;
            }
            if (RSI == null)
            {
                return true;
            }

            RegistryKey subKey = RSI.OpenSubKey("DeviceNet");

            if (subKey == null)
            {
                return true;
            }

            foreach (string version in subKey.GetValueNames())
            {
                object obj = subKey.GetValue(version);
                if (obj != null && version != "")
                {
                    Versions.Add(version);
                    Applets.Add(obj.ToString());
                }
            }

            return true;
        }

        /// <summary>
        /// Parameter order is Names then CLSIDs, the reverse of GetCategories. Each subkey of
        /// Topology\Ports\Permanent adds its name and its default value to the two lists at the
        /// same index.
        /// </summary>
        public bool GetPorts(List<string> Names, List<string> CLSIDs)
        {
            if (notSetCLSID)
            {
                return false;
            }
            if (RSI == null)
            {
                return true;
            }

            if (Topology == null)
            {
                return true;
            }

            // OpenSubKey accepts a backslash-separated path, so both levels open in one call.
            RegistryKey subKey = Topology.OpenSubKey("Ports\\Permanent");

            if (subKey == null)
            {
                return true;
            }

            foreach (string name in subKey.GetSubKeyNames())
            {
                RegistryKey subSubKey = subKey.OpenSubKey(name);
                if (subSubKey != null)
                {
                    object obj = subSubKey.GetValue("");
                    if (obj != null)
                    {
                        Names.Add(name);
                        CLSIDs.Add(obj.ToString());
                    }
                }
            }
            return true;
        }

        #endregion read registry

        /// <summary>
        /// clsid names a subkey directly under CLSID; that key and everything below it are removed.
        /// </summary>
        public void DeleteEDS(string clsid)
        {
            //Recursively delete registry key
            deleteRegistryKeyRecursively(clsid, CLSID);
        }

        /// <summary>
        /// Deletes depth-first: children go before their parent because DeleteSubKey throws
        /// InvalidOperationException for a key that still has subkeys. Each key is closed before
        /// its parent deletes it.
        /// </summary>
        private void deleteRegistryKeyRecursively(string subKeyName, RegistryKey parentKey)
        {
            //recursively delete subkey
            RegistryKey subKey = parentKey.OpenSubKey(subKeyName, true);
            if (subKey.SubKeyCount <= 0)
            {
                subKey.Close();
                parentKey.DeleteSubKey(subKeyName);
                return;
            }

            string[] subKeyNames = subKey.GetSubKeyNames();
            foreach (string subKeyNameTemp in subKeyNames)
            {
                deleteRegistryKeyRecursively(subKeyNameTemp, subKey);
            }
            subKey.Close();

            parentKey.DeleteSubKey(subKeyName);
        }

        /// <summary>
        /// Reads CLSID\Localized Product Names, a key beside the entry keys rather than inside one;
        /// each value with a non-empty name becomes one item, its name as Language and its data as
        /// ProductName. Returns null, not an empty list, when the key is missing or has no such
        /// values.
        /// </summary>
        public List<LocalizedProductName> GetLocalizedProductNames()
        {
            if (notSetCLSID)
            {
                return null;
            }
            RegistryKey LocalizedProductNames = CLSID.OpenSubKey("Localized Product Names");
            if (LocalizedProductNames == null)
            {
                return null;
            }

            List<LocalizedProductName> list = new List<LocalizedProductName>();

            // Removes hyphens and takes 16 characters from index 1:
            // "{12345678-9ABC-DEF0-1234-56789ABCDEF0}" gives "123456789ABCDEF0", with the brace
            // dropped. Every item gets this same key, and a guid shorter than 17 characters
            // without hyphens throws ArgumentOutOfRangeException.
            string edsasaKey = (guid.Replace("-", "")).Substring(1, 16);

            foreach (string valueName in LocalizedProductNames.GetValueNames())
            {
                object obj = LocalizedProductNames.GetValue(valueName);
                if (obj != null && valueName != "")
                {
                    LocalizedProductName aName = new LocalizedProductName();
                    aName.EDSASAKey = edsasaKey;
                    aName.Language = valueName;
                    aName.ProductName = obj.ToString();
                    list.Add(aName);
                }
            }
            if (list.Count <= 0)
            {
                list = null;
            }
            return list;
        }
        #endregion Method
    }
    #endregion class EDSInRegistry
}

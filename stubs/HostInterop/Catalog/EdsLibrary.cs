// Stand-in for the host's EDS manager (the RSEDS coclass EDSManagerClass and the device, port,
// classification and parser objects it hands out). Not the host's code: it reads the EDS-like
// files (*.eds) of the folder named by the environment variable HOST_DEVICE_LIBRARY, e.g.
//
//   [Device]
//       VendCode = 1;  VendName = "Vendor A";  ProdType = 12;  ProdTypeStr = "Communication Adapter";
//       ProdCode = 40; MajRev = 2; MinRev = 1; ProdName = "Ethernet Adapter"; Catalog = "AB-100";
//       Icon = "ab100.ico";            $ further keywords are read by name (1_Capabilities, ...)
//   [Device Classification]
//       Class1 = EtherNetIP;  Class2 = 1_EDS_AOP_Support;   $ the classes IsA and queries test
//   [Port]
//       Port1 = TCP, "Port A", "20 F5 24 01", 2;           $ type, name, path, number
//
// Keyword values end with ';', fields are separated by ',', "..." strings are unquoted and '$'
// starts a comment. A query such as ( "EtherNetIP" && ! ( "No Ping Support" ) ) tests the classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace RSEDS
{
    /// <summary>One EDS-like file: its sections with their keywords in file order.</summary>
    internal sealed class EdsFile
    {
        internal readonly Dictionary<string, List<KeyValuePair<string, string[]>>> Sections =
            new Dictionary<string, List<KeyValuePair<string, string[]>>>(StringComparer.OrdinalIgnoreCase);
        internal ASAKEY Key;

        internal static EdsFile Load(string path)
        {
            EdsFile file = new EdsFile();
            List<KeyValuePair<string, string[]>> section = null;
            StringBuilder entry = new StringBuilder();
            bool quoted = false;
            foreach (string line in File.ReadAllLines(path))
            {
                for (int i = 0; i < line.Length; i++)
                {
                    char c = line[i];
                    if (c == '"') quoted = !quoted;
                    if (!quoted && c == '$') break;
                    if (!quoted && c == '[' && entry.ToString().Trim().Length == 0)
                    {
                        int end = line.IndexOf(']', i);
                        section = new List<KeyValuePair<string, string[]>>();
                        file.Sections[line.Substring(i + 1, end - i - 1).Trim()] = section;
                        entry.Clear();
                        i = end;
                    }
                    else if (!quoted && c == ';')
                    {
                        string text = entry.ToString();
                        int eq = text.IndexOf('=');
                        if (section != null && eq > 0)
                            section.Add(new KeyValuePair<string, string[]>(text.Substring(0, eq).Trim(), SplitFields(text.Substring(eq + 1))));
                        entry.Clear();
                    }
                    else entry.Append(c);
                }
                entry.Append(' ');
            }
            file.Key.vendorID = ushort.Parse(file.Get("Device", "VendCode"));
            file.Key.productType = ushort.Parse(file.Get("Device", "ProdType"));
            file.Key.productCode = ushort.Parse(file.Get("Device", "ProdCode"));
            file.Key.revision.major = byte.Parse(file.Get("Device", "MajRev"));
            file.Key.revision.minor = byte.Parse(file.Get("Device", "MinRev"));
            return file;
        }

        private static string[] SplitFields(string text)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            foreach (char c in text)
            {
                if (c == '"') quoted = !quoted;
                else if (c == ',' && !quoted) { fields.Add(field.ToString().Trim()); field.Clear(); }
                else field.Append(c);
            }
            fields.Add(field.ToString().Trim());
            return fields.ToArray();
        }

        internal List<KeyValuePair<string, string[]>> Entries(string section)
        {
            List<KeyValuePair<string, string[]>> entries;
            return Sections.TryGetValue(section, out entries) ? entries : new List<KeyValuePair<string, string[]>>();
        }

        internal string[] Fields(string section, string keyword)
        {
            foreach (KeyValuePair<string, string[]> entry in Entries(section))
                if (string.Equals(entry.Key, keyword, StringComparison.OrdinalIgnoreCase))
                    return entry.Value;
            return null;
        }

        /// <summary>The keyword's fields joined by commas, or null when the keyword is absent.</summary>
        internal string Get(string section, string keyword)
        {
            string[] fields = Fields(section, keyword);
            return fields == null ? null : string.Join(",", fields);
        }

        /// <summary>First field of every [Device Classification] entry: what IsA and queries test.</summary>
        internal bool IsA(string className)
        {
            return Entries("Device Classification").Any(c => c.Value[0] == className);
        }

        /// <summary>Evaluates a query of quoted class names joined by &amp;&amp;, || and !, with parentheses.</summary>
        internal bool Matches(string query)
        {
            int pos = 0;
            return string.IsNullOrWhiteSpace(query) || Or(query, ref pos);
        }

        private bool Or(string q, ref int pos)
        {
            bool value = And(q, ref pos);
            while (Next(q, ref pos, "||")) value = And(q, ref pos) | value;
            return value;
        }

        private bool And(string q, ref int pos)
        {
            bool value = Not(q, ref pos);
            while (Next(q, ref pos, "&&")) value = Not(q, ref pos) & value;
            return value;
        }

        private bool Not(string q, ref int pos)
        {
            if (Next(q, ref pos, "!")) return !Not(q, ref pos);
            if (Next(q, ref pos, "("))
            {
                bool value = Or(q, ref pos);
                if (!Next(q, ref pos, ")")) throw new FormatException("Missing ) in query: " + q);
                return value;
            }
            if (!Next(q, ref pos, "\"")) throw new FormatException("Class name expected in query: " + q);
            int end = q.IndexOf('"', pos);
            string name = q.Substring(pos, end - pos);
            pos = end + 1;
            return IsA(name);
        }

        private static bool Next(string q, ref int pos, string token)
        {
            while (pos < q.Length && char.IsWhiteSpace(q[pos])) pos++;
            if (string.CompareOrdinal(q, pos, token, 0, token.Length) != 0) return false;
            pos += token.Length;
            return true;
        }
    }

    /// <summary>The host's EDS manager over the files of the device library folder.</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class EDSManagerClass : IEDSManager7, IEDSManagerDisp
    {
        /// <summary>Environment variable naming the folder that holds the device library.</summary>
        public const string LibraryVariable = "HOST_DEVICE_LIBRARY";

        private List<EdsFile> m_Files;
        private string m_Folder;

        public EDSManagerClass()
        {
            Refresh2();
        }

        public void Refresh2()
        {
            m_Folder = Environment.GetEnvironmentVariable(LibraryVariable) ?? string.Empty;
            m_Files = Directory.Exists(m_Folder)
                ? Directory.GetFiles(m_Folder, "*.eds").OrderBy(f => f, StringComparer.Ordinal).Select(EdsFile.Load).ToList()
                : new List<EdsFile>();
        }

        private static bool SameProduct(ASAKEY a, ASAKEY b)
        {
            return a.vendorID == b.vendorID && a.productType == b.productType && a.productCode == b.productCode;
        }

        /// <summary>The file of the key's product and major revision: the exact minor revision, else the highest.</summary>
        private EdsFile Find(ASAKEY key)
        {
            return m_Files.Where(f => SameProduct(f.Key, key) && f.Key.revision.major == key.revision.major)
                          .OrderBy(f => f.Key.revision.minor == key.revision.minor ? 0 : 1)
                          .ThenByDescending(f => f.Key.revision.minor).FirstOrDefault();
        }

        private EdsFile FindOrThrow(ASAKEY key)
        {
            EdsFile file = Find(key);
            if (file == null)
                throw new COMException(string.Format("No EDS file registered for {0}/{1}/{2} revision {3}.{4}",
                    key.vendorID, key.productType, key.productCode, key.revision.major, key.revision.minor), unchecked((int)0x80004005));
            return file;
        }

        private static ASAKeyObject ToKeyObject(ASAKEY key)
        {
            return new ASAKeyObjectClass { Vendor = key.vendorID, productType = key.productType, productCode = key.productCode,
                                           MajorRev = key.revision.major, MinorRev = key.revision.minor };
        }

        /// <summary>Keys of the files whose classes satisfy the query; with useKey, the key's non-zero fields must match too.</summary>
        public void QueryKeys3(bool useKey, ASAKEY key, string query, out ASAKeyObject[] keys)
        {
            keys = m_Files.Where(f => !useKey || ((key.vendorID == 0 || key.vendorID == f.Key.vendorID)
                                               && (key.productType == 0 || key.productType == f.Key.productType)
                                               && (key.productCode == 0 || key.productCode == f.Key.productCode)
                                               && (key.revision.major == 0 || key.revision.major == f.Key.revision.major)
                                               && (key.revision.minor == 0 || key.revision.minor == f.Key.revision.minor)))
                          .Where(f => f.Matches(query)).Select(f => ToKeyObject(f.Key)).ToArray();
        }

        public void GetRevisionStatus(ref ASAKEY key, out byte majorRev, out byte minorRev, out byte status)
        {
            EdsFile file = FindOrThrow(key);
            majorRev = file.Key.revision.major;
            minorRev = file.Key.revision.minor;
            status = 0;
        }

        public void GetIconPath(out string path)
        {
            path = m_Folder;
        }

        private static readonly Dictionary<EDSPROPERTY, string> PropertyKeywords = new Dictionary<EDSPROPERTY, string>
        {
            { EDSPROPERTY.IPROPERTY_PRODUCTNAME, "ProdName" },
            { EDSPROPERTY.IPROPERTY_DEFAULTCMID, "Catalog" },
            { EDSPROPERTY.IPROPERTY_DEFAULTMINORREV, "MinRev" },
            { EDSPROPERTY.IPROPERTY_EDS_CAPSET, "1_CapSet" },
            { EDSPROPERTY.IPROPERTY_ELECTRONICKEY_MAJOR_REVISION_ADJUSTMENT, "1_ElectronicKeyMajRevAdjustment" },
            { EDSPROPERTY.IPROPERTY_ELECTRONICKEY_MINOR_REVISION_ADJUSTMENT, "1_ElectronicKeyMinRevAdjustment" },
            { EDSPROPERTY.IPROPERTY_HART_DEVICE_MANUFAC, "HARTManufacturerName" },
            { EDSPROPERTY.IPROPERTY_HART_DEVICE_PRIVATELABELDISTRIBUTOR, "HARTPrivateLabelName" },
            { EDSPROPERTY.IPROPERTY_HART_DEVICE_TYPNAME, "1_HARTProdTypeStr" },
            { EDSPROPERTY.IPROPERTY_IOLINK_DEVICEFAMILY, "IOLink_DeviceFamily" },
            { EDSPROPERTY.IPROPERTY_IOLINK_VENDORNAME, "IOLink_VendName" },
            { EDSPROPERTY.IPROPERTY_VENDORNAME, "VendName" },
            { EDSPROPERTY.IPROPERTY_PRODTYPESTR, "ProdTypeStr" },
            { EDSPROPERTY.EDS_ICON, "Icon" },
            { EDSPROPERTY.EDSPROPERTY_ICON, "Icon" },
            { EDSPROPERTY.EDSPROPERTY_CATALOGNUMBERS, "1_CatalogNumbers" },
            { EDSPROPERTY.EDSPROPERTY_CATEGORIES, "1_Categories" },
            { EDSPROPERTY.EDSPROPERTY_PROPERTYOVERRIDECATEGORIES, "1_PropertyOverrideCategories" },
            { EDSPROPERTY.EDSPROPERTY_GENERIC_CATEGORIES, "1_GenericCategories" },
        };

        /// <summary>
        /// Writes the property's [Device] keyword value, null-terminated, into the caller's buffer as
        /// the native manager does; 0 when found, 1 otherwise. An absent electronic key adjustment is 0.
        /// </summary>
        public unsafe uint GetEDSProperty(ref ASAKEY key, EDSPROPERTY property, int length, string buffer)
        {
            EdsFile file = Find(key);
            string value = file == null ? null : file.Get("Device", PropertyKeywords[property]);
            if (value == null && file != null && PropertyKeywords[property].StartsWith("1_ElectronicKey"))
                value = "0";
            if (value == null)
                return 1;
            int count = Math.Min(value.Length, Math.Min(length, buffer.Length) - 1);
            fixed (char* target = buffer)
            {
                for (int i = 0; i < count; i++) target[i] = value[i];
                target[count] = '\0';
            }
            return 0;
        }

        /// <summary>ProdName as LCID 1033, then every ProdName_&lt;LCID&gt; keyword.</summary>
        public void GetInternationalizationProdName(ref ASAKEY key, out uint[] lcids, out string[] names)
        {
            EdsFile file = FindOrThrow(key);
            List<KeyValuePair<string, string[]>> entries = file.Entries("Device").Where(e => e.Key.StartsWith("ProdName_")).ToList();
            lcids = new uint[] { 1033 }.Concat(entries.Select(e => uint.Parse(e.Key.Substring(9)))).ToArray();
            names = new string[] { file.Get("Device", "ProdName") }.Concat(entries.Select(e => string.Join(",", e.Value))).ToArray();
        }

        public void GetPortCount(ASAKEY key, out int count)
        {
            EdsFile file = Find(key);
            count = file == null ? 0 : file.Entries("Port").Count;
        }

        /// <summary>One key per registered major revision of the product; its minor revision is 0 (the
        /// default minor revision is the EDS property), except for IO-Link (vendor 0xFFFC) where the
        /// minor revision is part of the identity.</summary>
        public void QueryProductRevisions(ref ASAKEY key, out IASAKeys revisions)
        {
            ASAKEY product = key;
            revisions = new ASAKeys(m_Files.Where(f => SameProduct(f.Key, product)).Select(f =>
            {
                ASAKEY revision = f.Key;
                if (revision.vendorID != 0xFFFC) revision.revision.minor = 0;
                return revision;
            }).Distinct().OrderBy(k => k.revision.major).ThenBy(k => k.revision.minor).ToList());
        }

        public void GetEDSObjectEx(ref ASAKEY key, ref Guid iid, bool reinstantiate, bool addRef, out IntPtr device)
        {
            device = Marshal.GetIUnknownForObject(new EdsDevice(FindOrThrow(key)));
        }

        /// <summary>Supported when the file names an external ID (keyword 1_ExternalID).</summary>
        public void IsDuplicateExternalIDSupported(ref ASAKEY key, out bool supported)
        {
            EdsFile file = Find(key);
            supported = file != null && file.Get("Device", "1_ExternalID") != null;
        }

        public void GetAllDevicesWithSameExternalID(ref ASAKEY key, ref ASAKEY adapterKey, out ASAKeyObject[] keys)
        {
            string externalID = FindOrThrow(key).Get("Device", "1_ExternalID");
            keys = m_Files.Where(f => externalID != null && f.Get("Device", "1_ExternalID") == externalID)
                          .Select(f => ToKeyObject(f.Key)).ToArray();
        }

        public bool IsA(ASAKeyObject key, string className)
        {
            ASAKEY asaKey = new ASAKEY { vendorID = (ushort)key.Vendor, productType = (ushort)key.productType, productCode = (ushort)key.productCode };
            asaKey.revision.major = (byte)key.MajorRev;
            asaKey.revision.minor = (byte)key.MinorRev;
            EdsFile file = Find(asaKey);
            return file != null && file.IsA(className);
        }
    }

    /// <summary>Revision list with a cursor; Remove keeps the cursor on the next key.</summary>
    internal sealed class ASAKeys : IASAKeys
    {
        private readonly List<ASAKEY> m_Keys;
        private int m_Cursor;

        internal ASAKeys(List<ASAKEY> keys) { m_Keys = keys; }

        public void Count(out uint count) { count = (uint)m_Keys.Count; }
        public void Reset() { m_Cursor = 0; }

        public void Next(uint celt, out ASAKEY key, out uint fetched)
        {
            fetched = m_Cursor < m_Keys.Count ? 1u : 0u;
            key = fetched == 1 ? m_Keys[m_Cursor++] : new ASAKEY();
        }

        public void Remove(ref ASAKEY key)
        {
            int index = m_Keys.IndexOf(key);
            if (index < 0) return;
            m_Keys.RemoveAt(index);
            if (index < m_Cursor) m_Cursor--;
        }
    }

    /// <summary>The device object of one EDS file.</summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class EdsDevice : IEDSDevice7, EDSParser
    {
        private readonly EdsFile m_File;
        private uint m_LocaleID = 1033;

        internal EdsDevice(EdsFile file) { m_File = file; }

        public string GetLocalizedProductName()
        {
            return m_File.Get("Device", "ProdName_" + m_LocaleID) ?? m_File.Get("Device", "ProdName");
        }

        public bool GetKeywordAsString(string section, string keyword, out string value)
        {
            value = m_File.Get(section, keyword);
            bool found = value != null;
            value = value ?? string.Empty;
            return found;
        }

        public void PutLocaleId(uint localeID) { m_LocaleID = localeID; }

        public string GetHARTManufacturerName() { return m_File.Get("Device", "HARTManufacturerName") ?? string.Empty; }

        public uint GetHARTPrivateLabelName(out string name)
        {
            name = m_File.Get("Device", "HARTPrivateLabelName");
            return name == null ? 1u : 0u;
        }

        public string GetHARTProductTypeString() { return m_File.Get("Device", "1_HARTProdTypeStr") ?? string.Empty; }

        public EDSParser GetCurrentParser() { return this; }

        public object GetFieldAt(short index, string section, string keyword)
        {
            string[] fields = m_File.Fields(section, keyword);
            return fields != null && index < fields.Length ? fields[index] : null;
        }

        public void Query(string query, out bool result) { result = m_File.Matches(query); }

        private List<string[]> PortFields()
        {
            return m_File.Entries("Port").Select(e => e.Value).ToList();
        }

        private static int Number(string[] port)
        {
            return port.Length > 3 ? int.Parse(port[3]) : 0;
        }

        /// <summary>Field 5 and 6 of the port entry (connector offset, width) when given; 0 and 1 otherwise.</summary>
        private int PortField(int portNumber, int field, int absent)
        {
            string[] port = PortFields().FirstOrDefault(p => Number(p) == portNumber);
            return port != null && port.Length > field ? int.Parse(port[field]) : absent;
        }

        public void PortNumbersAndTypeStrings(out int[] portNumbers, out string[] portTypes)
        {
            portNumbers = PortFields().Select(Number).ToArray();
            portTypes = PortFields().Select(p => p[0]).ToArray();
        }

        public void ConnectorOffset(int portNumber, out int offset) { offset = PortField(portNumber, 4, 0); }
        public void Width(int portNumber, out int width) { width = PortField(portNumber, 5, 1); }
        public int GetPortCount() { return PortFields().Count; }
        public IEDSPort GetPortByInstance(short instance) { return new EdsPort(PortFields()[instance]); }
        public short GetClassificationCount() { return (short)m_File.Entries("Device Classification").Count; }
        public IEDSClassification GetClassification(short index) { return new EdsClassification(m_File.Entries("Device Classification")[index].Value); }
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class EdsPort : IEDSPort
    {
        private readonly string[] m_Fields;
        internal EdsPort(string[] fields) { m_Fields = fields; }
        public string GetPortType() { return m_Fields[0]; }
        public int GetPortNumber() { return m_Fields.Length > 3 ? int.Parse(m_Fields[3]) : 0; }
        public string GetPortName() { return m_Fields.Length > 1 ? m_Fields[1] : string.Empty; }
    }

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class EdsClassification : IEDSClassification
    {
        private readonly string[] m_Fields;
        internal EdsClassification(string[] fields) { m_Fields = fields; }
        public string GetEntry(int index) { return index < m_Fields.Length ? m_Fields[index] : null; }
    }
}

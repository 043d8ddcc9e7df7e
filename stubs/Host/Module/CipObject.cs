// Stand-in host's in-memory module: a CIP object instance of the module's Ethernet ports (link,
// TCP/IP, DLR) with its attributes in memory, and the shape of their starting values in
// StandInModule.json ("Ethernet"). A set is kept beside the stored value until the object commits
// it (refresh drops it); a get returns the set value, the stored one otherwise, shown by its label
// where the attribute has labels.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace HostModule
{
    public class EthernetData
    {
        /// <summary>Classes of the networks the ports are in ('G' DLR, 'V' PRP).</summary>
        public string Networks { get; set; } = string.Empty;

        public bool Offline { get; set; }

        public List<EthernetPortData> Ports { get; set; } = new List<EthernetPortData>();

        /// <summary>The DLR object instances (1, 2, ...).</summary>
        public List<CipObjectData> Dlr { get; set; } = new List<CipObjectData>();
    }

    public class EthernetPortData
    {
        public string Name { get; set; } = string.Empty;
        public int Instance { get; set; }
        public bool Configurable { get; set; } = true;

        /// <summary>A cable is plugged in: the link is up while the port is enabled.</summary>
        public bool Cabled { get; set; }
        public bool ResetRequired { get; set; }
        public CipObjectData Link { get; set; } = new CipObjectData();
        public CipObjectData TcpIp { get; set; } = new CipObjectData();
    }

    public class CipObjectData
    {
        public Dictionary<string, CipAttributeData> Attributes { get; set; } = new Dictionary<string, CipAttributeData>();
        public string[] Services { get; set; } = new string[0];

        /// <summary>Attributes whose committed change takes effect at the next module reset.</summary>
        public string[] ResetAttributes { get; set; } = new string[0];
    }

    public class CipAttributeData
    {
        public object Value { get; set; }

        /// <summary>.NET type of the value (System.UInt32, ...).</summary>
        public string Type { get; set; } = "System.Int32";

        /// <summary>Display text by value; for enumerated attributes the choices in order.</summary>
        public Dictionary<string, string> Labels { get; set; }
        public bool ReadOnly { get; set; }
        public bool Counter { get; set; }
        public long? Min { get; set; }
        public long? Max { get; set; }
    }

    public class CipObject
    {
        internal const int E_INVALIDARG = unchecked((int)0x80070057);
        internal const int E_NOTIMPL = unchecked((int)0x80004001);
        internal const int E_ACCESSDENIED = unchecked((int)0x80070005);
        private const int DISP_E_TYPEMISMATCH_CIP = unchecked((int)0x80020005);
        private readonly Dictionary<string, object> m_pending = new Dictionary<string, object>();

        public CipObject(CipObjectData data)
        {
            Data = data;
            foreach (KeyValuePair<string, CipAttributeData> attribute in data.Attributes)
            {
                attribute.Value.Value = Typed(attribute.Key, attribute.Value.Value);
            }
        }

        public CipObjectData Data { get; }

        public bool IsDirty => m_pending.Count > 0;

        public CipAttributeData Attribute(string name)
        {
            return Data.Attributes.TryGetValue(name ?? string.Empty, out CipAttributeData attribute) ? attribute
                : throw new COMException($"The object has no attribute '{name}'.", E_INVALIDARG);
        }

        public bool IsSupported(string name) => name != null && Data.Attributes.ContainsKey(name);

        public bool IsReadOnly(string name) => Attribute(name).ReadOnly;

        public bool IsServiceSupported(string name) => Data.Services.Contains(name);

        public object GetRaw(string name)
        {
            return m_pending.TryGetValue(name, out object value) ? value : Attribute(name).Value;
        }

        public object Get(string name)
        {
            object raw = GetRaw(name);
            Dictionary<string, string> labels = Attribute(name).Labels;
            return labels != null && labels.TryGetValue(System.Convert.ToString(raw, CultureInfo.InvariantCulture), out string label) ? label : raw;
        }

        public void Set(string name, object value)
        {
            if (IsReadOnly(name))
            {
                throw new COMException($"'{name}' is read only.", E_ACCESSDENIED);
            }
            m_pending[name] = Typed(name, value);
        }

        /// <summary>The labels and values of an enumerated attribute: [0, n] label, [1, n] value.</summary>
        public object[,] Choices(string name)
        {
            KeyValuePair<string, string>[] labels = (Attribute(name).Labels ?? new Dictionary<string, string>()).ToArray();
            var choices = new object[2, labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                choices[0, i] = labels[i].Value;
                choices[1, i] = Typed(name, labels[i].Key);
            }
            return choices;
        }

        /// <summary>
        /// Fails for the first set value outside its attribute's range and names the attribute.
        /// </summary>
        public void Validate(ref string invalidAttribute)
        {
            foreach (KeyValuePair<string, object> value in m_pending)
            {
                CipAttributeData attribute = Attribute(value.Key);
                long number = attribute.Min.HasValue || attribute.Max.HasValue ? System.Convert.ToInt64(value.Value, CultureInfo.InvariantCulture) : 0;
                if (number < (attribute.Min ?? number) || number > (attribute.Max ?? number))
                {
                    invalidAttribute = value.Key;
                    throw new COMException($"{value.Key} {number} is outside {attribute.Min}..{attribute.Max}.", E_INVALIDARG);
                }
            }
        }

        /// <summary>
        /// Stores the set values (after Validate); answers the names of those that changed.
        /// </summary>
        public string[] Commit()
        {
            string invalid = null;
            Validate(ref invalid);
            string[] changed = m_pending.Where(value => !Equals(value.Value, Attribute(value.Key).Value)).Select(value => value.Key).ToArray();
            foreach (KeyValuePair<string, object> value in m_pending)
            {
                Attribute(value.Key).Value = value.Value;
            }
            m_pending.Clear();
            return changed;
        }

        /// <summary>Drops the set values: the object shows the stored ones again.</summary>
        public void Refresh() => m_pending.Clear();

        public void ResetCounters()
        {
            foreach (KeyValuePair<string, CipAttributeData> attribute in Data.Attributes.Where(attribute => attribute.Value.Counter))
            {
                attribute.Value.Value = Typed(attribute.Key, 0);
                m_pending.Remove(attribute.Key);
            }
        }

        /// <summary>The service by name, failing as the host does for one the object does not have.</summary>
        public void CheckService(string name)
        {
            if (!IsServiceSupported(name))
            {
                throw new COMException($"The object has no service '{name}'.", E_NOTIMPL);
            }
        }

        private object Typed(string name, object value)
        {
            Type type = Type.GetType(Data.Attributes[name].Type, true);
            try
            {
                // an unsigned attribute takes the bits of a signed value (IP addresses come as Int32)
                return value is int signed && type == typeof(uint) ? unchecked((uint)signed)
                    : value == null ? null : System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                throw new COMException($"'{value}' is no value of {name}.", DISP_E_TYPEMISMATCH_CIP);
            }
        }
    }
}

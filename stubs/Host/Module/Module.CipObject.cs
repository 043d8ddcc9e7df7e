// Stand-in host's in-memory module: the module as CIP object (ICIPObject, ICIPObject3). The device's
// attributes are addressed by path (service parameters class, instance, attribute; without them by
// name) and kept as bytes in memory; the module's services write them. Starting values: "Cip" in the
// module's JSON. A request reaches the device only while the controller is online.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Interop.PSCIPObjectExtensions;

namespace HostModule
{
    public class ModuleCipData
    {
        /// <summary>Attributes by path "class/instance/attribute" (or by name: read without service parameters).</summary>
        public Dictionary<string, ModuleCipAttribute> Attributes { get; set; } = new Dictionary<string, ModuleCipAttribute>();

        public Dictionary<string, ModuleCipService> Services { get; set; } = new Dictionary<string, ModuleCipService>();
    }

    public class ModuleCipAttribute
    {
        public string Name { get; set; }

        /// <summary>SINT, INT, DINT, USINT, UINT, UDINT, REAL, REAL_BYTES (a REAL the profile declares as bytes),
        /// STRING (2-byte length, ASCII) or DATE_AND_TIME ("yyyy-MM-dd HH:mm:ss": milliseconds of the day, days since 1972-01-01).</summary>
        public string Type { get; set; }

        public object Value { get; set; }
    }

    public class ModuleCipService
    {
        /// <summary>Set: writes the value (last parameter) as Size bytes into the attribute; the path parts not given
        /// here come first in the parameters. ClearBits: clears the bits given as parameter in the attribute.
        /// Refresh: reads the device again (its values are the ones in memory).</summary>
        public string Kind { get; set; }

        public int? Class { get; set; }

        public int? Instance { get; set; }

        public int? Attribute { get; set; }

        public int Size { get; set; }
    }

    public partial class Module : ICIPObject, ICIPObject3
    {
        private const int E_INVALIDARG = unchecked((int)0x80070057);
        private const int E_NOTIMPL = unchecked((int)0x80004001);
        private static readonly string[] s_signed = { "SINT", "INT", "DINT" };
        private static readonly DateTime s_dateBase = new DateTime(1972, 1, 1);
        private Dictionary<string, byte[]> m_cipValues;

        private Dictionary<string, byte[]> CipValues => m_cipValues ?? (m_cipValues = m_data.Cip.Attributes.ToDictionary(item => item.Key, item => Bytes(item.Value)));

        /// <summary>
        /// The attribute's value: integers and REAL as decimal text, STRING as its text, other types as the string of their bytes.
        /// </summary>
        public object GetAttributeValue(string attributeName, object serviceParams)
        {
            string path = CipPath(attributeName, serviceParams);
            byte[] bytes = (byte[])GetRawAttributeValue(attributeName, serviceParams);
            string type = m_data.Cip.Attributes[path].Type;
            if (type == "STRING")
            {
                return Encoding.ASCII.GetString(bytes, 2, BitConverter.ToUInt16(bytes, 0));
            }
            if (type.EndsWith("INT", StringComparison.Ordinal))
            {
                long value = 0;
                for (int i = bytes.Length - 1; i >= 0; i--)
                {
                    value = (value << 8) | bytes[i];
                }
                bool negative = s_signed.Contains(type) && (bytes[bytes.Length - 1] & 0x80) != 0;
                return (negative ? value - (1L << (8 * bytes.Length)) : value).ToString(CultureInfo.InvariantCulture);
            }
            if (type == "REAL")
            {
                return BitConverter.ToSingle(bytes, 0).ToString(CultureInfo.InvariantCulture);
            }
            return new string(Enumerable.Range(0, (bytes.Length + 1) / 2)
                .Select(i => (char)(bytes[2 * i] | (2 * i + 1 < bytes.Length ? bytes[2 * i + 1] << 8 : 0))).ToArray());
        }

        public object GetRawAttributeValue(string attributeName, object serviceParams)
        {
            CheckOnline();
            string path = CipPath(attributeName, serviceParams);
            if (!CipValues.TryGetValue(path, out byte[] bytes))
            {
                throw new COMException($"The device has no attribute {attributeName} ({path}).", E_INVALIDARG);
            }
            return bytes.ToArray();
        }

        public void PerformService(string serviceName, object serviceParams)
        {
            CheckOnline();
            if (!m_data.Cip.Services.TryGetValue(serviceName ?? string.Empty, out ModuleCipService service))
            {
                throw new COMException($"The module has no service '{serviceName}'.", E_NOTIMPL);
            }
            if (service.Kind == "Refresh")
            {
                return;
            }
            object[] parameters = serviceParams as object[] ?? new[] { serviceParams };
            var pathParts = new List<object>();
            int next = 0;
            foreach (int? part in new[] { service.Class, service.Instance, service.Attribute })
            {
                pathParts.Add(part.HasValue ? part.Value : parameters[next++]);
            }
            string path = CipPath(serviceName, pathParts.ToArray());
            if (!CipValues.TryGetValue(path, out byte[] bytes))
            {
                throw new COMException($"The device has no attribute {path}.", E_INVALIDARG);
            }
            if (m_data.Cip.Attributes[path].Type == "STRING") { CipValues[path] = Bytes(new ModuleCipAttribute { Type = "STRING", Value = parameters[next] }); return; }
            long value = System.Convert.ToInt64(Math.Round(System.Convert.ToDouble(parameters[next], CultureInfo.InvariantCulture)));
            if (service.Kind == "ClearBits")
            {
                value = BitConverter.ToInt32(bytes.Concat(new byte[4]).ToArray(), 0) & ~value;
                CipValues[path] = BitConverter.GetBytes(value).Take(bytes.Length).ToArray();
                return;
            }
            if (value < -(1L << (8 * service.Size - 1)) || value >= 1L << (8 * service.Size))
            {
                throw new COMException($"{value} does not fit the attribute {path}.", E_INVALIDARG);
            }
            CipValues[path] = BitConverter.GetBytes(value).Take(service.Size).ToArray();
        }

        private void CheckOnline()
        {
            if (!IsControllerOnline)
            {
                throw new COMException("The controller is offline.", HRESULT_DEVICE_OFFLINE);
            }
        }

        private static string CipPath(string attributeName, object serviceParams)
        {
            return serviceParams is object[] path && path.Length == 3
                ? string.Join("/", path.Select(part => System.Convert.ToInt32(part, CultureInfo.InvariantCulture))) : attributeName;
        }

        private static byte[] Bytes(ModuleCipAttribute attribute)
        {
            string text = System.Convert.ToString(attribute.Value, CultureInfo.InvariantCulture);
            switch (attribute.Type)
            {
                case "SINT":
                case "USINT":
                    return new[] { (byte)long.Parse(text, CultureInfo.InvariantCulture) };
                case "INT":
                case "UINT":
                    return BitConverter.GetBytes((short)long.Parse(text, CultureInfo.InvariantCulture));
                case "DINT":
                case "UDINT":
                    return BitConverter.GetBytes((int)long.Parse(text, CultureInfo.InvariantCulture));
                case "REAL":
                case "REAL_BYTES":
                    return BitConverter.GetBytes(float.Parse(text, CultureInfo.InvariantCulture));
                case "STRING":
                    return BitConverter.GetBytes((ushort)text.Length).Concat(Encoding.ASCII.GetBytes(text)).ToArray();
                case "DATE_AND_TIME":
                    DateTime time = DateTime.ParseExact(text, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    return BitConverter.GetBytes((int)time.TimeOfDay.TotalMilliseconds)
                        .Concat(BitConverter.GetBytes((ushort)(time.Date - s_dateBase).TotalDays)).ToArray();
                default:
                    throw new ArgumentException($"Unknown CIP data type '{attribute.Type}' of {attribute.Name}.");
            }
        }
    }
}

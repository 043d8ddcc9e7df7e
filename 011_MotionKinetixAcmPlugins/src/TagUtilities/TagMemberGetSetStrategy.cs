/*
 * Lays out the members of a structured tag data type in a memory buffer and reads and writes them
 * by member path. The constructor walks the type definition once, recursing into nested structures
 * and expanding arrays. It fills a dictionary that maps paths such as "A.B" or "C[2]" to each
 * member's byte location, size, type and enumeration list. SetValueString parses text and hands it
 * to SetValue, while SetValue, GetValue and the enum helpers all seek into the one shared stream
 * before touching it. Successful writes set IsUpdated until ClearUpdated is called, and derived
 * classes supply the XML form through Values.
 */
using MotionKinetixAcmPlugins.PSXmlUtilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using static MotionKinetixAcmPlugins.TagUtilities.TagMemberGetSetStrategy;

namespace MotionKinetixAcmPlugins.TagUtilities
{
    public abstract class TagMemberGetSetStrategy : IDisposable
    {
        private bool disposed;

        public enum TagType
        {
            Config,
            Private
        }

        /// <summary>
        /// Flattened layout keyed by full member path, filled only by the constructor and read by
        /// every accessor; unknown names make the accessors answer false, null, empty or (-1,
        /// empty).
        /// </summary>
        private Dictionary<string, MemberInfo> dataTypeInfo = new Dictionary<string, MemberInfo>();

        protected TagMemberGetSetStrategy(XTagDataType dataType, int majorRevision)
        {
            Protect.Against.IfNullOrEmpty(dataType, nameof(dataType));
            Protect.Against.If(() => majorRevision <= 0, () => new ArgumentException("majorRevision is invalid"));
            // Reader and Writer both wrap this one stream and share its position, so every access
            // seeks to the member first; 1000 is only the initial capacity, and the stream grows
            // when written past its end.
            Memory = new MemoryStream(1000);
            LanlerixDataType = dataType;
            Reader = new BinaryReader(Memory);
            Writer = new BinaryWriter(Memory);
            MajorRevision = majorRevision;

            // Must run after MajorRevision is set, because each MemberInfo is built with it;
            // members start at offset 0 with an empty prefix.
            GetMemberInfo(LanlerixDataType, string.Empty, 0); // Setup backing structure
        }

        public bool IsUpdated { get; protected set; }

        protected MemoryStream Memory { get; private set; }

        protected BinaryReader Reader { get; private set; }

        protected BinaryWriter Writer { get; private set; }

        protected int MajorRevision { get; private set; }

        protected XTagDataType LanlerixDataType { get; private set; }

        public abstract XElement Values { get; }

        ~TagMemberGetSetStrategy() => Dispose(false);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void ClearUpdated()
        {
            IsUpdated = false;
        }

        /// <summary>
        /// Converts text to the member's .NET type and writes it through SetValue. Parsing uses the
        /// invariant culture and throws FormatException or OverflowException on bad text rather
        /// than returning false.
        /// </summary>
        public bool SetValueString(string memberName, string value)
        {
            if (!dataTypeInfo.ContainsKey(memberName))
            {
                return false;
            }

            // Enum members accept either the number or its name, and a name is swapped for its
            // number: with an entry (2, "Fast"), the text "Fast" becomes "2".
            if (dataTypeInfo[memberName].Enums?.Count > 0)
            {
                if (!int.TryParse(value, out int iValue))
                {
                    value = (from e in dataTypeInfo[memberName].Enums where e.Item2 == value select e.Item1.ToString(CultureInfo.InvariantCulture)).FirstOrDefault();
                    if (string.IsNullOrEmpty(value))
                    {
                        return false;
                    }
                }
            }

            switch (dataTypeInfo[memberName].DotNetType)
            {
                case bool _:
                    // A one-size bool is a single bit, so "1" means true and any other text means
                    // false; wider bools go through bool.Parse, which accepts "True" or "False".
                    if (dataTypeInfo[memberName].Size == 1)
                    {
                        SetValue(memberName, value == "1");
                        break;
                    }

                    SetValue(memberName, bool.Parse(value));
                    break;
                case byte _:
                    SetValue(memberName, byte.Parse(value, CultureInfo.InvariantCulture));
                    break;
                case sbyte _:
                    SetValue(memberName, sbyte.Parse(value, CultureInfo.InvariantCulture));
                    break;
                case short _:
                    SetValue(memberName, short.Parse(value, CultureInfo.InvariantCulture));
                    break;
                case ushort _:
                    SetValue(memberName, ushort.Parse(value, CultureInfo.InvariantCulture));
                    break;
                case int _:
                    SetValue(memberName, int.Parse(value, CultureInfo.InvariantCulture));
                    break;
                case uint _:
                    SetValue(memberName, uint.Parse(value, CultureInfo.InvariantCulture));
                    break;
                case float _:
                    SetValue(memberName, float.Parse(value, CultureInfo.InvariantCulture));
                    break;
                case string _:
                    SetValue(memberName, value);
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// value must be boxed as exactly the member's .NET type, because each cast below unboxes
        /// and throws InvalidCastException otherwise. The switch chooses on the runtime type of the
        /// sample object held in DotNetType.
        /// </summary>
        public bool SetValue(string memberName, object value)
        {
            if (!dataTypeInfo.ContainsKey(memberName))
            {
                return false;
            }

            var memberInfo = dataTypeInfo[memberName];
            Memory.Seek(memberInfo.ByteLocation, SeekOrigin.Begin);

            switch (memberInfo.DotNetType)
            {
                case bool _:
                    // For a bit member, read the containing byte, seek back and change only that
                    // bit. With BitLocation 3, setting turns 0x01 into 0x09 and clearing turns
                    // 0x09 back into 0x01, and the other seven bits are kept.
                    if (memberInfo.Size == 1)
                    {
                        var bits = Reader.ReadByte();
                        Memory.Seek(memberInfo.ByteLocation, SeekOrigin.Begin);
                        if ((bool)value)
                        {
                            bits |= (byte)(1 << memberInfo.BitLocation);
                        }
                        else
                        {
                            bits &= (byte)~(1 << memberInfo.BitLocation);
                        }

                        Writer.Write(bits);
                        break;
                    }

                    Writer.Write((bool)value ? (byte)1 : (byte)0);
                    break;
                case byte _:
                    Writer.Write((byte)value);
                    break;
                case sbyte _:
                    Writer.Write((sbyte)value);
                    break;
                case short _:
                    Writer.Write((short)value);
                    break;
                case ushort _:
                    Writer.Write((ushort)value);
                    break;
                case int _:
                    Writer.Write((int)value);
                    break;
                case uint _:
                    Writer.Write((uint)value);
                    break;
                case float _:
                    Writer.Write((float)value);
                    break;
                case string _:
                    var s = value as string;
                    // Strings longer than 84 characters are refused without writing. A stored
                    // string is a 4-byte length followed by the characters in the writer's
                    // encoding, and GetValue reads them back in the same order.
                    if (s.Length > 84)
                    {
                        return false;
                    }

                    Writer.Write(s.Length);
                    Writer.Write(s.ToCharArray());
                    break;
                default:
                    return false;
            }

            // Reached only after a write, so a refused or unknown member leaves IsUpdated
            // unchanged.
            IsUpdated = true;
            return true;
        }

        /// <summary>
        /// Returns the member boxed as its .NET type, a bool for bit members, or null for an
        /// unknown name; an unrecognised DotNetType throws.
        /// </summary>
        public object GetValue(string memberName)
        {
            if (!dataTypeInfo.ContainsKey(memberName))
            {
                return null;
            }

            var memberInfo = dataTypeInfo[memberName];
            Memory.Seek(memberInfo.ByteLocation, SeekOrigin.Begin);
            switch (memberInfo.DotNetType)
            {
                case bool _:
                    if (memberInfo.Size == 1)
                    {
                        var bits = Reader.ReadByte();
                        // Tests only the member's bit, so with BitLocation 3 the byte 0x09 reads
                        // true and 0x01 reads false.
                        return (bits & (1 << memberInfo.BitLocation)) > 0;
                    }

                    return Reader.ReadBoolean();
                case byte _:
                    return Reader.ReadByte();
                case sbyte _:
                    return Reader.ReadSByte();
                case short _:
                    return Reader.ReadInt16();
                case ushort _:
                    return Reader.ReadUInt16();
                case int _:
                    return Reader.ReadInt32();
                case uint _:
                    return Reader.ReadUInt32();
                case float _:
                    return Reader.ReadSingle();
                case string _:
                    var length = Reader.ReadInt32();
                    return new string(Reader.ReadChars(length));
                default:
                    throw new ArgumentException("Unexpected type.");
            }
        }

        public string GetDataType(string memberName)
        {
            if (!dataTypeInfo.ContainsKey(memberName))
            {
                return string.Empty;
            }

            return dataTypeInfo[memberName].LanlerixType;
        }

        /// <summary>
        /// True whenever an enum list exists, even an empty one.
        /// </summary>
        public bool IsEnumType(string memberName)
        {
            if (dataTypeInfo.ContainsKey(memberName))
            {
                return dataTypeInfo[memberName].Enums != null;
            }

            return false;
        }

        public string GetMin(string memberName)
        {
            if (!dataTypeInfo.ContainsKey(memberName))
            {
                return string.Empty;
            }

            return dataTypeInfo[memberName].Min;
        }

        public string GetMax(string memberName)
        {
            if (!dataTypeInfo.ContainsKey(memberName))
            {
                return string.Empty;
            }

            return dataTypeInfo[memberName].Max;
        }

        /// <summary>
        /// Matches the current stored value against the enum numbers; when none matches, the result
        /// is the default tuple (0, null), not (-1, empty).
        /// </summary>
        public (int, string) GetEnum(string memberName)
        {
            if (!dataTypeInfo.ContainsKey(memberName))
            {
                return (-1, string.Empty);
            }

            return (from t in dataTypeInfo[memberName].Enums where t.Item1 == Convert.ToInt32(GetValue(memberName), CultureInfo.InvariantCulture) select t).FirstOrDefault();
        }

        /// <summary>
        /// Only names present in the member's enum list are accepted; the matching number is
        /// written through SetValueString.
        /// </summary>
        public bool SetEnumString(string memberName, string enumString)
        {
            if (!dataTypeInfo.ContainsKey(memberName))
            {
                return false;
            }

            if ((from e in dataTypeInfo[memberName].Enums where e.Item2 == enumString select e).Count() == 0)
            {
                return false;
            }

            return SetValueString(memberName, (from e in dataTypeInfo[memberName].Enums where e.Item2 == enumString select e).FirstOrDefault().Item1.ToString(CultureInfo.InvariantCulture));
        }

        public IList<(int, string)> GetEnums(string memberName)
        {
            if (!dataTypeInfo.ContainsKey(memberName))
            {
                return null;
            }

            return dataTypeInfo[memberName].Enums;
        }

        /// <summary>
        /// A second call does nothing. The finalizer passes false, so only the flag is set and the
        /// managed objects are left to their own cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                Reader?.Dispose();
                Writer?.Dispose();
                Memory?.Dispose();
            }

            disposed = true;
        }

        /// <summary>
        /// Recursively flattens dataType into dataTypeInfo. Structure members recurse with the
        /// member name and a dot added to the prefix, and arrays get one entry or one recursion per
        /// index. A repeated path makes Dictionary.Add throw ArgumentException, and a non-numeric
        /// Dimension makes int.Parse throw. Returns the location just past the last member, where a
        /// structure member's successor (or next array element) starts.
        /// </summary>
        private int GetMemberInfo(XTagDataType dataType, string prefix, int location)
        {
            foreach (var member in dataType.Members)
            {
                var memberInfo = new MemberInfo(member, location, MajorRevision);
                if (memberInfo.DotNetType is StructDataType)
                {
                    if (member.Attribute("Dimension") == null)
                    {
                        location = GetMemberInfo(dataType.GetSubtype(member.DataType), prefix + member.MemberName + ".", location);
                    }
                    else
                    {
                        int dimension = int.Parse(member.Attribute("Dimension").Value, CultureInfo.InvariantCulture);
                        for (var index = 0; index < dimension; index++)
                        {
                            location = GetMemberInfo(dataType.GetSubtype(member.DataType), $@"{prefix}{member.MemberName}[{index}].", location);
                        }
                    }
                }
                else if (member.Attribute("Dimension") != null)
                {
                    int dimension = int.Parse(member.Attribute("Dimension").Value, CultureInfo.InvariantCulture);
                    for (var index = 0; index < dimension; index++)
                    {
                        // Each index stores a copy taken before ByteLocation moves on by Size, so
                        // with Size 4, Dimension 3 and a first ByteLocation of 8, the entries [0],
                        // [1] and [2] sit at 8, 12 and 16.
                        dataTypeInfo.Add($@"{prefix}{member.MemberName}[{index}]", new MemberInfo(memberInfo));
                        memberInfo.ByteLocation = memberInfo.ByteLocation + memberInfo.Size;
                        location = location + memberInfo.Size;
                    }
                }
                else
                {
                    dataTypeInfo.Add(prefix + member.MemberName, new MemberInfo(memberInfo));
                    location += memberInfo.Size;
                }
            }

            return location;
        }
    }
}

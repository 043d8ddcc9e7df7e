// Stand-in host's in-memory module: a tag (configuration, safety configuration, input or output
// data) with its members' values in memory. A set keeps the new value beside the applied one, so the
// member reads back the new value and is dirty until the module applies or cancels.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Interop.ModuleServicesInterfaces;
using Interop.ViewServicesInterfaces;

namespace HostModule
{
    public partial class Tag : ITag, ITag2, IServicesComponent
    {
        private readonly Dictionary<string, MemberData> m_members;
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
        private readonly Dictionary<string, object> m_applied = new Dictionary<string, object>();
        private readonly Action m_changed;
        private const int DISP_E_TYPEMISMATCH = unchecked((int)0x80020005);

        /// <param name="changed">called after a member was set; null for data tags, which are not applied</param>
        public Tag(TagData data, Action changed)
        {
            m_members = data.Members;
            m_changed = changed;
            IsHidden = data.Hidden;
            foreach (KeyValuePair<string, MemberData> member in m_members)
            {
                m_values[member.Key] = m_applied[member.Key] = Typed(member.Value, member.Value.Value);
            }
        }

        /// <summary>Number of event subscriptions of the tag's services component.</summary>
        public int Subscriptions { get; private set; }

        public object get_Value(string memberName)
        {
            return m_values[Member(memberName)];
        }

        public void set_Value(string memberName, object value)
        {
            try
            {
                m_values[Member(memberName)] = Typed(m_members[memberName], value);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                throw new COMException($"'{value}' is no value of {memberName}.", DISP_E_TYPEMISMATCH);
            }
            m_changed?.Invoke();
        }

        public int get_EnumValue(string memberName)
        {
            return System.Convert.ToInt32(get_Value(memberName), CultureInfo.InvariantCulture);
        }

        public void set_EnumValue(string memberName, int value)
        {
            string[] strings = get_EnumStrings(memberName);
            if (value < 0 || value >= strings.Length)
            {
                throw new ArgumentException($"{value} is no choice of {memberName}.");
            }
            set_Value(memberName, value);
        }

        public string[] get_EnumStrings(string memberName)
        {
            return m_members[Member(memberName)].EnumStrings ?? new string[0];
        }

        public object get_MinValue(string memberName) => Typed(m_members[Member(memberName)], m_members[memberName].Min);

        public object get_MaxValue(string memberName) => Typed(m_members[Member(memberName)], m_members[memberName].Max);

        public bool IsDirty => m_members.Keys.Any(get_IsMemberDirty);

        public bool IsHidden { get; }

        public bool get_IsMemberDirty(string memberName)
        {
            return !Equals(m_values[Member(memberName)], m_applied[memberName]);
        }

        /// <summary>
        /// The first member whose value lies outside its range, or null.
        /// </summary>
        public string FindMemberOutOfRange(out string message)
        {
            message = null;
            foreach (KeyValuePair<string, MemberData> member in m_members)
            {
                var value = m_values[member.Key] as IComparable;
                object min = get_MinValue(member.Key);
                object max = get_MaxValue(member.Key);
                if (value != null && ((min != null && value.CompareTo(min) < 0) || (max != null && value.CompareTo(max) > 0)))
                {
                    message = string.Format(CultureInfo.InvariantCulture, "The value {0} of {1} is out of range ({2}..{3}).", value, member.Key, min, max);
                    return member.Key;
                }
            }
            return null;
        }

        public void Apply()
        {
            foreach (string name in m_members.Keys)
            {
                m_applied[name] = m_values[name];
            }
        }

        public void Cancel()
        {
            foreach (string name in m_members.Keys)
            {
                m_values[name] = m_applied[name];
            }
        }

        public void SubscribeEvents() => Subscriptions++;

        public void UnSubscribeEvents() => Subscriptions--;

        /// <summary>
        /// A name the tag does not hold fails as the host's E_INVALIDARG (ArgumentException).
        /// </summary>
        private string Member(string memberName)
        {
            if (memberName == null || !m_members.ContainsKey(memberName))
            {
                throw new ArgumentException($"The tag has no member '{memberName}'.");
            }
            return memberName;
        }

        private static object Typed(MemberData member, object value)
        {
            if (value == null)
            {
                return null;
            }
            string type = member.EnumStrings != null ? "System.Int32" : member.Type;
            return type == null ? value : System.Convert.ChangeType(value, Type.GetType(type, true), CultureInfo.InvariantCulture);
        }
    }
}

// Stand-in host's in-memory module: the extended properties of a tag's members (engineering units),
// kept in memory; starting values: the member's "ExtendedProperties" in the module's JSON.
using Interop.ModuleServicesInterfaces;

namespace HostModule
{
    public partial class Tag : ITagExtProperty
    {
        public object GetTagExtendedProperty(TagExtProperty property, string memberName)
        {
            return m_members[Member(memberName)].ExtendedProperties.TryGetValue(property, out object value) ? value : string.Empty;
        }

        public void SetTagExtendedProperty(TagExtProperty property, string memberName, object value)
        {
            m_members[Member(memberName)].ExtendedProperties[property] = value;
        }
    }
}

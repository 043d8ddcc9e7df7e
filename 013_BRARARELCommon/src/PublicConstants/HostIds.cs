/*
 * Holds host identifiers, the kind of value that IConfig.Host carries.
 */
namespace BRARAREL.Common.PublicConstants
{
    public static class HostIds
    {
        public const string LANLERIX = "DralaTia";
        public const string RAIDER = "RAIDER";
        public const string MOCK = "MOCK";
    }
}

using System;

namespace GalveFen
{
    /// <summary>
    /// Stand-in: the connection-string pieces DBAccess.ccs/cvs/cos put together (reached only by the
    /// SQL Server Compact fallback) are kept hidden by the code and are not in the project.
    /// </summary>
    public static class EDSVendorHelper
    {
        public static string cp() { throw new NotSupportedException("EDSVendorHelper.cp: this connection-string piece is not in the project"); }
        public static string cp1() { throw new NotSupportedException("EDSVendorHelper.cp1: this connection-string piece is not in the project"); }
        public static string cp2() { throw new NotSupportedException("EDSVendorHelper.cp2: this connection-string piece is not in the project"); }
        public static string cp3() { throw new NotSupportedException("EDSVendorHelper.cp3: this connection-string piece is not in the project"); }
        public static string cp4() { throw new NotSupportedException("EDSVendorHelper.cp4: this connection-string piece is not in the project"); }
        public static string cp5() { throw new NotSupportedException("EDSVendorHelper.cp5: this connection-string piece is not in the project"); }
    }
}

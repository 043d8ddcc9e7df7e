/*
 * Fixed lookup from EDS view GUID strings, written in braces and upper-case hex, to view names.
 */
using System.Collections.Generic;

namespace BRARAREL.Common.PublicConstants
{
   // Static class store EDS view guid and the view name
   public static class EDS_VIEW_DICTIONARY
   {
      /// <summary>
      /// Keys use the default ordinal string comparer, so a lookup must match the braces and
      /// upper-case hex exactly, and lower-case or brace-less forms miss. Two GUIDs map to
      /// DeviceInformation, so names are not unique and a reverse lookup is not one-to-one.
      /// Readonly only fixes the reference, so entries can still be added or changed.
      /// </summary>
      public static readonly Dictionary<string, string> EDS_VIEW_DIC = new Dictionary<string, string>()
      {
         {"{DAC517C3-7DAA-4D17-9D74-D69EC5B0FE88}", "DeviceInformation"},
         {"{C5D3EF1F-5A4D-4847-82A0-382B1DBEE389}", "DeviceInformation"},
         {"{A0375F99-7EA9-43FD-BC4C-0F7367F1E6A2}", "InternetProtocol"},
         {"{38201B62-C4A7-4FB5-8913-C50F3B34E3E1}", "PortConfigurationRollup"},
         {"{073E5FF9-1591-4CE4-B92B-91D9B56FC5EF}", "Network"},
         {"{CF952AAD-F308-4EA3-A808-8EC2B06098A5}", "TimeSync"},
         {"{48C9A09B-8E20-4078-BAD9-B7143326B10D}", "Safety"},
         { "{B8EB6DDB-DAD7-494C-8B67-0F6D4B37DB10}", "Dashboard" },
         { "{CCDA2C2C-8A9E-4C8B-989D-ABB6537A2F00}", "Connection" },
         { "{7BFCBF91-29E0-4B4C-99D5-12054912D9C2}", "Config" },
         { "{60C28E5E-9589-4DC5-AF22-27AE895429F9}", "Param" },
         { "{6E392C80-B168-4DEB-BF33-FDA0875C3B3A}", "Fault/ProgramAction" },
         { "{90EA7987-02DD-4083-8FDE-BAEBE84536C6}", "EventLog"}
      };
   }
}

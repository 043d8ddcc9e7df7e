// Stand-in for the host engineering program's SNNGen type library (a stand-in written from the
// add-on's calls; no host code): the safety network number (SNN) generator. SNNGeneratorClass is a
// plain class the add-on creates with new; it builds and formats numbers itself.
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Interop.SNNGen
{
    [ComImport, Guid("19ECE3C1-946F-4859-8F48-402E53A7DC13"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISNNGenerator
    {
        void GetSNNString(ulong snn, out string snnText, out string dateTimeText);
    }

    [ComImport, Guid("7168ECBA-83EF-438A-9737-91CF896F3E40"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISNNGenerator2 : ISNNGenerator
    {
        void GetCurrentIECDateTime(out uint time, out ushort date);

        void GetDateTimeString(uint time, ushort date, ref string dateTimeText);

        void SetNetworkType(string networkType);

        void SetNodeNumber(string nodeNumber);

        void SetSNN(ulong snn);
    }

    /// <summary>
    /// Network type codes of the SNN's manual form. ARCNET is the code whose node numbers are dotted
    /// (the EtherNet/IP code 4 of 019's SafetyNetworkNumber).
    /// </summary>
    public enum NETWORKTYPE
    {
        ARCNET = 4,
    }

    /// <summary>
    /// A safety network number is 48 bits: a 16-bit date or network type above a 32-bit time. In the
    /// time-based form the date counts days since 1 January 1972 and the time milliseconds since
    /// midnight (UTC); a field below MinDate is a network type (manual form).
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class SNNGeneratorClass : ISNNGenerator2
    {
        private const ushort MinDate = 11688;
        private const string DateTimeFormat = "M/d/yyyy h:mm:ss.fff tt";
        private static readonly DateTime s_epoch = new DateTime(1972, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public string NetworkType { get; private set; } = string.Empty;

        public void GetCurrentIECDateTime(out uint time, out ushort date)
        {
            DateTime now = DateTime.UtcNow;
            date = (ushort)(now.Date - s_epoch).TotalDays;
            time = (uint)(now - now.Date).TotalMilliseconds;
        }

        public void GetDateTimeString(uint time, ushort date, ref string dateTimeText)
        {
            dateTimeText = s_epoch.AddDays(date).AddMilliseconds(time).ToLocalTime()
                .ToString(DateTimeFormat, CultureInfo.InvariantCulture);
        }

        public void GetSNNString(ulong snn, out string snnText, out string dateTimeText)
        {
            ushort date = (ushort)(snn >> 32);
            uint time = (uint)snn;
            snnText = string.Format(CultureInfo.InvariantCulture, "{0:X4}_{1:X4}_{2:X4}", date, time >> 16, time & 0xffff);
            dateTimeText = null;
            if (date >= MinDate)
            {
                GetDateTimeString(time, date, ref dateTimeText);
            }
            else
            {
                string type = NetworkType.Length > 0 ? NetworkType : date.ToString(CultureInfo.InvariantCulture);
                dateTimeText = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", type, time & 0xffff);
            }
        }

        public void SetNetworkType(string networkType)
        {
            NetworkType = networkType ?? string.Empty;
        }

        // 020 hands the generator the node number and the number it shows; nothing here reads them back.
        public void SetNodeNumber(string nodeNumber)
        {
        }

        public void SetSNN(ulong snn)
        {
        }
    }
}

/*
 * Conversions shared by the helpers: the label colon, the clipboard form of a safety network number
 * (time part in bytes 0-3, date/network type in bytes 4-5, little endian, 8 bytes as the clipboard
 * text form "SNN time-type" is converted to) and the length of a string's leading span of given
 * characters.
 */
using System;

namespace BRARAREL.Helper.AOPCore.Common.Common
{
    public static class Convert
    {
        private const int SNN_BUFFER_LENGTH = 8;

        /// <summary>
        /// "Name" becomes "Name:"; null, empty or a label already ending in ':' stays as it is.
        /// </summary>
        public static string AppendColonToLabel(string label)
        {
            if (!string.IsNullOrEmpty(label) && label[label.Length - 1] != ':')
            {
                return label + ":";
            }

            return label;
        }

        /// <summary>
        /// Clipboard bytes of a safety network number.
        /// </summary>
        public static byte[] SerializeSNN(SafetyNetworkNumber snn)
        {
            var buffer = new byte[SNN_BUFFER_LENGTH];
            BitConverter.GetBytes(snn.DwTimeSNN).CopyTo(buffer, 0);
            BitConverter.GetBytes((ushort)snn.WDateNWType).CopyTo(buffer, 4);
            return buffer;
        }

        /// <summary>
        /// Safety network number from its clipboard bytes.
        /// </summary>
        public static SafetyNetworkNumber DeserializeSNN(byte[] buffer)
        {
            return new SafetyNetworkNumber(BitConverter.ToUInt32(buffer, 0), BitConverter.ToUInt16(buffer, 4));
        }

        /// <summary>
        /// Number of leading characters of <paramref name="text"/> that are in <paramref name="characters"/>,
        /// e.g. ("12.5a", "1234567890.") gives 4.
        /// </summary>
        public static int SpanIncluding(string text, string characters)
        {
            int length = 0;
            while (length < text.Length && characters.IndexOf(text[length]) >= 0)
            {
                length++;
            }

            return length;
        }
    }
}

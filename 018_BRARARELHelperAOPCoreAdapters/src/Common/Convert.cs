using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;

namespace BRARAREL.Helper.AOPCore.Adapters.Common
{
    class Convert
    {
        /// <summary>
        /// Converts an IP Address object to a string
        /// </summary>
        /// <param name="addressIn">object representing the IP address</param>
        /// <param name="addressOut">output string representing the IP address</param>
        /// <returns>0 if the conversion was successful; non-zero otherwise</returns>
        internal static Int32 IpAddressToString(Object addressIn, out String addressOut)
        {
            Int32 result = 0;
            UInt64 address = System.Convert.ToUInt64(addressIn, CultureInfo.InvariantCulture);

            if (address <= 0xFFFFFFFF)
            {
                UInt64 part1 = (address & 0xFF000000) >> 24;
                UInt64 part2 = (address & 0x00FF0000) >> 16;
                UInt64 part3 = (address & 0x0000FF00) >> 8;
                UInt64 part4 = (address & 0x000000FF);
                addressOut = String.Format("{0}.{1}.{2}.{3}", part1, part2, part3, part4);
            }
            else
            {
                addressOut = "";
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Converts an IP Address string to an unsigned long integer
        /// </summary>
        /// <param name="addressIn">string representing the IP address</param>
        /// <param name="addressOut">reference to the output unsigned long integer</param>
        /// <returns>
        /// 0 if conversion was successful
        /// 1 if the address was a valid IPv6 address
        /// 2 if the address was a valid IP address but not IPv04 or IPv6
        /// 3 if the address was null
        /// 4 if the address was not a valid IP address
        /// 5 if another exception was occurred
        /// </returns>
        internal static Int32 IpAddressToUlong(String addressIn, out UInt64 addressOut)
        {
            Int32 result = 0;
            addressOut = 0;
            try
            {
                switch (IPAddress.Parse(addressIn).AddressFamily)
                {
                    case AddressFamily.InterNetwork:
                        result = ConvertStrToUlong(addressIn, out addressOut) ? 0x0 : 0x4;
                        break;
                    case AddressFamily.InterNetworkV6:
                        result = 1;
                        break;
                    default:
                        result = 2;
                        break;
                }
            }
            catch (ArgumentNullException)
            {
                result = 3;
            }
            catch (FormatException)
            {
                result = 4;
            }
            catch (Exception)
            {
                result = 5;
            }

            return result;
        }

        /// <summary>
        /// Converts a IP Address string to an ulong address.
        /// </summary>
        /// <param name="addressIn">The IP Address string</param>
        /// <param name="addressOut">The host order 32 bit IP Address</param>
        /// <returns><c>true</c> if the string has four parts; otherwise, <c>false</c>.</returns>
        private static bool ConvertStrToUlong(String addressIn, out UInt64 addressOut)
        {
            addressOut = 0;
            bool result = true;

            String[] values = addressIn.Split('.');
            bool length = (values.Length == 4);

            if (length)
            {
                UInt64[] parts = new UInt64[4];

                for (Int32 i = 0; i < 4; i++)
                {
                    parts[i] = (String.IsNullOrEmpty(values[i]) == false && UInt64.TryParse(values[i], out parts[i])) ? parts[i] : 0;
                }

                addressOut = parts[3] + (parts[2] << 8) + (parts[1] << 16) + (parts[0] << 24);
            }
            else
            {
                result = false;
            }

            return result;
        }
    }
}

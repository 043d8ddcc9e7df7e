/*
 * Converts a timestamp string from the product catalog's local-time format into the UTC text
 * format used for a SafeStarter module property, returning success and passing the result through
 * an out parameter.
 */
using System;

using System.Globalization;


namespace BRARAREL.Helper.AOPCore.Common.Common.Constants
{
    /// <summary>
    /// Class provides common functionalities for Safety
    /// </summary>
    public static class SafetyHelper
    {
        internal const string INTERNAL_ID = "PRIVADORHelperCommon_Safety";
        /// <summary>
        /// Local Time displayed in Product Catalog - General
        /// </summary>
        private const string LOCAL_TIME_FORMAT = "M/d/yyyy h:mm:ss.fff tt";
        /// <summary>
        /// UTC Time for SafeStarter Module Property
        /// </summary>
        private const string UTC_TIME_FORMAT = "yyyy-MM-dd'T'HH:mm:ss.fff'Z'";

        /// <summary>
        /// Get UTC Time from local time <paramref name="dataTime"/>
        /// </summary>
        /// <param name="dataTime">Local time</param>
        /// <param name="utcTimeStr">Out. Parameter to recieve UTC time</param>
        /// <returns>True if convert successfully.</returns>
        public static bool ConvertLocalTimeToUTCTime(string dataTime, out string utcTimeStr)
        {
            var isSuccess = false;
            DateTime localTime;
            // The parse is exact and uses the invariant culture: month, day and hour may have one
            // or two digits, milliseconds need exactly three, and AM/PM is required.
            // DateTimeStyles.None leaves the kind unspecified, so ToUniversalTime treats the value
            // as machine-local.
            if (DateTime.TryParseExact(dataTime, LOCAL_TIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out localTime))
            {
                var utcTime = localTime.ToUniversalTime();
                utcTimeStr = utcTime.ToString(UTC_TIME_FORMAT, CultureInfo.InvariantCulture);
                isSuccess = true;
            }
            else
            {
                // On failure the input comes back unchanged, and null stays null, so callers must
                // check the return value.
                utcTimeStr = dataTime;
            }
            return isSuccess;
        }
    }
}

/*
 * Models a safety network number as a 16-bit date/network-type field plus a 32-bit time part, kept
 * in two parallel forms. The time-based form is used when the field is at or above
 * MIN_DATE_NETWORK_TYPE, and the manual form when it holds a network type. InitSNN, SetSNN, the
 * two string setters and GenerateSafetyNetworkNumber each fill one form, then call DisplayTime or
 * DisplaySNN. Those rebuild the DDDD_HHHH_LLLL hex string, set FormatSelected and choose a
 * WarningMsg resource key. IsValidType should run before manual input, because it sets the network
 * type those steps compare against.
 */
using System;
using System.Globalization;


using Interop.SNNGen;

using Interop.ModuleServicesInterfaces;

namespace BRARAREL.Helper.AOPCore.Common.Common
{
    /// <summary>
    /// Wrapper class for SNN to be used in WPF.
    /// </summary>
    [CLSCompliant(false)]
    public class SafetyNetworkNumber: IDisposable
    {
        #region Fields

        /// <summary>
        /// Fixed network type codes. Any other value below MIN_DATE_NETWORK_TYPE is accepted only
        /// in the vendor-specific range, so IsValidType rejects 0 and 3, and DisplaySNN reports
        /// them as unrecognized when the time part is nonzero.
        /// </summary>
        private const ushort NETWORK_TYPE_BACKPLANE = 1;
        private const ushort NETWORK_TYPE_CONTROL_NET = 2;
        private const ushort NETWORK_TYPE_ETHERNET_IP = 4;
        private const ushort NETWORK_TYPE_DEVICE_NET = 5;

        /// <summary>
        /// This range is inclusive and ends just below MIN_DATE_NETWORK_TYPE, so a vendor-specific
        /// type is never read as a date.
        /// </summary>
        private const int VENDOR_SPECIFIC_NETWORK_MIN = 1461;
        private const int VENDOR_SPECIFIC_NETWORK_MAX = (int)MIN_DATE_NETWORK_TYPE - 1;

        /// <summary>
        /// A date/type field at or above this value is read as a date and selects the time-based
        /// form; below it, the field is a network type.
        /// </summary>
        private const uint MIN_DATE_NETWORK_TYPE = 11688;
        /// <summary>
        /// The manual number's inclusive range. DisplaySNN blanks ManualStr above 9999, and
        /// GetSNNString requires this range for vendor-specific types.
        /// </summary>
        private const ulong SNN_TIMEPART_MIN = 1;
        private const ulong SNN_TIMEPART_MAX = 9999;
        /// <summary>
        /// The all-ones 16-bit field. Combined with a time part of 0xffffffff, it counts as a
        /// number that was never set, the same as all zeros.
        /// </summary>
        private const uint MINUS_ONE_UINT16 = 0xffff;
        /// <summary>
        /// 86,400,000 ms; GetDateTimeString rejects any time part at or above one day.
        /// </summary>
        private const ulong MS_PER_DAY = 24 * 60 * 60 * 1000;

        /// <summary>
        /// These values are written to FormatSelected by DisplayTime and DisplaySNN.
        /// </summary>
        private const int FORMAT_TIME_BASED = 0;
        private const int FORMAT_SNN = 1;

        /// <summary>
        /// Resource keys assigned to WarningMsg; an empty WarningMsg means the last display found
        /// no problem.
        /// </summary>
        private const string NOT_SET_MESSAGE = "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.NotSetMessage";
        private const string UNINITIALIZED_MESSAGE = "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.UninitializedMessage";
        private const string UNRECOGNIZED_MESSAGE = "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.UnrecognizedMessage";
        private const string INCORRECT_TYPE_MESSAGE = "E2CBCD1B-9FAD-43DB-BF3A-BCFAC53EC27E.IncorrectTypeMessage";

        /// <summary>
        /// The manual form holds the network type, the high and low 16-bit halves of the time part,
        /// and the whole time part. DisplaySNN reads all four.
        /// </summary>
        private uint m_dateNWTypeManual;
        private uint m_timeSNNHighManual;
        private uint m_timeSNNLowManual;
        private ulong m_timeSNNManual;

        /// <summary>
        /// The time-based form uses the same split. GetTimeBasedSNN recombines the halves, and
        /// IsValidTime checks them.
        /// </summary>
        private uint m_dateNWTypeTimeBased;
        private uint m_timeSNNHighTimeBased;
        private uint m_timeSNNLowTimeBased;
        private ulong m_timeSNNTimeBased;

        /// <summary>
        /// The network type is chosen through IsValidType. ManualStr and InitSNN copy it into the
        /// manual form, and GetSNNString and DisplaySNN compare against it.
        /// </summary>
        private ushort m_wNWType;

        /// <summary>
        /// The full 48-bit value from the last InitSNN or setter call; SetSNN and generation leave
        /// it unchanged.
        /// </summary>
        private ulong m_currentSNN;
        private bool m_isInitTimeBase;

        /// <summary>
        /// These are rebuilt by DisplayTime and DisplaySNN; the property setters never assign them
        /// directly.
        /// </summary>
        private string m_manualStr;
        private string m_safetyNetworkNumberStr;

        #endregion

        /// <summary>
        /// Only the first constructor sets this; no member of this class reads DwTimeSNN or
        /// WDateNWType.
        /// </summary>
        public uint DwTimeSNN
        {
            get; set;
        }

        public uint WDateNWType
        {
            get; set;
        }

        /// <summary>
        /// Caller should use a copy of the original safety network number if they wish to edit it. 
        /// This is to prevent backtrack if user cancels the edit.
        /// </summary>
        /// <param name="dwTimeSNN"></param>
        /// <param name="wDateNWType"></param>
        public SafetyNetworkNumber(ulong dwTimeSNN, ushort wDateNWType)
        {
            // The casts keep only the low 32 bits of dwTimeSNN, so 0x10000002A is stored as 0x2A.
            // This constructor leaves both interfaces null, so any path that reaches DisplayTime,
            // DisplaySNN or GenerateSafetyNetworkNumber needs the other constructor.
            WDateNWType = (ushort)wDateNWType;
            DwTimeSNN = (uint)dwTimeSNN;
        }

        /// <summary>
        /// No number is loaded here. All fields stay zero until InitSNN, SetSNN or a setter runs.
        /// </summary>
        public SafetyNetworkNumber(ISNNGenerator2 snnGenerator, ISafety3 safety3)
        {
            m_snnGenerator = snnGenerator;
            m_safety3 = safety3;
        }

        /// <summary>
        /// Variable to hold SNN generator interface to get latest time.
        /// </summary>
        private ISNNGenerator2 m_snnGenerator { get; set; }

        /// <summary>
        /// Variable to hold Safety3 interface to check if safety validator interface is -available.
        /// </summary>
        private ISafety3 m_safety3 { get; set; }

        /// <summary>
        /// Network Type.
        /// </summary>
        public ushort NWType
        {
            get { return m_wNWType; }
        }

        /// <summary>
        /// Current Safety network number that is safe of commisioning.
        /// </summary>
        public ulong CurrentSNN
        {
            get { return m_currentSNN; }
            // Storing a value here does not split it into the two forms; InitSNN does both.
            set { m_currentSNN = value; }
        }

        /// <summary>
        /// Flag indicating that the last call to SNN or TimeBase initialization was a initialization.
        /// After initialization we require generating new SNN to apply, so it is useful to show user that the SNN has been reset.
        /// </summary>
        public bool IsInitTimeBase { get { return m_isInitTimeBase; } }

        /// <summary>
        /// String Varible that can represent warning and error messages regarding the numbers set.
        /// </summary>
        public string WarningMsg { get; set; }

        /// <summary>
        /// Format selected 0 if user selected data/time, 1 if user selected manual.
        /// </summary>
        public int FormatSelected { get; set; }

        #region Properties

        public virtual string ManualStr
        {
            get { return m_manualStr; }
            set
            {
                // This is a decimal parse with the invariant culture: non-digits throw
                // FormatException, values above uint.MaxValue throw OverflowException, and null
                // gives 0. The whole number goes into the low field with the high half at zero,
                // and the type comes from m_wNWType. With type 4, "42" yields 0004_0000_002A.
                m_timeSNNLowManual = System.Convert.ToUInt32(value,CultureInfo.InvariantCulture);
                m_timeSNNHighManual = 0;
                m_dateNWTypeManual = m_wNWType;

                m_timeSNNManual = (m_timeSNNHighManual << 16) + m_timeSNNLowManual;
                // DisplaySNN rebuilds the value the getter returns, so "10000" reads back as an
                // empty string and sets the unrecognized warning.
                this.DisplaySNN();
            }
        }

        public virtual string SafetyNetworkNumberStr
        {
            get { return m_safetyNetworkNumberStr; }
            set
            {
                ulong dataSNeg;
                uint dataSNegweird;
                // Hex parse errors propagate as FormatException. With isInit false, SetSNN picks
                // the form by the date part and leaves IsInitTimeBase unchanged.
                ParseDateTimeSNN(value, out dataSNeg, out dataSNegweird);
                SetSNN(dataSNeg, dataSNegweird, false);
            }
        }

        public string TimeBasedStr { get; set; }

        #endregion

        /// <summary>
        /// IsAttributeVendorSpecificNetwork
        /// </summary>
        /// <param name="wNetworkType">wNetworkType</param>
        /// <returns>true if the network type is valid</returns>
        private static bool IsVendorSpecificDefinedNetworkType(int wNetworkType)
        {
            // Both ends are inclusive: 1461 and 11687 pass, and 1460 and 11688 fail.
            return VENDOR_SPECIFIC_NETWORK_MIN <= wNetworkType && wNetworkType <= VENDOR_SPECIFIC_NETWORK_MAX;
        }

        private void SetSNNAsTimeBased(ulong dwTimeSNN, uint wDateNWType)
        {
            // Split example: 0x0001002A gives high 0x1 and low 0x2A. The full value is also kept
            // for the validity checks.
            m_timeSNNHighTimeBased = (uint)(dwTimeSNN >> 16);
            m_timeSNNLowTimeBased = (uint)(dwTimeSNN & 0xffff);
            m_dateNWTypeTimeBased = wDateNWType;
            m_timeSNNTimeBased = dwTimeSNN;
            // DisplayTime also validates the value and sets WarningMsg and TimeBasedStr.
            this.DisplayTime();
        }

        private void SetSNNAsManual(ulong dwTimeSNN, uint wDateNWType)
        {
            m_dateNWTypeManual = wDateNWType;
            m_timeSNNHighManual = (uint)(dwTimeSNN >> 16);
            m_timeSNNLowManual = (uint)(dwTimeSNN & 0xffff);
            m_timeSNNManual = dwTimeSNN;
            // DisplaySNN rebuilds the strings and the warning from the values just stored.
            this.DisplaySNN();
        }

        /// <summary>
        /// Parse the SNN into date/time or snn representations.
        /// </summary>
        /// <param name="csSNN">Raw SNN</param>
        /// <param name="pdwTime">Value representing time of SNN</param>
        /// <param name="pwDate">Value representing date of SNN</param>
        private static void ParseDateTimeSNN(string csSNN, out ulong pdwTime, out uint pwDate)
        {
            // If nothing is left after trimming and removing prefixes and underscores, both parts
            // come back as zero.
            pdwTime = 0;
            pwDate = 0;

            //Remove whitespace at the beginning and end of the string
            csSNN = csSNN.TrimEnd(new Char[] { }).TrimStart(new Char[] { });
            // The prefix and separators are removed anywhere in the string, so "16#0004_0000_002A"
            // becomes the 12-digit form "00040000002A".
            csSNN = csSNN.Replace("16#", string.Empty);
            csSNN = csSNN.Replace("_", string.Empty);

            //We cannot accept SNNs over 12 characters, so truncate the string if it is too long
            csSNN = csSNN.Length < 13 ? csSNN : csSNN.Substring(0, 12);

            // Null input has already thrown at the trim calls, so only an empty string skips
            // parsing here.
            if (!string.IsNullOrEmpty(csSNN))
            {
                var nLength = csSNN.Length;

                // The last 8 hex digits are the time part, and anything before them is the
                // date/type. "00040000002A" gives date 4 and time 0x2A, while "2A" gives time 0x2A
                // and date 0.
                if (nLength > 8)
                {
                    //We have more than 8 numbers so we must have a date to parse
                    var nStringLength = csSNN.Substring(0, nLength - 8);
                    // A base-16 conversion throws FormatException on non-hex characters. After
                    // truncation at most 4 digits remain, so the value fits in 16 bits.
                    pwDate = System.Convert.ToUInt32(nStringLength, 16);
                    nLength = 8;
                }

                //Parse the time now
                pdwTime = System.Convert.ToUInt64(csSNN.Substring(csSNN.Length - nLength), 16);
            }
        }

        /// <summary>
        /// Get Network Type
        /// </summary>
        /// <param name="nNWType">Network type integer</param>
        /// <returns>Network type string text.</returns>
        private static string GetNetworkTypeString(int nNWType)
        {
            string csNetwork = string.Empty;

            // Vendor-specific types fall through to Unknown. Code 1 always comes back as
            // Backplane, even if IsValidType received "1756 Backplane".
            switch (nNWType)
            {
                case NETWORK_TYPE_DEVICE_NET:
                    csNetwork = @"DeviceNet";
                    break;
                case NETWORK_TYPE_ETHERNET_IP:
                    csNetwork = @"EtherNet/IP";
                    break;
                case NETWORK_TYPE_CONTROL_NET:
                    csNetwork = @"ControlNet";
                    break;
                case NETWORK_TYPE_BACKPLANE:
                    csNetwork = @"Backplane";
                    break;
                default:
                    csNetwork = @"Unknown";
                    break;
            }

            return csNetwork;
        }

        /// <summary>
        /// Get formatted date and time string from given arguments.
        /// </summary>
        /// <param name="dwTime">Time in ms</param>
        /// <param name="wDate">Days since epoch</param>
        /// <param name="csDateTime">Out Parameter to get formatted time </param>
        /// <returns>Return 'true' if the arguments are correct otherwise 'false'</returns>
        private bool GetDateTimeString(ulong dwTime, ushort wDate, out string csDateTime)
        {
            // This stays empty whenever the arguments are rejected, and DisplayTime copies it into
            // TimeBasedStr.
            csDateTime = string.Empty;
            var isCorrect = true;

            // The date is checked before the time part, so a manual-form field is rejected without
            // calling the generator. The generator is reached only for a date at or above 11688
            // and a time below one day.
            if (wDate < MIN_DATE_NETWORK_TYPE)
            {
                isCorrect = false;//Lower dates are SNN, not date/time.
            }
            else if (dwTime >= MS_PER_DAY)
            {
                isCorrect = false;
            }
            else
            {
                //Retrieve the SNN components as formatted strings.
                m_snnGenerator.GetDateTimeString((uint)dwTime, wDate, ref csDateTime);
            }

            return isCorrect;
        }

        /// <summary>
        /// Set SNN <paramref name="dwTimeSNN"/> and the date/network type <paramref name="wDateNWType"/>
        /// </summary>
        /// <param name="dwTimeSNN">Value representing time of SNN</param>
        /// <param name="wDateNWType">Value  representing date of SNN</param>
        /// <param name="isInit">Flag to check whether Time Based or User initiated.</param>
        public void SetSNN(ulong dwTimeSNN, uint wDateNWType, bool isInit = false)
        {
            //Anything at or above the minimum date is datetime, which means network type is disabled
            if (wDateNWType >= MIN_DATE_NETWORK_TYPE)
            {
                //If init, make sure that it is true
                m_isInitTimeBase = isInit || m_isInitTimeBase;
                // With isInit true, the flag is forced on here and forced off in the manual
                // branch. With isInit false, it keeps its previous value in both branches.
                SetSNNAsTimeBased(dwTimeSNN, wDateNWType);
            }
            else
            {
                //If init, make sure that it is false
                m_isInitTimeBase = !isInit && m_isInitTimeBase;
                SetSNNAsManual(dwTimeSNN, wDateNWType);
            }
        }

        /// <summary>
        /// Get Time Based representationof SNN.
        /// </summary>
        /// <param name="pdwTimeSNN">Value representing time of SNN</param>
        /// <param name="pwDateNWType">Value  representing date of SNN</param>
        public void GetTimeBasedSNN(out uint pdwTimeSNN, out ushort pwDateNWType)
        {
            // The halves are recombined in uint arithmetic, so high 0x1 and low 0x2A give
            // 0x0001002A. The date cast keeps the low 16 bits.
            pdwTimeSNN = (m_timeSNNHighTimeBased << 16) + m_timeSNNLowTimeBased;
            pwDateNWType = (ushort)m_dateNWTypeTimeBased;
        }

        /// <summary>
        /// Get Manual representationof SNN.
        /// </summary>
        /// <param name="pdwTimeSNN">Value representing time of SNN</param>
        /// <param name="pwDateNWType">Value  representing date of SNN</param>
        public void GetManualSNN(out uint pdwTimeSNN, out ushort pwDateNWType)
        {
            // The ManualStr setter stores the whole number in the low field; the sum still equals
            // it because the high half is zero.
            pdwTimeSNN = (m_timeSNNHighManual << 16) + m_timeSNNLowManual;
            pwDateNWType = (ushort)m_dateNWTypeManual;
        }

        public void ResetData()
        {
            // This clears both forms, the network type and the cached strings. It does not clear
            // CurrentSNN, IsInitTimeBase, WarningMsg, FormatSelected or TimeBasedStr, and it calls
            // no display method.
            m_dateNWTypeManual = 0;
            m_timeSNNHighManual = 0;
            m_timeSNNLowManual = 0;
            m_timeSNNManual = 0;
            m_dateNWTypeTimeBased = 0;
            m_timeSNNHighTimeBased = 0;
            m_timeSNNLowTimeBased = 0;
            m_timeSNNTimeBased = 0;
            m_wNWType = 0;
            m_manualStr = string.Empty;
            m_safetyNetworkNumberStr = string.Empty;
        }

        /// <summary>
        /// Assign SNN representation to member variables.
        /// </summary>
        /// <param name="snn">Snn represenatation.</param>
        public void InitSNN(ulong snn)
        {
            m_currentSNN = snn;
            // This is set before the split so that a time-based value still leaves the manual form
            // holding the chosen network type. A manual value overwrites it.
            m_dateNWTypeManual = m_wNWType;

            // Bits 0-31 are the time part and bits 32-47 the date/type. For example,
            // 0x00040000002A gives time 0x2A and type 4, which takes the manual path and clears
            // IsInitTimeBase.
            var snnLow = m_currentSNN & 0xffffffff;
            var dateType = (ushort)((m_currentSNN >> 32) & 0xffff);
            SetSNN(snnLow, dateType, true);
        }

        /// <summary>
        /// Get Network Type
        /// </summary>
        /// <returns>Network type string text.</returns>
        public string GetNetworkTypeString()
        {
            // This uses the manual form's type, which can differ from m_wNWType after SetSNN
            // stores a manual number of another type.
            return GetNetworkTypeString((int)m_dateNWTypeManual);
        }

        /// <summary>
        /// Determine if the snn manual string is accurate
        /// </summary>
        /// <param name="snnType">SNN String</param>
        /// <returns>True if the network type is correct</returns>
        public bool IsValidType(string snnType)
        {
            bool isCorrectType = true;

            // Matching is case-sensitive, and a rejected string leaves m_wNWType as it was.
            switch (snnType)
            {
                case @"DeviceNet":
                    m_wNWType = NETWORK_TYPE_DEVICE_NET;
                    break;
                case @"EtherNet/IP":
                    m_wNWType = NETWORK_TYPE_ETHERNET_IP;
                    break;
                case @"ControlNet":
                    m_wNWType = NETWORK_TYPE_CONTROL_NET;
                    break;
                case @"1756 Backplane":
                    m_wNWType = NETWORK_TYPE_BACKPLANE;
                    break;
                case @"Backplane":
                    m_wNWType = NETWORK_TYPE_BACKPLANE;
                    break;
                default:
                    ushort networkType;
                    // Numbers are accepted only as 1, 2, 4, 5 or a vendor-specific value. "1500"
                    // passes, "3" fails, and "70000" or null fails the parse itself.
                    if (UInt16.TryParse(snnType, out networkType))
                    {
                        if (IsVendorSpecificDefinedNetworkType(networkType) || networkType == NETWORK_TYPE_BACKPLANE || networkType == NETWORK_TYPE_CONTROL_NET || networkType == NETWORK_TYPE_ETHERNET_IP || networkType == NETWORK_TYPE_DEVICE_NET)
                        {
                            m_wNWType = networkType;
                        }
                        else
                        {
                            isCorrectType = false;
                        }
                    }
                    else
                    {
                        isCorrectType = false;
                    }
                    break;
            }

            return isCorrectType;
        }

        /// <summary>
        /// SNN Time String
        /// </summary>
        /// <param name="dwSNN">Time Part of the Safety Network number</param>
        /// <param name="wNetworkType">Network Part of the Safety Network number</param>
        /// <param name="csSNN">Out string representing the SNN</param>
        public void GetSNNString(ulong dwSNN, ushort wNetworkType, out string csSNN)
        {
            //Return empty string by default
            csSNN = string.Empty;

            //Output SNN only if network type matches the device's existing network type, 
            //and only if the network type is valid (known fixed, or currently known for extended node).  
            if (wNetworkType == NETWORK_TYPE_DEVICE_NET
                || wNetworkType == NETWORK_TYPE_ETHERNET_IP
                || wNetworkType == NETWORK_TYPE_CONTROL_NET
                || wNetworkType == NETWORK_TYPE_BACKPLANE
                || (IsVendorSpecificDefinedNetworkType(wNetworkType) && wNetworkType == m_wNWType
                   && dwSNN >= SNN_TIMEPART_MIN && dwSNN <= SNN_TIMEPART_MAX))
            {
                // Fixed types print any time part. Vendor-specific types must also equal m_wNWType
                // and have a time part of 1 to 9999. The output shows the low 16 bits in decimal,
                // so (0x1002A, 4) gives "EtherNet/IP: 42".
                string nwTypeString = GetNetworkTypeString((int)wNetworkType);

                //Format the <nwtypename>: <time> string to output
                csSNN = string.Format("{0}: {1}", nwTypeString, dwSNN & 0xffff);
            }
        }

        /// <summary>
        /// Generate a Safety Network number based on current time.
        /// </summary>
        public void GenerateSafetyNetworkNumber()
        {
            uint dwTimeSNNOut;
            ushort wDateNWTypeOut;

            // This needs the generator from the two-argument constructor. Only the time-based form
            // changes, and IsInitTimeBase is left as it was.
            this.m_snnGenerator.GetCurrentIECDateTime(out dwTimeSNNOut, out wDateNWTypeOut);

            this.m_dateNWTypeTimeBased = wDateNWTypeOut;

            this.m_timeSNNHighTimeBased = dwTimeSNNOut >> 16;
            this.m_timeSNNLowTimeBased = dwTimeSNNOut & 0xffff;
            this.m_timeSNNTimeBased = dwTimeSNNOut;

            this.DisplayTime();
        }

        /// <summary>
        /// Check whether the time based SNN is valid.
        /// </summary>
        public bool IsValidTime()
        {
            // Returns false for all zeros, for the all-ones pattern (time 0xffffffff, date
            // 0xffff), and for a zero low half with a date below 11688. So time 0x00010000 with
            // date 5 is invalid.
            if (m_timeSNNTimeBased != 0 || m_dateNWTypeTimeBased != 0)
            {
                if (m_timeSNNTimeBased != 0xffffffff || m_dateNWTypeTimeBased != 0xffff)
                {
                    if (m_timeSNNLowTimeBased != 0 || m_dateNWTypeTimeBased >= MIN_DATE_NETWORK_TYPE)
                    {
                        //all good.
                        return true;
                    }
                }
            }

            return false;

        }

        /// <summary>
        /// Check whether the manual SNN is valid.
        /// </summary>
        public bool IsValidManual()
        {
            // Returns false for all zeros, for any zero low half whatever the date, and for the
            // all-ones pattern. Time 42 with type 4 passes.
            if (m_timeSNNManual != 0 || m_dateNWTypeManual != 0)
            {
                if (m_timeSNNLowManual != 0)
                {
                    if (m_timeSNNManual != 0xffffffff || m_dateNWTypeManual != 0xffff)
                    {
                        //all good.
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Check whether the combination of time and date beyond SNN the valid Value
        /// </summary>
        public void DisplayTime()
        {
            FormatSelected = FORMAT_TIME_BASED;

            WarningMsg = string.Empty;

            //Create string from components.
            m_safetyNetworkNumberStr = string.Format("{0:x4}_{1:x4}_{2:x4}", m_dateNWTypeTimeBased, m_timeSNNHighTimeBased, m_timeSNNLowTimeBased).ToUpper(System.Globalization.CultureInfo.InvariantCulture);

            string timeBased;
            // The generator is consulted only for a value shaped like a date/time. Otherwise
            // TimeBasedStr becomes empty, and a warning is chosen below.
            bool isValidTimeBase = this.GetDateTimeString(this.m_timeSNNTimeBased, (ushort)this.m_dateNWTypeTimeBased, out timeBased);
            TimeBasedStr = timeBased;

            //Message not valid SNN timebase.
            if (!isValidTimeBase)
            {
                //CIPSyncInfoNotSet and Netherlands flag not set.
                if (m_safety3.CanSetSNN)
                {
                    // Precedence runs from not set (only when CanSetSNN is true), to
                    // uninitialized, to unrecognized. The safety interface is read only when
                    // validation failed.
                    if ((m_timeSNNTimeBased == 0 && m_dateNWTypeTimeBased == 0) ||
                        (m_timeSNNTimeBased == 0xffffffff && m_dateNWTypeTimeBased == MINUS_ONE_UINT16))
                    {
                        WarningMsg = NOT_SET_MESSAGE;
                        return;
                    }
                }

                //CIPSyncInfoUninitialized or CIPSyncInfoFixed.
                if (((m_timeSNNTimeBased == 0) || (m_timeSNNTimeBased == 0xffffffff && m_dateNWTypeTimeBased == MINUS_ONE_UINT16)))
                {
                    // A zero time part counts as uninitialized even with a nonzero date, and so
                    // does the all-ones pattern when CanSetSNN is false.
                    WarningMsg = UNINITIALIZED_MESSAGE;
                    return;
                }

                //CIPSyncInfoInvalid.
                WarningMsg = UNRECOGNIZED_MESSAGE;
            }
        }

        /// <summary>
        /// Check out whether the combination of time and date equals the NN value
        /// </summary>
        public void DisplaySNN()
        {
            FormatSelected = FORMAT_SNN;

            WarningMsg = string.Empty;

            //Create string from components.
            this.m_safetyNetworkNumberStr = string.Format("{0:x4}_{1:x4}_{2:x4}", m_dateNWTypeManual.ToString("x4", CultureInfo.InvariantCulture), m_timeSNNHighManual.ToString("x4", CultureInfo.InvariantCulture), m_timeSNNLowManual.ToString("x4", CultureInfo.InvariantCulture)).ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            // Decimal text is produced only for a time part up to 9999, so 42 gives "42" and 10000
            // gives an empty string.
            this.m_manualStr = m_timeSNNManual >= 0 && m_timeSNNManual <= SNN_TIMEPART_MAX ? m_timeSNNManual.ToString("d", CultureInfo.InvariantCulture) : string.Empty;

            //Validate the SNN.

            //CIPSyncInfoNotSet and Netherlands flag not set.
            if (m_safety3.CanSetSNN
                && ((this.m_timeSNNManual == 0 && this.m_dateNWTypeManual == 0) || (this.m_timeSNNManual == 0xffffffff && this.m_dateNWTypeManual == MINUS_ONE_UINT16)))
            {
                // CanSetSNN is read on every call, so DisplaySNN needs a non-null safety interface
                // even for valid values.
                this.WarningMsg = NOT_SET_MESSAGE;
            }
            else
            {
                // This is also reached when CanSetSNN is false, so an all-zero number then reports
                // uninitialized instead of not set.
                if ((this.m_timeSNNManual == 0) || (this.m_timeSNNManual == 0xffffffff && this.m_dateNWTypeManual == MINUS_ONE_UINT16))
                {
                    //CIPSyncInfoUninitialized or CIPSyncInfoFixed .
                    this.WarningMsg = UNINITIALIZED_MESSAGE;
                }
                else
                {
                    // Only the four fixed codes can pass without a warning. Vendor-specific types,
                    // 0 and 3 land in default and report unrecognized.
                    switch (this.m_dateNWTypeManual)
                    {
                        case NETWORK_TYPE_BACKPLANE:
                        case NETWORK_TYPE_CONTROL_NET:
                        case NETWORK_TYPE_ETHERNET_IP:
                        case NETWORK_TYPE_DEVICE_NET:
                            {
                                // A fixed code equal to m_wNWType leaves WarningMsg empty. Type 2
                                // while m_wNWType is 4 gives the incorrect-type key.
                                if (this.m_dateNWTypeManual != m_wNWType)
                                {
                                    //CIPSyncInfoWrongType.
                                    this.WarningMsg = INCORRECT_TYPE_MESSAGE;
                                }
                                break;
                            }
                        default:
                            {
                                //CIPSyncInfoInvalid.
                                this.WarningMsg = UNRECOGNIZED_MESSAGE;
                                break;
                            }
                    }
                }
            }

            //Even if it is SNN format, if date-part seems to belong in SNN part then it's 'unrecognized'.
            if(m_timeSNNManual > SNN_TIMEPART_MAX && m_dateNWTypeManual < MIN_DATE_NETWORK_TYPE) 
            {
                // This runs last and overrides any earlier key, so time 10000 with type 4 ends as
                // unrecognized.
                this.WarningMsg = UNRECOGNIZED_MESSAGE;
            }
        }

        #region Dispose

        /// <summary>
        /// Disposed value
        /// </summary>
        private bool DisposedValue { get; set; }

        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.DisposedValue)
            {
                // Disposal only drops the references and sets the flag, and a second call does
                // nothing. Later display or generation calls would meet null interfaces.
                this.m_snnGenerator = null;
                this.m_safety3 = null;
                this.DisposedValue = true;
            }
        }

        /// <summary>
        /// This finalizer is overridden only when you have unmanaged resources.
        /// </summary>
        ~SafetyNetworkNumber()
        {
            // Simply call Dispose(false).
            Dispose(false);
        }

        /// <summary>
        ///This code added to correctly implement the disposable pattern.
        /// </summary>
        public void Dispose()
        {
            // Dispose of the managed and unmanaged resources.
            Dispose(true);

            // Take yourself off the Finalization queue
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        #endregion Dispose
    }
}

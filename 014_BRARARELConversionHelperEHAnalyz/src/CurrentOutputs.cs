/*
 * Reads live data for numbered current outputs from the controller: a process value, its unit, its
 * status and the output's current value. Each getter first checks IsControllerOnline, builds an
 * attribute name from the output number and computes a parameter number from it. It wraps that
 * number with GetServiceParameters and reads it through cipObject.GetAttributeValue, then decodes
 * the raw result into display text. The getters keep no state between calls; each one returns an
 * empty string when the controller is offline or when reading or decoding throws, and the
 * exception is logged. RefreshAction is separate: it runs the "Refresh" service and then raises an
 * event.
 */
using BRARAREL.Helper.AOPCore.Common;
using System;
using System.Text;

namespace BRARAREL.Conversion.Helper.EHAnalyzerHelper
{
    /// <summary>
    /// Gets SendEvent and m_aopHelper from HelperBase; cipObject and logger are not declared in
    /// this class, so they come from the base as well.
    /// </summary>
    public class CurrentOutputs : HelperBase
    {

        #region InternalMethod
        /// <summary>
        /// 填写参数
        /// </summary>
        public object[] GetServiceParameters(int Parameters3)
        {
            // Every read in this class uses this three-element array: the first two elements are
            // fixed and only the third changes, carrying the number each getter computes.
            return new object[] { 784, 1, Parameters3 };
        }
        /// <summary>
        /// Event:Receive Event while Controller is Online
        /// </summary>
        public virtual void RefreshAction()
        {
            // When the controller is offline nothing happens: no service call and no event.
            if (IsControllerOnline)
            {
                // This call has no try/catch, so if it throws, the exception reaches the caller
                // and the event on the next line is not sent.
                cipObject.PerformService("Refresh", null);
                // The event is raised only after PerformService returns, so it always follows a
                // completed refresh call.
                base.SendEvent("CurrentOutputsRefresh_Event");
            }
        }

        /// <summary>
        /// Property:Return True if Controller is Online
        /// </summary>
        public virtual bool IsControllerOnline
        {
            get
            {
                // Read again on every access, and every getter in this class checks it first.
                // Because the property is virtual, a subclass can change what counts as online for
                // all of them.
                return base.m_aopHelper.CommonInformationHelper.IsControllerOnline;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Method: to get the Process values
        /// </summary>
        public string GetProcessValue(int Processnum)
        {
            // Stays empty when the controller is offline or when the read or decode throws,
            // because the assignment inside the try is its last step.
            string ProcessValues = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    string ProcessValue = @"DeviceCurrOutValue" + Processnum.ToString();
                    // Each output owns three consecutive numbers: value at 110 + 3(n−1), status
                    // one higher, unit two higher. Example: Processnum 1 gives 110, and Processnum
                    // 2 gives 113. The number is not range-checked, so Processnum 0 produces 107
                    // and is sent as is.
                    int DeviceCurrOutValueNumber = 110 + 3 * (Processnum - 1);
                   // The attribute name is built the same way as the number. For example,
                   // Processnum 2 reads "DeviceCurrOutValue2" with parameter 113.
                   dynamic ProcVal = cipObject.GetAttributeValue(ProcessValue, GetServiceParameters(DeviceCurrOutValueNumber));
                    // The returned value is turned into UTF-16 bytes, and its first four bytes are
                    // reinterpreted as a float in the machine's byte order. If the value has fewer
                    // than two characters, there are fewer than four bytes, so BitConverter throws
                    // and the catch below returns an empty string. The float is printed with
                    // exactly four decimals, using the current culture's decimal separator.
                    ProcessValues = BitConverter.ToSingle(Encoding.Unicode.GetBytes(ProcVal), 0).ToString("0.0000");
                }
                catch(Exception ex)
                {
                    // The error is logged and the exception is not rethrown, so callers cannot
                    // tell a failed read from an offline controller: both give an empty string.
                    logger.Error("Error in GetAttributeValue",ex);
                }
            }
            return ProcessValues;
        }

        /// <summary>
        /// Method:to get process unit
        /// </summary>
        public string GetProcessUnit(int Processnum)
        {
            string ProcessUnitValue = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    string ProcessUnit = @"DeviceCurrOutUnit" + Processnum.ToString();
                    // This is the third slot of the output's triple. For example, Processnum 1
                    // reads parameter 112 and Processnum 3 reads 118.
                    int DeviceCurrOutUnitValueNumber = 112 + 3 * (Processnum - 1);
                    // The attribute must come back as decimal integer text. int.Parse throws on
                    // anything else, and the catch leaves the result empty.
                    int UnitIntValue = int.Parse(cipObject.GetAttributeValue(ProcessUnit, GetServiceParameters(DeviceCurrOutUnitValueNumber)));
                    // Maps the unit code to its label. A code with no case leaves the result as an
                    // empty string. Some labels sit under more than one code; for example, 3111
                    // and 4608 both give "°C", and 5139 and 7943 both give "l/min".
                    switch (UnitIntValue)
                    {
                        case 2084: ProcessUnitValue = "m³/d"; break;
                        case 2085: ProcessUnitValue = "m³/h"; break;
                        case 2086: ProcessUnitValue = "m³/min"; break;
                        case 2087: ProcessUnitValue = "gal/d"; break;
                        case 2120: ProcessUnitValue = "l/d"; break;
                        case 2122: ProcessUnitValue = "Mgal/d"; break;
                        case 2123: ProcessUnitValue = "Mgal/h"; break;
                        case 2124: ProcessUnitValue = "Mgal/min"; break;
                        case 2125: ProcessUnitValue = "Mgal/s"; break;
                        case 2168: ProcessUnitValue = "%SAT"; break;
                        case 2172: ProcessUnitValue = "%Vol"; break;
                        case 2252: ProcessUnitValue = "ft³/d"; break;
                        case 2253: ProcessUnitValue = "ft³/h"; break;
                        case 2254: ProcessUnitValue = "ft³/s"; break;
                        case 2262: ProcessUnitValue = "kS/m"; break;
                        case 2263: ProcessUnitValue = "MS/m"; break;
                        case 2265: ProcessUnitValue = "uS/cm"; break;
                        case 2266: ProcessUnitValue = "uS/m"; break;
                        case 2267: ProcessUnitValue = "uS/mm"; break;
                        case 2269: ProcessUnitValue = "mS/cm"; break;
                        case 2270: ProcessUnitValue = "mS/m"; break;
                        case 2271: ProcessUnitValue = "nS/cm"; break;
                        case 2272: ProcessUnitValue = "l/cm"; break;
                        case 2273: ProcessUnitValue = "l/m"; break;
                        case 2274: ProcessUnitValue = "l/mm"; break;
                        case 2275: ProcessUnitValue = "S/cm"; break;
                        case 2276: ProcessUnitValue = "S/m"; break;
                        case 3072: ProcessUnitValue = "l/K"; break;
                        case 3073: ProcessUnitValue = "ppb"; break;
                        case 3074: ProcessUnitValue = "g/Kg"; break;
                        case 3075: ProcessUnitValue = "ppmVol"; break;
                        case 3076: ProcessUnitValue = "%/K"; break;
                        case 3077: ProcessUnitValue = "%/uV"; break;
                        case 3078: ProcessUnitValue = "%/mV"; break;
                        case 3079: ProcessUnitValue = "%/V"; break;
                        case 3080: ProcessUnitValue = "nA/(mg/l;"; break;
                        case 3081: ProcessUnitValue = "A/(kg/m³;"; break;
                        case 3082: ProcessUnitValue = "A/Pa"; break;
                        case 3083: ProcessUnitValue = "pA/hPa"; break;
                        case 3084: ProcessUnitValue = "A/hPa"; break;
                        case 3085: ProcessUnitValue = "FNU"; break;
                        case 3086: ProcessUnitValue = "NTU"; break;
                        case 3087: ProcessUnitValue = "KByte"; break;
                        case 3088: ProcessUnitValue = "dm"; break;
                        case 3089: ProcessUnitValue = "mg/l"; break;
                        case 3090: ProcessUnitValue = "kg/l"; break;
                        case 3091: ProcessUnitValue = "ppb-dens"; break;
                        case 3092: ProcessUnitValue = "ppm-dens"; break;
                        case 3093: ProcessUnitValue = "pH"; break;
                        case 3094: ProcessUnitValue = "mm/s"; break;
                        case 3095: ProcessUnitValue = "mm/min"; break;
                        case 3096: ProcessUnitValue = "mm/h"; break;
                        case 3097: ProcessUnitValue = "mm/d"; break;
                        case 3098: ProcessUnitValue = "hPA"; break;
                        case 3099: ProcessUnitValue = "Pa/A"; break;
                        case 3100: ProcessUnitValue = "PSU"; break;
                        case 3101: ProcessUnitValue = "rh"; break;
                        case 3102: ProcessUnitValue = "nOhm*m"; break;
                        case 3103: ProcessUnitValue = "uOhm*m"; break;
                        case 3104: ProcessUnitValue = "mOhm*m"; break;
                        case 3105: ProcessUnitValue = "Ohm*m"; break;
                        case 3106: ProcessUnitValue = "kOhm*m"; break;
                        case 3107: ProcessUnitValue = "MOhm*m"; break;
                        case 3108: ProcessUnitValue = "GOhm*m"; break;
                        case 3109: ProcessUnitValue = "kOhm*cm"; break;
                        case 3110: ProcessUnitValue = "MOhm*cm"; break;
                        case 3111: ProcessUnitValue = "°C"; break;
                        case 3112: ProcessUnitValue = "K"; break;
                        case 3113: ProcessUnitValue = "weeks"; break;
                        case 3114: ProcessUnitValue = "month"; break;
                        case 3115: ProcessUnitValue = "mV/%"; break;
                        case 3116: ProcessUnitValue = "V/%"; break;
                        case 3117: ProcessUnitValue = "mV/pH"; break;
                        case 3118: ProcessUnitValue = "V/pH"; break;
                        case 3119: ProcessUnitValue = "in/min"; break;
                        case 3120: ProcessUnitValue = "in/h"; break;
                        case 3121: ProcessUnitValue = "in/d"; break;
                        case 3122: ProcessUnitValue = "°F"; break;
                        case 3123: ProcessUnitValue = "mol/l"; break;
                        case 3124: ProcessUnitValue = "%TS"; break;
                        case 3125: ProcessUnitValue = "MByte"; break;
                        case 3126: ProcessUnitValue = "GByte"; break;
                        case 3127: ProcessUnitValue = "pA/(mg/l"; break;
                        case 3128: ProcessUnitValue = "kg/mol"; break;
                        case 3129: ProcessUnitValue = "g/ml"; break;
                        // Code 4096 yields a single space rather than an empty string, so a caller
                        // that tests for empty text will treat it as a valid unit.
                        case 4096: ProcessUnitValue = " "; break;
                        case 4098: ProcessUnitValue = "ppm"; break;
                        case 4102: ProcessUnitValue = "Byte"; break;
                        case 4103: ProcessUnitValue = "%"; break;
                        case 4352: ProcessUnitValue = "s"; break;
                        case 4353: ProcessUnitValue = "ms"; break;
                        case 4354: ProcessUnitValue = "us"; break;
                        case 4355: ProcessUnitValue = "min"; break;
                        case 4356: ProcessUnitValue = "h"; break;
                        case 4357: ProcessUnitValue = "days"; break;
                        case 4608: ProcessUnitValue = "°C"; break;
                        case 4609: ProcessUnitValue = "°F"; break;
                        case 4610: ProcessUnitValue = "K"; break;
                        case 4871: ProcessUnitValue = "bar"; break;
                        case 4872: ProcessUnitValue = "mbar"; break;
                        case 4873: ProcessUnitValue = "Pa"; break;
                        case 5122: ProcessUnitValue = "ft³/min"; break;
                        case 5125: ProcessUnitValue = "m³/s"; break;
                        case 5126: ProcessUnitValue = "l/s"; break;
                        case 5128: ProcessUnitValue = "gal/s"; break;
                        case 5129: ProcessUnitValue = "gal/min"; break;
                        case 5130: ProcessUnitValue = "gal/h"; break;
                        case 5139: ProcessUnitValue = "l/min"; break;
                        case 5140: ProcessUnitValue = "l/h"; break;
                        case 5633: ProcessUnitValue = "mol/m³"; break;
                        case 5891: ProcessUnitValue = "deg"; break;
                        case 6656: ProcessUnitValue = "As"; break;
                        case 6658: ProcessUnitValue = "uAs"; break;
                        case 6659: ProcessUnitValue = "nAs"; break;
                        case 6912: ProcessUnitValue = "S"; break;
                        case 6913: ProcessUnitValue = "mS"; break;
                        case 6914: ProcessUnitValue = "uS"; break;
                        case 7168: ProcessUnitValue = "A"; break;
                        case 7170: ProcessUnitValue = "mA"; break;
                        case 7171: ProcessUnitValue = "uA"; break;
                        case 7172: ProcessUnitValue = "nA"; break;
                        case 7173: ProcessUnitValue = "pA"; break;
                        case 7936: ProcessUnitValue = "Hz"; break;
                        case 7943: ProcessUnitValue = "l/min"; break;
                        case 7944: ProcessUnitValue = "l/h"; break;
                        case 7945: ProcessUnitValue = "l/d"; break;
                        case 8704: ProcessUnitValue = "m"; break;
                        case 8705: ProcessUnitValue = "km"; break;
                        case 8706: ProcessUnitValue = "cm"; break;
                        case 8707: ProcessUnitValue = "mm"; break;
                        case 8709: ProcessUnitValue = "nm"; break;
                        case 8711: ProcessUnitValue = "in"; break;
                        case 8712: ProcessUnitValue = "ft"; break;
                        case 8713: ProcessUnitValue = "yd"; break;
                        case 8714: ProcessUnitValue = "mi"; break;
                        case 10240: ProcessUnitValue = "Ohm"; break;
                        case 10241: ProcessUnitValue = "mOhm"; break;
                        case 10246: ProcessUnitValue = "kOhm"; break;
                        case 10247: ProcessUnitValue = "MOhm"; break;
                        case 10248: ProcessUnitValue = "GOhm"; break;
                        case 10249: ProcessUnitValue = "Ohm*cm"; break;
                        case 11008: ProcessUnitValue = "m/s"; break;
                        case 11014: ProcessUnitValue = "ft/s"; break;
                        case 11015: ProcessUnitValue = "in/s"; break;
                        case 11520: ProcessUnitValue = "V"; break;
                        case 11521: ProcessUnitValue = "mV"; break;
                        case 11522: ProcessUnitValue = "uV"; break;
                        case 11777: ProcessUnitValue = "m³"; break;
                        case 11778: ProcessUnitValue = "l"; break;
                        case 11779: ProcessUnitValue = "ml"; break;
                        case 11782: ProcessUnitValue = "ft³"; break;
                        case 11784: ProcessUnitValue = "gal"; break;
                        case 12039: ProcessUnitValue = "kg/m³"; break;
                        case 12046: ProcessUnitValue = "g/ml"; break;
                        case 12047: ProcessUnitValue = "g/l"; break;
                        case 12049: ProcessUnitValue = "ug/l"; break;
                    }
                }
                catch (Exception ex)
                {
                    // Logs the error and returns the empty string set above. This covers a failed
                    // read and text that is not a number alike.
                    logger.Error("Error in GetAttributeValue",ex);
                }
            }
            return ProcessUnitValue;
        }

        /// <summary>
        /// Method:To return process status
        /// </summary>
        public string GetProcessStatus(int Processnum)
        {
            // Empty only when offline or on an exception. A code that is read but not recognised
            // gives "unknown" instead.
            string ProcessStatus = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    string ProcStatus = @"DeviceCurrOutStatus" + Processnum.ToString();
                    // This is the middle slot of the output's triple. For example, Processnum 1
                    // reads 111 and Processnum 2 reads 114.
                    int DeviceCurrOutStatusNumber = 111 + 3 * (Processnum - 1);
                    int ProcStatusIntValue = int.Parse(cipObject.GetAttributeValue(ProcStatus, GetServiceParameters(DeviceCurrOutStatusNumber)));

                    // Only the codes 0, 4, 12, 64 and 128 have labels; for example, a read of 128
                    // returns "Good:OK". Any other integer falls to the default.
                    switch (ProcStatusIntValue)
                    {
                        case 4:
                            ProcessStatus = "Bad:Configuration Error";
                            break;

                        case 12:
                            ProcessStatus = "Bad:Device Failure";
                            break;

                        case 64:
                            ProcessStatus = "Uncertain:NonSpecific";
                            break;

                        case 128:
                            ProcessStatus = "Good:OK";
                            break;

                        // Case order does not matter in a switch, so having 0 listed last changes
                        // nothing.
                        case 0:
                            ProcessStatus = "Bad:Not Connected";
                            break;

                        // Keeps "unknown" (a read that succeeded but has an unlisted code)
                        // distinct from an empty string (no read at all).
                        default:
                            ProcessStatus = "unknown";
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // As in the other getters, the exception is logged and swallowed.
                    logger.Error("Error in GetAttributeValue",ex);
                }
            }
            return ProcessStatus;
        }


        /// <summary>
        /// Method:to return current values
        /// </summary>
        public string GetCurrentValue(int Currentnum)
        {
            // Holds the formatted current value. It stays empty when offline or on failure, just
            // like the process value.
            string MilVoltValue = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    // The attribute name puts the number between a prefix and a suffix. For
                    // example, Currentnum 1 gives "DeviceCurrOut1ma".
                    string MV = @"DeviceCurrOut" + Currentnum.ToString() + "ma";
                    // This uses its own numbering rather than the triple scheme: Currentnum 1
                    // gives 134. For Processnum 1 to 8 the triples cover 110 to 133, so within
                    // that span the two ranges meet without overlapping.
                    int DeviceCurrOutmANumber = 133 + Currentnum;
                    dynamic MVVal = cipObject.GetAttributeValue(MV, GetServiceParameters(DeviceCurrOutmANumber));
                    // Decoded exactly as in GetProcessValue: the first four UTF-16 bytes of the
                    // value become a float, printed with four decimals. A value shorter than two
                    // characters throws, and the catch below handles it.
                    MilVoltValue = BitConverter.ToSingle(Encoding.Unicode.GetBytes(MVVal), 0).ToString("0.0000");
                }
                catch (Exception ex)
                {
                    logger.Error("Error in GetAttributeValue",ex);
                }
            }
            // The result is text with four decimals, or an empty string.
            return MilVoltValue;
        }

        #endregion
    }
}

/*
 * Reads a sampler's status attributes from a device object, turns them into display text, and
 * writes manual sampling settings back to the device. Each method that talks to the device first
 * checks IsControllerOnline, and getters log failures and return a fallback value instead of
 * throwing. Reads build their parameters with GetServiceParameters and decode the returned integer
 * or byte array as a table index, a float, a millisecond count or a day count from 1 January 1972.
 * Writes take two steps: setSampling or setSamplevolume stores the user's choice in a public
 * field, then SamplevolumeSetAsync sends it with SetServiceParameters and calls RefreshAction,
 * showing a dialog when validation or the write fails.
 */
using BRARAREL.Common;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.PopupMessage;
using System;
using BRARAREL.Conversion.Helper;
using BRARAREL.Helper.AOPCore.Common;
using System.Threading.Tasks;
using System.Text;
using System.Dynamic;

namespace BRARAREL.Conversion.Helper.EHAnalyzerHelper
{
    /// <summary>
    /// The following class contains the logic of the sampler on the EHAnalyzer
    /// </summary>
    public class Sampler : HelperBase
    {
        /// <summary>
        /// Attribute names passed to the device object's getters; SamplerType chooses its lookup
        /// table by comparing the requested name against these.
        /// </summary>
        private const string s_SamplingState = "SamplingState";
        private const string s_SamplingTechnique = "SamplingTechnique";
        private const string s_BottleConfiguration = "BottleConfiguration";
        private const string s_SamplingvolumeVacuum = "SamplingvolumeVacuum";
        private const string s_LastSamplingTime = "LastSamplingTime";
        private const string s_ProgramState = "ProgramState";
        private const string NONAPP_TEXT = "Non-App";
        private const string s_ProgramSamplingMode = "ProgramSamplingMode";
        private const string s_FlowNextSampling = "FlowNextSampling";
        private const string s_NoLable = "NoLabel";
        private const string s_ManSamplingVolumePersist = "ManSamplingVolumePersist";
        /// <summary>
        /// Display text for sampling-state codes. The device reading is used directly as the index,
        /// so the order must match the device's numbering, and the same holds for each lookup array
        /// below.
        /// </summary>
        private string[] SampStateTypes = {"Waiting", "Reference run", "Dist. arm positioned", "Purge process",
                                           "Suction process", "Medium detected", "Dose process", "sampling OK",
                                           "sampling nOK", "Sampling delay", "Sampling", "Pre rinsing",
                                           "Post rinsing", "Launch bottle", "Sample bottling", "Emptying bottle",
                                           "Rinsing bottle", "Draining bottle"};
        private string[] SampTechTypes = { "Peristaltic", "Vacuum", "Inline" };

        /// <summary>
        /// Bottle configuration labels, indexed by the BottleConfiguration reading in SamplerType.
        /// </summary>
        private string[] SampConfigTypes = {"1x - PE Direct distribution",         "2x - PE Direct distribution",
                                            "4x - PE/Glass-Schott Direct distribution", "4x - Glass Direct distribution",
                                            "12x - PE Direct distribution",        "12x - PE/Glass Plate distribution",
                                            "24x - PE Direct distribution",        "24x - PE/Glass Plate distribution",
                                            "6x+1x - PE/Glass Plate distribution", "6x+2x - PE+PE Plate distribution",
                                            "6x+2x - PE+Glass Plate distribution", "12x+1x - PE/Glass Plate distribution",
                                            "12x+2x - PE+PE Plate distribution",   "12x+2x - PE+Glass Plate distribution",
                                            "12x+6x - PE Direct distribution",     "12x+6x - PE/Glass Plate distribution" };

        private string[] SampProgStatesTypes = { "Inactive", "Active", "Pause", "waiting for pause" };
        /// <summary>
        /// Sampling-mode labels. SamplerType indexes this table with a second read whose last
        /// argument is 2 instead of 1.
        /// </summary>
        private string[] SampModeTypes = {"Time paced CTCV", "Flow paced VTCV", "Time/flow paced CTVV",
                                           "Single sample", "Sampling table", "External signal", "Manual", "%0V"};
        /// <summary>
        /// Options for the manual command dropdown; getManSamplingCommand resets readings at or
        /// beyond this length to index 0, "None".
        /// </summary>
        private string[] Man_Cmd_dataset = { "None", "Start", "Stop" };
        /// <summary>
        /// Twenty-seven entries: index 0 is Front, 1 to 24 are bottles, 25 is Back and 26 is
        /// Reference run. Readings beyond the end fall back to 0.
        /// </summary>
        private string[] Man_Bot_Pos_dataset = {"Front", "Bottle 1", "Bottle 2", "Bottle 3", "Bottle 4", "Bottle 5", "Bottle 6",
                                                "Bottle 7", "Bottle 8", "Bottle 9", "Bottle 10", "Bottle 11", "Bottle 12", "Bottle 13",
                                                "Bottle 14", "Bottle 15", "Bottle 16", "Bottle 17", "Bottle 18", "Bottle 19",
                                                "Bottle 20", "Bottle 21", "Bottle 22", "Bottle 23", "Bottle 24", "Back", "Reference run"};
        /// <summary>
        /// Park options; unlike the other two lists, a reading beyond the end maps to index 1,
        /// "Back".
        /// </summary>
        private string[] Man_Park_dataset = { "None", "Back" };
        //---------------Samplevolume Setting--------------//
        public string m_Samplevolume;
        /// <summary>
        /// Service used to write the sample volume as a float parameter. The command, bottle and
        /// park writes all use the same SetAttributeSingleManSwitch service and differ only in the
        /// attribute id they pass.
        /// </summary>
        private const string s_CommitSwitchReal = "SetAttributeSingleSwitchReal";
        /// <summary>
        /// Instance number placed in both the read and the write parameter arrays.
        /// </summary>
        private const int m_Instance = 1;
        //-------------For Point's range prompt-------------//
        private const string IDS_TNTV_POINT_RANGE_WARNING = "Sample volume range  minimum = 20 mL";
        //---------Print Out Setting Error Message----------//  
        private const string IDS_SAV_SET_ERROR = "Error setting Sampling Command attribute in device.";

        //---------------SamplingCommand Setting--------------//
        private const string s_ManSamplingCommand = "ManSamplingCommand";
        /// <summary>
        /// Pending command index. setSampling fills it and SamplevolumeSetAsync sends it; it starts
        /// at 0 until set.
        /// </summary>
        public int m_SamplingCommand;
        private const string s_CommitSwitchManCmd = "SetAttributeSingleManSwitch";
        //---------Print Out Setting Error Message----------//  
        private const string IDS_SAC_SET_ERROR = "Error setting Sampling Command attribute in device.";

        //---------------PosSelection Setting--------------//
        private const string s_ManSamplingBottlePos = "ManSamplingBottlePos";
        /// <summary>
        /// Pending bottle-position index, filled by setSampling and sent by SamplevolumeSetAsync.
        /// </summary>
        public int m_ManSamplingBottlePos;
        private const string s_CommitSwitchManPos = "SetAttributeSingleManSwitch";
        //---------Print Out Setting Error Message----------//  
        private const string IDS_NITRATE_SET_ERROR = "Error setting Sampling Bottle Position attribute in device.";

        //---------------Park Setting--------------//
        private const string s_ManSamplingParkPos = "ManSamplingParkPos";
        /// <summary>
        /// Pending park index, handled the same way as the two fields above.
        /// </summary>
        public int m_ManSamplingParkPos;
        private const string s_CommitSwitchManPark = "SetAttributeSingleManSwitch";
        //---------Print Out Setting Error Message----------//  
        private const string IDS_TURBID_SET_ERROR = "Error setting Sampling Park Position attribute in device.";
        
        /// <summary>
        /// Each method here that talks to the device checks this first and returns its fallback
        /// result when it is false.
        /// </summary>
        public virtual bool IsControllerOnline
        {
            get
            {
                return m_aopHelper.CommonInformationHelper.IsControllerOnline;
            }
        }
        /// <summary>
        /// Stores the manual sampling value for the given attribute
        /// </summary>
        /// <param name="newValue">the value selected by the user</param>
        /// <param name="attributeName">the attribute the value belongs to</param>
        public void setSampling(int newValue, string attributeName)
        {
            // When offline, the choice is dropped and the pending field keeps its previous value.
            if (IsControllerOnline)
            {
                try
                {
                #region Sampling Manual Command
                    // The three ifs are independent, and an unknown attribute name changes
                    // nothing. Nothing is sent to the device at this step.
                    if (string.Equals(attributeName, s_ManSamplingCommand))
                    {
                        m_SamplingCommand = newValue;
                    }
                #endregion
                #region Sampling BottlePos Set
                    if (string.Equals(attributeName, s_ManSamplingBottlePos))
                    {
                        m_ManSamplingBottlePos = newValue;
                    }
                #endregion
                #region Sampling ParkPos Set
                    if (string.Equals(attributeName, s_ManSamplingParkPos))
                    {
                        m_ManSamplingParkPos = newValue;
                    }
                #endregion    
            }
                catch (Exception ex)
                {
                    logger.Error("Error in setSampling", ex);
                }
            }

        }
        //--------------------------Get Sampling Manual Command-----------------------------//
        public int getManSamplingCommand(string attributeName)
        {
            // Stays -1 when offline, when the name matches none of the three attributes, or when
            // the read throws.
            int status = -1;

            if (IsControllerOnline)
            {
                try
                {
                    #region Sampling Manual Command
                    if (string.Equals(attributeName, s_ManSamplingCommand))
                    {
                        object[] serviceParameters = GetServiceParameters((int)Access_Lv.ManSamplingCommand);
                        status = m_spICIPObjectSampler.GetStatusValue(s_ManSamplingCommand, serviceParameters, 0, 1);
                        // Only values at or beyond the list length are replaced; for example, a
                        // reading of 5 against the three-entry command list becomes 0.
                        if (status >= Man_Cmd_dataset.Length) status = 0;
                    }
                    #endregion
                    #region Sampling Bottle Position
                    if (string.Equals(attributeName, s_ManSamplingBottlePos))
                    {
                        object[] serviceParameters = GetServiceParameters((int)Access_Lv.ManSamplingBottlePos);
                        status = m_spICIPObjectSampler.GetStatusValue(s_ManSamplingBottlePos, serviceParameters, 0, 1);
                        if (status >= Man_Bot_Pos_dataset.Length) status = 0;
                    }
                    #endregion
                    #region Sampling Park Position
                    if (string.Equals(attributeName, s_ManSamplingParkPos))
                    {
                        object[] serviceParameters = GetServiceParameters((int)Access_Lv.ManSamplingParkPos);
                        status = m_spICIPObjectSampler.GetStatusValue(s_ManSamplingParkPos, serviceParameters, 0, 1);
                        // Park falls back to 1 (Back), not 0.
                        if (status >= Man_Park_dataset.Length) status = 1;
                    }
                    #endregion                   
                }
                catch (Exception ex)
                {
                    logger.Error("Error in getManSamplingCommand", ex);
                }
            }
            return status;
        }

        //--------------------------Sampling Command Query-----------------------------//
        public string[] DropdownListGET(string attributeName)
        {
            try
            {
                #region Sampling Manual Command
                // Returns the field's own array, so a caller that changes an element changes what
                // later calls return.
                if (string.Equals(attributeName, s_ManSamplingCommand))
                {
                    return Man_Cmd_dataset;
                }
                #endregion
                #region Sampling Bottle Position
                if (string.Equals(attributeName, s_ManSamplingBottlePos))
                {
                    return Man_Bot_Pos_dataset;
                }
                #endregion
                #region Sampling Park Position
                if (string.Equals(attributeName, s_ManSamplingParkPos))
                {
                    return Man_Park_dataset;
                }
                #endregion
            }
            catch (Exception ex)
            {
                logger.Error("Error in DropdownListGET", ex);
            }
            // Unknown names get a one-element list holding a single space instead of null or an
            // empty array.
            return new string[] { " " };
        }

        //--------------------------Sampling Volume Method-----------------------------//
        /// <summary>
        /// Saves the new value that the user set in BasicSetting
        /// </summary>
        /// <param name="newValue">new sample volume value</param>
        public void setSamplevolume(string newValue)
        {
            // Stores the raw text. It is parsed only when SamplevolumeSetAsync runs for the
            // volume-persist attribute, so invalid text shows up there.
            if (IsControllerOnline)
            {
                try
                {
                    m_Samplevolume = newValue; 
                }
                catch (Exception ex)
                {
                    logger.Error("Error in setSamplevolume", ex);
                }
            }
        }
        /// <summary>
        /// Sends one pending value to the device. attributeName selects which value to send and
        /// attributeNum is passed as the device attribute id.
        /// </summary>
        public async Task<bool> SamplevolumeSetAsync(string attributeName, int attributeNum)
        {
            // Stays true when offline, where nothing is written, and when every step succeeds;
            // only the dialog paths change it.
            bool setOk = true;
            if (IsControllerOnline)
            {
                try
                {
                    #region   sampling volume persist
                    if (string.Equals(attributeName, s_ManSamplingVolumePersist))
                    {
                        // The stored text is parsed as an integer and divided by 1,000,000; for
                        // example, "250" gives 0.00025. A null string parses to 0, and non-numeric
                        // text throws into the catch below.
                        double m_SamplevolumeTmP = Convert.ToInt32(m_Samplevolume) / 1000000.0;
                        // With this bound, "19" (0.000019) still triggers the range warning, while
                        // "20" (0.00002) passes.
                        if (m_SamplevolumeTmP <= 0.000019)
                        {
                            // The dialog helper returns false, so the method returns false without
                            // writing or refreshing.
                            setOk = await SetValueForInputAsync(IDS_TNTV_POINT_RANGE_WARNING);
                            return setOk;
                        }
                        // Getlvalue yields the float's IEEE 754 bit pattern as a uint. That uint
                        // is then converted back to float as a number when it is passed to
                        // SetServiceParameters.
                        uint space = Getlvalue((float)m_SamplevolumeTmP);
                        object[] serviceParamters = SetServiceParameters(attributeNum, (float)space);
                        m_spICIPObjectSampler.SetValue(s_CommitSwitchReal, serviceParamters);
                    }        
                #endregion                   
                    #region Sampling Manual Command
                    // These branches send the value stored earlier by setSampling, so setSampling
                    // must run first; otherwise the field's earlier value, initially 0, is
                    // written.
                    if (string.Equals(attributeName, s_ManSamplingCommand))
                    {
                        object[] serviceParamters = SetServiceParameters(attributeNum, m_SamplingCommand);
                        m_spICIPObjectSampler.SetValue(s_CommitSwitchManCmd, serviceParamters);
                    }
                    #endregion
                    #region Sampling Bottle Position
                    if (string.Equals(attributeName, s_ManSamplingBottlePos))
                    {
                        object[] serviceParamters = SetServiceParameters(attributeNum, m_ManSamplingBottlePos);
                        m_spICIPObjectSampler.SetValue(s_CommitSwitchManPos, serviceParamters);
                    }
                    #endregion
                    #region Sampling Park Position
                    if (string.Equals(attributeName, s_ManSamplingParkPos))
                    {
                        object[] serviceParamters = SetServiceParameters(attributeNum, m_ManSamplingParkPos);
                        m_spICIPObjectSampler.SetValue(s_CommitSwitchManPark, serviceParamters);
                    }
                    #endregion
                    // Runs for any attribute name, matched or not, once the writes above succeed.
                    // An exception thrown here also lands in the catch and shows that attribute's
                    // error dialog.
                    RefreshAction();
                }
                catch (Exception ex)
                {
                #region   sampling volume persist
                    // Each attribute gets its own error dialog. An unknown name gets only the log
                    // entry, and setOk stays true.
                    if (string.Equals(attributeName, s_ManSamplingVolumePersist))
                    {
                        setOk = await SetValueForInputAsync(IDS_SAV_SET_ERROR);
                    }
                #endregion
                #region Sampling Manual Command
                    if (string.Equals(attributeName, s_ManSamplingCommand))
                    {
                        setOk = await SetValueForInputAsync(IDS_SAC_SET_ERROR);
                    }
                #endregion
                #region Sampling Bottle Position
                    if (string.Equals(attributeName, s_ManSamplingBottlePos))
                    {
                        setOk = await SetValueForInputAsync(IDS_NITRATE_SET_ERROR);
                    }
                #endregion
                #region Sampling Park Position
                    if (string.Equals(attributeName, s_ManSamplingParkPos))
                    {
                        setOk = await SetValueForInputAsync(IDS_TURBID_SET_ERROR);
                    }
                #endregion
                    logger.Error("Error in setSamplevolume", ex);
                }
            }

            return setOk;
        }
        public virtual async Task<bool> SetValueForInputAsync(string msg)
        {
            try
            {         
                // Shows a warning dialog with an OK button in the current session and waits for
                // the reply.
                PopupMessageBaseRequest request = new RequestOk(Session.SessionId, "DralaTia 5000", msg, "warn", "343510");
                PopupMessageResponse response = await Session.SendDialogRequest(request);

                // Action "3", every other reply and any exception all end in the same false
                // result, so callers always receive false from this method.
                if (response.Action == "3")
                    return false;
            }
            catch (Exception ex)
            {
                logger.Error("Error When Showing Dialog", ex);
            }

            return false;
        }
        public virtual
            object[] SetServiceParameters(int attributeId, float newValue)
        {
            // Write parameters are instance, attribute id and value; unlike GetServiceParameters,
            // they carry no class id.
            object[] serviceParameters = new object[] { m_Instance, attributeId, newValue };
            return serviceParameters;
        }
        public uint Getlvalue(float newValue)
        {
            uint Lvalue;
            // Takes the float's four bytes in machine order and rebuilds them with byte 0 as least
            // significant. For example, 1.0f gives bytes 00 00 80 3F and the result 0x3F800000 on
            // a little-endian machine.
            byte[] bytes = BitConverter.GetBytes(newValue);
            uint a = bytes[0];
            uint b = bytes[1];
            uint c = bytes[2];
            uint d = bytes[3];
            // Each shifted byte is masked into its own eight-bit slot before the four are OR-ed
            // together.
            Lvalue = ((((d << 24) & 0xFF000000)) | ((c << 16) & 0x00FF0000) | ((b << 8) & 0x0000FF00) | (a & 0x000000FF));

            return Lvalue;
        }

        ///
        /// Sampling volume Refresh
        /// <returns>returns int value</returns>

        public int getSamplevolume()
        {
            if (IsControllerOnline)
            {
                try
                {
                                       
                    // The device integer's bytes are reinterpreted bit for bit as a float, not
                    // converted numerically.
                    object[] serviceParameters = GetServiceParameters((int)Access_Lv.SamplingVolumePersist);
                    float value = BitConverter.ToSingle(BitConverter.GetBytes(
                        m_spICIPObjectSampler.GetStatusValue(s_ManSamplingVolumePersist, serviceParameters, 0, 4)), 0);
                    // Scales by 1,000,000, the inverse of the division in SamplevolumeSetAsync,
                    // and rounds through the "0" format; for example, 0.00025f becomes "250" and
                    // then 250. Returns -1 when offline or on any error.
                    return Convert.ToInt32((value * 1000000.0).ToString("0"));                    
                                    
                }
                catch (Exception ex)
                {
                    logger.Error("Error in getSamplevolume", ex);
                }
            }
            return -1;
        }




        //--------------------------Sampler Engages New Batch-----------------------------//
        //Get Sampling Time
        public string NextsampleTime(int attributeId, string attributeName)
        {
            string sampleTime = string.Empty;
            if (IsControllerOnline) 
            {
                try
                {

                    object[] serviceParameters = GetServiceParameters(attributeId);
                    // The reading is a count of milliseconds, which is split below into hours,
                    // minutes and seconds.
                    int dValue = m_spICIPObjectSampler.GetStatusValue(attributeName, serviceParameters, 0, 4);
                    // For example, 45,296,000 ms gives 12 hours with 2,096,000 ms left, then 34
                    // minutes and 56 seconds.
                    int dHour = dValue / (1000*60*60);
                    int temp = dValue - dHour*60*60*1000;
                    int dMinute = temp / (1000*60);
                    int dSecond = (temp - dMinute *60 *1000) / 1000;
                    // The parts are joined unpadded, parsed with the current culture and
                    // reformatted as zero-padded HH:mm:ss. A reading of 24 hours or more fails to
                    // parse, and the catch leaves the result empty.
                    sampleTime = Convert.ToDateTime(dHour.ToString() + ":" + dMinute.ToString() + ":" + dSecond.ToString()).ToString("HH:mm:ss");
                }
                catch (Exception ex)
                {
                    logger.Error("Error in NextsampleTime", ex);
                }
            }
            return sampleTime;
        }
        //Get Sampling Date
        public string NextsampleDate(int attributeId, string attributeName)
        {
            string Date_Time = string.Empty;
            if (IsControllerOnline)
            {
                try
                {

                    object[] serviceParameters = GetServiceParameters(attributeId);
                    // The reading is a count of days from 1 January 1972 UTC.
                    int dValue = m_spICIPObjectSampler.GetStatusValue(attributeName, serviceParameters, 0, 2);
                    DateTime dt1 = new DateTime(1972, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc);
                    dt1 = dt1.AddDays(dValue);
                    // Month and day are unpadded and the year has four digits; for example, a
                    // count of 366 gives 1/1/1973, because 1972 has 366 days.
                    return string.Format("{0:D1}/{1:D1}/{2:D4}", dt1.Month, dt1.Day, dt1.Year);                
                }
                catch (Exception ex)
                {
                    logger.Error("Error in NextsampleDate", ex);
                }
            }
            return Date_Time;
        }
        //Get Program BottlePosition
        public string ProgramBottlePosition(int attributeId, string attributeName)
        {
            string BottlePosition = string.Empty;
            if (IsControllerOnline)
            {
                try
                {

                    object[] serviceParameters = GetServiceParameters(attributeId);
                    int dValue = m_spICIPObjectSampler.GetStatusValue(attributeName, serviceParameters, 0, 2);
                    
                    // The integer is returned as plain digits, with no lookup or range check.
                    return dValue.ToString("0");
                   
                }
                catch (Exception ex)
                {
                    logger.Error("Error in ProgramBottlePosition", ex);
                }
            }
            return BottlePosition;
        }
        public virtual string SensorString(int attributeId,string attributeName)
        {
            if (IsControllerOnline)
            {
                try
                {
                    object[] serviceParameters = GetServiceParameters(attributeId);
                    string returnedValue = string.Empty;
                    dynamic ITstring = m_spICIPObjectSampler.GetITValue(attributeName, serviceParameters);
                    // The dynamic result is cast to a byte array; any other type throws, and the
                    // method returns an empty string.
                    byte[] bytes = (byte[])ITstring;
                    // Bytes 0 and 1 hold the text length in machine byte order, and the ASCII text
                    // starts at byte 2. A length longer than the array makes GetString throw,
                    // which also ends in an empty string.
                    int length = BitConverter.ToInt16(bytes, 0);
                    if (length > 0)
                    {
                        return System.Text.Encoding.ASCII.GetString(bytes, 2, length);
                    }
                    else
                    {
                        return string.Empty;
                    }

                }
                catch (Exception ex)
                {
                    logger.Error("Error in SensorString", ex);
                }
            }
            return "";
        }
        //------------Last Sampling-------------//
        public string LastSampling()
        {
            string lastSampling = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] serviceParameters = GetServiceParameters((int)Access_Lv.LastSamplingTime);
                    dynamic ITstring = m_spICIPObjectSampler.GetITValue(s_LastSamplingTime, serviceParameters);
                    byte[] bytes = (byte[])ITstring;
                    // Bytes 0-3 are used as milliseconds into the day and bytes 4-5 as days since
                    // 1 January 1972; for example, 45,296,000 ms and 366 days give 1973-01-01
                    // 12:34:56.
                    int length = BitConverter.ToInt32(bytes, 0);
                    int days = BitConverter.ToInt16(bytes, 4);
                    DateTime dt1 = new DateTime(1972, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc);
                    dt1 = dt1.AddDays(days);
                    dt1 = dt1.AddMilliseconds(length);
                    // The time stays in UTC; no conversion to local time is applied before
                    // formatting.
                    lastSampling = dt1.ToString("yyyy-MM-dd HH:mm:ss");
                  
                }
                catch (Exception ex)
                {
                    logger.Error("Error in LastSampling", ex);
                }
            }
            return lastSampling;
        }
        public virtual string SensorReal(int attributeId, string attributeName)
        {
            if (IsControllerOnline)
            {
                try
                {
                    // For the vacuum volume, the sampling technique is read first, and Peristaltic
                    // returns Non-App without reading the volume itself.
                    if(string.Equals(attributeName, s_SamplingvolumeVacuum))
                    {
                        string groupdataSamptype = SamplerType((int)Access_Lv.SamplingTechnique, s_SamplingTechnique); 
                        if (string.Equals("Peristaltic", groupdataSamptype))
                        {
                            return NONAPP_TEXT;
                        }
                    } 
                    double dVmulValue = 1000000;
                    object[] serviceParameters = GetServiceParameters(attributeId);
                    // As in getSamplevolume, the integer reading's bytes are reinterpreted as a
                    // float.
                    float value = BitConverter.ToSingle(BitConverter.GetBytes(
                        m_spICIPObjectSampler.GetStatusValue(attributeName, serviceParameters, 0, 4)), 0);
                    if (string.Equals(attributeName, s_FlowNextSampling))
                    {
                        // Next-sampling flow is shown in both units; for example, 1.5 m³ gives
                        // "396.2581 US gallon (1.5000 m³)".
                        double dgallonValue = 264.172052358; //1 m³ = 264.172052358 US gallons
                        return (value * dgallonValue).ToString("0.0000") + " US gallon (" + (value).ToString("0.0000") + " m³)";
                    }
                    else
                    {
                        // Other attributes are scaled by 1,000,000 and rounded to a whole number,
                        // the same scaling getSamplevolume uses.
                        return (value * dVmulValue).ToString("0");
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Error in SensorReal", ex);
                }
            }
            return "";
        }
        public
            object[] GetServiceParameters(int Parameters3)
        {
            // Read parameters are class id, instance and attribute id.
            object[] serviceParameters = new object[] { m_classId, m_Instance, Parameters3 };
            return serviceParameters;
        }
        public virtual string SamplerType(int attributeId, string attributeName)
        {
            string returnedValue = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] serviceParameters = GetServiceParameters(attributeId);
                    // A single read serves every name; for ProgramSamplingMode this value is
                    // discarded and the attribute is read again with 2 as the last argument.
                    int status = m_spICIPObjectSampler.GetStatusValue(attributeName, serviceParameters, 0, 1);
                    if (string.Equals(attributeName, s_SamplingState))
                    {
                        // Only values beyond the table fall through to the empty result. A
                        // negative value throws when used as an index and is caught, which also
                        // gives an empty string.
                        if (status < SampStateTypes.Length)
                        {
                            return SampStateTypes[status];
                        }
                    }
                    else if(string.Equals(attributeName, s_SamplingTechnique))
                    {
                        if (status < SampTechTypes.Length)
                        {
                            return SampTechTypes[status];
                        }
                    }
                    else if(string.Equals(attributeName, s_BottleConfiguration))
                    {
                        if (status < SampConfigTypes.Length)
                        {
                            return SampConfigTypes[status];
                        }
                    }
                    else if (string.Equals(attributeName, s_ProgramState))
                    {
                        if (status < SampProgStatesTypes.Length)
                        {
                            return SampProgStatesTypes[status];
                        }
                    }
                    else if (string.Equals(attributeName, s_ProgramSamplingMode))
                    {
                        int status4b = m_spICIPObjectSampler.GetStatusValue(attributeName, serviceParameters, 0, 2);
                        if (status4b < SampModeTypes.Length)
                        {
                            return SampModeTypes[status4b];
                        }
                    }

                }
                catch (Exception ex)
                {
                    logger.Error("Error in SamplerType", ex);
                }
            }
            // The empty string covers offline, unknown names, out-of-range codes and errors.
            return returnedValue;
        }
        public virtual
                void RefreshAction()
        {
            if (IsControllerOnline)
            {
                // Asks the device object to refresh, notifies listeners through the event, then
                // marks four sampler groups dirty.
                cipObject.PerformService("Refresh", null);
                SendEvent("SamplerRefresh_Event");
                // Names and flags are paired by position, so both arrays must keep the same length
                // and order.
                string[] SamplerTemplets = { "DateSetSwitch", "Distributorposition", "Samplingcommand", "Distributionparking" };
                bool[] SamplerClearFlags = new bool[] { false, false, false, false };
                Session5.SetDirtyAtDirtyGroup(SamplerTemplets, SamplerClearFlags);
            }
        }
        /// <summary>
        /// Holds the same service name that RefreshAction passes as a literal.
        /// </summary>
        public string RefreshService = "Refresh";        
        /// <summary>
        /// Class id placed first in every read parameter array built by GetServiceParameters.
        /// </summary>
        int m_classId = 786;
    }
}

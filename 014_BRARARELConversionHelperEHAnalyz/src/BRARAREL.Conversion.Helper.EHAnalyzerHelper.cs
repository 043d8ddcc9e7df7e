/*
 * Two device helpers stage values entered by the user, write them to a controller through service
 * calls, and read current values and status back. RegulatorHelper handles eight numeric regulator
 * inputs keyed 5 to 12. While setSwitch is false, SetValueForInput only stores a value.
 * FireEventForSet then turns setSwitch on, sends the stored value through range checks and the
 * SetAttributeSingleRegulator service, and clears the staged flag of each input that succeeded.
 * RemoteControl keeps mode-change, manual-action and abort requests whose Enable slots are raised
 * by the Set*Request setters and lowered by a successful Set*Async commit or an in-range read.
 * Both classes read only while the controller reports online, log failures, and offer a
 * RefreshAction that runs a Refresh service, sends an event and passes a group of names to
 * SetDirtyAtDirtyGroup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using BRARAREL.Conversion.Helper;

using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Common.Interfaces;

using BRARAREL.Conversion.Helper.EHAnalyzerHelper;
using BRARAREL.Common;
using BRARAREL.Common.PopupMessage;
using BRARAREL.Conversion;

namespace BRARAREL.Conversion.Helper.EHAnalyzerHelper

{
    /// <summary>
    /// Stages, checks and writes eight regulator values, and reads them back as floats.
    /// </summary>
    public class RegulatorHelper : HelperBase
    {
        /// <summary>
        /// Initial per-input results that are copied into ButtonStateRelation; all start true, so
        /// an input that has never been rejected reports success.
        /// </summary>
        public static bool m_FlagForButton_Setpoint0 = true;
        public static bool m_FlagForButton_Xp0 = true;
        public static bool m_FlagForButton_Tn0 = true;
        public static bool m_FlagForButton_Tv0 = true;
        public static bool m_FlagForButton_Setpoint1 = true;
        public static bool m_FlagForButton_Xp1 = true;
        public static bool m_FlagForButton_Tn1 = true;
        public static bool m_FlagForButton_Tv1 = true;

        /// <summary>
        /// Ids written successfully during one FireEventForSet call; that call clears their staged
        /// flags and then empties the list.
        /// </summary>
        public List<int> SetSuccessList = new List<int>();

        /// <summary>
        /// Maps each input id 5 to 12 to the attribute name passed to GetAttributeValue; an id
        /// outside this range makes the indexer throw KeyNotFoundException.
        /// </summary>
        private Dictionary<int, string> AttributeRelation = new Dictionary<int, string>()
        {
            {5, m_Setpoint0},{6, m_Xp0},{7, m_Tn0},{8, m_Tv0},{9, m_Setpoint1},{10, m_Xp1},{11, m_Tn1},{12, m_Tv1}
        };

        /// <summary>
        /// Per-input result returned by FireEventForSet, copied from the static flags when each
        /// instance is built; bool is a value type, so writes here never change those static
        /// fields.
        /// </summary>
        private Dictionary<int, bool> ButtonStateRelation = new Dictionary<int, bool>()
        {
            {5, m_FlagForButton_Setpoint0},{6, m_FlagForButton_Xp0},{7, m_FlagForButton_Tn0},{8, m_FlagForButton_Tv0},{9, m_FlagForButton_Setpoint1},{10, m_FlagForButton_Xp1},{11, m_FlagForButton_Tn1},{12, m_FlagForButton_Tv1}
        };

        /// <summary>
        /// True when an input has a value waiting in SET_VALUE_STORE; within this class it is
        /// raised by SetValueForInput and lowered only by FireEventForSet for ids in
        /// SetSuccessList.
        /// </summary>
        public Dictionary<int, bool> SET_ENABLE = new Dictionary<int, bool>()
        {
            {5, false},{6, false},{7, false},{8, false},{9, false},{10, false},{11, false},{12, false}
        };

        /// <summary>
        /// Last text staged for each input, sent later by FireEventForSet.
        /// </summary>
        private Dictionary<int, string> SET_VALUE_STORE = new Dictionary<int, string>()
        {
            {5, string.Empty},{6, string.Empty},{7, string.Empty},{8, string.Empty},{9, string.Empty},{10, string.Empty},{11, string.Empty},{12, string.Empty}
        };

        #region Const String

        /// <summary>Setpoint string</summary>
        private const string m_Setpoint0 = "DeviceSetpoint0SensorSerial";
        /// <summary>Xp string</summary>
        private const string m_Xp0 = "DeviceXp0SensorHW";
        /// <summary>Tn string</summary>
        private const string m_Tn0 = "DeviceTn0SensorSW";
        /// <summary>Tv string</summary>
        private const string m_Tv0 = "DeviceTv0SensorManufacturer";


        /// <summary>Setpoint string</summary>
        private const string m_Setpoint1 = "DeviceSetpoint1SensorOrdCode";
        /// <summary>Xp string</summary>
        private const string m_Xp1 = "DeviceXp1SensorManDate";
        /// <summary>Tn string</summary>
        private const string m_Tn1 = "DeviceTn1SensorInitOpDate";
        /// <summary>Tv string</summary>
        private const string m_Tv1 = "DeviceTv1SensorManufacturer";


        /// <summary>Max TN and TV</summary>
        private const string m_Maximum_SET_Tn_Tv = " 9999.0";
        /// <summary>Maximum XP</summary>
        private const string m_Maximum_Xp = " 9999.0";
        /// <summary>Min TN and TV Set</summary>
        private const string m_Minimum_SET_Tn_Tv = "0.0  ";
        /// <summary>Minimum XP</summary>
        private const string m_Minimum_Xp = "0.000001  ";
        /// <summary>Message Error tn and Setpoint</summary>
        private const string m_MessageBox_SET_Tn_Tv = "Tn Tv Setpoint range minimum=";
        /// <summary>Message error Xp</summary>
        private const string m_MessageBox_Xp = "Xp range minimum=";
        /// <summary>Maximum range</summary>
        private const string m_MaximumString = "maximum =";
        #endregion
        #region variable
        /// <summary>
        /// Setswitch
        /// </summary>
        public bool setSwitch;
        #endregion

        #region Method

        /// <summary>
        /// Hepler Init
        /// </summary>
        /// <param name="session">session</param>
        /// <param name="startpointId">start point id</param>
        public override void Init(ISession session, string startpointId)
        {
            base.Init(session, startpointId);
        }
        /// <summary>
        /// is control online or not
        /// </summary>
        public virtual bool isControllerOnline
        {
            get
            {
                return m_aopHelper.CommonInformationHelper.IsControllerOnline;
            }
        }
        /// <summary>
        /// GET SERVICE PARAMETER
        /// </summary>
        /// <param name="parameter">parametert</param>
        /// <returns>data INT</returns>
        public object[] GetServiceParameters(int parameter)
        {
            // Read parameters are the two fixed values followed by the attribute id, for example
            // GetServiceParameters(7) gives {0x310, 0x01, 7}.
            return new object[] {0x310, 0x01,parameter};
        }
        
        /// <summary>
        /// Service parameter maker
        /// </summary>
        /// <param name="parameter">parameter</param>
        /// <param name="newValue">new value</param>
        /// <returns>data</returns>
        public virtual object[] ServiceParametersMaker(int parameter, string newValue)
        {
            // The result is the input id followed by the raw bits of the parsed float, held as a
            // uint.
            object[] _data = new object[] { parameter, null };

            float _newValue;
            // TryParse leaves _newValue at 0 when the text does not parse, so bad text would be
            // encoded as 0.0f; SetValueForInput rejects such text before it reaches this method.
            float.TryParse(newValue, out _newValue);

            // GetBytes returns the bytes in the machine's byte order; on little-endian hardware
            // bytes1[0] is the lowest byte of the IEEE 754 pattern.
            byte[] bytes1 = BitConverter.GetBytes(_newValue);

            uint byte0 = bytes1[0];
            uint byte1 = bytes1[1];
            uint byte2 = bytes1[2];
            uint byte3 = bytes1[3];

            // Shifts bind tighter than &, and & binds tighter than |, so each byte is masked on
            // its own, with bytes1[3] on top. For 1.0f on little endian the bytes are 00 00 80 3F
            // and the result is 0x3F800000.
            uint combinedValue = ((uint)bytes1[3] << 24) & 0xFF000000 | byte2 << 16 & 0x00FF0000 | byte1 << 8 & 0X0000FF00 | byte0 & 0X000000FF;

            _data[1] = combinedValue;

            return _data;
        }

        /// <summary>
        /// GET REQUEST TO DEVICE
        /// </summary>
        /// <param name="attributeID">attributeId</param>
        /// <returns>data</returns>
        public float GetFromDevice(int attributeID)
        {
            // Stays 0 when the controller is offline or any step throws, so callers cannot tell a
            // failure from a real zero reading.
            float _ret = 0;

            if (isControllerOnline)
            {
                try
                {
                    // Unknown ids also fail here, inside the try, and end as a logged 0.
                    dynamic _getObj = cipObject.GetAttributeValue(AttributeRelation[attributeID], GetServiceParameters(attributeID));

                    // Encoding.Unicode turns the returned string into UTF-16 little-endian bytes,
                    // two per character, and ToSingle reads the first four, so the first two
                    // characters carry the float bits; a shorter string makes ToSingle throw and
                    // the result stays 0.
                    _ret = BitConverter.ToSingle((byte[])Encoding.Unicode.GetBytes(_getObj), 0);
                }
                catch (Exception ex)
                {
                    logger.Error("Error in GetAttributeValue", ex);
                }
            }

            return _ret;
        }

        /// <summary>
        /// INPUT STATUS CONDITION
        /// </summary>
        /// <returns></returns>
        public bool InputStatusContoroller()
        {
            // Returns the inverse of isControllerOnline: true only while the controller is
            // offline.
            if (!isControllerOnline)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// SET VALUE TO DEVICE
        /// </summary>
        /// <param name="buttonNum">buttonnum</param>
        /// <param name="newValue">new value</param>
        public virtual async Task SetValueForInput(int buttonNum, string newValue)
        {
            // Staging branch. While setSwitch is false, or when nothing is staged yet for this
            // input, the value is only stored and flagged for a later FireEventForSet. Even with
            // setSwitch true, a first call for an unstaged input just stages it.
            if (!SET_ENABLE[buttonNum] || !setSwitch)
            {
                SET_ENABLE[buttonNum] = true;
                SET_VALUE_STORE[buttonNum] = newValue;
                return;
            }

            string _message = string.Empty;

            float _newValue;
            bool _parsed = float.TryParse(newValue, out _newValue);

            // Every input accepts 0 to 9999, and the Xp inputs 6 and 10 must also be at least
            // 0.000001. Example: "0" for input 6 is rejected with the Xp message, while "0" for
            // input 5 passes.
            if (!_parsed || _newValue < 0 || _newValue > 9999 || ((buttonNum == 6 || buttonNum == 10) && _newValue < 0.000001f))
            {
                // Inputs 6 and 10 get the Xp range text; all the others share the Tn/Tv/setpoint
                // text.
                if ((buttonNum != 6) && (buttonNum != 10))
                {
                    _message = String.Format("{0}{1}{2}{3}", m_MessageBox_SET_Tn_Tv, m_Minimum_SET_Tn_Tv, m_MaximumString, m_Maximum_SET_Tn_Tv);
                }
                else
                {
                    _message = String.Format("{0}{1}{2}{3}", m_MessageBox_Xp, m_Minimum_Xp, m_MaximumString, m_Maximum_Xp);
                }

                try
                {
                    PopupMessageBaseRequest _request = new RequestOk(Session.SessionId, "DralaTia 5000", _message, "warn", "343510");
                    var _response = await Session.SendDialogRequest(_request);

                    // Only a response action of "3" marks the input as failed; any other response
                    // leaves ButtonStateRelation at its previous value, which starts true.
                    if (_response.Action == "3")
                    {
                        ButtonStateRelation[buttonNum] = false;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Error When Showing Dialog", ex);
                }
            }
            else
            {
                try
                {
                    // The id and the float bits from ServiceParametersMaker are the service
                    // arguments.
                    cipObject.PerformService("SetAttributeSingleRegulator", ServiceParametersMaker(buttonNum, newValue));
                    // Recording the id lets FireEventForSet clear its staged flag once this call
                    // returns.
                    SetSuccessList.Add(buttonNum);
                    ButtonStateRelation[buttonNum] = true;
                }
                catch (Exception ex)
                {
                    // A throwing service call also records true but does not add the id to
                    // SetSuccessList, so the value stays staged.
                    ButtonStateRelation[buttonNum] = true;
                    logger.Error("Error When Setting Value", ex);
                }
            }

        }

        /// <summary>
        /// FIRE EVENT
        /// </summary>
        /// <param name="buttonNum">buttonnum</param>
        /// <returns></returns>
        public async Task<bool> FireEventForSet(int buttonNum)
        {
            // With setSwitch on, the nested SetValueForInput takes the validate-and-send path
            // instead of staging again.
            setSwitch = true;

            // With nothing staged, no value is sent and the method only returns the stored state.
            if (SET_ENABLE[buttonNum])
            {
                await SetValueForInput(buttonNum, SET_VALUE_STORE[buttonNum]);
            }

            // Only inputs written successfully are unstaged; a rejected or failed value keeps its
            // flag and text, so the next FireEventForSet for that input sends it again.
            foreach (var item in SetSuccessList)
            {
                SET_ENABLE[item] = false;
            }

            SetSuccessList.Clear();
            // Resetting the switch makes later SetValueForInput calls stage again instead of
            // sending.
            setSwitch = false;

            // True after a send or a failed send, false after a rejection answered with action
            // "3", otherwise the earlier state, including when nothing was staged.
            return ButtonStateRelation[buttonNum];
        }
        /// <summary>
        /// REFRESH
        /// </summary>
        public virtual void RefreshAction()
        {
            if (isControllerOnline)
            {
                // Runs the Refresh service first, and then sends the event and marks the names
                // dirty.
                cipObject.PerformService("Refresh", null);

                this.SendEvent("RegulatorHelperRefresh_Event");
                // The names are paired by index with arrayIsClk, whose eight entries default to
                // false.
                string[] arrayClk = new string[8] { "SetPoint0Rollup", "XpProportionalInput0Rollup", "TnIntegralInput0Rollup", "TvDerivativeInput0Rollup", 
                    "Setpoint1Rollup", "XpProportionalInput1Rollup", "TnIntegralInput1Rollup", "TvDerivativeInput1Rollup" };
                bool[] arrayIsClk = new bool[8];
                this.Session5.SetDirtyAtDirtyGroup(arrayClk, arrayIsClk);
            }
        }

        #endregion
    }
}

namespace BRARAREL.Conversion.Helper.EHAnalyzerHelper
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading.Tasks;
    using BRARAREL.Common;
    using BRARAREL.Common.Interfaces;
    using BRARAREL.Common.PopupMessage;
    using BRARAREL.Conversion.Helper;
    using BRARAREL.Helper.AOPCore.Common;

    /// <summary>Remote Control Helper</summary>
    public class RemoteControl : HelperBase
    {
        /// <summary>
        /// Texts for the action status codes read in ActionRequestStatusGet: 0 to 3 are idle or
        /// blocked states, 32 to 35 are in progress, 64 to 67 are finished and 97 to 99 are failed.
        /// </summary>
        public const string stringRS0 = "Waiting for request";
        public const string stringRS1 = "Busy";
        public const string stringRS2 = "Fieldbus mode disabled";
        public const string stringRS3 = "Other activity in progress";
        public const string stringRS32 = "Abort of current activity in progress";
        public const string stringRS33 = "Measurement in progress";
        public const string stringRS34 = "Calibration in progress";
        public const string stringRS35 = "Cleaning in progress";
        public const string stringRS64 = "Abort of current activity finished";
        public const string stringRS65 = "Measurement finished";
        public const string stringRS66 = "Calibration finished";
        public const string stringRS67 = "Cleaning finished";
        public const string stringRS97 = "Measurement failed";
        public const string stringRS98 = "Calibration failed";
        public const string stringRS99 = "Cleaning failed";
        public const string stringBLANK = " ";

        /// <summary>
        /// Attribute names passed to GetStatusValue; s_AnalyserChange is also the mode-change
        /// request name in reads and in RefreshAction.
        /// </summary>
        public const string s_AnalyserModeState = "ModeChangeState";
        public const string s_AnalyserActionState = "ActionRequestState";
        public const string s_AnalyserChange = "ModeChangeRequest";
        /// <summary>
        /// Staged mode-change value, set by SetModeChangeRequest and sent as a float by
        /// SetModeAsync while Enable[0] is raised.
        /// </summary>
        public int ModeChangeRequest;

        /// <summary>
        /// Staged manual-action value, sent as a float by SetActionAsync while Enable[1] is raised.
        /// </summary>
        public int ManualRequest;
        private const string s_AnalyserManual = "ManualActionRequest";
        private const string IDS_MAN_SET_ERROR = "Error setting Manual Action Request attribute in device.";

        /// <summary>
        /// Staged abort value, sent as 1 or 0 by SetAbortAsync while Enable[2] is raised.
        /// </summary>
        public bool AbortRequest;
        private const string s_AnalyserAbort = "AbortActionRequest";
        private const string IDS_ABORT_SET_ERROR = "Error setting Abort Action Request attribute in device.";

        #region Attribute Id
        /// <summary>
        /// The same ids are used to read each request and to write it back.
        /// </summary>
        private const int ModeChangeRequestAttributeId = 21;
        private const int ManualRequestAttributeId = 23;
        private const int AbortRequestAttributeId = 22;
        #endregion

        public string RefreshService = "Refresh";
        /// <summary>
        /// Class and instance that GetServiceParameters puts before an attribute id for reads;
        /// writes carry only the instance.
        /// </summary>
        private int m_classId = 0x313;
        private int m_Instance = 0x01;
        /// <summary>
        /// Texts chosen by the mode state value 0, 1 or 2 in ModeChangeStatusGet.
        /// </summary>
        public string[] ModeChangeState = new string[]
        {            
            "Waiting for request",
            "Busy",
            "Mode change not allowed"
        };

        /// <summary>
        /// Mode-change options returned by ModeChange; the length, 4, bounds the values
        /// GetModeChangeRequest treats as in range.
        /// </summary>
        private string[] ModeChangeArray = new string[]
        {
            "None",
            "Enter fieldbus mode",
            "Continue automatic mode",
            "Restart automatic mode"
        };

        /// <summary>
        /// Manual-action options returned by ManualArray; the length, 4, is the range bound in
        /// GetManualRequest.
        /// </summary>
        private string[] Manual = new string[]
        {
            "None",
            "Start measurement",
            "Start calibration",
            "Start cleaning"
        };

        /// <summary>
        /// Abort options returned by AbortArray; the length, 2, is the range bound in
        /// GetManualAbort.
        /// </summary>
        private string[] Abort = new string[]
        {
            "None",
            "Abort current action"
        };

        /// <summary>
        /// Pending-write flags: index 0 is mode change, 1 is manual action and 2 is abort.
        /// </summary>
        public bool[] Enable = new bool[] { false, false, false };


        /// <summary>
        /// Service name passed to cA80An.SetValue for every write in this class.
        /// </summary>
        private string s_Commit = "SetAttributeSingleSwitch2";

        private string IDS_CHANGE_SET_ERROR = "Error setting Mode Change Request attribute in device.";

        public virtual bool IsControllerOnline
        {
            get
            {
                return m_aopHelper.CommonInformationHelper.IsControllerOnline;
            }
        }

        /// <summary>
        /// Writes only while Enable[0] is raised and returns true without a device call otherwise.
        /// The flag drops only after SetValue returns, so a throwing write leaves it raised for a
        /// retry.
        /// </summary>
        public virtual async Task<bool> SetModeAsync()
        {
            bool success = true;
            try
            {
                if (Enable[0])
                {
                    // For example, ModeChangeRequest 2 gives {0x01, 21, 2.0f}.
                    object[] servicePar = SetServiceParameters(ModeChangeRequestAttributeId, (float)ModeChangeRequest);
                    cA80An.SetValue(s_Commit, servicePar);
                    Enable[0] = false;
                }
            }
            catch (Exception ex)
            {
                // PopupWarningMsg returns false on every path, so a failed write always reports
                // false.
                success = await PopupWarningMsg(IDS_CHANGE_SET_ERROR);
                logger.Error("Error in SetModeAsync", ex);
            }

            return success;
        }

        /// <summary>
        /// Same flow as SetModeAsync, but for the manual action: Enable[1], attribute 23 and
        /// ManualRequest sent as a float.
        /// </summary>
        public virtual async Task<bool> SetActionAsync()
        {
            bool success = true;
            try
            {
                if (Enable[1])
                {
                    object[] servicePar = SetServiceParameters(ManualRequestAttributeId, (float)ManualRequest);
                    cA80An.SetValue(s_Commit, servicePar);
                    Enable[1] = false;
                }
            }
            catch (Exception ex)
            {
                success = await PopupWarningMsg(IDS_MAN_SET_ERROR);
                logger.Error("Error in SetActionAsync", ex);
            }

            return success;
        }

        /// <summary>
        /// Same flow for the abort, guarded by Enable[2].
        /// </summary>
        public virtual async Task<bool> SetAbortAsync()
        {
            bool success = true;
            try
            {
                if (Enable[2])
                {
                    // The bool overload is used here, so true is written as 1, for example {0x01,
                    // 22, 1}.
                    object[] servicePar = SetServiceParameters(AbortRequestAttributeId, AbortRequest);
                    cA80An.SetValue(s_Commit, servicePar);
                    Enable[2] = false;
                }
            }
            catch (Exception ex)
            {
                success = await PopupWarningMsg(IDS_ABORT_SET_ERROR);
                logger.Error("Error in SetAbortAsync", ex);
            }

            return success;
        }

        /// <summary>
        /// Shows an OK warning dialog and returns false on every path: after action "3", after any
        /// other response, and after a dialog error.
        /// </summary>
        public virtual async Task<bool> PopupWarningMsg(string msg)
        {
            try
            {
                PopupMessageBaseRequest _request = new RequestOk(Session.SessionId, "DralaTia 5000", msg, "warn", "343510");
                var _response = await Session.SendDialogRequest(_request);

                if (_response.Action == "3")
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Error When Showing Dialog", ex);
            }

            return false;
        }

        // Abort
        public string[] AbortArray() 
        {
            // Returns the field itself, not a copy, so changes made by a caller alter the length
            // used in later range checks.
            return Abort; 
        }

        /// <summary>
        /// Maps a read value of 0 to false and 1 to true; any other value, an offline controller or
        /// a read error gives true.
        /// </summary>
        public virtual bool GetManualAbort()
        {
            int success = -1;
            bool errorCode = true;
            if (IsControllerOnline)
            {
                try
                {
                    object[] jingDu = GetServiceParameters(AbortRequestAttributeId);
                    success = cA80An.GetStatusValue(s_AnalyserAbort, jingDu, 0, 2);
                    if (success == 0)
                    {
                        errorCode = false;
                    }
                    else if (success == 1)
                    {
                        errorCode = true;
                    }

                    // Any read value up to 2 lowers Enable[2], so an abort staged by
                    // SetManualAbort but not yet sent is no longer written.
                    if (Abort.Length >= success)
                    {
                        Enable[2] = false;
                        return errorCode;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Error in GetManualAbort", ex);
                }
            }
            return errorCode;
        }

        /// <summary>
        /// Stages a value for SetAbortAsync by storing it and raising Enable[2].
        /// </summary>
        public void SetManualAbort(bool newValue)
        {
            AbortRequest = newValue;
            Enable[2] = true;
        }

        // Manual
        public virtual int GetManualRequest() 
        {
            // Stays -1 when the controller is offline or the read throws; otherwise the read value
            // is returned whether or not it is in range.
            int success = -1; 
            if (IsControllerOnline)
            {
                try
                {
                    object[] jingDu = GetServiceParameters(ManualRequestAttributeId);
                    success = cA80An.GetStatusValue(s_AnalyserManual, jingDu, 0, 2);
                    // Values up to 4 lower Enable[1], so a read between SetManualRequest and
                    // SetActionAsync stops the pending write.
                    if (Manual.Length >= success)
                    {
                        Enable[1] = false;
                        return success;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Error in GetManualRequest", ex);
                }            
            }
            return success;
        }

        /// <summary>
        /// Stages a value for SetActionAsync by storing it and raising Enable[1].
        /// </summary>
        public void SetManualRequest(int newValue)
        { 
            ManualRequest = newValue;
            Enable[1] = true;            
        }

        public string[] ManualArray()
        { 
            return Manual; 
        }

        /// <summary>
        /// Write parameters start with the instance and have no class id, for example (23, 1f)
        /// gives {0x01, 23, 1.0f}.
        /// </summary>
        public virtual object[] SetServiceParameters(int attributeId, float newValue)
        {
            return new object[] { m_Instance, attributeId, newValue };
        }

        public virtual object[] SetServiceParameters(int attributeId, bool newValue)
        {
            return new object[] { m_Instance, attributeId, newValue ? 1 : 0 };
        }

        // ModeChange
        public string[] ModeChange() 
        {
            // Returns the array itself, as AbortArray and ManualArray do.
            return ModeChangeArray; 
        }

        /// <summary>
        /// Same read as GetManualRequest for attribute 21: a value up to 4 lowers Enable[0], and
        /// the result is -1 when offline or after an error.
        /// </summary>
        public virtual int GetModeChangeRequest()
        {
            int success = -1; 
            if (IsControllerOnline)
            {
                try
                {
                    object[] jingDu = GetServiceParameters(ModeChangeRequestAttributeId);
                    success = cA80An.GetStatusValue(s_AnalyserChange, jingDu, 0, 2);
                    if (ModeChangeArray.Length >= success)
                    {
                        Enable[0] = false;
                        return success;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Error in ModeChangeStatusGet", ex);
                }            
            }
            return success;
        }

        /// <summary>
        /// Stages a value for SetModeAsync by storing it and raising Enable[0].
        /// </summary>
        public void SetModeChangeRequest(int newValue)
        {
            ModeChangeRequest = newValue;
            Enable[0] = true;
        }

        // Mode State
        public virtual object[] GetServiceParameters(int attributeId)
        {
            // Read parameters have the form {0x313, 0x01, attributeId}; ids 24 and 25 are read as
            // the mode and action states.
            return new object[] { m_classId, m_Instance, attributeId };
        }

        /// <summary>
        /// Returns the ModeChangeState text for the state read from attribute 24, or an empty
        /// string when offline or when the read or lookup throws.
        /// </summary>
        public virtual string ModeChangeStatusGet()
        {
            string success = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] jingDu = GetServiceParameters(24);
                    int sentiment = cA80An.GetStatusValue(s_AnalyserModeState, jingDu, 0, 2);
                    // Any value outside 0 to 2 ends with the empty string, either because this
                    // check fails or because the indexer throws into the catch.
                    if (ModeChangeState.Length >= sentiment)
                    {
                        return ModeChangeState[sentiment];
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Error in ModeChangeStatusGet", ex);
                }
            }
            return success;
        }

        // Action State -- switch
        public virtual string ActionRequestStatusGet()
        {
            // Stays empty when offline or when the read throws, while an unlisted code gives a
            // single space, so callers can tell the two apart.
            string success = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    object[] jingDu = GetServiceParameters(25);
                    switch (cA80An.GetStatusValue(s_AnalyserActionState, jingDu, 0, 2))
                    {
                        case 0:
                            success = stringRS0;
                            break;
                        case 1:
                            success = stringRS1;
                            break;
                        case 2:
                            success = stringRS2;
                            break;
                        case 3:
                            success = stringRS3;
                            break;
                        case 32:
                            success = stringRS32;
                            break;
                        case 33:
                            success = stringRS33;
                            break;
                        case 34:
                            success = stringRS34;
                            break;
                        case 35:
                            success = stringRS35;
                            break;
                        case 64:
                            success = stringRS64;
                            break;
                        case 65:
                            success = stringRS65;
                            break;
                        case 66:
                            success = stringRS66;
                            break;
                        case 67:
                            success = stringRS67;
                            break;
                        case 97:
                            success = stringRS97;
                            break;
                        case 98:
                            success = stringRS98;
                            break;
                        case 99:
                            success = stringRS99;
                            break;
                        default:
                            success = stringBLANK;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Error in ActionRequestStatusGet", ex);
                }
            }

            return success;
        }

        #region RefreshAction
        /// <summary>
        /// Refresh
        /// </summary>
        public virtual void RefreshAction()
        {
            if (IsControllerOnline)
            {
                cipObject.PerformService("Refresh", null);

                this.SendEvent("RemoteControlRefresh_Event");
                // The three request names are marked dirty with flags that default to false.
                string[] arrayClk = new string[3] { s_AnalyserChange, "ManualRequest", "AbortRequest" };
                bool[] arrayIsClk = new bool[3];
                this.Session5.SetDirtyAtDirtyGroup(arrayClk, arrayIsClk);
            }
        }
        #endregion
    }
}

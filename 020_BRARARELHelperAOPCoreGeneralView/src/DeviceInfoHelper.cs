/*
 * Backs a device-information view: it reads fault, identity, protection-mode and manufacture-date
 * values from the module's COM device-info object, runs module services such as clear faults,
 * reset, refresh and LED blinking, and turns the results into display strings or dialogs. Init
 * must run first; it binds the COM object and clears the cached CST support flag. Optional
 * attributes are cached in a concurrent map that IsOptionalDeviceInfoAvailable fills one key at a
 * time, ActionRefresh re-reads in full and OnPostApply marks stale again. The LED blink timer is
 * shared state: ActionBlinkLED sets it, GetBlinkLEDRemainingTime counts it down, and the stop,
 * close and offline paths clear it.
 */
using Interop.ModuleServicesInterfaces;
using Interop.PSCIPObjectExtensions;
using BRARAREL.Common;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Common.PopupMessage;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.Common.Support;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using static BRARAREL.Helper.AOPCore.Common.Common.Constants.CommonInformationHelper;
using static BRARAREL.Helper.AOPCore.Common.Support.StringServerManager;

namespace BRARAREL.Helper.AOPCore.GeneralView
{
    public class DeviceInfoHelper : BaseHelper
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(DeviceInfoHelper));

        /// <summary>
        /// HResult values compared against caught exceptions; readers of status values swallow the
        /// matching ones and return their empty default, and rethrow any other.
        /// </summary>
        private const int HResultHardwareCommunicationFailure = -2147212799;
        private const int HResultUnusedAttribute = -2147212796;
        private const int HResultDeprecatedAttribute = -2147212794;
        private const int HResultProtectionModeNotAvailable = -2147156095;

        // Declare the Device Info COM Object.
        IDeviceInfo4 m_deviceInfo;
        /// <summary>
        /// Tri-state cache of CST support: null means not yet decided, and Init resets it to null
        /// so each session decides again.
        /// </summary>
        bool? m_supportsCSTFromParam = default;

        /// <summary>
        /// Cache of optional attribute values by name. A key is removed when the device reports the
        /// attribute unused or deprecated, and kept with a null value when the controller is
        /// offline or another COM error occurs, so a present key does not guarantee a non-null
        /// value.
        /// </summary>
        ConcurrentDictionary<string, object> m_v2AttributesMap = new ConcurrentDictionary<string, object>();
        /// <summary>
        /// True after ActionRefresh has re-read every cached attribute; while true,
        /// IsOptionalDeviceInfoAvailable answers from the cache without asking the device.
        /// </summary>
        private bool m_isInitialize;
        private const string m_HelpId = "PVDnSafetyIO2ENU::helpID_1956";
        /// <summary>
        /// Upper bounds, inclusive, for the minute (0..4) and second (0..59) pick lists built
        /// lazily by MinutesList and SecondsList.
        /// </summary>
        readonly int m_minutesLimit = 4;
        readonly int m_secondsLimit = 59;
        readonly List<object> m_minutesList = new List<object>();
        readonly List<object> m_secondsList = new List<object>();
        /// <summary>
        /// Remaining blink time; GetBlinkLEDRemainingTime decrements it by one on each call and may
        /// drive it to -1, which it treats as expiry.
        /// </summary>
        private int m_blinkLEDServiceTimeInSeconds;
        private bool m_blinkLEDServiceStatus;
        /// <summary>
        /// Set by ResetModuleForSafety so ActionResetModule can tell whether the safety reset
        /// actually went through before it issues Refresh.
        /// </summary>
        private bool m_safetyResetDone;

        public DeviceInfoHelper() : base()
        {
        }

        public override void Init(ISession session, string startpointId)
        {
            base.Init(session, startpointId);
            m_supportsCSTFromParam = null;
            m_deviceInfo = AOPHelper.Module5 as IDeviceInfo4;
            // Module5 may not implement IDeviceInfo4; the cast then yields null, and every action
            // below checks m_deviceInfo for null before using it.
            CheckIfCOMObjectIsNull(m_deviceInfo, typeof(IDeviceInfo4));
        }

        protected override bool CheckCommunicationError()
        {
            return IsCommunicationError();
        }

        /// <summary>
        /// Reads "&lt;prefix&gt; Unrecoverable Fault" raw to learn which fault kind applies, then
        /// returns the display value of that attribute or of "&lt;prefix&gt; Recoverable Fault".
        /// For example, prefix "Major" with a raw value of false reads "Major Recoverable Fault". A
        /// non-bool raw value is logged and yields an empty string.
        /// </summary>
        public virtual object GetValueFault(string attributNamePrefix)
        {
            object result = string.Empty;

            if (m_deviceInfo != null && !CommonInformationHelper.IsModuleOffline)
            {
                try
                {
                    dynamic isUnrecoverableType = m_deviceInfo.GetRawAttributeValue($"{attributNamePrefix} Unrecoverable Fault");
                    if (isUnrecoverableType.GetType() == typeof(bool))
                    {
                        result = m_deviceInfo.GetAttributeValue($"{attributNamePrefix} {(isUnrecoverableType ? "Unrecoverable Fault" : "Recoverable Fault")}");
                    }
                    else
                    {
                        logger.Error($"Unexpected type of value: {isUnrecoverableType.GetType()}");
                    }
                }
                catch (Exception ex)
                {
                    // A hardware communication failure leaves the result empty instead of failing
                    // the view; any other error propagates.
                    if (ex.HResult != HResultHardwareCommunicationFailure)
                        throw;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string for names never cached, and may return null for names cached
        /// while offline or after a COM error.
        /// </summary>
        public object GetV2AttributeValue(string attributeName)
        {
            if (!m_v2AttributesMap.ContainsKey(attributeName))
            {
                return string.Empty;
            }
            return m_v2AttributesMap[attributeName];
        }

        /// <summary>
        /// Returns the localized identity match or mismatch text, or an empty string when no device
        /// object is bound, when the module is offline or when communication fails.
        /// </summary>
        public virtual string GetModuleIdentity()
        {
            string strModuleIdentity = string.Empty;

            if (m_deviceInfo != null && !CommonInformationHelper.IsModuleOffline)
            {
                try
                {
                    strModuleIdentity = StringServerManager.GetMessage(EStringServer.CommonGUI, CommonInformationHelper.IsModuleIdentityMatch() ? (int)EMessagesCommonGUI.DeviceInformationModuleIdentityMatch : (int)EMessagesCommonGUI.DeviceInformationModuleIdentityMismatch);
                }
                catch (Exception ex)
                {
                    if (ex.HResult != HResultHardwareCommunicationFailure)
                        throw;
                }
            }
            return strModuleIdentity;
        }

        /// <summary>
        /// Clears faults only when the device reports a matching module identity; otherwise it
        /// shows a warning dialog and returns false. It also returns false when no device object is
        /// bound.
        /// </summary>
        public virtual async Task<bool> ActionClearFaults()
        {
            bool isClearFaults = true;
            if (m_deviceInfo != null)
            {
                if (m_deviceInfo.IsModuleIdentityMatch)
                {
                    m_deviceInfo.PerformService("Clear_Faults");
                }
                else
                {
                    StringServerManager.GetMessagePromtAndHelp((int)EMessagesCommonGUI.DeviceInformationModuleIdentityNotSame, 
                        out string faultMessage, out string finalHelpID);        
                    await MessagesSupport.ShowOkMessage(Session,
                        "dialog.moduleMismatch", faultMessage, "warn", finalHelpID).ConfigureAwait(true);
                    isClearFaults = false;
                }
            }
            else
            {
                isClearFaults = false;
            }
            return isClearFaults;
        }

        public virtual async Task<bool> ActionResetModule()
        {
            return await ActionResetModule(false).ConfigureAwait(true);
        }

        /// <summary>
        /// Asks the user to confirm, with text that depends on whether the identity matches, then
        /// resets either through the safety path or the plain "Reset" service and finally issues
        /// "Refresh". Answering No returns false without calling any service. A COMException is
        /// shown and turns into false; any other exception is shown, logged and rethrown.
        /// </summary>
        public virtual async Task<bool> ActionResetModule(bool isSafetyModule)
        {
            bool continueReset = true;
            if (m_deviceInfo != null)
            {
                try
                {
                    StringServerManager.GetMessagePromtAndHelp(CommonInformationHelper.IsModuleIdentityMatch() ? (int)EMessagesCommonGUI.DeviceInformationReset : (int)EMessagesCommonGUI.DeviceInformationResetRetainModuleIdentity,
                        out string confirmationMessage, out string finalHelpID);
                    continueReset = await MessagesSupport.UserResponseToYesNo(Session,
                        "dialog.resetModule", confirmationMessage,finalHelpID).ConfigureAwait(true);

                    if (continueReset)
                    {
                        if (isSafetyModule)
                        {
                            await ResetModuleForSafety().ConfigureAwait(false);
                            // The safety reset can end without success (cancelled password prompt,
                            // declined retry, logged error); returning here skips the Refresh.
                            if (!m_safetyResetDone)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            m_deviceInfo.PerformService("Reset");
                        }

                        m_deviceInfo.PerformService("Refresh");
                    }
                }
                catch (COMException comException)
                {
                    await MessagesSupport.ShowOkMessage(Session,
                        "dialog.executionFailed", comException.Message, "error",
                        HelpFile.GetFullHelpId(comException)).ConfigureAwait(true);
                    logger.Error(comException.Message, comException);
                    continueReset = false;
                }
                catch (Exception ex)
                {
                    await MessagesSupport.ShowOkMessage(Session,
                        "dialog.executionFailed", ex.Message, "error", HelpFile.GetFullHelpId(ex)).ConfigureAwait(true);
                    logger.Error(ex.Message, ex);
                    throw;
                }
            }
            else
            {
                continueReset = false;
            }
            return continueReset;
        }

        /// <summary>
        /// Retry loop around the safety reset. It starts with an empty password; on a hardware
        /// communication failure the odd-numbered attempts prompt for a password and the
        /// even-numbered ones ask whether to try again. For example: attempt 1 fails and the prompt
        /// appears, attempt 2 fails with the typed password and a Yes/No appears, Yes leads to
        /// attempt 3 and a new prompt. Only a completed Reset call sets m_safetyResetDone.
        /// </summary>
        private async Task ResetModuleForSafety()
        {
            ISafety3 safety3 = AOPHelper.Module5 as ISafety3;
            int times = 0;
            string psw = string.Empty;
            m_safetyResetDone = false;

            while (true)
            {
                try
                {
                    times += 1;
                    // When Module5 does not implement ISafety3, nothing is called and the reset
                    // still counts as done.
                    if(safety3!=null)
                    safety3.Reset(psw);
                    m_safetyResetDone = true;
                    break;
                }
                catch (COMException ex)
                {
                    if (ex.HResult == HResultHardwareCommunicationFailure)
                    {
                        if (times % 2 == 1)
                        {
                            RequestPasswordOkCancel passwordRequest = new RequestPasswordOkCancel(Session.SessionId, "DAC517C3-7DAA-4D17-9D74-D69EC5B0FE88.ResetSafetyModuleOwnership",
                                "DAC517C3-7DAA-4D17-9D74-D69EC5B0FE88.PasswordMsg", "DAC517C3-7DAA-4D17-9D74-D69EC5B0FE88.Reset",
                                "DAC517C3-7DAA-4D17-9D74-D69EC5B0FE88.EnterPassword", string.Empty, "warn", m_HelpId);
                            PopupMessageResponse ResetResponse = await Session.SendDialogRequest(passwordRequest).ConfigureAwait(true);

                            // Action "2" is the prompt's cancel response; breaking here leaves
                            // m_safetyResetDone false.
                            if (ResetResponse.Action == "2")
                            {
                                break;
                            }
                            psw = ResetResponse.InputValue;
                        }
                        else
                        {
                            bool showAgain = await MessagesSupport.UserResponseToYesNo(Session,
                            "dialog.executionFailed", "DAC517C3-7DAA-4D17-9D74-D69EC5B0FE88.PasswordErrorMsg", string.Empty).ConfigureAwait(true);
                            if (showAgain == true)
                            {
                                continue;
                            }
                            break;
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
                catch(Exception ex) when (ex is NullReferenceException || ex is ArgumentException
                                          || ex is AbandonedMutexException || ex is InvalidOperationException
                                          || ex is InvalidCastException)
                {
                    logger.Error(ex.Message, ex);
                    break;
                }
                catch (Exception ex)
                {
                    logger.Fatal(ex.Message, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// The diagnostics section shows only for a non-empty variant that is not exactly "NONE"
        /// (case-sensitive, so "none" still shows) and only while ButtonsEnable holds.
        /// </summary>
        public virtual bool DiagnosticsVisible(string diagnosticsVariant)
        {
            return !string.IsNullOrEmpty(diagnosticsVariant) && 
                !string.Equals("NONE", diagnosticsVariant, StringComparison.Ordinal) && ButtonsEnable;
        }

        /// <summary>
        /// Actions are enabled only for a module that is not new, with the controller online and
        /// the redundancy state not secondary.
        /// </summary>
        public virtual bool ButtonsEnable
        {
            get
            {
                return !CommonInformationHelper.IsNewModule && CommonInformationHelper.IsControllerOnline && 
                    !CommonInformationHelper.IsRedundancyStateSecondary();
            }
        }

        /// <summary>
        /// Maps the integer "Protection Mode" attribute to localized text: 0 is normal, 1 standby,
        /// 2 and 3 both stop. Other integers and non-integer values raise an exception inside the
        /// try block, which the catch rethrows unless its HResult matches one of the two filtered
        /// codes.
        /// </summary>
        public virtual string GetProtectionMode()
        {
            string modeValue = string.Empty;

            if (m_deviceInfo != null && !CommonInformationHelper.IsModuleOffline)
            {
                try
                {
                    if (m_deviceInfo.IsAttributeSupported("Protection Mode"))
                    {
                        var modeIndex = m_deviceInfo.GetAttributeValue("Protection Mode");
                        if (modeIndex is int)
                        {
                            switch ((int)modeIndex)
                            {
                                case 0:
                                    modeValue = StringServerManager.GetMessage(EStringServer.CommonGUI, (int)EMessagesCommonGUI.ProtectionModeNormal);
                                    break;
                                case 1:
                                    modeValue = StringServerManager.GetMessage(EStringServer.CommonGUI, (int)EMessagesCommonGUI.ProtectionModeStandby);
                                    break;
                                case 2:
                                case 3:
                                    modeValue = StringServerManager.GetMessage(EStringServer.CommonGUI, (int)EMessagesCommonGUI.ProtectionModeStop);
                                    break;
                                default:
                                    throw new PRIVADORGeneralException("Unknown protection mode.");
                            }
                        }
                        else
                        {
                            throw new PRIVADORGeneralException("Unknown protection mode.");
                        }
                    }
                    else
                    {
                        // Literal, unlocalized text returned when the device does not support the
                        // attribute.
                        modeValue = "Not Supported";
                    }
                }
                catch (Exception ex)
                {
                    // Communication failure and protection-mode-not-available both leave the
                    // result empty.
                    if (ex.HResult != HResultHardwareCommunicationFailure && ex.HResult != HResultProtectionModeNotAvailable)
                        throw;
                }
            }
            return modeValue;
        }

        /// <summary>
        /// Reads the day count only from the cache, so an empty string comes back until
        /// "Manufacture Date" has been cached by IsOptionalDeviceInfoAvailable or ActionRefresh.
        /// </summary>
        public virtual string GetManufactureDate()
        {
            string manufactureDate = string.Empty;

            if (m_deviceInfo != null && !CommonInformationHelper.IsModuleOffline)
            {
                try
                {
                    if (m_v2AttributesMap.TryGetValue("Manufacture Date", out object mDate))
                    {
                        int dateValue = Convert.ToInt32(mDate, CultureInfo.CurrentCulture);
                        // Zero means no date is recorded. Any other value is added as days to the
                        // fixed UTC epoch below and printed as zero-padded year-month-day, so a
                        // result falling on the fifth of March prints its month and day as
                        // "03-05".
                        if (dateValue != 0)
                        {
                            DateTime dateDefault = new DateTime(1972, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc);
                            dateDefault = dateDefault.AddDays(dateValue);
                            manufactureDate = $"{dateDefault.Year:D4}-{dateDefault.Month:D2}-{dateDefault.Day:D2}";
                        }
                    }
                }
                catch (Exception ex)
                {           
                    if (ex.HResult != HResultUnusedAttribute && ex.HResult != HResultHardwareCommunicationFailure)
                        throw;
                }
            }
            return manufactureDate;
        }

        /// <summary>
        /// Passes a non-empty value through and turns both null and empty into an empty string.
        /// </summary>
        public virtual string GetProductNameExtension(string productNameExtension)
        {
            if (!string.IsNullOrEmpty(productNameExtension))
            {
                return productNameExtension;
            }
            return string.Empty;
        }

        /// <summary>
        /// Queries the device for this one attribute until a refresh has populated the cache. The
        /// result is whether the key survived the query, which is true even when the stored value
        /// is null.
        /// </summary>
        public virtual bool IsOptionalDeviceInfoAvailable(string attributeName)
        {
            bool status = false;
            if (m_deviceInfo != null )
            {
                if (!m_isInitialize)
                {
                    UpdateV2AttibuteValue(attributeName);
                }
                status = m_v2AttributesMap.ContainsKey(attributeName);
            }
            return status;
        }

        #region CST
        /// <summary>
        /// Support needs both the caller's flag and a Module5 that is a CSTObjectMdlExt; the
        /// outcome is cached so later parameterless calls reuse it.
        /// </summary>
        private bool VerifyICSTObjectIsSupported(bool supportsCST)
        {
            bool isSupported = supportsCST 
                ? AOPHelper?.Module5 is CSTObjectMdlExt
                : false;
            m_supportsCSTFromParam = isSupported;
            return isSupported; 

        }

        /// <summary>
        /// With nothing cached, this decides with a false flag, so support defaults to false and
        /// that false is then cached.
        /// </summary>
        public bool IsSupportICSTObject()
        {
            if (!m_supportsCSTFromParam.HasValue)
            {
                return VerifyICSTObjectIsSupported(false);
            }
            else
            {
                return m_supportsCSTFromParam.Value;
            }
        }

        /// <summary>
        /// Accepts the view parameter as a bool or as the strings "true"/"false" in any letter
        /// case. Null, other strings and other types fall back to the cached decision, the last two
        /// with a warning.
        /// </summary>
        public bool IsSupportICSTObject(object supportsCST)
        {
            if (supportsCST is null)
            {
                return IsSupportICSTObject();
            }
            else if (supportsCST.GetType() == typeof(bool))
            {
                return VerifyICSTObjectIsSupported((bool)supportsCST);
            }
            else if (supportsCST.GetType() == typeof(string))
            {
                switch (((string)supportsCST).ToLower(CultureInfo.InvariantCulture))
                {
                    case "true":
                        return VerifyICSTObjectIsSupported(true);
                    case "false":
                        return VerifyICSTObjectIsSupported(false);
                    default:
                        logger.Warn("Unexpected view parameter value '" + (string)supportsCST + "'. Is expected 'True' or 'False'.");
                        return IsSupportICSTObject();
                }
            }
            logger.Warn("Unexpected view parameter type '" + supportsCST.GetType().Name + "'. Is expected 'Boolean'");
            return IsSupportICSTObject();
        }

        /// <summary>
        /// Picks one of two help topic IDs depending on CST support, which triggers the default
        /// decision if none is cached yet.
        /// </summary>
        public string GetICSTHelpTopicID()
        {
            return IsSupportICSTObject() ? "414094" : "414095";
        }

        /// <summary>
        /// Returns an empty string when Module5 is not a CST object; otherwise the attribute value
        /// as text.
        /// </summary>
        public string GetICSTObjectAttributeValue(string attributeName)
        {
            var cstObject = AOPHelper.Module5 as CSTObjectMdlExt;
            if (cstObject is null)
            {
                return "";
            }
            return cstObject.GetAttributeValue(attributeName).ToString();
        }
        #endregion

        /// <summary>
        /// While the controller is offline the key is stored with a null value, so the attribute
        /// still counts as present. An unused or deprecated attribute removes the key; any other
        /// COM error keeps it with null; the listed non-COM exceptions remove it.
        /// </summary>
        private void UpdateV2AttibuteValue(string attributeName)
        {
            try
            {
                m_v2AttributesMap[attributeName] = CommonInformationHelper.IsControllerOnline ? m_deviceInfo.GetAttributeValue(attributeName)
                    : null;
            }
            catch (COMException ex)
            {
                if (ex.HResult == HResultUnusedAttribute || ex.HResult == HResultDeprecatedAttribute)
                {
                    m_v2AttributesMap.TryRemove(attributeName, out object key);
                    logger.Debug("Attribute '" + attributeName + "' is not available on this device.");
                }
                else
                {
                    m_v2AttributesMap[attributeName] = null;
                }
            }
            catch (Exception ex) when (ex is NullReferenceException || ex is ArgumentException || ex is System.IO.IOException
                                        || ex is UnauthorizedAccessException || ex is NotSupportedException)
            {
                m_v2AttributesMap.TryRemove(attributeName, out object key);
                logger.Debug("Attribute '" + attributeName + "' is not available on this device.");
            }
        }

        /// <summary>
        /// Enumerating a ConcurrentDictionary does not throw while entries are updated or removed,
        /// so keys dropped by UpdateV2AttibuteValue during this loop do not break it.
        /// </summary>
        private void UpdateV2AttributeMap()
        {
            foreach (var attribute in m_v2AttributesMap)
            {
                UpdateV2AttibuteValue(attribute.Key);
            }
        }

        public int SelectedMinutes { get; set; }
        public int SelectedSeconds { get; set; }

        public IList<object> MinutesList
        {
            get
            {
                if (m_minutesList.Count == 0)
                {
                    InitializeMinutes();
                }
                return m_minutesList;
            }
        }

        /// <summary>
        /// Builds the 0..59 list on first access and sets the default of 30 seconds. The returned
        /// range depends on SelectedMinutes and clamps SelectedSeconds as a side effect. At 0
        /// minutes the range is 9..59, and 5 seconds becomes 9. At 4 minutes it is 0..15, so 40
        /// becomes 15 and the longest choice is 4*60+15 = 255 seconds, the largest value a byte
        /// holds. Any other minute value gets the full 0..59 range.
        /// </summary>
        public IList<object> SecondsList
        {
            get
            {
                if (m_secondsList.Count == 0)
                {
                    InitializeSeconds();
                    SelectedSeconds = 30;
                }

                List<object> secondsValueList = new List<object>();
                if (SelectedMinutes == 0)
                {
                    secondsValueList = m_secondsList.GetRange(9, 51);
                    if (!Enumerable.Range(9, 51).Contains(SelectedSeconds))
                    {
                        SelectedSeconds = 9;
                    }
                }
                else if(SelectedMinutes == 4)
                {
                    secondsValueList = m_secondsList.GetRange(0, 16);
                    if (!Enumerable.Range(0, 16).Contains(SelectedSeconds))
                    {
                        SelectedSeconds = 15;
                    }
                }
                else
                {
                    secondsValueList = m_secondsList.GetRange(0, 60);
                }

                return secondsValueList;
            }
        }

        /// <summary>
        /// Formats the remaining time as mm:ss and then counts down by one, so 65 shows "01:05" and
        /// leaves 64. At 0 it shows "00:00" and leaves -1. On the call after that it raises the
        /// state-change event and resets the locator, still returning "00:00".
        /// </summary>
        public string GetBlinkLEDRemainingTime()
        {
            string blinkLEDTime = String.Format(CultureInfo.CurrentCulture, "{0:D2}:{1:D2}", 0, 0);
            if (m_blinkLEDServiceStatus && m_blinkLEDServiceTimeInSeconds >= 0)
            {
                int minutesValue = m_blinkLEDServiceTimeInSeconds / 60;
                int secondsValue = m_blinkLEDServiceTimeInSeconds % 60;
                blinkLEDTime = String.Format(CultureInfo.CurrentCulture, "{0:D2}:{1:D2}", minutesValue, secondsValue);
                m_blinkLEDServiceTimeInSeconds--;
            }
            else if (m_blinkLEDServiceStatus)
            {
                SendEvent("DL_BlinkLEDStateChange");
                ResetDeviceLocatorProperties();
            }
            return blinkLEDTime;
        }

        /// <summary>
        /// Total seconds come from the selected minutes and seconds and are passed to the device as
        /// a byte. On a COMException the failure dialog is started and false is returned. Nothing
        /// happens while the controller is offline.
        /// </summary>
        public virtual bool ActionBlinkLED()
        {
            bool blinkStatus = false;

            try
            {
                if (CommonInformationHelper.IsControllerOnline)
                {
                    m_blinkLEDServiceTimeInSeconds = SelectedMinutes * 60 + SelectedSeconds;
                    m_deviceInfo.PerformServiceWithParams("Flash_LEDs", (byte)m_blinkLEDServiceTimeInSeconds);
                    m_blinkLEDServiceStatus = true;
                    blinkStatus = true;
                }
            }
            catch (COMException ex)
            {
                ShowExecutionFailedDialog(ex);
            }

            return blinkStatus;
        }

        /// <summary>
        /// On success it clears the countdown and restores the default selection; offline or on a
        /// COMException it returns false and leaves the state as it was.
        /// </summary>
        public virtual bool ActionStopBlinkLED()
        {
            bool stopBlinkStatus = false;
            try
            {
                if (CommonInformationHelper.IsControllerOnline)
                {
                    m_deviceInfo.PerformService("Stop_Flash_LEDs");
                    ResetDeviceLocatorProperties();
                    stopBlinkStatus = true;
                }
            }
            catch (COMException ex)
            {
                ShowExecutionFailedDialog(ex);
            }
            return stopBlinkStatus;
        }

        public void DeviceLocatorClosed()
        {
            ResetDeviceLocatorProperties();
        }

        /// <summary>
        /// Forces the status to false while the controller is offline, so the countdown stops
        /// without the stop service being called.
        /// </summary>
        public bool BlinkLEDServiceStatus()
        {
            if (!CommonInformationHelper.IsControllerOnline)
            {
                m_blinkLEDServiceStatus = false;
            }
            return m_blinkLEDServiceStatus;
        }
        /// <summary>
        /// async void: callers continue and return at once, while the dialog is shown and the error
        /// logged after it completes.
        /// </summary>
        private async void ShowExecutionFailedDialog(COMException exception)
        {
            await MessagesSupport.ShowOkMessage(Session,
                   "dialog.executionFailed", exception.Message, "error").ConfigureAwait(true);
            logger.Error(exception.Message, exception);
        }

        /// <summary>
        /// Each entry is an anonymous object with Id and DisplayValue, giving 0..4 for minutes and
        /// 0..59 for seconds.
        /// </summary>
        private void InitializeMinutes()
        {
            for (int i = 0; i <= m_minutesLimit; i++)
            {
                m_minutesList.Add(new
                {
                    Id = i,
                    DisplayValue = i.ToString(CultureInfo.InvariantCulture)
                });
            }
        }

        private void InitializeSeconds()
        {
            for (int i = 0; i <= m_secondsLimit; i++)
            {
                m_secondsList.Add(new
                {
                    Id = i,
                    DisplayValue = i.ToString(CultureInfo.InvariantCulture)
                });
            }
        }

        /// <summary>
        /// Restores the selection to 0 minutes 30 seconds, the same default SecondsList sets on its
        /// first build.
        /// </summary>
        private void ResetDeviceLocatorProperties()
        {
            m_blinkLEDServiceStatus = false;
            m_blinkLEDServiceTimeInSeconds = 0;
            SelectedMinutes = 0;
            SelectedSeconds = 30;
        }

        /// <summary>
        /// Refreshes only when the module status is Match or Mismatch. It then re-reads every
        /// cached attribute, marks the cache fresh, clears the communication error and raises
        /// "DI_Refresh". Any other status forces the communication-lost display and sets the error
        /// flag for a missing module while keeping any earlier error. A hardware communication
        /// failure returns false; other exceptions propagate.
        /// </summary>
        public virtual bool ActionRefresh()
        {
            bool status = true;
            if (CommonInformationHelper.IsControllerOnline)
            {
                var moduleStauts = CommonInformationHelper.ModuleMismatchStatus();
                if (moduleStauts == ModuleStatus.Mismatch || moduleStauts == ModuleStatus.Match)
                {
                    try
                    {
                        m_deviceInfo.PerformService("Refresh");
                        UpdateV2AttributeMap();
                        m_isInitialize = true;
                        CommunicationError = false;
                        SendEvent("DI_Refresh");
                    }
                    catch (Exception ex)
                    {
                        if (ex.HResult == HResultHardwareCommunicationFailure)
                        {
                            status = false;
                        }
                        else
                            throw;
                    }
                }
                else
                {
                    status = false;
                    ForceShowCommunicationLost = true;
                    CommunicationError = moduleStauts == ModuleStatus.Missing || CommunicationError;
                }

            }
            else
            {
                status = false;
            }
            return status;
        }

        /// <summary>
        /// After an apply, cached attribute values may be outdated, so the next availability check
        /// queries the device again.
        /// </summary>
        protected override void OnPostApply()
        {
            m_isInitialize = false;
        }

        #region IDisposable Support
        private bool DisposedValue { get; set; }

        /// <summary>
        /// Drops the COM object reference only once, however often it is called; the base dispose
        /// runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");
            if (!DisposedValue)
            {
                m_deviceInfo = null;
                DisposedValue = true;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

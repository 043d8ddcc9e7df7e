/*
 * Reads identification data for the connected device: its model, tag, software version, order
 * codes and the serial numbers of the device, its display, backplane, power supply and eight
 * module slots. Each property or method checks IsControllerOnline and then reads one fixed
 * attribute name with one fixed parameter number through cipObject.GetAttributeValue, using the
 * three-element array from GetServiceParameters. Nothing is cached, so every property access
 * performs a new read. Offline, or when the read throws (the error is logged), the result is an
 * empty string. GetDeviceName alone translates the raw value, turning a numeric code into a model
 * name. RefreshAction runs the "Refresh" service and then raises an event.
 */
using BRARAREL.Helper.AOPCore.Common;
using System;

namespace BRARAREL.Conversion.Helper.EHAnalyzerHelper
{
    /// <summary>
    /// Uses cipObject and logger, which are not declared in this class, along with base members
    /// m_aopHelper and SendEvent from HelperBase.
    /// </summary>
    public class DeviceInfo : HelperBase
    {
        #region InternalField
        /// <summary>
        /// These constants are the attribute names passed as the first argument to
        /// GetAttributeValue. Each getter below pairs exactly one of them with a fixed parameter
        /// number.
        /// </summary>
        private const string m_Name = @"DeviceNameSensorLastStatus";
        private const string m_Tag = @"DeviceTagSensorEnable";
        private const string m_SW = @"DeviceSWSensorOpTime";
        private const string m_CodeDevice = @"DeviceOrderCodeSensorLastCode";
        private const string m_CodeExt = @"DeviceOrderCodeExtSensorLastDate";
        private const string m_CodeCur = @"DeviceOrderCodeExtCurSenLastTime";
        private const string m_SN_Device = @"DeviceSerialSensorOpTimeBelowSpec";
        private const string m_SN_Display = @"DeviceSerialDisplay";
        private const string m_SN_Backplane = @"DeviceSerialBackplane";
        private const string m_SN_PwrSupply = @"DeviceSerialPwrSupply";
        /// <summary>
        /// Read by GetModuleInSlot0 to GetModuleInSlot7. The slot index is one lower than the
        /// number in the name: slot 0 uses Mod1, and slot 7 uses Mod8.
        /// </summary>
        private const string m_Module1 = @"DeviceSerialMod1";
        private const string m_Module2 = @"DeviceSerialMod2";
        private const string m_Module3 = @"DeviceSerialMod3";
        private const string m_Module4 = @"DeviceSerialMod4";
        private const string m_Module5 = @"DeviceSerialMod5";
        private const string m_Module6 = @"DeviceSerialMod6";
        private const string m_Module7 = @"DeviceSerialMod7";
        private const string m_Module8 = @"DeviceSerialMod8";
        #endregion


        #region InternalMethod
        /// <summary>
        /// 填写参数
        /// </summary>
        public object[] GetServiceParameters(int Parameters3)
        {
            // Same layout as the other helper: two fixed leading elements, with the getter's
            // number placed third.
            return new object[] { 784, 1, Parameters3 };
        }
        /// <summary>
        /// Event:Receive Event while Controller is Online
        /// </summary>
        public virtual void RefreshAction()
        {
            // Offline means no service call and no event.
            if (IsControllerOnline)
            {
                // This call has no try/catch; an exception here goes to the caller and skips the
                // event.
                cipObject.PerformService("Refresh", null);
                // The event is sent only after the refresh call has returned.
                base.SendEvent("DeviceInfoRefresh_Event");
            }
        }

        /// <summary>
        /// Property:Return True if Controller is Online
        /// </summary>
        public virtual bool IsControllerOnline
        {
            get
            {
                // Every getter checks this first, so each one reflects the online state at the
                // moment it is called.
                return base.m_aopHelper.CommonInformationHelper.IsControllerOnline;
            }
        }

        #endregion

        #region Measuring cell            
        /// <summary>
        /// These strings, together with the ones below, are the only non-empty results
        /// GetDeviceName can return when a read succeeds.
        /// </summary>
        private const string s_Liquiline_CM442 = "Liquiline CM442";
        private const string s_Liquiline_CM448 = "Liquiline CM448";
        #endregion

        #region Stationary water analyzing technolog
        private const string s_Liquiline_CSF48 = "Liquistation CSF48";
        private const string s_Liquiline_CSF22 = "Liquistation CSF22";
        private const string s_Liquiline_CSF33 = "Liquistation CSF33";
        private const string s_Liquiline_CSF34 = "Liquistation CSF34";
        private const string s_Liquiline_CSF39 = "Liquistation CSF39";

        #endregion

        #region Single channel transmitter
        private const string s_Liquiline_CA80 = "Liquiline System CA80";
        #endregion

        /// <summary>
        /// Returned for any code that has no case, including codes the device may report but this
        /// table does not list.
        /// </summary>
        private const string s_Unkown_Device = "Unknown Device";

        #region Methods
        /// <summary>
        /// Method:To return device name
        /// </summary>
        public string GetDeviceName(string flg)
        {
            // Reaching the final return with a value here is not possible in practice. Every
            // switch branch returns directly, so the final return only runs when offline or after
            // an exception, and then this is still empty.
            string DeviceNameValue = string.Empty;
            if (IsControllerOnline)
            {
                try
                {
                    // The device's answer is kept as text and matched as text, not parsed as a
                    // number.
                    DeviceNameValue = cipObject.GetAttributeValue(m_Name, GetServiceParameters(27));

                    // Only single-character codes "0" to "8" are matched, and "2" is missing. For
                    // example, "6" returns the single-channel model name, while "2" or "10"
                    // returns "Unknown Device".
                    switch (DeviceNameValue)
                    {
                        case "0": return s_Liquiline_CM442;
                        case "1": return s_Liquiline_CM448;
                        case "3": return s_Liquiline_CSF48;
                        case "4": return s_Liquiline_CSF22;
                        case "5": return s_Liquiline_CSF33;
                        case "6": return s_Liquiline_CA80;
                        case "7": return s_Liquiline_CSF34;
                        case "8": return s_Liquiline_CSF39;
                        // A null result also lands here, because a switch on a null string takes
                        // the default branch without throwing.
                        default: return s_Unkown_Device;
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged and the exception is swallowed, so the method falls
                    // through to return an empty string.
                    logger.Error("Error in GetAttributeValue",ex);
                }
            }
            // Returns an empty string on this path: the controller is offline, or the read failed.
            return DeviceNameValue;
        }

        /// <summary>
        /// Method:To return device tag
        /// </summary>
        public string GetDeviceTag
        {
            get
            {
                // Like every property below, this performs its own device read each time it is
                // accessed, so reading it twice means two calls to the controller.
                string DevTagValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // The tag is read with parameter number 1 and returned unchanged.
                        DevTagValue = cipObject.GetAttributeValue(m_Tag, GetServiceParameters(1));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return DevTagValue;
            }
        }

        /// <summary>
        /// Method:To return software ver
        /// </summary>
        public string GetSWVersion
        {
            get
            {
                string VerValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // The software version is read with parameter 31 and passed through as is.
                        VerValue = cipObject.GetAttributeValue(m_SW, GetServiceParameters(31));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return VerValue;
            }
        }

        /// <summary>
        /// Method:To return Device order code
        /// </summary>
        public string GetDevice
        {
            get
            {
                string DeviceValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // The order codes use parameters 28, 29 and 30, here and in the next two
                        // properties.
                        DeviceValue = cipObject.GetAttributeValue(m_CodeDevice, GetServiceParameters(28));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return DeviceValue;
            }
        }

        /// <summary>
        /// Method:To return extended Device order code
        /// </summary>
        public string GetDeviceExt
        {
            get
            {
                string DeviceExtValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // The second of the three order-code reads, using parameter 29.
                        DeviceExtValue = cipObject.GetAttributeValue(m_CodeExt, GetServiceParameters(29));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return DeviceExtValue;
            }
        }

        /// <summary>
        /// Method:To return Device order code cur sensor
        /// </summary>
        public string GetDeviceExtCur
        {
            get
            {
                string DeviceExtCurValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // The last of the order-code reads, using parameter 30.
                        DeviceExtCurValue = cipObject.GetAttributeValue(m_CodeCur, GetServiceParameters(30));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return DeviceExtCurValue;
            }
        }

        /// <summary>
        /// Method:To return device_serailno of Device
        /// </summary>
        public string GetSerialDevice
        {
            get
            {
                string DeviceSNValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // The serial-number reads use parameters 33 to 36: the device here, then
                        // the display, backplane and power supply below.
                        DeviceSNValue = cipObject.GetAttributeValue(m_SN_Device, GetServiceParameters(33));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return DeviceSNValue;
            }
        }

        /// <summary>
        /// Method:To return device_serailno of Display
        /// </summary>
        public string GetDisplay
        {
            get
            {
                string DisplaySNValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // Display serial number, read with parameter 34.
                        DisplaySNValue = cipObject.GetAttributeValue(m_SN_Display, GetServiceParameters(34));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return DisplaySNValue;
            }
        }

        /// <summary>
        /// Method:To return device_serailno of BackPlane
        /// </summary>
        public string GetBackPlane
        {
            get
            {
                string BPSNValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // Backplane serial number, read with parameter 35.
                        BPSNValue = cipObject.GetAttributeValue(m_SN_Backplane, GetServiceParameters(35));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return BPSNValue;
            }
        }

        /// <summary>
        /// Method:To return device_serailno of PwrSupply
        /// </summary>
        public string GetPwrSupply
        {
            get
            {
                string PSSNValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // Power-supply serial number, read with parameter 36.
                        PSSNValue = cipObject.GetAttributeValue(m_SN_PwrSupply, GetServiceParameters(36));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return PSSNValue;
            }
        }

        /// <summary>
        /// Method:To return device_serailno of Module1
        /// </summary>
        public string GetModuleInSlot0
        {
            get
            {
                string Module1SNValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // The module-slot numbers are 38 plus the slot index: slot 0 reads 38 with
                        // Mod1, and slot 3 reads 41 with Mod4.
                        Module1SNValue = cipObject.GetAttributeValue(m_Module1, GetServiceParameters(38));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return Module1SNValue;
            }
        }

        /// <summary>
        /// Method:To return device_serailno of Module2
        /// </summary>
        public string GetModuleInSlot1
        {
            get
            {
                string Module2SNValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // Slot 1 reads parameter 39 with attribute Mod2.
                        Module2SNValue = cipObject.GetAttributeValue(m_Module2, GetServiceParameters(39));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return Module2SNValue;
            }
        }

        /// <summary>
        /// Method:To return device_serailno of Module3
        /// </summary>
        public string GetModuleInSlot2
        {
            get
            {
                string Module3SNValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // Slot 2 reads parameter 40 with attribute Mod3.
                        Module3SNValue = cipObject.GetAttributeValue(m_Module3, GetServiceParameters(40));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return Module3SNValue;
            }
        }

        /// <summary>
        /// Method:To return device_serailno of Module4
        /// </summary>
        public string GetModuleInSlot3
        {
            get
            {
                string Module4SNValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // Slot 3 reads parameter 41 with attribute Mod4.
                        Module4SNValue = cipObject.GetAttributeValue(m_Module4, GetServiceParameters(41));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return Module4SNValue;
            }
        }

        /// <summary>
        /// Method:To return device_serailno of Module5
        /// </summary>
        public string GetModuleInSlot4
        {
            get
            {
                string Module5SNValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // Slot 4 reads parameter 42 with attribute Mod5.
                        Module5SNValue = cipObject.GetAttributeValue(m_Module5, GetServiceParameters(42));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return Module5SNValue;
            }
        }

        /// <summary>
        /// Method:To return device_serailno of Module6
        /// </summary>
        public string GetModuleInSlot5
        {
            get
            {
                string Module6SNValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // Slot 5 reads parameter 43 with attribute Mod6.
                        Module6SNValue = cipObject.GetAttributeValue(m_Module6, GetServiceParameters(43));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return Module6SNValue;
            }
        }

        /// <summary>
        /// Method:To return device_serailno of Module7
        /// </summary>
        public string GetModuleInSlot6
        {
            get
            {
                string Module7SNValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // Slot 6 reads parameter 44 with attribute Mod7.
                        Module7SNValue = cipObject.GetAttributeValue(m_Module7, GetServiceParameters(44));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                return Module7SNValue;
            }
        }

        /// <summary>
        /// Method:To return device_serailno of Module8
        /// </summary>
        public string GetModuleInSlot7
        {
            get
            {
                string Module8SNValue = string.Empty;
                if (IsControllerOnline)
                {
                    try
                    {
                        // The last slot, index 7, reads parameter 45 with attribute Mod8, which
                        // ends the 38 to 45 range.
                        Module8SNValue = cipObject.GetAttributeValue(m_Module8, GetServiceParameters(45));
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error in GetAttributeValue",ex);
                    }
                }
                // An empty string here means the controller was offline or the read failed; both
                // cases look the same to the caller.
                return Module8SNValue;
            }
        }
        #endregion
    }
}

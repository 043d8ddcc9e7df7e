/*
 * Backs a per-channel input configuration view by reading and writing each channel's alarm-disable
 * flag and engineering unit, and by triggering the module's unlatch service. Tag member names are
 * built from the channel number, as "Ch" + n + "AlarmDisable", "Ch{n}Data" or "Ch{n}_Output".
 * Writes that return without an exception notify the session with an "AlarmChange" or
 * "EngineeringUnitChanged" event.
 */
using Interop.PSCIPObjectExtensions;
using BRARAREL.Conversion.Helper.WelraVo;
using BRARAREL.Helper.AOPCore.Common;
using System;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
// ReSharper disable UnusedMember.Global
// ReSharper disable InconsistentNaming
// ReSharper disable SuggestVarOrType_SimpleTypes
// ReSharper disable SuggestVarOrType_Elsewhere

namespace BRARAREL.Conversion.Helper.WelraVo
{
    public class IE2CHChannelConfiguration : HelperBase
    {
        private const string EngineeringUnitConstEu = "EU";
        private const string UnlatchAllServiceName = "UnlatchAll";
        /// <summary>
        /// Read through the static common-information helper on each access rather than from a
        /// handle cached by Init.
        /// </summary>
        public virtual bool IsControllerOnline => AOPHelper.CommonInformationHelper.IsControllerOnline;
        #region SetValue
        public virtual void SetAlarmDisableValue(string alarm, bool newValue)
        {
            try
            {
                SetITagValue(alarm, newValue);
                // SetITagValue logs its own failures without throwing, so this event is sent even
                // when the write did not succeed.
                Session.SendEvent("AlarmChange");
            }
            catch (Exception e)
            {
                Logger.Error("SetAlarmDisableValueError", e);
            }
        }

        #endregion

        #region GetValue
        public string GetAlarmsViewHeaderLabel(int chNum)
        {
            var str = "Ch" + chNum;
            return str;
        }

        public bool GetProcessAlarmsStatus(int alarmNum)
        {
            var alarmName = "Ch" + alarmNum + "AlarmDisable";
            try
            {
                // The dynamic tag value is converted to bool at run time. A non-boolean value
                // raises a binder exception that lands in this catch and yields false.
                return GetITagValue(alarmName);
            }
            catch (Exception e)
            {
                Logger.Error("GetProcessAlarmsStatusError", e);
                return false;
            }
        }
        #endregion

        #region Public Methods

        public string GetChDataString(int iChannel, bool bInput)
        {
            // D1 sets only a minimum of one digit, so channel 3 gives "Ch3Data" or "Ch3_Output"
            // and channel 12 gives "Ch12Data".
            return bInput ? string.Format("Ch{0:D1}Data", iChannel) : string.Format("Ch{0:D1}_Output", iChannel);
        }

        public string GetEngineeringUnit(int chNum, bool bInput)
        {
            var tempEngineeringUnit = GetTagExtEngUnits(GetChDataString(chNum, bInput), bInput);
            // An empty result, which GetTagExtEngUnits also returns when no connection exists,
            // falls back to "EU".
            if (string.IsNullOrEmpty(tempEngineeringUnit))
            {
                tempEngineeringUnit = EngineeringUnitConstEu;
            }
            return tempEngineeringUnit;
        }
        public virtual void SetEngineeringUnit(int chNum, bool bInput, string newValue)
        {
            try
            {
                SetTagExtEngUnits(GetChDataString(chNum, bInput), bInput, newValue);
                // The connection walk does not catch its own errors, so a failure there skips this
                // event and is logged below.
                Session.SendEvent("EngineeringUnitChanged");
            }
            catch (Exception e)
            {
                Logger.Error("SetEngineeringUnitError", e);
            }

        }
        public void PerformService(int chNum)
        {
            if (cipObject == null)
            {
                Logger.Error("CIPObject can not be found.");
            }
            else
            {
                try
                {
                    // The argument is a one-bit channel mask: channel 0 sends 1 and channel 3
                    // sends 8. C# uses only the low five bits of an int shift count, so channel 32
                    // yields the same mask as channel 0.
                    cipObject.PerformService(UnlatchAllServiceName, 1 << chNum);
                }
                catch
                {
                    // Any failure of the service call is shown to the user as a warning dialog
                    // rather than logged.
                    ShowMessage(Spectrum1734AnalogResource.IDP_UNLATCH_WARNING);
                }
            }
        }
        #endregion
    }
}

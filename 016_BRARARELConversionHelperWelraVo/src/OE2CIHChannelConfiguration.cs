/*
 * Backs per-channel settings of an output module through configuration tag members named
 * "Ch{n}...". The HART checkbox is stored inverted in "Ch{n}HARTEnable". The output range is a
 * boolean "Ch{n}Range", where false means 4–20 mA and true means 0–20 mA. The FaultAction and
 * ProgramAction enum codes decide whether their value fields are enabled.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
// ReSharper disable UnusedMember.Global
// ReSharper disable InconsistentNaming
// ReSharper disable SuggestVarOrType_SimpleTypes
// ReSharper disable SuggestVarOrType_Elsewhere

namespace BRARAREL.Conversion.Helper.WelraVo
{
    public class OE2CIHChannelConfiguration : HelperBase
    {
        private const string EngineeringUnitConstEu = "EU";

        public bool GetEnableHARTValue(int chNum)
        {
            var chString = string.Format("Ch{0}HARTEnable", chNum);
            // The tag holds the opposite of the checkbox, and SetEnableHARTValue inverts again on
            // write. A failed read returns false from GetITagValue, so this then reports HART
            // enabled.
            dynamic chControl = GetITagValue(chString);
            return (!chControl);
        }

        public virtual object[] GetOutputRangeList(int chNum)
        {
            // The list is the same for every channel, and its values are the booleans stored in
            // Ch{n}Range.
            object[] outputRangeList = new object[2];
            Dictionary<string,object> mATo20 = new Dictionary<string, object>()
            {
                {"value",false},
                {"label", "4 mA to 20 mA" }
            };

            Dictionary<string, object> a020 = new Dictionary<string, object>();
            a020.Add("value", true);
            a020.Add("label", "0 mA to 20 mA");
            outputRangeList[0] = mATo20;
            outputRangeList[1] = a020;
            return outputRangeList;
        }

        public bool GetOutputRangeValue(int chNum)
        {
            var chString = string.Format("Ch{0}Range", chNum);
            dynamic chControl = GetITagValue(chString);
            // The dynamic value converts to bool on return. A failed read yields false, which
            // selects 4 mA to 20 mA.
            return chControl;
        }

        #region            
        public void SetOutputRangeValue(int chNum, bool newValue)
        {
            var chString = string.Format("Ch{0}Range", chNum);
            SetITagValue(chString, newValue);
        }

        public bool GetFaultValueStatus(int chNum)
        {
            var chString = string.Format("Ch{0}FaultAction", chNum);
            int channel = GetEnumValue(chString);
            // Action code 3 turns the value field off, and every other code, including the -1
            // failure value, leaves it on. GetProgramValueStatus applies the same rule to the
            // program action.
            if (channel == 3)
            {

                return false;
            }
            else
            {
                return true;
            }
        }

        public bool GetProgramValueStatus(int chNum)
        {
            var chString = string.Format("Ch{0}ProgramAction", chNum);
            int channel = GetEnumValue(chString);
            if (channel == 3)
            {

                return false;
            }
            else
            {
                return true;
            }
        }

        public virtual void SetEnableHARTValue(int chNum, bool newValue)
        {
            var chString = string.Format("Ch{0}HARTEnable", chNum);
            // Inverted before storing, to match the reading in GetEnableHARTValue.
            SetITagValue(chString, !newValue);
        }
        #endregion
    }
}

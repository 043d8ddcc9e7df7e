/*
 * Supplies the read-only summary page: per-phase line and load readings, power figures, device
 * identity and status flags. Each value is read from the engine by parameter instance, then
 * formatted and given units through TciParameterList. Per-phase getters map a phase letter to an
 * index into three-element instance arrays. Status words and the power factor string are cached at
 * first read and shared by several getters until RefreshPage clears them, so one page redraw sees
 * a single snapshot.
 */
using System;
using BRARAREL.Common.Interfaces;
using BRARAREL.TorbeVan.Helper.RTEnetActuator;
using BRARAREL.TorbeVan.Helper.PQC;

namespace BRARAREL.TorbeVan.Helper.PQC
{
    public class Summary : DclHelper
    {
        #region Parameter Instance Fields

        /// <summary>
        /// Each array holds the instances for phases A, B and C at indexes 0, 1 and 2.
        /// </summary>
        readonly int[] Instance_LineVrms = { 219, 220, 221 };
        readonly int[] Instance_LineThvd = { 222, 223, 224 };
        readonly int[] Instance_LineIrms = { 225, 226, 227 };
        readonly int[] Instance_LineThid = { 228, 229, 230 };

        readonly int[] Instance_LoadVrms = { 234, 235, 236 };
        readonly int[] Instance_LoadThvd = { 237, 238, 239 };
        readonly int[] Instance_LoadIrms = { 240, 241, 242 };
        readonly int[] Instance_LoadThid = { 243, 244, 245 };

        /// <summary>
        /// Single-value parameter instances. The serial and PCB numbers each span three instances,
        /// which GetSerialNumber and GetPCBNumber combine.
        /// </summary>
        const int Instance_SoftwareVersion = 207;
        const int Instance_LineVoltage = 215;
        const int Instance_LineFrequency = 216;
        const int Instance_LineRotation = 217;
        const int Instance_BoardTemp = 276;
        const int Instance_FilterModel = 208;
        const int Instance_RatedCurrent = 10;
        const int Instance_RatedVoltage = 11;
        const int Instance_RatedFrequency = 12;
        const int Instance_SerialNumber_Hi = 160;
        const int Instance_SerialNumber_Lo = 161;
        const int Instance_SerialNumber_Line = 162;
        const int Instance_PcbNumber_Hi = 163;
        const int Instance_PcbNumber_Lo = 164;
        const int Instance_PcbNumber_Test = 165;
        const int Instance_Apparent = 262;
        const int Instance_Real = 263;
        const int Instance_Reactive = 264;
        const int Instance_PowerFactor = 265;
        const int Instance_FilterStatusHi = 279;
        const int Instance_FilterStatusLo = 280;
        const int Instance_LineStatus = 281;
        const int Instance_LoadStatus = 282;

        #endregion // Parameter Instance Fields

        #region Cached Parameter Values

        /// <summary>
        /// Per-refresh caches where null means not yet read. A failed status read leaves null, so
        /// the next call reads again.
        /// </summary>
        private int? filterStatusLo = null;
        private int? filterStatusHi = null;
        private int? LineStatus = null;
        private int? LoadStatus = null;
        private string powerFactorValue = null;

        #endregion // Cached Parameter Values

        /*------------------------------------------------------------------*/

        // Clear all cached data before refreshing page
        public override void RefreshPage(string refreshEvent)
        {
            // Cleared before the base refresh so the getters it triggers read fresh values rather
            // than the previous snapshot.
            filterStatusLo = null;
            filterStatusHi = null;
            LineStatus = null;
            LoadStatus = null;
            powerFactorValue = null;

            // Refresh the page
            base.RefreshPage(refreshEvent);
        }

        // common utility function to extract a parameter's value
        private string GetParameterValue(int inst)
        {
            // A null read gives an empty string, so the page shows a blank instead of failing.
            string val = "";
            int? v = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI, inst);
            if (v != null)
            {
                val = TciParameterList.FormatParamValue(inst, (Int32)v);
            }

            return val;
        }

        #region Summary General

        public string GetSoftwareVersion()
        {
            // Unlike the other getters, a failed read shows "Unknown" rather than a blank.
            string val = "Unknown";
            int? v = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI,
                Instance_SoftwareVersion);
            if (v != null)
            {
                val = TciParameterList.FormatParamValue(
                            Instance_SoftwareVersion, (Int32)v);
            }

            return val;
        }

        public string GetLineVoltage()
        {
            return GetParameterValue(Instance_LineVoltage);
        }

        public string LineVoltageUnit()
        {
            return TciParameterList.GetParamUnits(Instance_LineVoltage);
        }

        public string GetLineFrequency()
        {
            return GetParameterValue(Instance_LineFrequency);
        }

        public string LineFrequencyUnit()
        {
            return TciParameterList.GetParamUnits(Instance_LineFrequency);
        }

        public string GetLineRotation()
        {
            return GetParameterValue(Instance_LineRotation);
        }

        public string GetBoardTemp()
        {
            return GetParameterValue(Instance_BoardTemp);
        }

        public string BoardTempUnit()
        {
            return TciParameterList.GetParamUnits(Instance_BoardTemp);
        }

        public string GetFilterModel()
        {
            return GetParameterValue(Instance_FilterModel);
        }

        public string GetRatedCurrent()
        {
            return GetParameterValue(Instance_RatedCurrent);
        }

        public string RatedCurrentUnit()
        {
            return TciParameterList.GetParamUnits(Instance_RatedCurrent);
        }

        public string GetRatedVoltage()
        {
            return GetParameterValue(Instance_RatedVoltage);
        }

        public string RatedVoltageUnit()
        {
            return TciParameterList.GetParamUnits(Instance_RatedVoltage);
        }

        /// <summary>
        /// When the read fails, the suffix is added to the empty string and the result is just
        /// ".0"; the power getters below behave the same way.
        /// </summary>
        public string GetRatedFrequency()
        {
            // suffixed ".0" to reflect its UI display
            return GetParameterValue(Instance_RatedFrequency) + ".0";
        }

        public string RatedFrequencyUnit()
        {
            return TciParameterList.GetParamUnits(Instance_RatedFrequency);
        }

        public string GetSerialNumber()
        {
            int hi = (int)GetDclAttributeInt(DclParamId.PARAM_TCI,
                Instance_SerialNumber_Hi);
            int lo = (int)GetDclAttributeInt(DclParamId.PARAM_TCI,
                Instance_SerialNumber_Lo);
            int line = (int)GetDclAttributeInt(DclParamId.PARAM_TCI,
                Instance_SerialNumber_Line);

            int val = (hi << 16) + lo;

            return $"{val}-{line:D2}";
        }

        /// <summary>
        /// Same layout as the serial number, with the test instance as the two-digit suffix; e.g.
        /// hi 0, lo 1234, test 3 gives "1234-03".
        /// </summary>
        public string GetPCBNumber()
        {
            int hi = (int)GetDclAttributeInt(DclParamId.PARAM_TCI,
                Instance_PcbNumber_Hi);
            int lo = (int)GetDclAttributeInt(DclParamId.PARAM_TCI,
                Instance_PcbNumber_Lo);
            int test = (int)GetDclAttributeInt(DclParamId.PARAM_TCI,
                Instance_PcbNumber_Test);

            int val = (hi << 16) + lo;

            return $"{val}-{test:D2}";
        }

        #endregion // Summary General

        #region Summary Line

        /// <summary>
        /// "A", "B" and "C" map to indexes 0, 1 and 2; any other string, including null, keeps
        /// index 0 and reads phase A.
        /// </summary>
        public string GetLineVrms(string phase)
        {
            int phaseIndex = 0;

            switch (phase)
            {
                case "A":
                    phaseIndex = 0;
                    break;
                case "B":
                    phaseIndex = 1;
                    break;
                case "C":
                    phaseIndex = 2;
                    break;
            }

            return GetParameterValue(Instance_LineVrms[phaseIndex]);
        }

        /// <summary>
        /// Uses the units of the phase A instance for every phase.
        /// </summary>
        public string VrmsUnit()
        {
            return TciParameterList.GetParamUnits(Instance_LineVrms[0]);
        }

        /// <summary>
        /// Same phase-letter mapping as GetLineVrms, against the THVD instances.
        /// </summary>
        public string GetLineThvd(string phase)
        {
            int phaseIndex = 0;

            switch (phase)
            {
                case "A":
                    phaseIndex = 0;
                    break;
                case "B":
                    phaseIndex = 1;
                    break;
                case "C":
                    phaseIndex = 2;
                    break;
            }

            return GetParameterValue(Instance_LineThvd[phaseIndex]);
        }

        public string ThvdUnit()
        {
            return TciParameterList.GetParamUnits(Instance_LineThvd[0]);
        }

        public string GetLineIrms(string phase)
        {
            int phaseIndex = 0;

            switch (phase)
            {
                case "A":
                    phaseIndex = 0;
                    break;
                case "B":
                    phaseIndex = 1;
                    break;
                case "C":
                    phaseIndex = 2;
                    break;
            }

            return GetParameterValue(Instance_LineIrms[phaseIndex]);
        }

        public string IrmsUnit()
        {
            return TciParameterList.GetParamUnits(Instance_LineIrms[0]);
        }

        public string GetLineThid(string phase)
        {
            int phaseIndex = 0;

            switch (phase)
            {
                case "A":
                    phaseIndex = 0;
                    break;
                case "B":
                    phaseIndex = 1;
                    break;
                case "C":
                    phaseIndex = 2;
                    break;
            }

            return GetParameterValue(Instance_LineThid[phaseIndex]);
        }

        public string ThidUnit()
        {
            return TciParameterList.GetParamUnits(Instance_LineThid[0]);
        }

        #endregion // Summary Line

        #region Summary Load

        /// <summary>
        /// The load getters use the same A/B/C-to-index mapping, against the load instance arrays.
        /// </summary>
        public string GetLoadVrms(string phase)
        {
            int phaseIndex = 0;

            switch (phase)
            {
                case "A":
                    phaseIndex = 0;
                    break;
                case "B":
                    phaseIndex = 1;
                    break;
                case "C":
                    phaseIndex = 2;
                    break;
            }

            return GetParameterValue(Instance_LoadVrms[phaseIndex]);
        }

        public string GetLoadThvd(string phase)
        {
            int phaseIndex = 0;

            switch (phase)
            {
                case "A":
                    phaseIndex = 0;
                    break;
                case "B":
                    phaseIndex = 1;
                    break;
                case "C":
                    phaseIndex = 2;
                    break;
            }

            return GetParameterValue(Instance_LoadThvd[phaseIndex]);
        }

        public string GetLoadIrms(string phase)
        {
            int phaseIndex = 0;

            switch (phase)
            {
                case "A":
                    phaseIndex = 0;
                    break;
                case "B":
                    phaseIndex = 1;
                    break;
                case "C":
                    phaseIndex = 2;
                    break;
            }

            return GetParameterValue(Instance_LoadIrms[phaseIndex]);
        }

        public string GetLoadThid(string phase)
        {
            int phaseIndex = 0;

            switch (phase)
            {
                case "A":
                    phaseIndex = 0;
                    break;
                case "B":
                    phaseIndex = 1;
                    break;
                case "C":
                    phaseIndex = 2;
                    break;
            }

            return GetParameterValue(Instance_LoadThid[phaseIndex]);
        }

        #endregion // Summary Load

        #region Summary Load - Power

        public string GetPowerApparent()
        {
            // suffixed ".0" to reflect its UI display
            return GetParameterValue(Instance_Apparent) + ".0";
        }

        public string PowerApparentUnit()
        {
            return TciParameterList.GetParamUnits(Instance_Apparent);
        }

        public string GetPowerReal()
        {
            // suffixed ".0" to reflect its UI display
            return GetParameterValue(Instance_Real) + ".0";
        }

        public string PowerRealUnit()
        {
            return TciParameterList.GetParamUnits(Instance_Real);
        }

        public string GetPowerReactive()
        {
            // suffixed ".0" to reflect its UI display
            return GetParameterValue(Instance_Reactive) + ".0";
        }

        public string PowerReactiveUnit()
        {
            return TciParameterList.GetParamUnits(Instance_Reactive);
        }

        /// <summary>
        /// The formatted value is cached and split at spaces, and the first part is returned as the
        /// number. A failed read caches "", which yields "" and is not re-read until RefreshPage.
        /// </summary>
        public string GetPowerFactor()
        {
            if (null == powerFactorValue)
            {
                powerFactorValue = GetParameterValue(Instance_PowerFactor);
            }
            return powerFactorValue.Split(' ')[0];
        }

        /// <summary>
        /// Shares the cache with GetPowerFactor, so the number and the unit come from one read;
        /// returns the second space-separated part, or "" when there is none.
        /// </summary>
        public string PowerFactorUnit()
        {
            if (null == powerFactorValue)
            {
                powerFactorValue = GetParameterValue(Instance_PowerFactor);
            }
            string[] parts = powerFactorValue.Split(' ');
            return (parts.Length > 1) ? parts[1] : "";
        }

        #endregion // Summary Load - Power

        #region Summary - Status

        /// <summary>
        /// Reads both halves when either is missing, then combines them as (hi &lt;&lt; 16) + lo;
        /// e.g. hi 1 and lo 4 give 65540, with bits 16 and 2 set. Returns -1 when either half is
        /// unavailable.
        /// </summary>
        private int ReadFilterStatusValue()
        {
            int flags = -1;

            if ((null == filterStatusLo) || (null == filterStatusHi))
            {
                filterStatusLo = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI,
                    Instance_FilterStatusLo);
                filterStatusHi = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI,
                    Instance_FilterStatusHi);
            }
            if ((null != filterStatusLo) && (null != filterStatusHi))
            {
                flags = (Int32)(filterStatusHi << 16) + (Int32)filterStatusLo;
            }
            return flags;
        }

        /// <summary>
        /// OK only when every flag is clear; the -1 of an unavailable read is not 0, so it counts
        /// as not OK.
        /// </summary>
        public bool IsFilterStatusOK()
        {
            bool isOK = false;

            int flags = ReadFilterStatusValue();
            if (0 == flags)
            {
                isOK = true;
            }
            return isOK;
        }

        /// <summary>
        /// statusBit counts from the least significant bit: 0–15 fall in the Lo word and 16–31 in
        /// the Hi word. An unavailable status reports every bit as clear.
        /// </summary>
        public bool IsFilterStatusBitSet(int statusBit)
        {
            bool isSet = false;

            int flags = ReadFilterStatusValue();
            if ((-1 != flags) && ((flags & (1 << statusBit)) != 0))
            {
                isSet = true;
            }
            return isSet;
        }

        /// <summary>
        /// Cached like the filter status; -1 means the read failed, and it is retried on the next
        /// call.
        /// </summary>
        private int ReadLineStatusValue()
        {
            int flags = -1;

            if (null == LineStatus)
            {
                LineStatus = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI,
                    Instance_LineStatus);
            }
            if (null != LineStatus)
            {
                flags = (Int32)LineStatus;
            }
            return flags;
        }

        /// <summary>
        /// True only for a successfully read value of 0.
        /// </summary>
        public bool IsLineStatusOK()
        {
            bool isOK = false;

            int flags = ReadLineStatusValue();
            if ((-1 != flags) && (0 == flags))
            {
                isOK = true;
            }
            return isOK;
        }

        /// <summary>
        /// Tests one bit of the line status word; an unavailable status (-1) reports no bit set.
        /// </summary>
        public bool IsLineStatusBitSet(int statusBit)
        {
            bool isSet = false;

            int flags = ReadLineStatusValue();
            if ((-1 != flags) && ((flags & (1 << statusBit)) != 0))
            {
                isSet = true;
            }
            return isSet;
        }

        /// <summary>
        /// Same caching and -1 rule as ReadLineStatusValue, applied to the load status instance.
        /// </summary>
        private int ReadLoadStatusValue()
        {
            int flags = -1;

            if (null == LoadStatus)
            {
                LoadStatus = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI,
                    Instance_LoadStatus);
            }
            if (null != LoadStatus)
            {
                flags = (Int32)LoadStatus;
            }
            return flags;
        }

        /// <summary>
        /// True only for a successfully read load status of 0.
        /// </summary>
        public bool IsLoadStatusOK()
        {
            bool isOK = false;

            int flags = ReadLoadStatusValue();
            if ((-1 != flags) && (0 == flags))
            {
                isOK = true;
            }
            return isOK;
        }

        /// <summary>
        /// Tests one bit of the load status word; an unavailable status reports no bit set.
        /// </summary>
        public bool IsLoadStatusBitSet(int statusBit)
        {
            bool isSet = false;

            int flags = ReadLoadStatusValue();
            if ((-1 != flags) && ((flags & (1 << statusBit)) != 0))
            {
                isSet = true;
            }
            return isSet;
        }

        #endregion // Summary - Status
    }
}

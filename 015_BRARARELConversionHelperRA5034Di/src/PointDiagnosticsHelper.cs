/*
 * Reads per-point diagnostics for the 5034 discrete output catalogs. Init creates a second
 * OutputPointDiagnosticsHelper with the same session and startpoint, and every value is read
 * through that inner instance. For 5034OB16, points 8 through 16 are read from the 5034OB16B
 * interface instead.
 */
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Points;
using System;

namespace BRARAREL.Conversion.Helper.RA5034Discrete
{
    public class PointDiagnosticsHelper : BRARAREL.Helper.AOPCore.Points.OutputPointDiagnosticsHelper
    {
        /// <summary>
        /// The logger is keyed to HelperBase, so this class's errors are logged under that type.
        /// </summary>
        public static readonly BRARAREL.Common.Logging.Logger SLogger = BRARAREL.Common.Logging.Logger.GetLogger(typeof(HelperBase));

        private const int DIAGNOSTICS_IDX_NUM_EIGHT = 8;
        private const int DIAGNOSTICS_IDX_NUM_SIXTEEN = 16;

        private const string CATALOG_5034OB16 = "5034OB16";
        private const string CATALOG_5034OB16B = "5034OB16B";
        private const string CATALOG_5034OB4 = "5034OB4";
        private const string CATALOG_5034OB8 = "5034OB8";

        private OutputPointDiagnosticsHelper _OutputDiagnostics = null;

        public override void Init(BRARAREL.Common.Interfaces.ISession session, string startpointId)
        {
            base.Init(session, startpointId);

            // Without Init this field stays null, and GetDiagnosticsValue then catches the
            // resulting exception and returns null.
            this._OutputDiagnostics = new OutputPointDiagnosticsHelper();
            _OutputDiagnostics.Init(session, startpointId);
        }

        /// <summary>
        /// This is an exact, case-sensitive match. 5034OB16B is not in the list, so
        /// GetOutputDiagnosticsValue returns null when given it directly.
        /// </summary>
        public bool IsOutputChannels(string assemblyInterfaceName)
        {
            return
                assemblyInterfaceName == CATALOG_5034OB16 ||
                assemblyInterfaceName == CATALOG_5034OB4 ||
                assemblyInterfaceName == CATALOG_5034OB8;
        }

        /// <summary>
        /// For example, 3 gives "Pt03 Diagnostics".
        /// </summary>
        public string GetDiagHeaderText(int num)
        {
            return String.Format("Pt{0:D2} Diagnostics", num);
        }

        public object GetDiagnosticsValue(string memberName, string assemblyInterfaceName, int index)
        {
            try
            {
                // Both bounds are inclusive. For example, ("m", "5034OB16", 9) reads from
                // 5034OB16B, while index 3 stays on 5034OB16 and other catalogs are never
                // remapped.
                assemblyInterfaceName =
                    (assemblyInterfaceName == CATALOG_5034OB16 &&
                    index >= DIAGNOSTICS_IDX_NUM_EIGHT && index <= DIAGNOSTICS_IDX_NUM_SIXTEEN) ? CATALOG_5034OB16B : assemblyInterfaceName;

                // D1 adds no padding here: index 9 gives "m[9]" and 12 gives "m[12]".
                string memberArr = memberName + $"[{index:D1}]";

                object memberValue = _OutputDiagnostics.GetSafeAttributeValue(assemblyInterfaceName, memberArr);
                return memberValue;
            }
            catch (Exception ex)
            {
                // The logged interface name is the one after the OB16B remap, not the caller's
                // argument.
                SLogger.Error("PointDiagnosticsHelper::GetDiagnosticsValue false : " + assemblyInterfaceName + " : " + memberName + " : " + ex.Message);
            }

            return null;
        }

        public object GetOutputDiagnosticsValue(string memberName, string assemblyInterfaceName, int index)
        {
            if (IsOutputChannels(assemblyInterfaceName))
            {
                return GetDiagnosticsValue(memberName, assemblyInterfaceName, index);
            }

            return null;
        }

        public virtual void SendEventOpdRefresh()
        {
            base.SendEvent("OPD_refresh");
        }

    }
}

/*
 * Edits the device's serial-bus address, baud rate and parity as pending values, each with a dirty
 * flag. A getter reads its parameter instance from the engine only while that flag is clear, so
 * operator edits and loaded defaults survive page redraws. Setters store the new value and raise
 * its flag. CommitConfig validates the address, writes all three values and clears the flags.
 * RefreshModbus clears the flags without writing, so the next getters reload from the engine. Baud
 * and parity are kept as raw keys and mapped to choice-list positions for the UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARAREL.Common.Exception;
using BRARAREL.Common;
using BRARAREL.Common.Base;
using BRARAREL.TorbeVan.Helper.RTEnetActuator;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common;
using Interop.ModuleServicesInterfaces;
using Interop.PSCIPObjectExtensions;
using BRARAREL.Common.PopupMessage;
using BRARAREL.TorbeVan.Helper.PQC;

namespace BRARAREL.TorbeVan.Helper.PQC
{
    public class Modbus : DclHelper
    {
        #region Parameter Instance Fields

        private const int Instance_ModbusAddr = 35;
        private const int Instance_ModbusBaud = 36;
        private const int Instance_ModbusParity = 37;

        #endregion // Parameter Instance Fields

        #region Parameter Value Limits

        /// <summary>
        /// Inclusive range enforced by ValidatePendingValues; the address is the only setting that
        /// is range-checked.
        /// </summary>
        private const int ModbusAddrMin = 1;
        private const int ModbusAddrMax = 247;

        #endregion // Parameter Value Limits

        #region Parameter Enum Values

        /// <summary>
        /// Maps the raw value stored on the device to its display text, e.g. raw 3840 is shown as
        /// "38400"; the getters and setters convert between these keys and choice-list positions
        /// through TciParameterList.
        /// </summary>
        private static Dictionary<int, string> BaudRateEnum = new Dictionary<int, string>()
        {
            { 960, "9600" },
            { 3840, "38400" },
            { 11520, "115200" }
        };

        private static Dictionary<int, string> ParityEnum = new Dictionary<int, string>()
        {
            { 0, "None" },
            { 1, "Odd" },
            { 2, "Even" }
        };

        #endregion // Parameter Enum Values

        #region Committed Values

        /// <summary>
        /// A set flag means the value came from the operator or from LoadDefaultValues, and no
        /// engine read may overwrite it.
        /// </summary>
        struct modbusVals
        {
            public int addr;
            public bool addrIsDirty;
            public int baud;
            public bool baudIsDirty;
            public int parity;
            public bool parityIsDirty;
        }

        /// <summary>
        /// Starts zeroed, so until a getter reads successfully the address is 0, which fails
        /// validation.
        /// </summary>
        modbusVals _modbusVals;

        #endregion // Committed Values

        /*------------------------------------------------------------------*/

        // Method to refresh the landing page
        public void RefreshModbus(string refreshEvent, string dirtyGroup)
        {
            // Refresh the values from the engine
            _modbusVals.addrIsDirty = false;
            _modbusVals.baudIsDirty = false;
            _modbusVals.parityIsDirty = false;

            ((ISession2)Session7).SetDirtyAtDirtyGroup(dirtyGroup, false);

            // The flags are cleared before the page refresh so that the getters it triggers
            // re-read every value instead of returning stale edits.
            base.RefreshPage(refreshEvent);
        }

        #region Address

        public int? GetAddress()
        {
            // A null read keeps the previously cached value rather than clearing it.
            if (!_modbusVals.addrIsDirty)
            {
                int? val = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI,
                    Instance_ModbusAddr, 0);
                if (val != null)
                {
                    _modbusVals.addr = (int)val;
                }
            }
            return _modbusVals.addr;
        }

        /// <summary>
        /// No range check here; an out-of-range address is caught only at commit time.
        /// </summary>
        public void SetAddress(int addr)
        {
            _modbusVals.addr = addr;
            _modbusVals.addrIsDirty = true;
        }

        #endregion // Address

        #region BaudRate

        public string[] GetBaudRateChoiceList()
        {
            return TciParameterList.EnumChoiceList(BaudRateEnum);
        }

        public int GetBaudRateSelect()
        {
            if (!_modbusVals.baudIsDirty)
            {
                int? val = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI,
                    Instance_ModbusBaud, 0);
                if (val != null)
                {
                    _modbusVals.baud = (int)val;
                }
            }
            // Returns the position of the raw value in the choice list, not the value itself, e.g.
            // raw 11520 gives the position of "115200".
            return TciParameterList.EnumIndexByValue(BaudRateEnum, _modbusVals.baud);
        }

        public void SetBaudRateSelect(int sel)
        {
            _modbusVals.baud = TciParameterList.EnumValueByIndex(BaudRateEnum, sel);
            _modbusVals.baudIsDirty = true;
        }
 
        #endregion // BaudRate

        #region Parity

        public string[] GetParityChoiceList()
        {
            return TciParameterList.EnumChoiceList(ParityEnum);
        }

        public int GetParitySelect()
        {
            if (!_modbusVals.parityIsDirty)
            {
                int? val = GetDclAttributeIntWithFailure(DclParamId.PARAM_TCI,
                    Instance_ModbusParity, 0);
                if (val != null)
                {
                    _modbusVals.parity = (int)val;
                }
            }
            return TciParameterList.EnumIndexByValue(ParityEnum, _modbusVals.parity);
        }

        public void SetParitySelect(int sel)
        {
            _modbusVals.parity = TciParameterList.EnumValueByIndex(ParityEnum, sel);
            _modbusVals.parityIsDirty = true;
        }

        #endregion // Parity

        #region Apply & Restore

        /// <summary>
        /// Returns false for an address outside 1..247, such as 0 or 248, after starting a warning
        /// popup that it does not wait for.
        /// </summary>
        public bool ValidatePendingValues()
        {
            bool valid = true;

            if ((_modbusVals.addr < ModbusAddrMin)
                    || (_modbusVals.addr > ModbusAddrMax))
            {
                PopupWarningDialog("Parameter Validation", "Modbus address is out of range.");
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// On a failed validation nothing is written, and the dirty flags and the session dirty
        /// group stay set, so the pending edits remain on screen.
        /// </summary>
        public void CommitConfig(string dirtyGroup)
        {
            if (!ValidatePendingValues())
            {
                // leave the screen so that the operator
                // may fix the out-of-range value
                return;
            }

            // Apply Values to Engine:
            SetDclAttributeInt(DclParamId.PARAM_TCI,
                _modbusVals.addr, Instance_ModbusAddr, 0);

            // All three cached values are written, whether or not their dirty flag is set.
            SetDclAttributeInt(DclParamId.PARAM_TCI,
                _modbusVals.baud, Instance_ModbusBaud, 0);

            SetDclAttributeInt(DclParamId.PARAM_TCI,
                _modbusVals.parity, Instance_ModbusParity, 0);

            // Clear Dirty Bits:
            _modbusVals.addrIsDirty = false;
            _modbusVals.baudIsDirty = false;
            _modbusVals.parityIsDirty = false;

            ((ISession2)Session7).SetDirtyAtDirtyGroup(dirtyGroup, false);
        }

        public void LoadDefaultValues()
        {
            // The defaults are address 10, raw baud 11520 ("115200") and raw parity 2 ("Even").
            // The flags and "dg_ModbusConfig" are marked dirty only when a current value differs,
            // so reloading defaults that already match leaves the page clean.
            if ((_modbusVals.addr != 10)
                    || (_modbusVals.baud != 11520)
                    || (_modbusVals.parity != 2))
            {
                _modbusVals.addrIsDirty = true;
                _modbusVals.baudIsDirty = true;
                _modbusVals.parityIsDirty = true;

                ((ISession2)Session7).SetDirtyAtDirtyGroup("dg_ModbusConfig", true);
            }

            _modbusVals.addr = 10;
            _modbusVals.baud = 11520;
            _modbusVals.parity = 2;

            // The refresh event makes the page query the getters again; with the flags set, they
            // return these defaults instead of engine values.
            base.SendEvent("event_ModbusRefresh");
        }

        #endregion // Apply & Restore
    }
}

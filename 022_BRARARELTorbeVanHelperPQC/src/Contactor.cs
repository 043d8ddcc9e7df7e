/*
 * Gives a settings page read and write access to the device's contactor. Mode, state, reclose time
 * and auto-reset are read straight from the device, while mode, delays, targets and hysteresis
 * follow a stage-then-apply pattern. Each staged setting lives in a nullable member of
 * _pendingVals: its getter fills it from the device when null, its setter overwrites it, and its
 * apply method writes it, clears it and sends a refresh event so the next get reads the device
 * again. currentContactorMode caches the last mode read and drives the state mapping and the Auto
 * Load and Auto kVAR checks. InitPage resets all of this on page entry and after a communication
 * retry.
 */
using BRARAREL.Common;
using BRARAREL.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows;
using BRARAREL.TorbeVan.Helper.RTEnetActuator;
using static BRARAREL.TorbeVan.Helper.RTEnetActuator.DclParameter;

namespace BRARAREL.TorbeVan.Helper.PQC
{
    public class Contactor : DclHelper
    {
        // Contactor mode values from IED
        private const int AutoLoadMode = 2;
        /// <summary>
        /// These must match the keys of contactorModeEnum, where 2 is Auto Load and 3 is Auto kVAR.
        /// </summary>
        private const int AutoKVarMode = 3;

        // Parameters pending update
        private contactorVals _pendingVals;
        // Current contactor mode
        private int? currentContactorMode = null;

        /// <summary>
        /// Maps device mode values to display text; the mode selector converts between list index
        /// and device value through this table.
        /// </summary>
        static Dictionary<int, String> contactorModeEnum = new Dictionary<int, String>
        {
            {0, "Force Open"},
            {1, "Force Closed"},
            {2, "Auto Load"},
            {3, "Auto kVAR"},
            {4, "Relay"},
            {5, "No Contactor"},
            {6, "[Debug] Force Closed"}
        };

        static Dictionary<int, String> contactorStateEnum = new Dictionary<int, String>
        {
            {0, "Open"},
            {1, "Closed"}
        };

        static Dictionary<int, String> autoResetStateEnum = new Dictionary<int, String>
        {
            {0, "Disabled"},
            {1, "Enabled"}
        };

        /// <summary>
        /// Instance attribute values for TCI object
        /// </summary>
        private const int Instance_mode = 8;
        private const int Instance_state = 272;
        private const int Instance_maxRecloseTime = 113;
        private const int Instance_progRecloseTime = 318;
        private const int Instance_closeDelay = 27;
        private const int Instance_openDelay = 28;
        private const int Instance_targetLoad = 23;
        private const int Instance_targetLoadHys = 24;
        private const int Instance_targetKVar = 25;
        private const int Instance_targetKVarHys = 26;
        /// <summary>
        /// Writing 1 to this attribute triggers the reset in PerformContactorReset; the shown code
        /// only ever writes it.
        /// </summary>
        private const int Instance_resetCommand = 3;
        /// <summary>
        /// Holds the auto-reset flag, read and written as 1 for enabled and 0 for disabled.
        /// </summary>
        private const int Instance_autoCloseEnable = 9;

        /// <summary>
        /// Initializes the UI display when user navigates to the contactor settings page
        /// </summary>
        public void InitPage()
        {
            // Clear session values
            ((ISession2)Session7).SetDirtyAtDirtyGroup("dg_ContactorMode", false);
            ((ISession2)Session7).SetDirtyAtDirtyGroup("dg_OpenDelay", false);
            ((ISession2)Session7).SetDirtyAtDirtyGroup("dg_CloseDelay", false);
            ((ISession2)Session7).SetDirtyAtDirtyGroup("dg_TargetLoad", false);
            ((ISession2)Session7).SetDirtyAtDirtyGroup("dg_TargetLoadHys", false);
            ((ISession2)Session7).SetDirtyAtDirtyGroup("dg_TargetKVar", false);
            ((ISession2)Session7).SetDirtyAtDirtyGroup("dg_TargetKVarHys", false);

            // Forget old current mode and pending updates
            currentContactorMode = null;
            // A null member means nothing is staged, so the matching getter reads the device again
            // on its next call.
            _pendingVals.mode = null;
            _pendingVals.openDelay = null;
            _pendingVals.closeDelay = null;
            _pendingVals.targetLoad = null;
            _pendingVals.targetLoadHys = null;
            _pendingVals.targetKVar = null;
            _pendingVals.targetKVarHys = null;

            // Update UI
            SendEvent("event_SetMode_Refresh");
            // There is one refresh event per staged setting, the same events the apply methods
            // send after a write.
            SendEvent("event_SetOpenDelay_Refresh");
            SendEvent("event_SetCloseDelay_Refresh");
            SendEvent("event_SetTargetLoad_Refresh");
            SendEvent("event_SetTargetLoadHys_Refresh");
            SendEvent("event_SetTargetKVar_Refresh");
            SendEvent("event_SetTargetKVarHys_Refresh");
        }

        /// <summary>
        /// Called when communication is retried after failure
        /// </summary>
        /// <param name="refreshEvent"></param>
        public override void RetryComm(string refreshEvent)
        {
            // The cached mode and staged values are dropped before the base retry runs, so getters
            // called afterwards read from the device rather than from stale staging.
            InitPage();
            base.RetryComm(refreshEvent);
        }

        public string GetCurrentContactorMode()
        {
            // Always re-reads the mode, which also refreshes the cache used by the state and mode
            // checks.
            currentContactorMode = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_mode, 0).Value;
            
            // Seeds the mode selector with the device value only if the user has not already
            // staged a different one.
            if (_pendingVals.mode == null)
            {
                _pendingVals.mode = currentContactorMode;
            }

            return TciParameterList.EnumStringByValue(contactorModeEnum, (int)currentContactorMode); ;
        }

        public int GetCurrentContactorState()
        {
            // The raw device state is 0 for open and 1 for closed, as in contactorStateEnum.
            int state = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_state, 0).Value;

            // Workaround for 'No Contactor' and 'Force Closed' mode
            // Get Current contactor mode if not set
            if (currentContactorMode == null)
            {
                // A mode cached by an earlier call is reused here, so the mode is read at most
                // once after InitPage clears it.
                currentContactorMode = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_mode, 0).Value;
            }

            // Values 2 and 3 fall outside contactorStateEnum's keys, which lets the caller tell No
            // Contactor (mode 5) and debug Force Closed (mode 6) apart from a plain open or closed
            // state. For example, mode 5 with a device state of 0 returns 2.
            if (currentContactorMode != null)
            {
                // 'No Contactor' mode
                if (currentContactorMode == 5)
                {
                    state = 2;
                }
                // '[Debug] Force Closed' mode
                if (currentContactorMode == 6)
                {
                    state = 3;
                }
            }
            return state;
        }

        public bool IsModeNoContactor()
        {
            // Get Current contactor mode if not set
            if (currentContactorMode == null)
            {
                // Uses the cached mode when present, so this check costs a device read only once
                // after the cache is cleared.
                currentContactorMode = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_mode, 0).Value;
            }

            return currentContactorMode == 5;
        }

        public bool IsModeDebugClosed()
        {
            // Get Current contactor mode if not set
            if (currentContactorMode == null)
            {
                currentContactorMode = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_mode, 0).Value;
            }

            return currentContactorMode == 6;
        }

        public int GetCurrentRecloseTime()
        {
            int maxRecloseTime = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_maxRecloseTime, 0).Value;
            int recloseTime = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_progRecloseTime, 0).Value;

            // The result is clamped to the maximum; for example, a maximum of 60 and a programmed
            // time of 90 returns 60, while a programmed time of 45 returns 45.
            if (recloseTime > maxRecloseTime)
            {
                return maxRecloseTime;
            }
            else
            {
                return recloseTime;
            }
        }

        public void PerformContactorReset()
        {
            // Writes 1 to the reset command attribute, then asks the status display to refresh.
            SetDclAttributeInt(DclParamId.PARAM_TCI, 1, Instance_resetCommand, 0);
            SendEvent("event_ContactorStatus_Refresh");
        }

        public string GetAutoResetStateString()
        {
            // The device's 0 or 1 is turned into "Disabled" or "Enabled" through
            // autoResetStateEnum.
            int state = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_autoCloseEnable, 0).Value;
            return TciParameterList.EnumStringByValue(autoResetStateEnum, state);
        }

        public bool GetAutoResetState()
        {
            int state = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_autoCloseEnable, 0).Value;
            // Any value other than 1 counts as disabled.
            return (state == 1);
        }

        public void SetAutoResetState(bool state)
        {
            int val = (state == true) ? 1 : 0;
            // The change is written to the device at once rather than staged.
            SetDclAttributeInt(DclParamId.PARAM_TCI, val, Instance_autoCloseEnable, 0);
            SendEvent("event_ContactorStatus_Refresh");
        }

        public string[] GetContactorModeChoiceList()
        {
            return TciParameterList.EnumChoiceList(contactorModeEnum);
        }

        public int GetContactorModeSelect()
        {
            if (_pendingVals.mode == null)
            {
                // The pending mode is filled lazily from the device so the selector starts on the
                // current mode.
                _pendingVals.mode = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_mode, 0).Value;
            }
            // Returns the position in the choice list, not the device value.
            return TciParameterList.EnumIndexByValue(contactorModeEnum, (int)_pendingVals.mode);
        }

        public void SetContactorModeSelect(int sel)
        {
            // Converts the list position back to a device value; the device is untouched until
            // ApplyContactorMode.
            _pendingVals.mode = TciParameterList.EnumValueByIndex(contactorModeEnum, sel);
        }

        public void ApplyContactorMode()
        {
            // Does nothing when nothing is staged.
            if (_pendingVals.mode != null)
            {
                SetDclAttributeInt(DclParamId.PARAM_TCI, (int)_pendingVals.mode, Instance_mode, 0);
                // Clearing the pending mode makes the next get re-read the device and show what
                // was actually stored.
                _pendingVals.mode = null;
                SendEvent("event_SetMode_Refresh");
            }
        }

        public int GetOpenDelay()
        {
            if (_pendingVals.openDelay == null)
            {
                // Same lazy fill as the mode: the device value is read only when nothing is
                // staged.
                _pendingVals.openDelay = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_openDelay, 0).Value;
            }

            return (int)_pendingVals.openDelay;
        }

        public void SetOpenDelay(int delay)
        {
            // The delay is only staged here; ApplyOpenDelay writes it to the device.
            _pendingVals.openDelay = delay;
        }

        public void ApplyOpenDelay()
        {
            if (_pendingVals.openDelay != null)
            {
                // Writes the staged delay, then clears it so the refreshed page shows the device
                // value.
                SetDclAttributeInt(DclParamId.PARAM_TCI, (int)_pendingVals.openDelay, Instance_openDelay, 0);

                _pendingVals.openDelay = null;

                SendEvent("event_SetOpenDelay_Refresh");
            }
        }

        public int GetCloseDelay()
        {
            if (_pendingVals.closeDelay == null)
            {
                _pendingVals.closeDelay = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_closeDelay, 0).Value;
            }

            return (int)_pendingVals.closeDelay;
        }

        public void SetCloseDelay(int delay)
        {
            _pendingVals.closeDelay = delay;
        }

        public void ApplyCloseDelay()
        {
            if (_pendingVals.closeDelay != null)
            {
                // Same apply pattern as the open delay.
                SetDclAttributeInt(DclParamId.PARAM_TCI, (int)_pendingVals.closeDelay, Instance_closeDelay, 0);

                _pendingVals.closeDelay = null;

                SendEvent("event_SetCloseDelay_Refresh");
            }
        }

        public bool IsContactorModeAutoLoad()
        {
            // Returns false while currentContactorMode is null, that is, until a mode has been
            // read since InitPage; it tests the device mode, not the staged selection.
            return (currentContactorMode != null && currentContactorMode == AutoLoadMode);
        }

        public int GetTargetLoad()
        {
            if (_pendingVals.targetLoad == null)
            {
                // Same lazy fill as the other staged settings.
                _pendingVals.targetLoad = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_targetLoad, 0).Value;
            }

            return (int)_pendingVals.targetLoad;
        }

        public void SetTargetLoad(int load)
        {
            _pendingVals.targetLoad = load;
        }

        public void ApplyTargetLoad()
        {
            if (_pendingVals.targetLoad != null)
            {
                SetDclAttributeInt(DclParamId.PARAM_TCI, (int)_pendingVals.targetLoad, Instance_targetLoad, 0);

                _pendingVals.targetLoad = null;

                SendEvent("event_SetTargetLoad_Refresh");
            }
        }

        public int GetTargetLoadHysteresis()
        {
            if (_pendingVals.targetLoadHys == null)
            {
                _pendingVals.targetLoadHys = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_targetLoadHys, 0).Value;
            }

            return (int)_pendingVals.targetLoadHys;
        }

        public void SetTargetLoadHysteresis(int hys)
        {
            _pendingVals.targetLoadHys = hys;
        }

        public void ApplyTargetLoadHysteresis()
        {
            if (_pendingVals.targetLoadHys != null)
            {
                SetDclAttributeInt(DclParamId.PARAM_TCI, (int)_pendingVals.targetLoadHys, Instance_targetLoadHys, 0);

                _pendingVals.targetLoadHys = null;

                SendEvent("event_SetTargetLoadHys_Refresh");
            }
        }

        public bool IsContactorModeAutoKVar()
        {
            // Like the Auto Load check, this uses the cached device mode and is false before any
            // mode read.
            return (currentContactorMode != null && currentContactorMode == AutoKVarMode);
        }

        public int GetTargetKVar()
        {
            if (_pendingVals.targetKVar == null)
            {
                // The device value is truncated to its low 16 bits and read as signed, so a stored
                // 65531 shows as -5.
                _pendingVals.targetKVar = (short)GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_targetKVar, 0).Value;
            }

            return (int)_pendingVals.targetKVar;
        }

        public void SetTargetKVar(int val)
        {
            // The staged value is also truncated to 16 bits; for example, 70000 becomes 4464.
            _pendingVals.targetKVar = (short)val;
        }

        public void ApplyTargetKVar()
        {
            if (_pendingVals.targetKVar != null)
            {
                // Reinterprets the signed value as its unsigned 16-bit pattern, so -5 is written
                // as 65531 and the written value always lies in 0 to 65535.
                int val = (UInt16)(short)_pendingVals.targetKVar;
                SetDclAttributeInt(DclParamId.PARAM_TCI, val, Instance_targetKVar, 0);

                _pendingVals.targetKVar = null;

                SendEvent("event_SetTargetKVar_Refresh");
            }
        }

        public int GetTargetKVarHysteresis()
        {
            if (_pendingVals.targetKVarHys == null)
            {
                // Same lazy fill as the other staged settings.
                _pendingVals.targetKVarHys = GetDclAttributeInt(DclParamId.PARAM_TCI, Instance_targetKVarHys, 0).Value;
            }

            return (int)_pendingVals.targetKVarHys;
        }

        public void SetTargetKVarHysteresis(int hys)
        {
            _pendingVals.targetKVarHys = hys;
        }

        public void ApplyTargetKVarHysteresis()
        {
            if (_pendingVals.targetKVarHys != null)
            {
                SetDclAttributeInt(DclParamId.PARAM_TCI, (int)_pendingVals.targetKVarHys, Instance_targetKVarHys, 0);

                _pendingVals.targetKVarHys = null;

                SendEvent("event_SetTargetKVarHys_Refresh");
            }
        }

        /// <summary>
        /// Because this is a struct held in a field, all members start as null without any
        /// constructor call.
        /// </summary>
        private struct contactorVals
        {
            public int? mode;
            public int? openDelay;
            public int? closeDelay;
            public int? targetLoad;
            public int? targetLoadHys;
            /// <summary>
            /// Declared as short rather than int, so a staged target is already limited to the
            /// signed 16-bit range.
            /// </summary>
            public short? targetKVar;
            public int? targetKVarHys;
        };
    }
}

/*
 * Maps each controller parameter, keyed by an instance number, to a fixed record of bus address,
 * group, access level, names, units, scale, display type, choice table, default and range, and
 * turns raw 16-bit register values into display text. All state is static and is built once during
 * type initialization: the choice tables are created first and then referenced by the records in
 * masterParamList, so the order of the field declarations matters. Callers pass an instance number
 * to the getters and formatters, which fetch the record and dispatch on its display type; a few
 * instances go to dedicated formatters instead. Choice tables are also exposed by position, so a
 * list control can translate between a selected index, a raw value and a label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARAREL.Common;

namespace BRARAREL.TorbeVan.Helper.PQC
{
    /// <summary>
    /// Has no instance state: every member is static and reads the shared tables, so calls need no
    /// setup and can come in any order. It has no access modifier, so it is internal to its
    /// assembly.
    /// </summary>
    class TciParameterList
    {
        #region Formatters
        /// <summary>
        /// Selects the formatter that a record's raw value goes through, both in FormatParamValue
        /// and in the default, min and max text getters.
        /// </summary>
        public enum TciDisplayType
        {
            /// <summary>
            /// A whole number, shown as the raw value. When the record's signed flag is set, the
            /// value is first reinterpreted as a signed 16-bit number.
            /// </summary>
            Int,
            /// <summary>
            /// The raw value is multiplied by the record's scale. A scale of 0.1, 0.01 or 0.001
            /// fixes one, two or three decimals; any other scale uses the general format.
            /// </summary>
            Float,
            /// <summary>
            /// The raw value is looked up as a key in the record's enumRef table. Every Enum row in
            /// masterParamList passes a non-null table.
            /// </summary>
            Enum,
        }

        /// <summary>
        /// One record per parameter, held by value. masterParamList[instance] returns a copy, so
        /// assigning a field on the returned value never changes the table. The enumRef field still
        /// points at the shared choice dictionary, though, so changes made through it are seen
        /// everywhere.
        /// </summary>
        private struct TciParamListEntry_t
        {
            /// <summary>
            /// Takes the eighteen values in field order, and a struct constructor here must assign
            /// every one of them. Rows in masterParamList pass them by position: instance, address,
            /// group, enable, writeable, access level, short name, long name, units, scale, display
            /// type, choice table, default flag, default value, range flag, min, max and signed.
            /// Inserting or reordering a parameter changes the meaning of every row.
            /// </summary>
            public TciParamListEntry_t(int instance, int mbusAddr, TciParamGroup group, bool enable, bool writeable, TciAccessLevel accessLevel, string shortName, string longName, string units, float scale, TciDisplayType displayType, Dictionary<int, string> enumRef, bool defaultDefined, int defaultValue, bool rangeDefined, int minValue, int maxValue, bool signed)
            {
                this.instance = instance;
                this.mbusAddr = mbusAddr;
                this.group = group;
                this.enable = enable;
                this.writeable = writeable;
                this.accessLevel = accessLevel;
                this.shortName = shortName;
                this.longName = longName;
                this.units = units;
                this.scale = scale;
                this.displayType = displayType;
                this.enumRef = enumRef;
                this.defaultDefined = defaultDefined;
                this.defaultValue = defaultValue;
                this.rangeDefined = rangeDefined;
                this.minValue = minValue;
                this.maxValue = maxValue;
                this.signed = signed;
            }

            /// <summary>
            /// Holds the same number as the row's dictionary key. Lookups go by the key, so keep
            /// the two equal by hand when adding rows.
            /// </summary>
            public int instance;
            /// <summary>
            /// The register address on the bus. Many rows carry 0, so 0 is not unique;
            /// GetParamInstanceByMbusAddress returns the first match it enumerates.
            /// </summary>
            public int mbusAddr;
            /// <summary>
            /// The filter key for GroupInstances. It is independent of writeable: instance 74 is in
            /// the ReadOnly group yet is writeable.
            /// </summary>
            public TciParamGroup group;
            public bool enable;
            /// <summary>
            /// Returned by GetParamWriteable. In the table, every writeable row also sets both the
            /// default flag and the range flag, while the read-only readings leave both false.
            /// </summary>
            public bool writeable;
            /// <summary>
            /// The lowest caller level that can see the row. GroupInstances compares it with the
            /// level the caller passes, using the enum's integer value.
            /// </summary>
            public TciAccessLevel accessLevel;
            /// <summary>
            /// The compact identifier returned by GetParamName. Some names keep odd casing as
            /// written, for example ILIneCRMS.
            /// </summary>
            public string shortName;
            /// <summary>
            /// The description text returned by GetParamLongName. Many of these strings end in a
            /// trailing space as written in the rows, so trim before comparing.
            /// </summary>
            public string longName;
            /// <summary>
            /// A free-text unit label. It is empty for choice rows, counters, masks and scalars,
            /// and it is never used in formatting.
            /// </summary>
            public string units;
            /// <summary>
            /// The multiplier from raw register value to displayed value; for example, raw 4800 at
            /// 0.1 displays 480.0. The float formatter picks decimals by exact float equality with
            /// 0.1f, 0.01f or 0.001f, which the rows' (float)0.1-style casts produce.
            /// </summary>
            public float scale;
            /// <summary>
            /// Chooses Int, Float or Enum formatting. Instances 207, 211, 261, 265 and 300 are
            /// intercepted in FormatParamValue before this value is checked.
            /// </summary>
            public TciDisplayType displayType;
            /// <summary>
            /// The choice table for Enum rows, shared by reference with the enum_N field it came
            /// from. It is null for Int and Float rows.
            /// </summary>
            public Dictionary<int,string> enumRef;
            /// <summary>
            /// When false, GetParamDefaultValue_Formatted returns empty text. In every such row,
            /// defaultValue is also 0.
            /// </summary>
            public bool defaultDefined;
            /// <summary>
            /// A raw, unscaled register value. For example, TCtrlOTOnset stores 750, which at scale
            /// 0.1 formats as 75.0.
            /// </summary>
            public int defaultValue;
            /// <summary>
            /// When false, both min and max text come back empty. Rows with a false flag also hold
            /// 0 and 0 for the bounds.
            /// </summary>
            public bool rangeDefined;
            /// <summary>
            /// A raw, unscaled lower bound. Rows with -32768 as the bound already hold a negative
            /// int, so it prints as -32768 even when signed is false.
            /// </summary>
            public int minValue;
            /// <summary>
            /// A raw, unscaled upper bound. For example, RatedCurrent holds 15000 at scale 0.1,
            /// which formats as 1500.0.
            /// </summary>
            public int maxValue;
            /// <summary>
            /// When set, the Int and Float formatters keep only the low 16 bits and read them as
            /// two's complement. A raw 65535 from the bus then shows as -1 instead of 65535.
            /// </summary>
            public bool signed;
        }

        /// <summary>
        /// Builds display text for a scaled value in three steps: choose a fixed decimal count from
        /// the scale, sign-extend if the record is signed, then multiply by the scale in float and
        /// format. For example, RatedStepCap1 holds raw 575 at 0.01 and shows 5.75, and
        /// GridFrequency at raw 601 with scale 0.1 shows 60.1.
        /// </summary>
        private static string FormatParamFloatValue(TciParamListEntry_t entry, int value)
        {
            // An empty format string means the general format, which applies to scales such as 1.0
            // or 10.0. For example, PCBCalTimer at raw 25 with scale 10 shows 250 with no fixed
            // decimals.
            string format = "";
            // This exact float comparison works because each row writes its scale as (float)0.1,
            // the same single-precision value as the literal 0.1f. A scale computed at run time,
            // such as 1/10f, might not match.
            if (entry.scale == 0.1f)
            {
                format = "F1";
            }
            if (entry.scale == 0.01f)
            {
                format = "F2";
            }
            if (entry.scale == 0.001f)
            {
                format = "F3";
            }

            // The unchecked narrowing keeps the low 16 bits, so register values 32768 through
            // 65535 map to -32768 through -1. Values already in -32768 through 32767 are
            // unchanged.
            if (entry.signed) { value = (Int16)value; }

            // The product is computed in float, and F1, F2 and F3 rounding hides the small binary
            // error; 4800 * 0.1f prints as 480.0. ToString uses the current culture, so the
            // decimal separator follows the user's locale.
            return (value * entry.scale).ToString(format);
        }

        /// <summary>
        /// Produces plain integer text with no scale applied. Every Int row in masterParamList has
        /// scale 1.0, so nothing is lost.
        /// </summary>
        private static string FormatParamIntValue(TciParamListEntry_t entry, int value)
        {
            // For example, Poke0 is signed, so raw 65535 shows as -1. An unsigned row such as
            // ParamKeyA shows 65535 for the same input.
            if (entry.signed) { value = (Int16)value; }

            return value.ToString();
        }

        /// <summary>
        /// Used for Enum rows. A value missing from the table yields Unknown (n) through
        /// EnumStringByValue, while a null table yields empty text instead.
        /// </summary>
        private static string FormatParamEnumValue(TciParamListEntry_t entry, int value)
        {
            string strVal = "";
            // Guards against a null enumRef. Without this check, the lookup would still return
            // Unknown (n), because EnumStringByValue catches any exception.
            if (entry.enumRef != null)
            {
                strVal = EnumStringByValue(entry.enumRef, value);
            }
            return strVal;
        }

        /// <summary>
        /// Formats a power-factor register as three decimals plus a direction word taken from the
        /// sign of the value. For example, raw 65036 becomes -500, which prints -0.500 lag; raw 950
        /// prints 0.950 lead; raw 0 prints 0.000 unity.
        /// </summary>
        private static string FormatPowerFactorValue(TciParamListEntry_t entry, int value)
        {
            // Fixed at three decimals no matter what the scale is; the rows that reach this method
            // carry 0.001.
            string format = "F3";

            // For inputs 0 through 65535, this has the same effect as the Int16 cast used
            // elsewhere, and it applies whether or not the signed flag is set. Negative inputs
            // pass through unchanged.
            if (value > 32767) { value -= 65536; }

            // Only an exact zero reads unity. Any nonzero raw value, however small, gets lag or
            // lead; for example, raw 1 prints 0.001 lead.
            string lagLeadStr = " unity";
            if (value < 0) { lagLeadStr = " lag"; }
            if (value > 0) { lagLeadStr = " lead"; }

            // The direction word starts with a space, so it is appended straight after the number.
            return (value * entry.scale).ToString(format) + lagLeadStr;
        }

        /// <summary>
        /// Turns a 16-bit register into a two-character version tag, printing the low byte first.
        /// For example, 0x4131 has low byte '1' and high byte 'A', so it gives 1A.
        /// </summary>
        private static string FormatFwVersionString(int value)
        {
            string fwVStr = null;
            // Both masks ignore bits above 15, so only the low two bytes of the int take part.
            char fwCharU = (char)(value & 0xFF);
            char fwCharL = (char)((value & 0xFF00) >> 8);
            // IsLetterOrDigit follows Unicode categories, so byte values in the Latin-1 letter
            // range pass as well as ASCII. A zero byte, a space or punctuation in either position
            // sends the value to the Unknown branch.
            if (char.IsLetterOrDigit(fwCharU) && char.IsLetterOrDigit(fwCharL))
            {
                fwVStr = string.Format("{0}{1}", fwCharU, fwCharL);
            }
            else
            {
                // Shows the raw decimal value instead; an unset register gives Unknown (0).
                fwVStr = "Unknown (" + value.ToString() + ")";
            }
            return fwVStr;
        }

        /// <summary>
        /// Decodes the same way as FormatFwVersionString, except the high byte is printed first. So
        /// 0x4131 gives A1 here but 1A there.
        /// </summary>
        private static string FormatBtRadioVersionString(int value)
        {
            string btVStr = null;
            char btCharU = (char)(value & 0xFF);
            char btCharL = (char)((value & 0xFF00) >> 8);
            // Both bytes are tested, so if either one fails the whole value shows as Unknown (n).
            if (char.IsLetterOrDigit(btCharL) && char.IsLetterOrDigit(btCharU))
            {
                btVStr = string.Format("{0}{1}", btCharL, btCharU);
            }
            else
            {
                btVStr = "Unknown (" + value.ToString() + ")";
            }
            return btVStr;
        }

        /// <summary>
        /// Shows a small bit pattern as 0b followed by binary digits padded to the given width.
        /// FormatParamValue calls it for instance 300 with width 6, so 5 prints as 0b000101 and 63
        /// as 0b111111.
        /// </summary>
        private static string FormatBinaryString(int value, int digits)
        {
            string binStr = null;
            // The 0x3F bound is fixed and does not depend on digits; only the low 16 bits are
            // tested. Any value from 64 upward, such as 64, prints as Unknown (64).
            if ((UInt16)value > 0x3F)
            {
                binStr = "Unknown (" + value.ToString() + ")";
            }
            else
            {
                // PadLeft only adds leading zeros and never truncates, so a width smaller than the
                // bit count still shows every bit.
                binStr = "0b" + Convert.ToString(value, 2).PadLeft(digits, '0');
            }
            return binStr;
        }
        #endregion

        #region Enumerations
        /// <summary>
        /// Ordered from least to most privileged. GroupInstances compares with &lt;=, so the
        /// integer values (User 0, Tech 1, Factory 2) carry meaning, and any new level must keep
        /// that order.
        /// </summary>
        public enum TciAccessLevel : int
        {
            /// <summary>
            /// The lowest level. Rows at User appear for every level a caller passes.
            /// </summary>
            User,
            /// <summary>
            /// Sees User and Tech rows; Factory rows stay hidden.
            /// </summary>
            Tech,
            /// <summary>
            /// Sees every row in the table.
            /// </summary>
            Factory
        }

        /// <summary>
        /// The category used to filter rows in GroupInstances. Each member's integer value also
        /// keys a display label in enum_ParamGroup.
        /// </summary>
        public enum TciParamGroup : int
        {
            Status,
            Device,
            /// <summary>
            /// Group membership is separate from the writeable flag: instance 74 sits in this group
            /// and is writeable, and instance 157 is writeable as well.
            /// </summary>
            ReadOnly,
            Voltage,
            THVD,
            Current,
            THID,
            TDD,
            Power,
            Scalar,
            /// <summary>
            /// Its label in enum_ParamGroup is spelled the same way, so a text match through
            /// EnumValueByString must use this spelling.
            /// </summary>
            Fundemental,
            Control,
            Communication,
            Tech,
            /// <summary>
            /// Holds the DiagFb and DiagSP rows, most of which have bus address 0.
            /// </summary>
            Deprecated,
            OnsetDelay,
            CalibrationReference,
            Offset,
            /// <summary>
            /// Only HistReqCmd (instance 189) is in this group.
            /// </summary>
            History
        }

        /// <summary>
        /// Labels for TciParamGroup, keyed by each member's integer value. The group helpers
        /// translate between a list position and a group through this table's enumeration order. A
        /// member left out of this table can't be chosen, and GroupIndexByEnum returns -1 for it.
        /// </summary>
        static Dictionary<int, string> enum_ParamGroup = new Dictionary<int, string>
        {
            {(int)TciParamGroup.Status,"Status"},
            {(int)TciParamGroup.Device,"Device"},
            {(int)TciParamGroup.ReadOnly,"Read Only"},
            {(int)TciParamGroup.Voltage,"Voltage"},
            {(int)TciParamGroup.THVD,"THVD"},
            {(int)TciParamGroup.Current,"Current"},
            {(int)TciParamGroup.THID,"THID"},
            {(int)TciParamGroup.TDD,"TDD"},
            {(int)TciParamGroup.Power,"Power"},
            {(int)TciParamGroup.Scalar,"Scalar"},
            {(int)TciParamGroup.Fundemental,"Fundemental"},
            {(int)TciParamGroup.Control,"Control"},
            {(int)TciParamGroup.Communication, "Communication"},
            {(int)TciParamGroup.Tech,"Tech"},
            {(int)TciParamGroup.Deprecated,"Deprecated"},
            {(int)TciParamGroup.OnsetDelay,"Onset and Delay"},
            {(int)TciParamGroup.CalibrationReference,"Calibration Reference"},
            {(int)TciParamGroup.Offset,"Offset"},
            {(int)TciParamGroup.History,"History"}
        };

        /// <summary>
        /// Choice labels for instance 206 (UserState); each enum_N table is named after the
        /// instance whose row references it. The keys run 0 to 21 with no gaps, so list position
        /// and raw value are equal.
        /// </summary>
        static Dictionary<int, string> enum_206 = new Dictionary<int, string>
        {
            {0,"INIT_START"},
            {1,"INIT_DELAY"},
            {2,"INIT_E2_CHIP"},
            {3,"INIT_FLASH_TEST"},
            {4,"WRITE_FLASH_TEST"},
            {5,"SETUP_FLASH"},
            {6,"SETUP_NON_CAL_FLASH"},
            {7,"SAVE_CURRENT_VALUES"},
            {8,"STAMP_EE"},
            {9,"INIT_FROM_DEFAULTS"},
            {10,"INIT_FROM_FLASH"},
            {11,"EXECUTE_PARAM_FUNCTIONS"},
            {12,"PARAM_INIT_FINISH"},
            {13,"RESTORE_DEFAULTS"},
            {14,"RESTORE_NON_CAL_DEFAULTS"},
            {15,"INIT_SAVE_CURRENT_VALUES"},
            {16,"REBOOT"},
            {17,"SETUP_UNIT_CAL_FLASH"},
            {18,"RESTORE_UNIT_CAL_DEFAULTS"},
            {19,"UPDATED_EEPROM"},
            {20,"UNPROTECTED_EEPROM"},
            {21,"PROTECT_EEPROM"}
        };

        /// <summary>
        /// The keys are sparse, so position and value differ: index 2 is value 101 (HSD). A raw
        /// value not listed, such as 1, formats as Unknown (1).
        /// </summary>
        static Dictionary<int, string> enum_208 = new Dictionary<int, string>
        {
            {0,"Undef"},
            {3,"Sim"},
            {101,"HSD"},
            {102,"HGL"},
            {103,"HGP"},
            {104,"HSL"},
            {105,"HSE"},
            {200,"KIT"},
            {202,"KIT-HGL"},
            {203,"KIT-HGP"},
            {205,"KIT-HSE"}
        };

        /// <summary>
        /// The keys start at 1, so raw 0 formats as Unknown (0), and list index 0 maps to value 1.
        /// </summary>
        static Dictionary<int, string> enum_212 = new Dictionary<int, string>
        {
            {1,"BGM111"},
            {2,"BGM210"},
            {3,"BGM220"}
        };

        /// <summary>
        /// Phase rotation labels for instance 217. The keys are 0 to 2, so index and value are
        /// equal.
        /// </summary>
        static Dictionary<int, string> enum_217 = new Dictionary<int, string>
        {
            {0,"Auto"},
            {1,"ABC"},
            {2,"ACB"}
        };

        /// <summary>
        /// Labels for instance 218. Any value other than 0 or 1 formats as Unknown (n).
        /// </summary>
        static Dictionary<int, string> enum_218 = new Dictionary<int, string>
        {
            {0,"Not Locked"},
            {1,"Locked"}
        };

        /// <summary>
        /// Labels for instance 272. The polarity differs from enum_273: here 0 reads Contactor
        /// Closed, while there 0 is the off state.
        /// </summary>
        static Dictionary<int, string> enum_272 = new Dictionary<int, string>
        {
            {0,"Contactor Closed"},
            {1,"Contactor Open"}
        };

        /// <summary>
        /// Referenced by instance 273, whose row has bus address 0, so
        /// GetParamInstanceByMbusAddress can't reach it by address.
        /// </summary>
        static Dictionary<int, string> enum_273 = new Dictionary<int, string>
        {
            {0,"Power Off"},
            {1,"Power On"}
        };

        /// <summary>
        /// Labels for instance 274: 0 reads Operating and 1 reads Warning.
        /// </summary>
        static Dictionary<int, string> enum_274 = new Dictionary<int, string>
        {
            {0,"Operating"},
            {1,"Warning"}
        };

        /// <summary>
        /// Labels for instance 275: 0 reads Nominal and 1 reads At Capacity.
        /// </summary>
        static Dictionary<int, string> enum_275 = new Dictionary<int, string>
        {
            {0,"Nominal"},
            {1,"At Capacity"}
        };

        /// <summary>
        /// Has the same keys and labels as enum_206 but is a separate dictionary object, so editing
        /// one does not change the other.
        /// </summary>
        static Dictionary<int, string> enum_287 = new Dictionary<int, string>
        {
            {0,"INIT_START"},
            {1,"INIT_DELAY"},
            {2,"INIT_E2_CHIP"},
            {3,"INIT_FLASH_TEST"},
            {4,"WRITE_FLASH_TEST"},
            {5,"SETUP_FLASH"},
            {6,"SETUP_NON_CAL_FLASH"},
            {7,"SAVE_CURRENT_VALUES"},
            {8,"STAMP_EE"},
            {9,"INIT_FROM_DEFAULTS"},
            {10,"INIT_FROM_FLASH"},
            {11,"EXECUTE_PARAM_FUNCTIONS"},
            {12,"PARAM_INIT_FINISH"},
            {13,"RESTORE_DEFAULTS"},
            {14,"RESTORE_NON_CAL_DEFAULTS"},
            {15,"INIT_SAVE_CURRENT_VALUES"},
            {16,"REBOOT"},
            {17,"SETUP_UNIT_CAL_FLASH"},
            {18,"RESTORE_UNIT_CAL_DEFAULTS"},
            {19,"UPDATED_EEPROM"},
            {20,"UNPROTECTED_EEPROM"},
            {21,"PROTECT_EEPROM"}
        };

        /// <summary>
        /// System state labels for instance 288, with contiguous keys 0 to 22. Some labels keep a
        /// trailing space or spelling as written, and EnumValueByString needs the exact text.
        /// </summary>
        static Dictionary<int, string> enum_288 = new Dictionary<int, string>
        {
            {0,"Init State Machine"},
            {1,"Init Parameters"},
            {2,"Power on Delay"},
            {3,"Configuration Check"},
            {4,"Reset"},
            {5,"Force Open Contactor"},
            {6,"Force Close Contactor"},
            {7,"Auto Load Open"},
            {8,"Auto Load Close"},
            {9,"Auto kVAR Close"},
            {10,"Auto kVAR Open"},
            {11,"External Open"},
            {12,"External Close"},
            {13,"No Contactor"},
            {14,"Contactor Closed Inhibited"},
            {15,"Calibrate offsets"},
            {16,"Calibrate Magnitude"},
            {17,"No Communication"},
            {18,"Communication configuration"},
            {19,"PCB Calibration Check "},
            {20,"Unit Calibratiion Check"},
            {21,"Pre-Calibration Check"},
            {22,"Debug Close State"}
        };


        /// <summary>
        /// Contactor status labels for instance 289, with contiguous keys 0 to 15, so index and
        /// value are equal.
        /// </summary>
        static Dictionary<int, string> enum_289 = new Dictionary<int, string>
        {
            {0,"Init State at Startup"},
            {1,"Force Close Condition"},
            {2,"Force Open Condition"},
            {3,"Auto Load Open Condtion"},
            {4,"Auto kVAR Open Condition"},
            {5,"External Open Condition"},
            {6,"No Contactor Condition"},
            {7,"Contactor Open"},
            {8,"Contactor Param Inhibit"},
            {9,"Contactor Power On Inhibit"},
            {10,"Contactor Calibrate Inhibit"},
            {11,"Contactor Min Reclose"},
            {12,"Contactor Close Delay"},
            {13,"Contactor Auto Reclose Delay"},
            {14,"Contactor Auto Reclose Limit"},
            {15,"Contactor Config Inhibit"}
        };


        /// <summary>
        /// Two inputs packed as bits: value 1 means input 1 is hot, value 2 means input 2 is hot,
        /// and value 3 means both. Values of 4 and above format as Unknown (n).
        /// </summary>
        static Dictionary<int, string> enum_290 = new Dictionary<int, string>
        {
            {0,"In1 OK / In2 OK"},
            {1,"In1 Hot / In2 OK"},
            {2,"In1 OK / In2 Hot"},
            {3,"In1 Hot / In2 Hot"}
        };

        /// <summary>
        /// Labels for instance 291. Only 0 and 1 have labels.
        /// </summary>
        static Dictionary<int, string> enum_291 = new Dictionary<int, string>
        {
            {0,"Not Sim Mode"},
            {1,"Data Sim Mode"}
        };

        /// <summary>
        /// Holds the same modes as enum_187 shifted up by one, with 0 as Error. So raw 2 reads ABC
        /// here but AC in enum_187.
        /// </summary>
        static Dictionary<int, string> enum_292 = new Dictionary<int, string>
        {
            {0,"Error"},
            {1,"Auto"},
            {2,"ABC"},
            {3,"AC"}
        };

        /// <summary>
        /// Labels for the wireless status in instance 293, with keys 0 to 5.
        /// </summary>
        static Dictionary<int, string> enum_293 = new Dictionary<int, string>
        {
            {0,"Idle"},
            {1,"Advertising"},
            {2,"Connected"},
            {3,"Not Responding"},
            {4,"Radio Disabled"},
            {5, "Firmware Mismatch"}
        };

        /// <summary>
        /// Has the same labels as enum_295 but is a separate object. The labels are unique, so
        /// EnumValueByString finds exactly one key.
        /// </summary>
        static Dictionary<int, string> enum_294 = new Dictionary<int, string>
        {
            {0,"NoErr"},
            {1,"NotDtctd"},
            {2,"NotSup"},
            {3,"NotAnsw"},
            {4,"Rst"},
            {5,"ShtDwn"},
            {6,"UnErr"}
        };

        /// <summary>
        /// Labels for instance 295. It matches enum_294 entry for entry.
        /// </summary>
        static Dictionary<int, string> enum_295 = new Dictionary<int, string>
        {
            {0,"NoErr"},
            {1,"NotDtctd"},
            {2,"NotSup"},
            {3,"NotAnsw"},
            {4,"Rst"},
            {5,"ShtDwn"},
            {6,"UnErr"}
        };

        /// <summary>
        /// Labels for instance 296. Only 0 and 1 have labels.
        /// </summary>
        static Dictionary<int, string> enum_296 = new Dictionary<int, string>
        {
            {0,"Not Calibrated"},
            {1,"PCB Calibrated"}
        };

        /// <summary>
        /// Labels for instance 312, with keys 0 to 3.
        /// </summary>
        static Dictionary<int, string> enum_312 = new Dictionary<int, string>
        {
            {0,"Initializing"},
            {1,"Reading and Storing"},
            {2,"Out of Bounds Error"},
            {3,"EEPROM is Busy"}
        };

        /// <summary>
        /// Command codes for ParamCmd, with sparse keys up to 300. The row's range of 0 to 300
        /// admits values that have no label, and those format as Unknown (n). Index and value
        /// differ; for example, index 2 is value 9 (Save). The row's default of 1 formats as Idle.
        /// </summary>
        static Dictionary<int, string> enum_1 = new Dictionary<int, string>
        {
            {0,"NoCmd"},
            {1,"Idle"},
            {9,"Save"},
            {21,"SetBasicAccess"},
            {25,"SetTechAccess"},
            {30,"SetFctryAccess"},
            {42,"Reboot"},
            {150,"Load"},
            {200,"LoadNonCalDef"},
            {255,"FctryDef"},
            {300,"LoadUnitCalDef"}
        };

        /// <summary>
        /// Labels for instance 2. The row's default of 0 formats as NoTrig.
        /// </summary>
        static Dictionary<int, string> enum_2 = new Dictionary<int, string>
        {
            {0,"NoTrig"},
            {1,"Trig"}
        };

        /// <summary>
        /// Labels for instance 3. The row's default of 0 formats as NoRst.
        /// </summary>
        static Dictionary<int, string> enum_3 = new Dictionary<int, string>
        {
            {0,"NoRst"},
            {1,"Rst"}
        };

        /// <summary>
        /// Labels for instance 7. The row's default of 0 formats as A / 10.
        /// </summary>
        static Dictionary<int, string> enum_7 = new Dictionary<int, string>
        {
            {0,"A / 10"},
            {1,"PerUnit"}
        };

        /// <summary>
        /// ControlMode choices for instance 8. The row's default of 2 formats as AutoLoad.
        /// </summary>
        static Dictionary<int, string> enum_8 = new Dictionary<int, string>
        {
            {0,"ForceOpen"},
            {1,"ForceClose"},
            {2,"AutoLoad"},
            {3,"AutoPF"},
            {4,"ExtInput"},
            {5,"NoCnt"},
            {6,"Debug ForceClose"}
        };

        /// <summary>
        /// Labels for instance 9. The row's default of 0 formats as Disable.
        /// </summary>
        static Dictionary<int, string> enum_9 = new Dictionary<int, string>
        {
            {0,"Disable"},
            {1,"Enable"}
        };

        /// <summary>
        /// Parity choices for instance 37. The row's default of 2 formats as Even.
        /// </summary>
        static Dictionary<int, string> enum_37 = new Dictionary<int, string>
        {
            {0,"None"},
            {1,"Odd"},
            {2,"Even"}
        };

        /// <summary>
        /// Labels for instance 38, with keys 0 to 2.
        /// </summary>
        static Dictionary<int, string> enum_38 = new Dictionary<int, string>
        {
            {0,"running"},
            {1,"save"},
            {2,"save complete"}
        };

        /// <summary>
        /// Labels for instance 39. The row's default of 0 formats as NoCmd.
        /// </summary>
        static Dictionary<int, string> enum_39 = new Dictionary<int, string>
        {
            {0,"NoCmd"},
            {1,"BootB"},
            {2,"BootA"}
        };

        /// <summary>
        /// Identical to enum_41, which serves the second relay input, but kept as its own
        /// dictionary.
        /// </summary>
        static Dictionary<int, string> enum_40 = new Dictionary<int, string>
        {
            {0,"Disable"},
            {1,"TuneRctrTempSw"},
            {2,"LineRctrTempSw"},
            {3,"ResetIn"},
            {4,"ExtCmdIn"}
        };

        /// <summary>
        /// Labels for instance 41, with keys 0 to 4.
        /// </summary>
        static Dictionary<int, string> enum_41 = new Dictionary<int, string>
        {
            {0,"Disable"},
            {1,"TuneRctrTempSw"},
            {2,"LineRctrTempSw"},
            {3,"ResetIn"},
            {4,"ExtCmdIn"}
        };

        /// <summary>
        /// Labels for instance 74. The row's default of 1 formats as Forward.
        /// </summary>
        static Dictionary<int, string> enum_74 = new Dictionary<int, string>
        {
            {0,"Undef"},
            {1,"Forward"},
            {2,"Reverse"}
        };

        /// <summary>
        /// Labels for instance 78. The same labels appear in separate tables for instances 9, 119,
        /// 158 and 184.
        /// </summary>
        static Dictionary<int, string> enum_78 = new Dictionary<int, string>
        {
            {0,"Disable"},
            {1,"Enable"}
        };

        /// <summary>
        /// Labels for instance 119. The row's default of 0 formats as Disable.
        /// </summary>
        static Dictionary<int, string> enum_119 = new Dictionary<int, string>
        {
            {0,"Disable"},
            {1,"Enable"}
        };

        /// <summary>
        /// Labels for instance 158. The row's default of 1 formats as Enable.
        /// </summary>
        static Dictionary<int, string> enum_158 = new Dictionary<int, string>
        {
            {0,"Disable"},
            {1,"Enable"}
        };

        /// <summary>
        /// Labels for instance 176. The row's default of 0 formats as Low.
        /// </summary>
        static Dictionary<int, string> enum_176 = new Dictionary<int, string>
        {
            {0,"Low"},
            {1,"High"}
        };

        /// <summary>
        /// Labels for instance 178. The row's default of 0 formats as Not Active.
        /// </summary>
        static Dictionary<int, string> enum_178 = new Dictionary<int, string>
        {
            {0,"Not Active"},
            {1,"Active"}
        };

        /// <summary>
        /// Labels for instance 179. That row's range reaches 255, but only 0 to 2 have labels;
        /// values 3 to 255 format as Unknown (n).
        /// </summary>
        static Dictionary<int, string> enum_179 = new Dictionary<int, string>
        {
            {0,"Run"},
            {1,"Delete Bonding Info"},
            {2,"Disconnect"}
        };

        /// <summary>
        /// The keys are 0, 3 and 5, so index 1 maps to value 3, and raw 1 formats as Unknown (1).
        /// </summary>
        static Dictionary<int, string> enum_180 = new Dictionary<int, string>
        {
            {0,"NoCmd"},
            {3,"Rst"},
            {5,"ShtDwn"}
        };

        /// <summary>
        /// Labels for instance 183. The row's default of 0 formats as Delta.
        /// </summary>
        static Dictionary<int, string> enum_183 = new Dictionary<int, string>
        {
            {0,"Delta"},
            {1,"Wye"}
        };

        /// <summary>
        /// Labels for instance 184. The row's default of 0 formats as Disable.
        /// </summary>
        static Dictionary<int, string> enum_184 = new Dictionary<int, string>
        {
            {0,"Disable"},
            {1,"Enable"}
        };

        /// <summary>
        /// Labels for instance 187. The row's default of 1 formats as ABC.
        /// </summary>
        static Dictionary<int, string> enum_187 = new Dictionary<int, string>
        {
            {0,"Auto"},
            {1,"ABC"},
            {2,"AC"}
        };
        #endregion

        #region masterParamList
        /// <summary>
        /// Every parameter record, keyed by instance number. Static fields initialize in text
        /// order, so this runs after the enum_N fields; moved above them, it would store null
        /// choice tables. Entries are added one at a time, so a repeated key throws during type
        /// initialization and every member then fails. Keys 206 to 328 come first, then 1 to 205.
        /// The readings from 206 on are read-only with no default or range, while settings 1 to 205
        /// carry both.
        /// </summary>
        static Dictionary<int, TciParamListEntry_t> masterParamList = new Dictionary<int, TciParamListEntry_t>
        {
            {206, new TciParamListEntry_t(206,10,TciParamGroup.Status,true,false,TciAccessLevel.User,"UserState","User State","",(float)1.0,TciDisplayType.Enum,enum_206,false,0,false,0,0,false)},
            {207, new TciParamListEntry_t(207,12,TciParamGroup.Device,true,false,TciAccessLevel.User,"DSPFwVer","Digital Signal Processor DSP firmware version","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {208, new TciParamListEntry_t(208,13,TciParamGroup.ReadOnly,true,false,TciAccessLevel.User,"DSPModelNum","Digital Signal Processor DSP model number","",(float)1.0,TciDisplayType.Enum,enum_208,false,0,false,0,0,false)},
            {209, new TciParamListEntry_t(209,14,TciParamGroup.Device,true,false,TciAccessLevel.User,"FBFirmwareVer","Fieldbus communications processor firmware version","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {210, new TciParamListEntry_t(210,15,TciParamGroup.ReadOnly,true,false,TciAccessLevel.User,"FBModelNum","Fieldbus communications processor model number","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {211, new TciParamListEntry_t(211,16,TciParamGroup.Device,true,false,TciAccessLevel.User,"WLFirmwareVer","Wireless communications firmware version","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {212, new TciParamListEntry_t(212,17,TciParamGroup.ReadOnly,true,false,TciAccessLevel.User,"WLModelNum","Wireless communications firmware model number","",(float)1.0,TciDisplayType.Enum,enum_212,false,0,false,0,0,false)},
            {213, new TciParamListEntry_t(213,0,TciParamGroup.Device,false,false,TciAccessLevel.User,"ProdLineNum","Product line identification number","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {214, new TciParamListEntry_t(214,0,TciParamGroup.Device,false,false,TciAccessLevel.User,"ProdTypeNum","Product type identification number","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {215, new TciParamListEntry_t(215,20,TciParamGroup.Device,true,false,TciAccessLevel.User,"GridVoltage","Configured utility grid voltage","Volts",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {216, new TciParamListEntry_t(216,21,TciParamGroup.Device,true,false,TciAccessLevel.User,"GridFrequency","Utility grid frequency","Hz",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {217, new TciParamListEntry_t(217,22,TciParamGroup.Device,true,false,TciAccessLevel.User,"GridRotation","Utility grid phase rotation ","",(float)1.0,TciDisplayType.Enum,enum_217,false,0,false,0,0,false)},
            {218, new TciParamListEntry_t(218,23,TciParamGroup.Device,true,false,TciAccessLevel.User,"GridSyncLocked","Utility grid synchronization locked ","",(float)1.0,TciDisplayType.Enum,enum_218,false,0,false,0,0,false)},
            {219, new TciParamListEntry_t(219,30,TciParamGroup.Voltage,true,false,TciAccessLevel.User,"VLineABRMS","Line voltage phase AB RMS","Volts",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {220, new TciParamListEntry_t(220,31,TciParamGroup.Voltage,true,false,TciAccessLevel.User,"VLineBCRMS","Line voltage phase BC RMS ","Volts",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {221, new TciParamListEntry_t(221,32,TciParamGroup.Voltage,true,false,TciAccessLevel.User,"VLineCARMS","Line voltage phase CA RMS ","Volts",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {222, new TciParamListEntry_t(222,33,TciParamGroup.THVD,true,false,TciAccessLevel.User,"VLineABTHD","Line voltage phase AB THD ","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {223, new TciParamListEntry_t(223,34,TciParamGroup.THVD,true,false,TciAccessLevel.User,"VLineBCTHD","Line voltage phase BC THD ","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {224, new TciParamListEntry_t(224,35,TciParamGroup.THVD,true,false,TciAccessLevel.User,"VLineCATHD","Line voltage phase CA THD","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {225, new TciParamListEntry_t(225,36,TciParamGroup.Current,true,false,TciAccessLevel.User,"ILineARMS","Line current phase A RMS ","Amps",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {226, new TciParamListEntry_t(226,37,TciParamGroup.Current,true,false,TciAccessLevel.User,"ILineBRMS","Line current phase B RMS ","Amps",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {227, new TciParamListEntry_t(227,38,TciParamGroup.Current,true,false,TciAccessLevel.User,"ILIneCRMS","Line current phase C RMS ","Amps",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {228, new TciParamListEntry_t(228,39,TciParamGroup.THID,true,false,TciAccessLevel.User,"ILineATHD","Line current phase A THD","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {229, new TciParamListEntry_t(229,40,TciParamGroup.THID,true,false,TciAccessLevel.User,"ILineBTHD","Line current phase B THD","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {230, new TciParamListEntry_t(230,41,TciParamGroup.THID,true,false,TciAccessLevel.User,"ILineCTHD","Line current phase C THD","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {231, new TciParamListEntry_t(231,42,TciParamGroup.TDD,true,false,TciAccessLevel.User,"ILineATDD","Filter input total Demand Distortion Phase A iTDD ","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {232, new TciParamListEntry_t(232,43,TciParamGroup.TDD,true,false,TciAccessLevel.User,"ILineBTDD","Filter input total Demand Distortion Phase B iTDD","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {233, new TciParamListEntry_t(233,44,TciParamGroup.TDD,true,false,TciAccessLevel.User,"ILineCTDD","Filter input total Demand Distortion Phase C iTDD","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {234, new TciParamListEntry_t(234,50,TciParamGroup.Voltage,true,false,TciAccessLevel.User,"VLoadABRMS","Load voltage phase AB RMS ","Volts",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {235, new TciParamListEntry_t(235,51,TciParamGroup.Voltage,true,false,TciAccessLevel.User,"VLoadBCRMS","Load voltage phase BC RMS ","Volts",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {236, new TciParamListEntry_t(236,52,TciParamGroup.Voltage,true,false,TciAccessLevel.User,"VLoadCARMS","Load voltage phase CA RMS","Volts",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {237, new TciParamListEntry_t(237,53,TciParamGroup.THVD,true,false,TciAccessLevel.User,"VLoadABTHD","Load voltage phase AB THD","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {238, new TciParamListEntry_t(238,54,TciParamGroup.THVD,true,false,TciAccessLevel.User,"VLoadBCTHD","Load voltage phase BC THD","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {239, new TciParamListEntry_t(239,55,TciParamGroup.THVD,true,false,TciAccessLevel.User,"VLoadCATHD","Load voltage phase CA THD","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {240, new TciParamListEntry_t(240,56,TciParamGroup.Current,true,false,TciAccessLevel.User,"ILoadARMS","Load current phase A RMS ","Amps",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {241, new TciParamListEntry_t(241,57,TciParamGroup.Current,true,false,TciAccessLevel.User,"ILoadBRMS","Load current phase B RMS ","Amps",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {242, new TciParamListEntry_t(242,58,TciParamGroup.Current,true,false,TciAccessLevel.User,"ILoadCRMS","Load current phase C RMS","Amps",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {243, new TciParamListEntry_t(243,59,TciParamGroup.THID,true,false,TciAccessLevel.User,"ILoadATHD","Load current phase A THD","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {244, new TciParamListEntry_t(244,60,TciParamGroup.THID,true,false,TciAccessLevel.User,"ILoadBTHD","Load current phase B THD ","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {245, new TciParamListEntry_t(245,61,TciParamGroup.THID,true,false,TciAccessLevel.User,"ILoadCTHD","Load current phase C THD","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {246, new TciParamListEntry_t(246,70,TciParamGroup.Voltage,true,false,TciAccessLevel.User,"VTuneABRMS","Tuned circuit voltage phase AB RMS","Volts",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {247, new TciParamListEntry_t(247,71,TciParamGroup.Voltage,true,false,TciAccessLevel.User,"VTuneBCRMS","Tuned circuit voltage phase BC RMS ","Volts",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {248, new TciParamListEntry_t(248,72,TciParamGroup.Voltage,true,false,TciAccessLevel.User,"VTuneCARMS","Tuned circuit voltage phase CA RMS","Volts",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {249, new TciParamListEntry_t(249,73,TciParamGroup.THVD,true,false,TciAccessLevel.User,"VTuneABTHD","Tuned circuit voltage phase AB THD ","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {250, new TciParamListEntry_t(250,74,TciParamGroup.THVD,true,false,TciAccessLevel.User,"VTuneBCTHD","Tuned circuit voltage phase BC THD ","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {251, new TciParamListEntry_t(251,75,TciParamGroup.THVD,true,false,TciAccessLevel.User,"VTuneCATHD","Tuned circuit voltage phase CA THD ","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {252, new TciParamListEntry_t(252,76,TciParamGroup.Current,true,false,TciAccessLevel.User,"ITuneARMS","Tuned circuit current phase A RMS ","Amps",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {253, new TciParamListEntry_t(253,77,TciParamGroup.Current,true,false,TciAccessLevel.User,"ITuneBRMS","Tuned circuit current phase B RMS","Amps",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {254, new TciParamListEntry_t(254,78,TciParamGroup.Current,true,false,TciAccessLevel.User,"ITuneCRMS","Tuned circuit current phase C RMS","Amps",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {255, new TciParamListEntry_t(255,79,TciParamGroup.THID,true,false,TciAccessLevel.User,"ITuneATHD","Tuned circuit current phase A THD","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {256, new TciParamListEntry_t(256,80,TciParamGroup.THID,true,false,TciAccessLevel.User,"ITuneBTHD","Tuned circuit current phase B THD ","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {257, new TciParamListEntry_t(257,81,TciParamGroup.THID,true,false,TciAccessLevel.User,"ITuneCTHD","Tuned circuit current phase C THD ","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {258, new TciParamListEntry_t(258,100,TciParamGroup.Power,true,false,TciAccessLevel.Tech,"SLine","Line apparent power ","kVA",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,true)},
            {259, new TciParamListEntry_t(259,101,TciParamGroup.Power,true,false,TciAccessLevel.Tech,"PLine","Line real power ","kW",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,true)},
            {260, new TciParamListEntry_t(260,102,TciParamGroup.Power,true,false,TciAccessLevel.Tech,"QLine","Line reactive power ","kVAR",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,true)},
            {261, new TciParamListEntry_t(261,103,TciParamGroup.Power,true,false,TciAccessLevel.Tech,"PFLine","Line power factor","%",(float)0.001,TciDisplayType.Float,null,false,0,false,0,0,true)},
            {262, new TciParamListEntry_t(262,120,TciParamGroup.Power,true,false,TciAccessLevel.User,"SLoad","Load apparent power ","kVA",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,true)},
            {263, new TciParamListEntry_t(263,121,TciParamGroup.Power,true,false,TciAccessLevel.User,"PLoad","Load real power ","kW",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,true)},
            {264, new TciParamListEntry_t(264,122,TciParamGroup.Power,true,false,TciAccessLevel.User,"QLoad","Load reactive power ","kVAR",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,true)},
            {265, new TciParamListEntry_t(265,123,TciParamGroup.Power,true,false,TciAccessLevel.User,"PFLoad","Load power factor","%",(float)0.001,TciDisplayType.Float,null,false,0,false,0,0,true)},
            {266, new TciParamListEntry_t(266,124,TciParamGroup.Power,true,false,TciAccessLevel.Factory,"PLoadAlt","Measured Load real power","kW",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {267, new TciParamListEntry_t(267,0,TciParamGroup.Scalar,false,false,TciAccessLevel.User,"VLoadABRatio","Load output peak voltage to RMS ratio phase AB","%",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {268, new TciParamListEntry_t(268,0,TciParamGroup.Scalar,false,false,TciAccessLevel.User,"VLoadBCRatio","Load output peak voltage to RMS ratio phase BC","%",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {269, new TciParamListEntry_t(269,0,TciParamGroup.Scalar,false,false,TciAccessLevel.User,"VLoadCARatio","Load output peak voltage to RMS ratio phase CA","%",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {270, new TciParamListEntry_t(270,0,TciParamGroup.Fundemental,false,false,TciAccessLevel.User,"FFund","Load output voltage fundemental frequency","Hz",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {271, new TciParamListEntry_t(271,0,TciParamGroup.Fundemental,false,false,TciAccessLevel.User,"FCarrier","Estimated input voltage carrier frequency","Hz",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {272, new TciParamListEntry_t(272,200,TciParamGroup.Status,true,false,TciAccessLevel.User,"CntClosed","Filter tuned circuit contactor closed","",(float)1.0,TciDisplayType.Enum,enum_272,false,0,false,0,0,false)},
            {273, new TciParamListEntry_t(273,0,TciParamGroup.Status,true,false,TciAccessLevel.User,"PowerOn","Filter powered on","",(float)1.0,TciDisplayType.Enum,enum_273,false,0,false,0,0,false)},
            {274, new TciParamListEntry_t(274,202,TciParamGroup.Status,true,false,TciAccessLevel.User,"StatusOK","Filter status OK","",(float)1.0,TciDisplayType.Enum,enum_274,false,0,false,0,0,false)},
            {275, new TciParamListEntry_t(275,203,TciParamGroup.Status,true,false,TciAccessLevel.User,"AtCapacity","Filter at maximum capacity","",(float)1.0,TciDisplayType.Enum,enum_275,false,0,false,0,0,false)},
            {276, new TciParamListEntry_t(276,204,TciParamGroup.Control,true,false,TciAccessLevel.User,"TControl","Filter controls temperature ","degC",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {277, new TciParamListEntry_t(277,0,TciParamGroup.Control,false,false,TciAccessLevel.User,"InitCmpl","Controls start up init and calibration check complete","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {278, new TciParamListEntry_t(278,0,TciParamGroup.Control,false,false,TciAccessLevel.User,"CapWrn","Filter capacitor degredation warning","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {279, new TciParamListEntry_t(279,210,TciParamGroup.Status,true,false,TciAccessLevel.User,"FilterStatusActiveA","Filter status detection active A bit mask","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {280, new TciParamListEntry_t(280,211,TciParamGroup.Status,true,false,TciAccessLevel.User,"FilterStatusActiveB","Filter status detection active B bit mask","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {281, new TciParamListEntry_t(281,212,TciParamGroup.Status,true,false,TciAccessLevel.User,"LineStatusActive","Line status detection active bit mask","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {282, new TciParamListEntry_t(282,213,TciParamGroup.Status,true,false,TciAccessLevel.User,"LoadStatusActive","Filter load status detection bit mask ","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {283, new TciParamListEntry_t(283,220,TciParamGroup.Status,true,false,TciAccessLevel.User,"FilterStatusEnabledA","Filter status A detection enable bit mask","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {284, new TciParamListEntry_t(284,221,TciParamGroup.Status,true,false,TciAccessLevel.User,"FilterStatusEnabledB","Filter status B detection enable bit mask","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {285, new TciParamListEntry_t(285,222,TciParamGroup.Status,true,false,TciAccessLevel.User,"LineStatusEnabled","Line status detection enable bit mask","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {286, new TciParamListEntry_t(286,223,TciParamGroup.Status,true,false,TciAccessLevel.User,"LoadStatusEnabled","Filter load status detection enable bit mask","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {287, new TciParamListEntry_t(287,255,TciParamGroup.Status,true,false,TciAccessLevel.User,"ParamState","Parameter state","",(float)1.0,TciDisplayType.Enum,enum_287,false,0,false,0,0,false)},
            {288, new TciParamListEntry_t(288,256,TciParamGroup.Status,true,false,TciAccessLevel.User,"SysState","System state","",(float)1.0,TciDisplayType.Enum,enum_288,false,0,false,0,0,false)},
            {289, new TciParamListEntry_t(289,257,TciParamGroup.Status,true,false,TciAccessLevel.User,"CntStatus","Contactor command status","",(float)1.0,TciDisplayType.Enum,enum_289,false,0,false,0,0,false)},
            {290, new TciParamListEntry_t(290,320,TciParamGroup.Status,true,false,TciAccessLevel.User,"RelayInputStatus","Digital relay input status","",(float)1.0,TciDisplayType.Enum,enum_290,false,0,false,0,0,false)},
            {291, new TciParamListEntry_t(291,360,TciParamGroup.Control,true,false,TciAccessLevel.User,"DSMode","Data simulation mode active","",(float)1.0,TciDisplayType.Enum,enum_291,false,0,false,0,0,false)},
            {292, new TciParamListEntry_t(292,365,TciParamGroup.Control,true,false,TciAccessLevel.User,"ConfigModeActive","Active feedback sensing configuration mode","",(float)1.0,TciDisplayType.Enum,enum_292,false,0,false,0,0,false)},
            {293, new TciParamListEntry_t(293,380,TciParamGroup.Communication,true,false,TciAccessLevel.User,"WLStatus","Wireless pairing status","",(float)1.0,TciDisplayType.Enum,enum_293,false,0,false,0,0,false)},
            {294, new TciParamListEntry_t(294,381,TciParamGroup.Status,true,false,TciAccessLevel.User,"FBStatusA","Field Bus communication status A Register","",(float)1.0,TciDisplayType.Enum,enum_294,false,0,false,0,0,false)},
            {295, new TciParamListEntry_t(295,382,TciParamGroup.Status,true,false,TciAccessLevel.User,"FBStatusB","Field Bus communication status B Register","",(float)1.0,TciDisplayType.Enum,enum_295,false,0,false,0,0,false)},
            {296, new TciParamListEntry_t(296,400,TciParamGroup.Status,true,false,TciAccessLevel.Tech,"PCBCalStatus","Factory PCB calibration status ","",(float)1.0,TciDisplayType.Enum,enum_296,false,0,false,0,0,false)},
            {297, new TciParamListEntry_t(297,401,TciParamGroup.Control,true,false,TciAccessLevel.Tech,"PCBCalTimer","Factory PCB calibration timer value","ms",(float)10.0,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {298, new TciParamListEntry_t(298,402,TciParamGroup.Communication,true,false,TciAccessLevel.Tech,"IntHeartbeat","System interrupt heartbeat counter","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {299, new TciParamListEntry_t(299,403,TciParamGroup.Communication,true,false,TciAccessLevel.Tech,"BGHeartbeat","System background heartbeat counter ","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {300, new TciParamListEntry_t(300,404,TciParamGroup.Status,true,false,TciAccessLevel.Tech,"UnitCalStatus","Unit calibration completed status","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {301, new TciParamListEntry_t(301,450,TciParamGroup.Control,true,false,TciAccessLevel.Factory,"CtrlCycMin","Controls processor minimum cycle time usage","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {302, new TciParamListEntry_t(302,451,TciParamGroup.Control,true,false,TciAccessLevel.Factory,"CtrlCycMax","Processor Max Cycle Usage","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {303, new TciParamListEntry_t(303,452,TciParamGroup.Control,true,false,TciAccessLevel.Factory,"CtrlCycAvg","Processor Avg Cycle Usage","%",(float)0.1,TciDisplayType.Float,null,false,0,false,0,0,false)},
            {304, new TciParamListEntry_t(304,453,TciParamGroup.Tech,true,false,TciAccessLevel.Factory,"DiagVal0","Diagnostic peek value 0 ","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {305, new TciParamListEntry_t(305,454,TciParamGroup.Tech,true,false,TciAccessLevel.Factory,"DiagVal1","Diagnostic peek value 1 ","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {306, new TciParamListEntry_t(306,455,TciParamGroup.Tech,true,false,TciAccessLevel.Factory,"DiagVal2","Diagnostic peek value 2 ","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {307, new TciParamListEntry_t(307,456,TciParamGroup.Tech,true,false,TciAccessLevel.Factory,"DiagVal3","Diagnostic peek value 3 ","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {308, new TciParamListEntry_t(308,460,TciParamGroup.Power,true,false,TciAccessLevel.User,"ITuneNoLoad","Unit rated capacitance no load cap current","Farads",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {309, new TciParamListEntry_t(309,461,TciParamGroup.Power,true,false,TciAccessLevel.Tech,"KVAREffective","Effective kVAR after applying kVAR factor","kVAR",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,true)},
            {310, new TciParamListEntry_t(310,462,TciParamGroup.Power,true,false,TciAccessLevel.Tech,"KVARSlope","Slope factor applied to nameplate kVAR for kVAR contactor control.","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,true)},
            {311, new TciParamListEntry_t(311,463,TciParamGroup.Power,true,false,TciAccessLevel.Tech,"KVARIntercept","Intercept factor applied to nameplate kVAR for kVAR contactor control.","kVAR",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {312, new TciParamListEntry_t(312,464,TciParamGroup.Status,true,false,TciAccessLevel.User,"HistoryLogStatus","History Log Status Value","",(float)1.0,TciDisplayType.Enum,enum_312,false,0,false,0,0,false)},
            {313, new TciParamListEntry_t(313,0,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb1","Diagnostic Feedback Parameter 1","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {314, new TciParamListEntry_t(314,0,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb2","Diagnostic Feedback Parameter 2","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {315, new TciParamListEntry_t(315,0,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb3","Diagnostic Feedback Parameter 3","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {316, new TciParamListEntry_t(316,0,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb4","Diagnostic Feedback Parameter 4","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {317, new TciParamListEntry_t(317,484,TciParamGroup.Deprecated,true,false,TciAccessLevel.User,"DiagFb5","Diagnostic Feedback Parameter 5","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {318, new TciParamListEntry_t(318,485,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb6","Diagnostic Feedback Parameter 6","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {319, new TciParamListEntry_t(319,486,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb7","Diagnostic Feedback Parameter 7","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {320, new TciParamListEntry_t(320,0,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb9","Diagnostic Feedback Parameter 9","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {321, new TciParamListEntry_t(321,0,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb10","Diagnostic Feedback Parameter 10","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {322, new TciParamListEntry_t(322,0,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb11","Diagnostic Feedback Parameter 11","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {323, new TciParamListEntry_t(323,0,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb12","Diagnostic Feedback Parameter 12","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {324, new TciParamListEntry_t(324,0,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb13","Diagnostic Feedback Parameter 13","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {325, new TciParamListEntry_t(325,0,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb14","Diagnostic Feedback Parameter 14","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {326, new TciParamListEntry_t(326,0,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb15","Diagnostic Feedback Parameter 15","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {327, new TciParamListEntry_t(327,0,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb16","Diagnostic Feedback Parameter 16","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {328, new TciParamListEntry_t(328,0,TciParamGroup.Deprecated,false,false,TciAccessLevel.User,"DiagFb8","Diagnostic Feedback Parameter 8","",(float)1.0,TciDisplayType.Int,null,false,0,false,0,0,false)},
            {1, new TciParamListEntry_t(1,500,TciParamGroup.Control,true,true,TciAccessLevel.User,"ParamCmd","Parameter save/load command","",(float)1.0,TciDisplayType.Enum,enum_1,true,1,true,0,300,false)},
            {2, new TciParamListEntry_t(2,501,TciParamGroup.Control,true,true,TciAccessLevel.User,"WaveformTrigCmd","Waveform capture trigger command","",(float)1.0,TciDisplayType.Enum,enum_2,true,0,true,0,1,false)},
            {3, new TciParamListEntry_t(3,502,TciParamGroup.Control,true,true,TciAccessLevel.User,"ResetCmd","Contactor reset command","",(float)1.0,TciDisplayType.Enum,enum_3,true,0,true,0,1,false)},
            {4, new TciParamListEntry_t(4,503,TciParamGroup.Communication,true,true,TciAccessLevel.User,"ParamKeyA","Parameter access key value A ","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {5, new TciParamListEntry_t(5,504,TciParamGroup.Communication,true,true,TciAccessLevel.User,"ParamKeyB","Parameter access key value B ","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {6, new TciParamListEntry_t(6,505,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"CTRatio","Current Transformer CT ratio primary Amps relative to five Amp secondary ","Amps",(float)1.0,TciDisplayType.Int,null,true,50,true,5,10000,false)},
            {7, new TciParamListEntry_t(7,506,TciParamGroup.Device,true,true,TciAccessLevel.Tech,"WaveformFormat","Waveform data format ","",(float)1.0,TciDisplayType.Enum,enum_7,true,0,true,0,1,false)},
            {8, new TciParamListEntry_t(8,510,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"ControlMode","Contactor control mode","",(float)1.0,TciDisplayType.Enum,enum_8,true,2,true,0,5,false)},
            {9, new TciParamListEntry_t(9,511,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"AutoCloseEn","Enable contactor auto reclose","",(float)1.0,TciDisplayType.Enum,enum_9,true,0,true,0,1,false)},
            {10, new TciParamListEntry_t(10,520,TciParamGroup.Device,true,true,TciAccessLevel.Tech,"RatedCurrent","Unit rated current","Amps",(float)0.1,TciDisplayType.Float,null,true,1000,true,30,15000,false)},
            {11, new TciParamListEntry_t(11,521,TciParamGroup.Device,true,true,TciAccessLevel.Tech,"RatedVoltage","Unit rated voltage","Volts",(float)0.1,TciDisplayType.Float,null,true,4800,true,1200,6900,false)},
            {12, new TciParamListEntry_t(12,522,TciParamGroup.Device,true,true,TciAccessLevel.Tech,"RatedFreq","Unit rated utility grid frequency","Hz",(float)1.0,TciDisplayType.Int,null,true,60,true,50,60,false)},
            {13, new TciParamListEntry_t(13,524,TciParamGroup.Tech,true,true,TciAccessLevel.Tech,"TestVoltage","Unit test voltage ","Volts",(float)0.1,TciDisplayType.Float,null,true,0,true,0,6900,false)},
            {14, new TciParamListEntry_t(14,525,TciParamGroup.Tech,true,true,TciAccessLevel.Tech,"TestFreq","Unit test frequency ","Hz",(float)1.0,TciDisplayType.Int,null,true,0,true,0,60,false)},
            {15, new TciParamListEntry_t(15,540,TciParamGroup.Status,true,true,TciAccessLevel.Tech,"FilterStatusRelayAEn","Filter status A relay action enable bit mask ","",(float)1.0,TciDisplayType.Int,null,true,9,true,0,65535,false)},
            {16, new TciParamListEntry_t(16,541,TciParamGroup.Status,true,true,TciAccessLevel.Tech,"FilterStatusRelayBEn","Filter status B relay action enable bit mask ","",(float)1.0,TciDisplayType.Int,null,true,49151,true,0,65535,false)},
            {17, new TciParamListEntry_t(17,542,TciParamGroup.Status,true,true,TciAccessLevel.Tech,"LineStatusRelayEn","Line status relay action enable bit mask ","",(float)1.0,TciDisplayType.Int,null,true,71,true,0,65535,false)},
            {18, new TciParamListEntry_t(18,543,TciParamGroup.Status,true,true,TciAccessLevel.Tech,"LoadStatusRelayEn","Filter load status relay action enable bit mask","",(float)1.0,TciDisplayType.Int,null,true,63,true,0,65535,false)},
            {19, new TciParamListEntry_t(19,550,TciParamGroup.Status,true,true,TciAccessLevel.Tech,"FilterStatusCntAEn","Filter status A tune contactor action enable bit mask","",(float)1.0,TciDisplayType.Int,null,true,1,true,0,65535,false)},
            {20, new TciParamListEntry_t(20,551,TciParamGroup.Status,true,true,TciAccessLevel.Tech,"FilterStatusCntBEn","Filter status B tune contactor action enable bit mask","",(float)1.0,TciDisplayType.Int,null,true,36863,true,0,65535,false)},
            {21, new TciParamListEntry_t(21,552,TciParamGroup.Status,true,true,TciAccessLevel.Tech,"LineStatusCntEn","Line status tune contactor action enable bit mask","",(float)1.0,TciDisplayType.Int,null,true,64,true,0,65535,false)},
            {22, new TciParamListEntry_t(22,553,TciParamGroup.Status,true,true,TciAccessLevel.Tech,"LoadStatusCntEn","Filter load status tune contactor action enable bit mask ","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {23, new TciParamListEntry_t(23,570,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"CntCloseLoadThrsh","Contactor close threshold in load control mode","% rated current",(float)1.0,TciDisplayType.Int,null,true,30,true,10,100,false)},
            {24, new TciParamListEntry_t(24,571,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"CntCloseLoadHys","Contactor close/open hysteresis in load control mode","% rated current ",(float)1.0,TciDisplayType.Int,null,true,5,true,2,50,false)},
            {25, new TciParamListEntry_t(25,572,TciParamGroup.Power,true,true,TciAccessLevel.Tech,"CntCloseKVARThrsh","Contactor close threshold for kVAR control mode","kVAR",(float)1.0,TciDisplayType.Int,null,true,50,true,-1000,1000,true)},
            {26, new TciParamListEntry_t(26,573,TciParamGroup.Power,true,true,TciAccessLevel.Tech,"CntCloseKVARHys","Contactor close/open hysteresis in kVAR control mode","%",(float)1.0,TciDisplayType.Int,null,true,10,true,5,100,false)},
            {27, new TciParamListEntry_t(27,574,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"CntCloseDelay","Contactor close delay time","sec",(float)1.0,TciDisplayType.Int,null,true,5,true,1,3600,false)},
            {28, new TciParamListEntry_t(28,575,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"CntOpenDelay","Contactor open delay time","sec",(float)1.0,TciDisplayType.Int,null,true,5,true,1,3600,false)},
            {29, new TciParamListEntry_t(29,576,TciParamGroup.Power,true,true,TciAccessLevel.Tech,"TuneKVAR1","Tune circuit 1 ","kVAR",(float)1.0,TciDisplayType.Int,null,true,5,true,0,500,false)},
            {30, new TciParamListEntry_t(30,577,TciParamGroup.Power,true,true,TciAccessLevel.Tech,"TuneKVAR2","Tune circuit 2 ","kVAR",(float)1.0,TciDisplayType.Int,null,true,5,true,0,500,false)},
            {31, new TciParamListEntry_t(31,580,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"CntAutoReCloseDelay","Contactor auto re-close delay time ","sec",(float)1.0,TciDisplayType.Int,null,true,300,true,120,65535,false)},
            {32, new TciParamListEntry_t(32,581,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"PowerOnDelay","System power on start delay time ","sec",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {33, new TciParamListEntry_t(33,582,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"CntAutoReCloseNum","Contactor auto re-close max number attempts allowed","",(float)1.0,TciDisplayType.Int,null,true,5,true,1,15,false)},
            {34, new TciParamListEntry_t(34,583,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"CntAutoReCloseTime","Contactor auto re-close max attempt time span","sec",(float)1.0,TciDisplayType.Int,null,true,1800,true,300,65535,false)},
            {35, new TciParamListEntry_t(35,600,TciParamGroup.Communication,true,true,TciAccessLevel.Tech,"ModbusDeviceID","ModbusRTU device server address ","",(float)1.0,TciDisplayType.Int,null,true,10,true,1,247,false)},
            {36, new TciParamListEntry_t(36,601,TciParamGroup.Communication,true,true,TciAccessLevel.Tech,"ModbusBaud","ModbusRTU device baud rate ","bits per second",(float)1.0,TciDisplayType.Int,null,true,11520,true,0,11520,false)},
            {37, new TciParamListEntry_t(37,602,TciParamGroup.Communication,true,true,TciAccessLevel.Tech,"ModbusParity","ModbusRTU device parity","",(float)1.0,TciDisplayType.Enum,enum_37,true,2,true,0,2,false)},
            {38, new TciParamListEntry_t(38,603,TciParamGroup.Communication,true,true,TciAccessLevel.Factory,"ModbusSaveFlag","MNodbusRTU save new settings ","",(float)1.0,TciDisplayType.Enum,enum_38,true,0,true,0,2,false)},
            {39, new TciParamListEntry_t(39,604,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"BootCmd","Bootloader command ","",(float)1.0,TciDisplayType.Enum,enum_39,true,0,true,0,2,false)},
            {40, new TciParamListEntry_t(40,610,TciParamGroup.Device,true,true,TciAccessLevel.Tech,"Relay1Config","Relay input 1 configuration","",(float)1.0,TciDisplayType.Enum,enum_40,true,0,true,0,4,false)},
            {41, new TciParamListEntry_t(41,611,TciParamGroup.Device,true,true,TciAccessLevel.Tech,"Relay2Config","Relay input 2 configuration","",(float)1.0,TciDisplayType.Enum,enum_41,true,0,true,0,4,false)},
            {42, new TciParamListEntry_t(42,0,TciParamGroup.Device,false,true,TciAccessLevel.Tech,"RelayInDelay","Relay input/reactor thermal switch delay time","sec",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {43, new TciParamListEntry_t(43,620,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"VLineOVOnset","Overvoltage onset threshold ","% rated voltage",(float)1.0,TciDisplayType.Int,null,true,130,true,100,150,false)},
            {44, new TciParamListEntry_t(44,621,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"VLineOVClear","Overvoltage clear threshold","% rated voltage",(float)1.0,TciDisplayType.Int,null,true,125,true,90,140,false)},
            {45, new TciParamListEntry_t(45,622,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"VLineOVDelay","Overvoltage delay time","sec",(float)1.0,TciDisplayType.Int,null,true,20,true,1,3600,false)},
            {46, new TciParamListEntry_t(46,623,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"VLineUVOnset","Undervoltage phase loss onset threshold","% rated voltage",(float)1.0,TciDisplayType.Int,null,true,75,true,50,90,false)},
            {47, new TciParamListEntry_t(47,624,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"VLineUVClear","Undervoltage phase loss clear threshold","% rated voltage",(float)1.0,TciDisplayType.Int,null,true,80,true,60,100,false)},
            {48, new TciParamListEntry_t(48,625,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"VLineUVDelay","Undervoltage phase loss delay time ","sec",(float)1.0,TciDisplayType.Int,null,true,20,true,1,3600,false)},
            {49, new TciParamListEntry_t(49,626,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ILineOCOnset","Overcurrent onset threshold","% rated current ",(float)1.0,TciDisplayType.Int,null,true,155,true,100,200,false)},
            {50, new TciParamListEntry_t(50,627,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ILineOCClear","Overcurrent clear threshold ","% rated current ",(float)1.0,TciDisplayType.Int,null,true,150,true,90,190,false)},
            {51, new TciParamListEntry_t(51,628,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ILineOCDelay","Overcurrent delay time ","sec",(float)1.0,TciDisplayType.Int,null,true,300,true,1,3600,false)},
            {52, new TciParamListEntry_t(52,640,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ILoadBalanceOnset","Load current balance onset threshold ","% rated current ",(float)1.0,TciDisplayType.Int,null,true,65,true,10,90,false)},
            {53, new TciParamListEntry_t(53,641,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ILoadBalanceClear","Load current balance clear threshold","% rated current ",(float)1.0,TciDisplayType.Int,null,true,70,true,10,90,false)},
            {54, new TciParamListEntry_t(54,642,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ILoadBalanceDelay","Load current balance delay time","sec",(float)1.0,TciDisplayType.Int,null,true,20,true,1,3600,false)},
            {55, new TciParamListEntry_t(55,643,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ILoadBalanceMin","Load current balance minimum detect current","% rated current ",(float)1.0,TciDisplayType.Int,null,true,50,true,10,100,false)},
            {56, new TciParamListEntry_t(56,660,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ITuneOCOnset","Tune overcurrent onset threshold ","% rated current ",(float)1.0,TciDisplayType.Int,null,true,155,true,100,200,false)},
            {57, new TciParamListEntry_t(57,661,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ITuneOCClear","Tune overcurrent clear threshold ","% rated current ",(float)1.0,TciDisplayType.Int,null,true,150,true,90,190,false)},
            {58, new TciParamListEntry_t(58,662,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ITuneOCDelay","Tune overcurrent delay time","sec",(float)1.0,TciDisplayType.Int,null,true,20,true,1,3600,false)},
            {59, new TciParamListEntry_t(59,663,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ITuneUCOnset","Tune circuit fundamental undercurrent onset threshold ","% rated current ",(float)1.0,TciDisplayType.Int,null,true,55,true,10,100,false)},
            {60, new TciParamListEntry_t(60,664,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ITuneUCClear","Tune circuit fundamental undercurrent clear threshold","% rated current ",(float)1.0,TciDisplayType.Int,null,true,60,true,15,100,false)},
            {61, new TciParamListEntry_t(61,665,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ITuneUCDleay","Tune circuit fundamental undercurrent delay time","sec",(float)1.0,TciDisplayType.Int,null,true,20,true,1,3600,false)},
            {62, new TciParamListEntry_t(62,666,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ITuneBalanceOnset","Tune circuit current balance onset threshold ","% rated current ",(float)1.0,TciDisplayType.Int,null,true,65,true,10,90,false)},
            {63, new TciParamListEntry_t(63,667,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ITuneBalanceClear","Tune circuit current balance clear threshold ","% rated current ",(float)1.0,TciDisplayType.Int,null,true,70,true,10,90,false)},
            {64, new TciParamListEntry_t(64,668,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"ITuneBalanceDelay","Tune circuit current balance delay time ","sec",(float)1.0,TciDisplayType.Int,null,true,20,true,1,3600,false)},
            {65, new TciParamListEntry_t(65,680,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"TCtrlOTOnset","Controls overtemperature onset threshold ","degC",(float)0.1,TciDisplayType.Float,null,true,750,true,100,850,false)},
            {66, new TciParamListEntry_t(66,681,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"TCtrlOTClear","Controls overtemperature clear threshold  ","degC",(float)0.1,TciDisplayType.Float,null,true,700,true,50,800,false)},
            {67, new TciParamListEntry_t(67,682,TciParamGroup.OnsetDelay,true,true,TciAccessLevel.Tech,"TCtrlOTDelay","Controls overtemperature delay time ","sec",(float)1.0,TciDisplayType.Int,null,true,20,true,1,3600,false)},
            {68, new TciParamListEntry_t(68,0,TciParamGroup.OnsetDelay,false,true,TciAccessLevel.Tech,"TCtrlUTOnset","Controls under temperature onset threshold ","degC",(float)0.1,TciDisplayType.Float,null,true,0,true,-32768,32767,false)},
            {69, new TciParamListEntry_t(69,0,TciParamGroup.OnsetDelay,false,true,TciAccessLevel.Tech,"TCtrlUTClear","Controls under temperature clear threshold","degC",(float)0.1,TciDisplayType.Float,null,true,0,true,-32768,32767,false)},
            {70, new TciParamListEntry_t(70,0,TciParamGroup.OnsetDelay,false,true,TciAccessLevel.Tech,"TCtrlUTDelay","Controls under temperature delay time","degC",(float)0.1,TciDisplayType.Float,null,true,0,true,-32768,32767,false)},
            {71, new TciParamListEntry_t(71,690,TciParamGroup.THVD,true,true,TciAccessLevel.Tech,"VLineHighTHDOnset","Voltage THD high onset threshold","% rated voltage",(float)1.0,TciDisplayType.Int,null,true,120,true,20,200,false)},
            {72, new TciParamListEntry_t(72,691,TciParamGroup.THVD,true,true,TciAccessLevel.Tech,"VLineHighTHDClear","Voltage THD high clear threshold ","% rated voltage",(float)1.0,TciDisplayType.Int,null,true,110,true,20,200,false)},
            {73, new TciParamListEntry_t(73,692,TciParamGroup.THVD,true,true,TciAccessLevel.Tech,"VLineHighTHDDelay","Voltage THD high delay time ","sec",(float)1.0,TciDisplayType.Int,null,true,20,true,1,3600,false)},
            {74, new TciParamListEntry_t(74,693,TciParamGroup.ReadOnly,true,true,TciAccessLevel.Tech,"PhaseRotationDetect","Phase rotation status setpoint","",(float)1.0,TciDisplayType.Enum,enum_74,true,1,true,0,2,false)},
            {75, new TciParamListEntry_t(75,0,TciParamGroup.THVD,false,true,TciAccessLevel.Tech,"VLineHighTHDWrnOnset","Voltage THD high warning onset threshold","%",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {76, new TciParamListEntry_t(76,0,TciParamGroup.THVD,false,true,TciAccessLevel.Tech,"VLineHighTHDWrnClear","Voltage THD high warning clear threshold","%",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {77, new TciParamListEntry_t(77,0,TciParamGroup.THVD,false,true,TciAccessLevel.Tech,"VLineHighTHDWrnDelay","Voltage THD high warning delay time","sec",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {78, new TciParamListEntry_t(78,700,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"UnitCalEn","System magnitude Calibration","",(float)1.0,TciDisplayType.Enum,enum_78,true,0,true,0,1,false)},
            {79, new TciParamListEntry_t(79,710,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Tech,"ILineCalRefA","Reference calibration current line phase A","A",(float)0.1,TciDisplayType.Float,null,true,0,true,0,65535,false)},
            {80, new TciParamListEntry_t(80,711,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Tech,"ILineCalRefB","Reference calibration current line phase B ","A",(float)0.1,TciDisplayType.Float,null,true,0,true,0,65535,false)},
            {81, new TciParamListEntry_t(81,712,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Tech,"ILineCalRefC","Reference calibration current line phase C ","A",(float)0.1,TciDisplayType.Float,null,true,0,true,0,65535,false)},
            {82, new TciParamListEntry_t(82,713,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Tech,"ITuneCalRefA","Reference calibration current tune phase A ","A",(float)0.1,TciDisplayType.Float,null,true,0,true,0,65535,false)},
            {83, new TciParamListEntry_t(83,714,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Tech,"ITuneCalRefB","Reference calibration current tune phase B","A",(float)0.1,TciDisplayType.Float,null,true,0,true,0,65535,false)},
            {84, new TciParamListEntry_t(84,715,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Tech,"ITuneCalRefC","Reference calibration current tune phase C ","A",(float)0.1,TciDisplayType.Float,null,true,0,true,0,65535,false)},
            {85, new TciParamListEntry_t(85,716,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Tech,"CalTolerance","Current calculation magnitude calibration tolerance","A",(float)0.01,TciDisplayType.Float,null,true,5,true,0,15000,false)},
            {86, new TciParamListEntry_t(86,720,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"ILineEstAScalar","Magnitude scalar for current calculation line phase A","",(float)1.0,TciDisplayType.Int,null,true,6000,true,0,65535,false)},
            {87, new TciParamListEntry_t(87,721,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"ILineEstBScalar","Magnitude scalar for current calculation line phase B","",(float)1.0,TciDisplayType.Int,null,true,6000,true,0,65535,false)},
            {88, new TciParamListEntry_t(88,722,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"ILineEstCScalar","Magnitude scalar for current calculation line phase C","",(float)1.0,TciDisplayType.Int,null,true,6000,true,0,65535,false)},
            {89, new TciParamListEntry_t(89,723,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"ITuneEstAScalar","Magnitude scalar for current calculation tune phase A","",(float)1.0,TciDisplayType.Int,null,true,4000,true,0,65535,false)},
            {90, new TciParamListEntry_t(90,724,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"ITuneEstBScalar","Magnitude scalar for current calculation tune phase B","",(float)1.0,TciDisplayType.Int,null,true,4000,true,0,65535,false)},
            {91, new TciParamListEntry_t(91,725,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"ITuneEstCScalar","Magnitude scalar for current calculation tune phase C","",(float)1.0,TciDisplayType.Int,null,true,4000,true,0,65535,false)},
            {92, new TciParamListEntry_t(92,0,TciParamGroup.Scalar,false,true,TciAccessLevel.Tech,"VLoadBScalar","Magnitude scalar for load voltage phase BC","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {93, new TciParamListEntry_t(93,730,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"VLineAScalar","Magnitude scalar for line voltage phase AB ","",(float)1.0,TciDisplayType.Int,null,true,9564,true,0,65535,false)},
            {94, new TciParamListEntry_t(94,731,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"VLineBScalar","Magnitude scalar for line voltage phase BC ","",(float)1.0,TciDisplayType.Int,null,true,9564,true,0,65535,false)},
            {95, new TciParamListEntry_t(95,732,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"VLineCScalar","Magnitude scalar for line voltage phase CA ","",(float)1.0,TciDisplayType.Int,null,true,9564,true,0,65535,false)},
            {96, new TciParamListEntry_t(96,733,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"VLoadAScalar","Magnitude scalar for load voltage phase AB ","",(float)1.0,TciDisplayType.Int,null,true,9564,true,0,65535,false)},
            {97, new TciParamListEntry_t(97,734,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"VLoadCScalar","Magnitude scalar for load voltage phase CA ","",(float)1.0,TciDisplayType.Int,null,true,9564,true,0,65535,false)},
            {98, new TciParamListEntry_t(98,735,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"VTuneAScalar","Magnitude scalar for tune voltage phase AB ","",(float)1.0,TciDisplayType.Int,null,true,9564,true,0,65535,false)},
            {99, new TciParamListEntry_t(99,736,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"VTuneCScalar","Magnitude scalar for tune voltage phase CA ","",(float)1.0,TciDisplayType.Int,null,true,9564,true,0,65535,false)},
            {100, new TciParamListEntry_t(100,737,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"ILineAScalar","Magnitude scalar for line current CT phase A ","",(float)1.0,TciDisplayType.Int,null,true,1091,true,-32768,32767,false)},
            {101, new TciParamListEntry_t(101,738,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"ILineCScalar","Magnitude scalar for line current CT phase C ","",(float)1.0,TciDisplayType.Int,null,true,1091,true,-32768,32767,false)},
            {102, new TciParamListEntry_t(102,739,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"ITuneAScalar","Magnitude scalar for tune current CT phase A ","",(float)1.0,TciDisplayType.Int,null,true,1091,true,-32768,32767,false)},
            {103, new TciParamListEntry_t(103,740,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"ITuneCScalar","Magnitude scalar for tune current CT phase C","",(float)1.0,TciDisplayType.Int,null,true,1091,true,-32768,32767,false)},
            {104, new TciParamListEntry_t(104,741,TciParamGroup.Scalar,true,true,TciAccessLevel.Factory,"TAmbientScalar","Magnitude scalar for controls temperature","",(float)1.0,TciDisplayType.Int,null,true,12000,true,-32768,32767,false)},
            {105, new TciParamListEntry_t(105,750,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"VLineRMSScalar","RMS calculation scalar for line voltage","",(float)1.0,TciDisplayType.Int,null,true,437,true,-32768,32767,false)},
            {106, new TciParamListEntry_t(106,751,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"VLoadRMSScalar","RMS calculation scalar for load voltage","",(float)1.0,TciDisplayType.Int,null,true,437,true,-32768,32767,false)},
            {107, new TciParamListEntry_t(107,752,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"ILineRMSScalar","RMS calculation scalar for line current","",(float)1.0,TciDisplayType.Int,null,true,128,true,-32768,32767,false)},
            {108, new TciParamListEntry_t(108,753,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"ILoadRMSScalar","RMS calculation scalar for load current","",(float)1.0,TciDisplayType.Int,null,true,128,true,-32768,32767,false)},
            {109, new TciParamListEntry_t(109,0,TciParamGroup.Scalar,false,true,TciAccessLevel.Tech,"VLoadMinDetect","Minimum votlage to enable status detections","% in rated voltage",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {110, new TciParamListEntry_t(110,0,TciParamGroup.Scalar,false,true,TciAccessLevel.Tech,"VLoadMinTrack","Minimum votlage to enable output voltage frequency tracking","% rated voltage",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {111, new TciParamListEntry_t(111,0,TciParamGroup.Fundemental,false,true,TciAccessLevel.Tech,"FundFreqTrackMode","Fundamental frequency tracking mode","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {112, new TciParamListEntry_t(112,0,TciParamGroup.Fundemental,false,true,TciAccessLevel.Tech,"FundFreqFiltGain","Fundamental frequency reference filter gain","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {113, new TciParamListEntry_t(113,800,TciParamGroup.Control,true,true,TciAccessLevel.Factory,"CntMinOffTime","Contactor minimum open time ","sec",(float)1.0,TciDisplayType.Int,null,true,60,true,60,300,false)},
            {114, new TciParamListEntry_t(114,801,TciParamGroup.Scalar,true,true,TciAccessLevel.Tech,"ITuneTapGain","Line reactor tap turn coupling gain","",(float)1.0,TciDisplayType.Int,null,true,1820,true,-32768,32767,false)},
            {115, new TciParamListEntry_t(115,802,TciParamGroup.THVD,true,true,TciAccessLevel.Tech,"VTHDScalar","Voltage THD gain adjustment factor","",(float)1.0,TciDisplayType.Int,null,true,16384,true,-32768,32767,false)},
            {116, new TciParamListEntry_t(116,803,TciParamGroup.THID,true,true,TciAccessLevel.Tech,"ITHDScalar","Current THD gain adjustment factor ","",(float)1.0,TciDisplayType.Int,null,true,16384,true,-32768,32767,false)},
            {117, new TciParamListEntry_t(117,804,TciParamGroup.Offset,true,true,TciAccessLevel.Tech,"VTHDOffset","Voltage THD offset adjustment factor ","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {118, new TciParamListEntry_t(118,805,TciParamGroup.Offset,true,true,TciAccessLevel.Tech,"ITHDOffset","Current THD offset adjustment factor ","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {119, new TciParamListEntry_t(119,820,TciParamGroup.Control,true,true,TciAccessLevel.Factory,"PCBCalEn","Factory PCB calibration enable","",(float)1.0,TciDisplayType.Enum,enum_119,true,0,true,0,1,false)},
            {120, new TciParamListEntry_t(120,0,TciParamGroup.Offset,false,true,TciAccessLevel.Tech,"VLoadBOffset","Load voltage offset phase B","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {121, new TciParamListEntry_t(121,830,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VLineAOffset","Line voltage offset phase A","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,4096,false)},
            {122, new TciParamListEntry_t(122,831,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VLineBOffset","Line voltage offset phase B","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,4096,false)},
            {123, new TciParamListEntry_t(123,832,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VLineCOffset","Line voltage offset phase C","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,4096,false)},
            {124, new TciParamListEntry_t(124,833,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VLoadAOffset","Load voltage offset phase A","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,4096,false)},
            {125, new TciParamListEntry_t(125,834,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VLoadCOffset","Load voltage offset phase C","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,4096,false)},
            {126, new TciParamListEntry_t(126,835,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VTuneAOffset","Tune voltage offset phase A","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,4096,false)},
            {127, new TciParamListEntry_t(127,836,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VTuneCOffset","Tune voltage offset phase C","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,4096,false)},
            {128, new TciParamListEntry_t(128,837,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VRctrLineAOffset","Reactor Diff Voltage Offset Phase A","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,4096,false)},
            {129, new TciParamListEntry_t(129,838,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VRctrLineBOffset","Reactor Diff Voltage Offset Phase B","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,4096,false)},
            {130, new TciParamListEntry_t(130,839,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VRctrLineCOffset","Reactor Diff Voltage Offset Phase C","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,4096,false)},
            {131, new TciParamListEntry_t(131,840,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VRctrTuneAOffset","Reactor Diff Voltage Offset Phase A","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,4096,false)},
            {132, new TciParamListEntry_t(132,841,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VRctrTuneBOffset","Reactor Diff Voltage Offset Phase B","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,4096,false)},
            {133, new TciParamListEntry_t(133,842,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VRctrTuneCOffset","Reactor Diff Voltage Offset Phase C","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,4096,false)},
            {134, new TciParamListEntry_t(134,843,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"ILineAOffset","Line Current Offset Phase A for CT Input","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,8192,false)},
            {135, new TciParamListEntry_t(135,844,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"ILineCOffset","Line Current Offset Phase A for CT Input","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,8192,false)},
            {136, new TciParamListEntry_t(136,845,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"ILoadAOffset","Load Current Offset Phase A for CT input","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,8192,false)},
            {137, new TciParamListEntry_t(137,846,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"ILoadCOffset","Load Current Offset Phase A for CT input","",(float)1.0,TciDisplayType.Int,null,true,2048,true,0,8192,false)},
            {138, new TciParamListEntry_t(138,847,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"TCtrlOffset","Offset for controls temperature","",(float)1.0,TciDisplayType.Int,null,true,683,true,-8192,8192,false)},
            {139, new TciParamListEntry_t(139,850,TciParamGroup.Offset,true,true,TciAccessLevel.Factory,"VReactorLineScalarA","Line reactor voltage scalar phase A","",(float)1.0,TciDisplayType.Int,null,true,16384,true,-32768,32767,false)},
            {140, new TciParamListEntry_t(140,851,TciParamGroup.Scalar,true,true,TciAccessLevel.Factory,"VReactorLineScalarB","Line reactor voltage scalar phase B","",(float)1.0,TciDisplayType.Int,null,true,16384,true,-32768,32767,false)},
            {141, new TciParamListEntry_t(141,852,TciParamGroup.Scalar,true,true,TciAccessLevel.Factory,"VReactorLineScalarC","Line reactor voltage scalar phase C","",(float)1.0,TciDisplayType.Int,null,true,16384,true,-32768,32767,false)},
            {142, new TciParamListEntry_t(142,853,TciParamGroup.Scalar,true,true,TciAccessLevel.Factory,"VReactorTuneScalarA","Tune reactor voltage scalar phase A","",(float)1.0,TciDisplayType.Int,null,true,16384,true,-32768,32767,false)},
            {143, new TciParamListEntry_t(143,854,TciParamGroup.Scalar,true,true,TciAccessLevel.Factory,"VReactorTuneScalarB","Tune reactor voltage scalar phase B","",(float)1.0,TciDisplayType.Int,null,true,16384,true,-32768,32767,false)},
            {144, new TciParamListEntry_t(144,855,TciParamGroup.Scalar,true,true,TciAccessLevel.Factory,"VReactorTuneScalarC","Tune reactor voltage scalar phase C","",(float)1.0,TciDisplayType.Int,null,true,16384,true,-32768,32767,false)},
            {145, new TciParamListEntry_t(145,860,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Factory,"ILineEstDecayA","Line current estimation decay phase A","",(float)1.0,TciDisplayType.Int,null,true,16375,true,0,65535,false)},
            {146, new TciParamListEntry_t(146,861,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Factory,"ILineEstDecayB","Line current estimation decay phase B","",(float)1.0,TciDisplayType.Int,null,true,16375,true,0,65535,false)},
            {147, new TciParamListEntry_t(147,862,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Factory,"ILineEstDecayC","Line current estimation decay phase C","",(float)1.0,TciDisplayType.Int,null,true,16375,true,0,65535,false)},
            {148, new TciParamListEntry_t(148,863,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Factory,"ITuneEstDecayA","Tune current estimation decay phase A","",(float)1.0,TciDisplayType.Int,null,true,16375,true,0,65535,false)},
            {149, new TciParamListEntry_t(149,864,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Factory,"ITuneEstDecayB","Tune current estimation decay phase B","",(float)1.0,TciDisplayType.Int,null,true,16375,true,0,65535,false)},
            {150, new TciParamListEntry_t(150,865,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Factory,"ITuneEstDecayC","Tune current estimation decay phase C","",(float)1.0,TciDisplayType.Int,null,true,16375,true,0,65535,false)},
            {151, new TciParamListEntry_t(151,870,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Factory,"ILineEstCalA","Line current estimation calibration sine phase A","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {152, new TciParamListEntry_t(152,872,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Factory,"ILineEstCalB","Line current estimation calibration sine phase B","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {153, new TciParamListEntry_t(153,874,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Factory,"ILineEstCalC","Line current estimation calibration sine phase C","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {154, new TciParamListEntry_t(154,876,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Factory,"ITuneEstCalA","Tune current estimation calibration sine phase A","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {155, new TciParamListEntry_t(155,878,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Factory,"ITuneEstCalB","Tune current estimation calibration sine phase B","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {156, new TciParamListEntry_t(156,880,TciParamGroup.CalibrationReference,true,true,TciAccessLevel.Factory,"ITuneEstCalC","Tune current estimation calibration sine phase C","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {157, new TciParamListEntry_t(157,0,TciParamGroup.ReadOnly,false,true,TciAccessLevel.Tech,"CtrlFaultDelay","Controls Processor fault delay time","Sec",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {158, new TciParamListEntry_t(158,900,TciParamGroup.Communication,true,true,TciAccessLevel.Tech,"BTEn","Bluetooth radio enable","",(float)1.0,TciDisplayType.Enum,enum_158,true,1,true,0,1,false)},
            {159, new TciParamListEntry_t(159,901,TciParamGroup.Control,true,true,TciAccessLevel.Factory,"CtrlFaultOnset","Controls Processor fault threshold","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,10000,false)},
            {160, new TciParamListEntry_t(160,903,TciParamGroup.Device,true,true,TciAccessLevel.Factory,"UnitSerialNum2","Upper 16 bits of job number of the unit serial number","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {161, new TciParamListEntry_t(161,904,TciParamGroup.Device,true,true,TciAccessLevel.Factory,"UnitSerialNum1","Lower 16 bits of job number of the unit serial number","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {162, new TciParamListEntry_t(162,905,TciParamGroup.Device,true,true,TciAccessLevel.Factory,"UnitSerialNum0","Line number of the unit serial number","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {163, new TciParamListEntry_t(163,906,TciParamGroup.Device,true,true,TciAccessLevel.Factory,"PCBSerialNum1","Upper 16 bits of the PCB serial number","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {164, new TciParamListEntry_t(164,907,TciParamGroup.Device,true,true,TciAccessLevel.Factory,"PCBSerialNum0","Lower 16 bits of the PCB serial number","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {165, new TciParamListEntry_t(165,908,TciParamGroup.Device,true,true,TciAccessLevel.Factory,"PCBTestNum","Test number of the PCB serial number","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {166, new TciParamListEntry_t(166,950,TciParamGroup.Tech,true,true,TciAccessLevel.Factory,"Poke0","Diagnostic poke variable 0","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,true)},
            {167, new TciParamListEntry_t(167,951,TciParamGroup.Tech,true,true,TciAccessLevel.Factory,"Poke1","Diagnostic poke variable 1","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,true)},
            {168, new TciParamListEntry_t(168,952,TciParamGroup.Tech,true,true,TciAccessLevel.Factory,"Poke2","Diagnostic poke variable 2","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,true)},
            {169, new TciParamListEntry_t(169,953,TciParamGroup.Tech,true,true,TciAccessLevel.Factory,"Poke3","Diagnostic poke variable 3","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,true)},
            {170, new TciParamListEntry_t(170,954,TciParamGroup.Tech,true,true,TciAccessLevel.Factory,"PeekAddr0","Diagnostic peek address 0","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {171, new TciParamListEntry_t(171,955,TciParamGroup.Tech,true,true,TciAccessLevel.Factory,"PeekAddr1","Diagnostic peek address 1","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {172, new TciParamListEntry_t(172,956,TciParamGroup.Tech,true,true,TciAccessLevel.Factory,"PeekAddr2","Diagnostic peek address 2","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {173, new TciParamListEntry_t(173,957,TciParamGroup.Tech,true,true,TciAccessLevel.Factory,"PeekAddr3","Diagnostic peek address 3","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,65535,false)},
            {174, new TciParamListEntry_t(174,970,TciParamGroup.Communication,true,true,TciAccessLevel.Tech,"WLPasskeyA","Upper 16 bits of wireless password","",(float)1.0,TciDisplayType.Int,null,true,1,true,0,15,false)},
            {175, new TciParamListEntry_t(175,971,TciParamGroup.Communication,true,true,TciAccessLevel.Tech,"WLPasskeyB","Lower 16 bits of wireless password","",(float)1.0,TciDisplayType.Int,null,true,45575,true,0,65535,false)},
            {176, new TciParamListEntry_t(176,972,TciParamGroup.Communication,true,true,TciAccessLevel.Tech,"WLSecurityLevel","Wireless secuirty level ","",(float)1.0,TciDisplayType.Enum,enum_176,true,0,true,0,1,false)},
            {177, new TciParamListEntry_t(177,973,TciParamGroup.Communication,true,true,TciAccessLevel.Tech,"WLNumericID","Wireless numeric identifier ","",(float)1.0,TciDisplayType.Int,null,true,0,true,0,99,false)},
            {178, new TciParamListEntry_t(178,974,TciParamGroup.Communication,true,true,TciAccessLevel.Tech,"WLPairingMode","Wireless pairing mode request ","",(float)1.0,TciDisplayType.Enum,enum_178,true,0,true,0,1,false)},
            {179, new TciParamListEntry_t(179,975,TciParamGroup.Communication,true,true,TciAccessLevel.Tech,"WLCmd","Wireless command input","",(float)1.0,TciDisplayType.Enum,enum_179,true,0,true,0,255,false)},
            {180, new TciParamListEntry_t(180,976,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"FBCmd","Field Bus communication module command input","",(float)1.0,TciDisplayType.Enum,enum_180,true,0,true,0,255,false)},
            {181, new TciParamListEntry_t(181,980,TciParamGroup.Device,true,true,TciAccessLevel.Tech,"RatedStepCap1","Unit rated capacitance for tune step 1","uFarad",(float)0.01,TciDisplayType.Float,null,true,575,true,0,20000,false)},
            {182, new TciParamListEntry_t(182,981,TciParamGroup.Device,true,true,TciAccessLevel.Tech,"RatedStepCap2","Unit rated capacitance for tune step 2","uFarad",(float)0.01,TciDisplayType.Float,null,true,0,true,0,20000,false)},
            {183, new TciParamListEntry_t(183,982,TciParamGroup.Device,true,true,TciAccessLevel.Tech,"RatedCapConfig","Unit rated capacitance configuration","",(float)1.0,TciDisplayType.Enum,enum_183,true,0,true,0,1,false)},
            {184, new TciParamListEntry_t(184,983,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"CTEn","Current transformer CT feedback enable","",(float)1.0,TciDisplayType.Enum,enum_184,true,0,true,0,1,false)},
            {185, new TciParamListEntry_t(185,984,TciParamGroup.Power,true,true,TciAccessLevel.Tech,"KVARFactorNL","Factor applied to nameplate kVAR at no load for kVAR contactor control","",(float)0.01,TciDisplayType.Float,null,true,105,true,100,140,false)},
            {186, new TciParamListEntry_t(186,985,TciParamGroup.Power,true,true,TciAccessLevel.Tech,"KVARFactorFL","Factor applied to nameplate kVAR at full load for kVAR contactor control","",(float)0.01,TciDisplayType.Float,null,true,115,true,100,140,false)},
            {187, new TciParamListEntry_t(187,986,TciParamGroup.Control,true,true,TciAccessLevel.Tech,"SensingFdbkMode","Feedback sensing configuration mode selection","",(float)1.0,TciDisplayType.Enum,enum_187,true,1,true,1,3,false)},
            {188, new TciParamListEntry_t(188,988,TciParamGroup.Communication,true,true,TciAccessLevel.Tech,"PwrCycCount","Running number of power on-off cycles","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {189, new TciParamListEntry_t(189,989,TciParamGroup.History,true,true,TciAccessLevel.User,"HistReqCmd","Status detection history record request command","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {190, new TciParamListEntry_t(190,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP1","Diagnostic Setpoint Parameter 1","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {191, new TciParamListEntry_t(191,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP2","Diagnostic Setpoint Parameter 2","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {192, new TciParamListEntry_t(192,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP3","Diagnostic Setpoint Parameter 3","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {193, new TciParamListEntry_t(193,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP4","Diagnostic Setpoint Parameter 4","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {194, new TciParamListEntry_t(194,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP5","Diagnostic Setpoint Parameter 5","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {195, new TciParamListEntry_t(195,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP6","Diagnostic Setpoint Parameter 6","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {196, new TciParamListEntry_t(196,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP7","Diagnostic Setpoint Parameter 7","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {197, new TciParamListEntry_t(197,1007,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP8","Diagnostic Setpoint Parameter 8","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {198, new TciParamListEntry_t(198,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP9","Diagnostic Setpoint Parameter 9","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {199, new TciParamListEntry_t(199,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP10","Diagnostic Setpoint Parameter 10","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {200, new TciParamListEntry_t(200,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP11","Diagnostic Setpoint Parameter 11","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {201, new TciParamListEntry_t(201,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP12","Diagnostic Setpoint Parameter 12","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {202, new TciParamListEntry_t(202,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP13","Diagnostic Setpoint Parameter 13","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {203, new TciParamListEntry_t(203,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP14","Diagnostic Setpoint Parameter 14","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {204, new TciParamListEntry_t(204,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP15","Diagnostic Setpoint Parameter 15","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)},
            {205, new TciParamListEntry_t(205,0,TciParamGroup.Deprecated,false,true,TciAccessLevel.Tech,"DiagSP16","Diagnostic Setpoint Parameter 16","",(float)1.0,TciDisplayType.Int,null,true,0,true,-32768,32767,false)}
        };
        #endregion

        /// <summary>
        /// Returns labels in enum_ParamGroup order. A list built from this array lines up with
        /// GroupIndexByEnum and GroupEnumByIndex, because Keys, Values and ElementAt of an
        /// unchanged dictionary all follow the same enumeration order.
        /// </summary>
        public static string[] GroupEnumChoiceList()
        {
            // Returns a new array on each call, so the caller may change it freely.
            return EnumChoiceList(enum_ParamGroup);
        }

        /// <summary>
        /// Returns the list position of a group, or -1 if the group has no label in
        /// enum_ParamGroup.
        /// </summary>
        public static int GroupIndexByEnum(TciParamGroup selectedGroup)
        {
            return EnumIndexByValue(enum_ParamGroup, (int)selectedGroup);
        }

        /// <summary>
        /// The inverse of GroupIndexByEnum. An index outside 0 to count-1 throws
        /// ArgumentOutOfRangeException from ElementAt.
        /// </summary>
        public static TciParamGroup GroupEnumByIndex(int index)
        {
            return (TciParamGroup)EnumValueByIndex(enum_ParamGroup, index);
        }

        /// <summary>
        /// Returns a new array of every instance key in the table's enumeration order, covering
        /// rows from every group and access level.
        /// </summary>
        public static int[] AllInstances()
        {
            return masterParamList.Keys.ToArray();
        }

        /// <summary>
        /// Keeps rows in the given group whose access level is at or below level. For example,
        /// group Power at User gives 262 to 265 and 308; at Tech it adds 258 to 261, 309 to 311,
        /// and the writeable rows 25, 26, 29, 30, 185 and 186.
        /// </summary>
        public static int[] GroupInstances(TciParamGroup group, TciAccessLevel level)
        {
            // Builds an intermediate dictionary from the filtered pairs and returns its keys. The
            // result is empty, not null, when nothing matches.
            return masterParamList.Where(e => e.Value.group == group && e.Value.accessLevel <= level).ToDictionary(e => e.Key, e => e.Value).Keys.ToArray();
        }

        /// <summary>
        /// Returns labels in enumeration order, so position i pairs with EnumValueByIndex(i). A
        /// null table throws NullReferenceException.
        /// </summary>
        public static string[] EnumChoiceList(Dictionary<int, string> enumTable)
        {
            return enumTable.Values.ToArray();
        }

        /// <summary>
        /// Returns the label for a raw value, or Unknown (n) when the key is missing. For example,
        /// enum_208 with 1 gives Unknown (1).
        /// </summary>
        public static string EnumStringByValue(Dictionary<int, string> enumTable, int value)
        {
            string str = "";
            try
            {
                str = enumTable[value];
            }
            catch (Exception)
            {
                // Every exception from the indexer lands here, including the one a null table
                // raises, so the result is never empty.
                str = "Unknown (" + value.ToString() + ")";
            }
            return str;
        }

        /// <summary>
        /// Returns the label at a list position. An index outside the table gives Unknown index
        /// instead of throwing.
        /// </summary>
        public static string EnumStringByIndex(Dictionary<int, string> enumTable, int index)
        {
            string str = "";
            try
            {
                str = enumTable.ElementAt(index).Value;
            }
            catch (Exception)
            {
                str = "Unknown index";
            }
            return str;
        }

        /// <summary>
        /// Returns the position of a raw value in key order, or -1 when it is absent. For example,
        /// enum_1 with 9 gives 2.
        /// </summary>
        public static int EnumIndexByValue(Dictionary<int, string> enumTable, int value)
        {
            // ToList copies the keys on each call, so the cost grows with the size of the table.
            return enumTable.Keys.ToList().IndexOf(value);
        }

        /// <summary>
        /// Returns the raw value at a list position; for example, enum_180 at index 1 gives 3.
        /// Unlike EnumStringByIndex, there is no catch here, so a bad index throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static int EnumValueByIndex(Dictionary<int, string> enumTable, int index)
        {
            return enumTable.ElementAt(index).Key;
        }

        /// <summary>
        /// A reverse label lookup by exact, case-sensitive match. The first matching key wins, and
        /// no match throws InvalidOperationException from First.
        /// </summary>
        public static int EnumValueByString(Dictionary<int, string> enumTable, string enumStr)
        {
            return enumTable.First(e => e.Value == enumStr).Key;
        }

        /// <summary>
        /// Returns the bus address for an instance. An unknown instance throws
        /// KeyNotFoundException, as does every getter here that indexes masterParamList.
        /// </summary>
        public static int GetParamMbusAddress(int instance)
        {
            return masterParamList[instance].mbusAddr;
        }

        /// <summary>
        /// A linear search from bus address back to instance. It returns 0 when nothing matches,
        /// and no key in the table uses 0.
        /// </summary>
        public static int GetParamInstanceByMbusAddress(int mbusAddr)
        {
            int result = 0;
            // The query is deferred, so Count and First each enumerate the table on their own.
            var query = masterParamList.Where(e => e.Value.mbusAddr == mbusAddr);
            if (query.Count() > 0)
            {
                // Takes the first row in enumeration order. Address 0 is shared by many rows, so
                // looking it up gives the first of those.
                result = query.First().Key;
            }
            return result;
        }

        /// <summary>
        /// Returns the compact name, such as RatedVoltage for instance 11.
        /// </summary>
        public static string GetParamName(int instance)
        {
            return masterParamList[instance].shortName;
        }

        /// <summary>
        /// Returns the long description, trailing spaces included.
        /// </summary>
        public static string GetParamLongName(int instance)
        {
            return masterParamList[instance].longName;
        }

        /// <summary>
        /// Returns the unit label, which may be empty.
        /// </summary>
        public static string GetParamUnits(int instance)
        {
            return masterParamList[instance].units;
        }

        /// <summary>
        /// Returns the raw-to-display multiplier, for example 0.1 for voltages and currents and
        /// 0.001 for power factor.
        /// </summary>
        public static float GetParamScale(int instance)
        {
            return masterParamList[instance].scale;
        }

        /// <summary>
        /// Returns the stored display type. FormatParamValue still overrides it for instances 207,
        /// 211, 261, 265 and 300.
        /// </summary>
        public static TciDisplayType GetParamDisplayType(int instance)
        {
            return masterParamList[instance].displayType;
        }

        /// <summary>
        /// True for instances 25, 166 to 169, 258 to 265, 309 and 310, whose values the formatters
        /// reinterpret as 16-bit two's complement.
        /// </summary>
        public static bool GetParamSigned(int instance)
        {
            return masterParamList[instance].signed;
        }

        /// <summary>
        /// True for instances 1 to 205 and false for the readings 206 to 328.
        /// </summary>
        public static bool GetParamWriteable(int instance)
        {
            return masterParamList[instance].writeable;
        }

        /// <summary>
        /// Compare the result against a level with &lt;=, as GroupInstances does, to decide whether
        /// a row is visible.
        /// </summary>
        public static TciAccessLevel GetParamAccesslevel(int instance)
        {
            return masterParamList[instance].accessLevel;
        }

        /// <summary>
        /// Returns the row's group, which is independent of writeable.
        /// </summary>
        public static TciParamGroup GetParamGroup(int instance)
        {
            return masterParamList[instance].group;
        }

        /// <summary>
        /// Returns an empty array for non-Enum rows, so a list can be filled without checking the
        /// type first.
        /// </summary>
        public static string[] GetParamEnumChoiceList(int instance)
        {
            // Copies the record out of the table; reading its fields has no effect on the table.
            TciParamListEntry_t entry = masterParamList[instance];

            if (entry.displayType != TciDisplayType.Enum)
            {
                return new string[] { };
            }

            return EnumChoiceList(entry.enumRef);
        }

        /// <summary>
        /// Returns empty text for non-Enum rows, and Unknown (n) for an Enum row whose table lacks
        /// the value.
        /// </summary>
        public static string GetParamEnumStringByValue(int instance, int value)
        {
            TciParamListEntry_t entry = masterParamList[instance];

            if (entry.displayType != TciDisplayType.Enum)
            {
                return "";
            }

            return EnumStringByValue(entry.enumRef, value);
        }

        /// <summary>
        /// Returns empty text for non-Enum rows, and Unknown index for a position outside the
        /// table.
        /// </summary>
        public static string GetParamEnumStringByIndex(int instance, int index)
        {
            TciParamListEntry_t entry = masterParamList[instance];

            if(entry.displayType != TciDisplayType.Enum)
            {
                return "";
            }

            return EnumStringByIndex(entry.enumRef, index);
        }

        /// <summary>
        /// Returns -1 both for a non-Enum row and for a value missing from the table, so the caller
        /// sees the two cases the same way.
        /// </summary>
        public static int GetParamEnumIndexByValue(int instance, int value)
        {
            TciParamListEntry_t entry = masterParamList[instance];

            if(entry.displayType != TciDisplayType.Enum)
            {
                return -1;
            }

            return EnumIndexByValue(entry.enumRef, value);
        }

        /// <summary>
        /// Returns -1 for a non-Enum row, while a position outside the table throws. No enum_N
        /// table has a negative key, so -1 can't collide with a real value.
        /// </summary>
        public static int GetParamEnumValueByIndex(int instance, int index)
        {
            TciParamListEntry_t entry = masterParamList[instance];

            if(entry.displayType != TciDisplayType.Enum)
            {
                return -1;
            }

            return EnumValueByIndex(entry.enumRef, index);
        }

        /// <summary>
        /// True for every settings row from 1 to 205.
        /// </summary>
        public static bool GetParamDefaultDefined(int instance)
        {
            return masterParamList[instance].defaultDefined;
        }

        /// <summary>
        /// Returns the raw value before scaling. For example, RatedVoltage returns 4800, which
        /// formats as 480.0.
        /// </summary>
        public static int GetParamDefaultValue(int instance)
        {
            return masterParamList[instance].defaultValue;
        }

        /// <summary>
        /// Returns the default as display text: empty when none is defined, a label for Enum rows,
        /// and otherwise scaled or integer text. The per-instance formats in FormatParamValue are
        /// not applied here. For example, CTRatio (6) gives 50, and ModbusParity (37) gives Even.
        /// </summary>
        public static string GetParamDefaultValue_Formatted(int instance)
        {
            string result = "";
            TciParamListEntry_t entry = masterParamList[instance];

            if (!entry.defaultDefined)
            {
                result = "";
            }
            else if (entry.displayType == TciDisplayType.Enum)
            {
                // An Enum row whose default is missing from its table formats as Unknown (n).
                result = EnumStringByValue(entry.enumRef, entry.defaultValue);
            }
            else if (entry.displayType == TciDisplayType.Float)
            {
                // Scales the default; for example, TCtrlOTClear's 700 at 0.1 gives 70.0.
                result = FormatParamFloatValue(entry, entry.defaultValue);
            }
            else
            {
                // Integer text, sign-extended only when the row is signed. FilterStatusRelayBEn's
                // 49151 prints unchanged because its row is unsigned.
                result = FormatParamIntValue(entry, entry.defaultValue);
            }

            return result;
        }

        /// <summary>
        /// False for every reading row from 206 on.
        /// </summary>
        public static bool GetParamRangeDefined(int instance)
        {
            return masterParamList[instance].rangeDefined;
        }

        /// <summary>
        /// Returns the raw lower bound before scaling.
        /// </summary>
        public static int GetParamMinValue(int instance)
        {
            return masterParamList[instance].minValue;
        }

        /// <summary>
        /// Returns the minimum as display text. For example, TCtrlOTOnset (65) gives 10.0 from raw
        /// 100 at scale 0.1, and CntCloseKVARThrsh (25) gives -1000.
        /// </summary>
        public static string GetParamMinValue_Formatted(int instance)
        {
            string result = "";
            TciParamListEntry_t entry = masterParamList[instance];

            // The Enum check comes first, so choice rows give empty text even though their rows
            // define a range.
            if (entry.displayType == TciDisplayType.Enum)
            {
                result = "";
            }
            else if (!entry.rangeDefined)
            {
                result = "";
            }
            else if (entry.displayType == TciDisplayType.Float)
            {
                result = FormatParamFloatValue(entry, entry.minValue);
            }
            else
            {
                result = FormatParamIntValue(entry, entry.minValue);
            }
            return result;
        }

        /// <summary>
        /// Returns the raw upper bound before scaling.
        /// </summary>
        public static int GetParamMaxValue(int instance)
        {
            return masterParamList[instance].maxValue;
        }

        /// <summary>
        /// Mirrors GetParamMinValue_Formatted for the upper bound. For example, RatedVoltage (11)
        /// gives 690.0 from 6900, and unsigned rows with 65535 print 65535.
        /// </summary>
        public static string GetParamMaxValue_Formatted(int instance)
        {
            string result = "";
            TciParamListEntry_t entry = masterParamList[instance];

            // As with the minimum, choice rows never show a bound here.
            if (entry.displayType == TciDisplayType.Enum)
            {
                result = "";
            }
            else if (!entry.rangeDefined)
            {
                result = "";
            }
            else if (entry.displayType == TciDisplayType.Float)
            {
                result = FormatParamFloatValue(entry, entry.maxValue);
            }
            else
            {
                result = FormatParamIntValue(entry, entry.maxValue);
            }
            return result;
        }

        /// <summary>
        /// The main entry point for turning a raw register into display text. The record is fetched
        /// first, so an unknown instance throws KeyNotFoundException before any special case is
        /// tested. Five instances bypass the display-type dispatch; everything else goes to the
        /// Int, Float or Enum formatter.
        /// </summary>
        public static string FormatParamValue(int instance, int value)
        {
            string result = "";
            TciParamListEntry_t entry = masterParamList[instance];

            // 0x105 and 0x109 are 261 (PFLine) and 265 (PFLoad). They get signed three-decimal
            // text with lag, lead or unity instead of the plain float formatter; for example, raw
            // 950 gives 0.950 lead.
            if (instance == 0x105 || instance == 0x109)
            {
                result = FormatPowerFactorValue(entry, value);
            }
            else if (instance == 0xCF) // 207
            {
                // DSPFwVer's row is typed Int, so without this branch it would print as a plain
                // number instead of a two-character tag.
                result = FormatFwVersionString(value);
            }
            else if (instance == 0xD3) // 211
            {
                // WLFirmwareVer (211) uses the order that prints the high byte first.
                result = FormatBtRadioVersionString(value);
            }
            else if (instance == 0x12C) // 300
            {
                // UnitCalStatus (300) is shown as six binary digits; for example, raw 3 gives
                // 0b000011.
                result = FormatBinaryString(value, 6);
            }
            else
            {
                switch (entry.displayType)
                {
                    case TciDisplayType.Float:
                        // The scaled path; for example, VLineABRMS at raw 4801 gives 480.1.
                        result = FormatParamFloatValue(entry, value);
                        break;
                    case TciDisplayType.Int:
                        // The integer path, sign-extended only for signed rows.
                        result = FormatParamIntValue(entry, value);
                        break;
                    case TciDisplayType.Enum:
                        // Returns empty text when enumRef is null, and Unknown (n) for an unlisted
                        // value.
                        result = FormatParamEnumValue(entry, value);
                        break;
                    // Not reached by the three declared display types. A new TciDisplayType member
                    // would land here and give empty text.
                    default:
                        break;
                }
            }

            return result;
        }
    }
}

/*
 * Translates a channel's single "Ch{n}InputType" enum code, which holds both the input family and
 * its range or sensor, into separate input type, range and sensor choices, and back. Codes 0–6 are
 * voltage ranges, 7–8 current ranges, 9–12 thermocouple types J, K, T and E, 13–16 RTD variants,
 * 17 resistance and 18 CJC. Wire count lives in "Ch{n}WireRTD": 0 three-wire, 1 four-wire, 2
 * two-wire. Getters classify the current code by these ranges. Setters read it first to decide how
 * a list index becomes a new code and wire value.
 */
using System;
using System.Runtime.CompilerServices;

namespace BRARAREL.Conversion.Helper.WelraVo
{
    // Analog
    public class IF4UChannelConfiguration : HelperBase
    {
        /// <summary>
        /// Each value is the first code of its family within the InputType tag, not a consecutive
        /// index. Voltage starts at 0, Current at 7, Thermocouple at 9 and RTD at 13, while
        /// Resistance (17) and CJC (18) are single codes.
        /// </summary>
        public enum InputTypeList : int
        {
            Current = 7,
            Voltage = 0,
            RTD = 13,
            Resistance = 17,
            Thermocouple = 9,
            CJC = 18
        }
        /// <summary>
        /// Current range codes are themselves InputType values. mA_4TO20 equals
        /// InputTypeList.Current, so a current channel's code is 7 or 8.
        /// </summary>
        public enum ChannelInputRange_Current : int
        {
            mA_4TO20 = 7,
            mA_0TO20 = 8
        }
        /// <summary>
        /// Voltage range codes 0 to 6 are also the InputType values themselves, so GetInputRange
        /// can return the raw tag value.
        /// </summary>
        public enum ChannelInputRange_Voltage : int
        {
            VOLTAGE_0 = 0,
            VOLTAGE_1 = 1,
            VOLTAGE_2 = 2,
            VOLTAGE_3 = 3,
            VOLTAGE_4 = 4,
            VOLTAGE_5 = 5,
            VOLTAGE_6 = 6,
        }

        /// <summary>
        /// These are list indices, not tag codes, and each group of three shares one RTD code with
        /// different wire counts. SetSensorType stores index i as InputType 13 + i / 3 with wire
        /// code 2, 0 or 1 for i % 3 = 0, 1 or 2, and GetSensorType reverses this. Example: index 7
        /// gives code 15 with wire 0.
        /// </summary>
        public enum SensorTypeList_RTD : int
        {
            RTD100OHMS_WIRE2 = 0,
            RTD100OHMS_WIRE3 = 1,
            RTD100OHMS_WIRE4 = 2,
            RTD1000OHMS_WIRE2 = 3,
            RTD1000OHMS_WIRE3 = 4,
            RTD1000OHMS_WIRE4 = 5,
            RTD100OHMS3916_WIRE2 = 6,
            RTD100OHMS3916_WIRE3 = 7,
            RTD100OHMS3916_WIRE4 = 8,
            RTD1000OHMS3916_WIRE2 = 9,
            RTD1000OHMS3916_WIRE3 = 10,
            RTD1000OHMS3916_WIRE4 = 11

        }
        /// <summary>
        /// Indices give the wire count for the single Resistance code 17, ordered two-, three- and
        /// four-wire like each RTD group.
        /// </summary>
        public enum SensorTypeList_Resistance : int
        {
            RTD3000OHMS_WIRE2 = 0,
            RTD3000OHMS_WIRE3 = 1,
            RTD3000OHMS_WIRE4 = 2
        }

        /// <summary>
        /// Index i corresponds to InputType code 9 + i.
        /// </summary>
        public enum SensorTypeList_Thermocouple : int
        {
            TYPE_J = 0,
            TYPE_K = 1,
            TYPE_T = 2,
            TYPE_E = 3
        }

        #region Get Value 
        /// <summary>
        /// Only channel 0 offers CJC, and every other channel gets the same list without it. The
        /// values are family start codes, matching what GetInputType returns.
        /// </summary>
        public object[] GetInputTypeList(int chNum)
        {
            if (chNum == 0)
            {
                var l = new[] {
                    new {value  = (int)InputTypeList.Current,       label="Current"       } ,
                    new {value  = (int)InputTypeList.Voltage,       label="Voltage"       },
                    new {value  = (int)InputTypeList.RTD,           label="RTD"       } ,
                    new {value  = (int)InputTypeList.Resistance,    label="Resistance"       },
                    new {value  = (int)InputTypeList.Thermocouple,  label="Thermocouple"       },
                    new {value  = (int)InputTypeList.CJC,           label="CJC"       },
                };
                return l;
            }
            else
            {
                var l = new[] {
                    new {value  = (int)InputTypeList.Current,       label="Current"       } ,
                    new {value  = (int)InputTypeList.Voltage,       label="Voltage"       },
                    new {value  = (int)InputTypeList.RTD,           label="RTD"       } ,
                    new {value  = (int)InputTypeList.Resistance,    label="Resistance"       },
                    new {value  = (int)InputTypeList.Thermocouple,  label="Thermocouple"       },
                };
                return l;
            }

        }
        public int GetInputType(string strName)
        {
            // Each comparison reads the tag again. Codes outside every tested range fall through
            // to Resistance, including the -1 failure value and anything above 18. Example: code
            // 11 fails the current, voltage and RTD tests and matches 9 ≤ 11 < 13, giving
            // Thermocouple.
            if (GetEnumValue(strName) == (int)InputTypeList.Current || GetEnumValue(strName) == (int)ChannelInputRange_Current.mA_0TO20)
            {
                return (int)InputTypeList.Current;
            }
            else if (GetEnumValue(strName) >= 0 && GetEnumValue(strName) < 7)
            {
                return (int)InputTypeList.Voltage;
            }
            else if (GetEnumValue(strName) >= (int)InputTypeList.RTD && GetEnumValue(strName) < (int)InputTypeList.Resistance)
            {
                return (int)InputTypeList.RTD;
            }
            else if (GetEnumValue(strName) >= (int)InputTypeList.Thermocouple && GetEnumValue(strName) < (int)InputTypeList.RTD)
            {
                return (int)InputTypeList.Thermocouple;
            }
            else if (GetEnumValue(strName) == (int)InputTypeList.CJC)
            {
                return (int)InputTypeList.CJC;
            }
            else
            {
                return (int)InputTypeList.Resistance;
            }
        }

        public void SetInputType(int chNum, int newValue)
        {
            // The test reads the code before the write, so it checks the old family. Leaving an
            // RTD or Resistance code (13 to 17) also resets the wire tag to 0, three-wire, while
            // any other change leaves the wire tag as it was. Example: changing RTD code 14 to
            // voltage 0 writes wire 0 too.
            if (GetEnumValue(GetChannelInputTypeString(chNum)) >= (int)InputTypeList.RTD && GetEnumValue(GetChannelInputTypeString(chNum)) <= (int)InputTypeList.Resistance)
            {
                SetEnumValue(GetChannelInputTypeString(chNum), newValue);
                SetEnumValue(GetChannelWireRTDString(chNum), 0);
            }
            else
            {
                SetEnumValue(GetChannelInputTypeString(chNum), newValue);
            }
        }



        public object GetSensorTypeList(int chNum)
        {
            // Fetched first because the current, voltage and CJC branches return these enum
            // strings with every entry replaced by a single space, which keeps the list length.
            var enumStrings = GetEnumStrings(GetChannelInputTypeString(chNum));

            if ((GetEnumValue(GetChannelInputTypeString(chNum)) == (int)InputTypeList.Current) || (GetEnumValue(GetChannelInputTypeString(chNum)) == (int)ChannelInputRange_Current.mA_0TO20) || (GetEnumValue(GetChannelInputTypeString(chNum)) == (int)InputTypeList.CJC))
            {
                for (var i = 0; i < enumStrings.Length; i++)
                    enumStrings[i] = " ";
                return enumStrings;
            }
            else if (GetEnumValue(GetChannelInputTypeString(chNum)) >= 0 && GetEnumValue(GetChannelInputTypeString(chNum)) < 7)
            {
                for (var i = 0; i < enumStrings.Length; i++)
                    enumStrings[i] = " ";
                return enumStrings;
            }
            else if (GetEnumValue(GetChannelInputTypeString(chNum)) >= (int)InputTypeList.RTD && GetEnumValue(GetChannelInputTypeString(chNum)) < (int)InputTypeList.Resistance)
            {
                // The order follows SensorTypeList_RTD, so an item's position equals its value,
                // which SetSensorType decodes into an RTD code and wire count.
                var l = new[]
                {
                    new {value  = (int)SensorTypeList_RTD.RTD100OHMS_WIRE2,       label="100 Ω PT 385 - 2 Wire"    } ,
                    new {value  = (int)SensorTypeList_RTD.RTD100OHMS_WIRE3,       label="100 Ω PT 385 - 3 Wire"    } ,
                    new {value  = (int)SensorTypeList_RTD.RTD100OHMS_WIRE4,       label="100 Ω PT 385 - 4 Wire"    } ,
                    new {value  = (int)SensorTypeList_RTD.RTD1000OHMS_WIRE2,      label="1000 Ω PT 385 - 2 Wire"   } ,
                    new {value  = (int)SensorTypeList_RTD.RTD1000OHMS_WIRE3,      label="1000 Ω PT 385 - 3 Wire"   } ,
                    new {value  = (int)SensorTypeList_RTD.RTD1000OHMS_WIRE4,      label="1000 Ω PT 385 - 4 Wire"   } ,
                    new {value  = (int)SensorTypeList_RTD.RTD100OHMS3916_WIRE2,   label="100 Ω PT 3916 - 2 Wire"   } ,
                    new {value  = (int)SensorTypeList_RTD.RTD100OHMS3916_WIRE3,   label="100 Ω PT 3916 - 3 Wire"   } ,
                    new {value  = (int)SensorTypeList_RTD.RTD100OHMS3916_WIRE4,   label="100 Ω PT 3916 - 4 Wire"   } ,
                    new {value  = (int)SensorTypeList_RTD.RTD1000OHMS3916_WIRE2,  label="1000 Ω PT 3916 - 2 Wire"  } ,
                    new {value  = (int)SensorTypeList_RTD.RTD1000OHMS3916_WIRE3,  label="1000 Ω PT 3916 - 3 Wire"  } ,
                    new {value  = (int)SensorTypeList_RTD.RTD1000OHMS3916_WIRE4,  label="1000 Ω PT 3916 - 4 Wire"  } ,
                };
                return l;
            }
            else if (GetEnumValue(GetChannelInputTypeString(chNum)) >= (int)InputTypeList.Thermocouple && GetEnumValue(GetChannelInputTypeString(chNum)) < (int)InputTypeList.RTD)
            {
                var l = new[]
                {
                    new {value  = (int)SensorTypeList_Thermocouple.TYPE_J,       label="TC Type J"    } ,
                    new {value  = (int)SensorTypeList_Thermocouple.TYPE_K,       label="TC Type K"    } ,
                    new {value  = (int)SensorTypeList_Thermocouple.TYPE_T,       label="TC Type T"    } ,
                    new {value  = (int)SensorTypeList_Thermocouple.TYPE_E,       label="TC Type E"    } ,
                };
                return l;
            }
            else
            {
                // Reached for code 17 and for anything no branch above matched, such as the -1
                // failure value.
                var l = new[] {
                    new {value = (int)SensorTypeList_Resistance.RTD3000OHMS_WIRE2, label = "3000 Ω - 2 Wire"},
                    new {value = (int)SensorTypeList_Resistance.RTD3000OHMS_WIRE3, label = "3000 Ω - 3 Wire"},
                    new {value = (int)SensorTypeList_Resistance.RTD3000OHMS_WIRE4, label = "3000 Ω - 4 Wire"}
                };
                return l;
            }
        }
        public int GetSensorType(int chNum)
        {
            var iWireValue = GetEnumValue(GetChannelWireRTDString(chNum));
            var inputType = GetEnumValue(GetChannelInputTypeString(chNum));

            // Codes 0 to 8, voltage and current, have no sensor and report index 0.
            if (inputType >= (int)SensorTypeList_RTD.RTD100OHMS_WIRE2 && inputType <= (int)ChannelInputRange_Current.mA_0TO20)
            {
                return (int)SensorTypeList_RTD.RTD100OHMS_WIRE2;
            }
            // Maps the code and wire count back to the index SetSensorType accepts. Example: code
            // 14 with wire 1 returns RTD1000OHMS_WIRE4, index 5, and SetSensorType(5) writes code
            // 14 and wire 1 again.
            switch (inputType)
            {
                case (int)InputTypeList.Thermocouple:
                    return (int)SensorTypeList_Thermocouple.TYPE_J;
                case (int)InputTypeList.Thermocouple + 1:
                    return (int)SensorTypeList_Thermocouple.TYPE_K;
                case (int)InputTypeList.Thermocouple + 2:
                    return (int)SensorTypeList_Thermocouple.TYPE_T;
                case (int)InputTypeList.Thermocouple + 3:
                    return (int)SensorTypeList_Thermocouple.TYPE_E;
                case (int)InputTypeList.RTD:
                    // In every RTD and Resistance case, wire codes other than 0 and 1 are all
                    // treated as two-wire.
                    if (iWireValue == 0) // RTD_THREEWIRE  = 0
                    {
                        return (int)SensorTypeList_RTD.RTD100OHMS_WIRE3;  // RTD100OHMS_WIRE3
                    }
                    else if (iWireValue == 1) // RTD_FOURWIRE  = 1
                    {
                        return (int)SensorTypeList_RTD.RTD100OHMS_WIRE4;  // RTD100OHMS_WIRE4
                    }
                    else  //RTD_TWOWIRE  = 2
                    {
                        return (int)SensorTypeList_RTD.RTD100OHMS_WIRE2; // RTD100OHMS_WIRE2
                    }
                case (int)InputTypeList.RTD + 1:
                    if (iWireValue == 0) // RTD_THREEWIRE  = 0
                    {
                        return (int)SensorTypeList_RTD.RTD1000OHMS_WIRE3;  // RTD1000OHMS_WIRE3
                    }
                    else if (iWireValue == 1) // RTD_FOURWIRE  = 1
                    {
                        return (int)SensorTypeList_RTD.RTD1000OHMS_WIRE4;  // RTD1000OHMS_WIRE4
                    }
                    else  //RTD_TWOWIRE  = 2
                    {
                        return (int)SensorTypeList_RTD.RTD1000OHMS_WIRE2; // RTD1000OHMS_WIRE2
                    }
                case (int)InputTypeList.RTD + 2:
                    if (iWireValue == 0) // RTD_THREEWIRE  = 0
                    {
                        return (int)SensorTypeList_RTD.RTD100OHMS3916_WIRE3;
                    }
                    else if (iWireValue == 1) // RTD_FOURWIRE  = 1
                    {
                        return (int)SensorTypeList_RTD.RTD100OHMS3916_WIRE4;
                    }
                    else  //RTD_TWOWIRE  = 2
                    {
                        return (int)SensorTypeList_RTD.RTD100OHMS3916_WIRE2;
                    }
                case (int)InputTypeList.RTD + 3:
                    if (iWireValue == 0) // RTD_THREEWIRE  = 0
                    {
                        return (int)SensorTypeList_RTD.RTD1000OHMS3916_WIRE3;
                    }
                    else if (iWireValue == 1) // RTD_FOURWIRE  = 1
                    {
                        return (int)SensorTypeList_RTD.RTD1000OHMS3916_WIRE4;
                    }
                    else  //RTD_TWOWIRE  = 2
                    {
                        return (int)SensorTypeList_RTD.RTD1000OHMS3916_WIRE2;
                    }
                case (int)InputTypeList.Resistance:
                    if (iWireValue == 0) //RTD_THREEWIRE  = 0
                    {
                        return (int)SensorTypeList_Resistance.RTD3000OHMS_WIRE3;  //RTD3000OHMS_WIRE3
                    }
                    else if (iWireValue == 1) // RTD_FOURWIRE  = 1
                    {
                        return (int)SensorTypeList_Resistance.RTD3000OHMS_WIRE4; //RTD3000OHMS_WIRE4
                    }
                    else //RTD_TWOWIRE  = 2
                    {
                        return (int)SensorTypeList_Resistance.RTD3000OHMS_WIRE2; //RTD3000OHMS_WIRE2
                    }
                case (int)InputTypeList.CJC:
                    return (int)SensorTypeList_Thermocouple.TYPE_J; // TYPE_J
                // CJC and any unmatched code, including -1, report index 0.
                default:
                    return (int)SensorTypeList_Thermocouple.TYPE_J; // TYPE_J
            }
        }

        public void SetSensorType(int chNum, int newValue)
        {
            int iInputType = GetEnumValue(GetChannelInputTypeString(chNum));
            // The family is chosen from the code read before any write. RTD codes 13–16 take an
            // index from the 12-entry RTD list. Index 12 is also handled and switches the channel
            // to CJC with wire code 1.
            if ((iInputType >= (int)InputTypeList.RTD) && (iInputType < (int)InputTypeList.Resistance))
            {
                switch (newValue)
                {
                    case 0:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.RTD);
                        SetEnumValue(GetChannelWireRTDString(chNum), 2); // RTD_TWOWIRE
                        break;
                    case 1:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.RTD);
                        SetEnumValue(GetChannelWireRTDString(chNum), 0); // RTD_THREEWIRE
                        break;
                    case 2:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.RTD);
                        SetEnumValue(GetChannelWireRTDString(chNum), 1); // RTD_FOURWIRE
                        break;
                    case 3:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.RTD + 1);
                        SetEnumValue(GetChannelWireRTDString(chNum), 2); // RTD_TWOWIRE
                        break;
                    case 4:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.RTD + 1);
                        SetEnumValue(GetChannelWireRTDString(chNum), 0); // RTD_THREEWIRE
                        break;
                    case 5:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.RTD + 1);
                        SetEnumValue(GetChannelWireRTDString(chNum), 1); // RTD_FOURWIRE
                        break;
                    case 6:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.RTD + 2);
                        SetEnumValue(GetChannelWireRTDString(chNum), 2); // RTD_TWOWIRE
                        break;
                    case 7:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.RTD + 2);
                        SetEnumValue(GetChannelWireRTDString(chNum), 0); // RTD_THREEWIRE
                        break;
                    case 8:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.RTD + 2);
                        SetEnumValue(GetChannelWireRTDString(chNum), 1); // RTD_FOURWIRE
                        break;
                    case 9:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.RTD + 3);
                        SetEnumValue(GetChannelWireRTDString(chNum), 2); // RTD_TWOWIRE
                        break;
                    case 10:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.RTD + 3);
                        SetEnumValue(GetChannelWireRTDString(chNum), 0); // RTD_THREEWIRE
                        break;
                    case 11:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.RTD + 3);
                        SetEnumValue(GetChannelWireRTDString(chNum), 1); // RTD_FOURWIRE
                        break;
                    case 12:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.CJC);
                        SetEnumValue(GetChannelWireRTDString(chNum), 1); // RTD_FOURWIRE
                        break;
                }
            }
            else if ((iInputType >= (int)InputTypeList.Thermocouple) && (iInputType < (int)InputTypeList.RTD))
            {
                // Thermocouple index i is written as code 9 + i, and indices outside 0–3 write
                // nothing.
                switch (newValue)
                {
                    case 0:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.Thermocouple);
                        break;
                    case 1:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.Thermocouple + 1);
                        break;
                    case 2:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.Thermocouple + 2);
                        break;
                    case 3:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.Thermocouple + 3);
                        break;
                }
            }
            else
            {
                // Every other current code lands here, including voltage, current, CJC and -1.
                // Indices 0–2 therefore switch the channel to Resistance with wire 2, 0 or 1, and
                // other indices write nothing.
                switch (newValue)
                {
                    case 0:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.Resistance);
                        SetEnumValue(GetChannelWireRTDString(chNum), 2); // RTD_TWOWIRE
                        break;
                    case 1:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.Resistance);
                        SetEnumValue(GetChannelWireRTDString(chNum), 0); // RTD_THREEWIRE
                        break;
                    case 2:
                        SetEnumValue(GetChannelInputTypeString(chNum), (int)InputTypeList.Resistance);
                        SetEnumValue(GetChannelWireRTDString(chNum), 1); // RTD_FOURWIRE
                        break;
                }
            }
        }

        public bool GetSensorTypeDisbale(string strName)
        {
            // True for current (7–8), voltage (0–6) and CJC (18). Thermocouple, RTD, Resistance
            // and the -1 failure value give false.
            if ((GetEnumValue(strName) >= (int)InputTypeList.Current)
                && GetEnumValue(strName) <= (int)ChannelInputRange_Current.mA_0TO20)
            {
                return true;
            }
            else if ((GetEnumValue(strName) >= (int)InputTypeList.Voltage)
                && GetEnumValue(strName) <= (int)ChannelInputRange_Voltage.VOLTAGE_6)
            {
                return true;
            }
            // CJC
            else if (GetEnumValue(strName) == (int)InputTypeList.CJC)
            {
                return true;
            }
            return false;
        }

        public object GetInputRangeList(string strName)
        {
            // Only current and voltage codes get a real range list, whose values are the tag codes
            // themselves, so GetInputRange's raw value selects the matching entry. Other families
            // get blanked enum strings, as in GetSensorTypeList.
            if (GetEnumValue(strName) == (int)InputTypeList.Current || GetEnumValue(strName) == (int)ChannelInputRange_Current.mA_0TO20)
            {
                var l = new[] {
                    new {value  =   (int)ChannelInputRange_Current.mA_4TO20,  label="4 mA to 20 mA"      },
                    new {value  =   (int)ChannelInputRange_Current.mA_0TO20,  label="0 mA to 20 mA"      }
                };
                return l;
            }
            else if (GetEnumValue(strName) >= (int)InputTypeList.Voltage
              && GetEnumValue(strName) < (int)InputTypeList.Current)
            {
                var l = new[] {
                     new {value = (int)ChannelInputRange_Voltage.VOLTAGE_0,  label="-10 V to 10 V"        } ,
                     new {value = (int)ChannelInputRange_Voltage.VOLTAGE_1,  label="0 V to 10 V"          } ,
                     new {value = (int)ChannelInputRange_Voltage.VOLTAGE_2,  label="1 V to 5 V"           } ,
                     new {value = (int)ChannelInputRange_Voltage.VOLTAGE_3,  label="0 V to 5 V"           } ,
                     new {value = (int)ChannelInputRange_Voltage.VOLTAGE_4,  label="-1 V to 1 V"          } ,
                     new {value = (int)ChannelInputRange_Voltage.VOLTAGE_5,  label="-100 mV to 100 mV"    } ,
                     new {value = (int)ChannelInputRange_Voltage.VOLTAGE_6,  label="-50 mV to 50 mV"      }
                };
                return l;
            }
            else
            {
                var l = GetEnumStrings(strName);
                for (var i = 0; i < l.Length; i++)
                    l[i] = " ";
                return l;
            }
        }

        public int GetInputRange(string strName)
        {
            return GetEnumValue(strName);
        }

        public bool GetInputRangeDisbale(string strName)
        {
            // True for codes 9 to 18, the thermocouple, RTD, Resistance and CJC families, which
            // have no range list above.
            return (GetEnumValue(strName) >= (int)InputTypeList.Thermocouple && GetEnumValue(strName) <= (int)InputTypeList.CJC);
        }

        public object GetTemperatureUnitsList(string strName)
        {
            var l = GetEnumStrings(strName);
            // Each enum string is prefixed with a degree sign. After a failed read, the one-item
            // fallback becomes just "°".
            for (var i = 0; i < l.Length; i++)
                l[i] = "°" + l[i];
            return l;
        }


        public bool GetCJCDisbale(int chNum)
        {
            // Always checks channel 0's InputType, whatever chNum is. If channel 0 is CJC, nothing
            // is written and false is returned. Otherwise this getter also clears the channel's
            // CJCDisable flag and sends "Channel_CJCDisableChange" before returning true.
            if (GetEnumValue("Ch" + 0 + "InputType") == (int)InputTypeList.CJC)
            {
                return false;
            }
            else
            {
                SetITagValue(GetCJCDisableString(chNum), false);
                SendEvent("Channel_CJCDisableChange");
                return true;
            }
        }



        public bool GetOpenCircuitResponseDisable(int chNum)
        {
            // Only CJC code 18 disables the open-circuit response.
            return (GetEnumValue(GetChannelInputTypeString(chNum)) == (int)InputTypeList.CJC);
        }

        public bool GetTempUnitsDisable(int chNum)
        {
            // Temperature units stay enabled only for thermocouple (9–12) and RTD (13–16) codes,
            // and for the -1 failure value. Voltage, current, Resistance and CJC disable them.
            if ((GetEnumValue(GetChannelInputTypeString(chNum)) >= (int)InputTypeList.Voltage
               && GetEnumValue(GetChannelInputTypeString(chNum)) <= (int)ChannelInputRange_Current.mA_0TO20)
               || GetEnumValue(GetChannelInputTypeString(chNum)) == (int)InputTypeList.Resistance
               || GetEnumValue(GetChannelInputTypeString(chNum)) == (int)InputTypeList.CJC)
                return true;
            else
                return false;
        }
        #endregion

        #region Protected Methods
        protected string GetChString(int iChannel)
        {
            // D1 only guarantees at least one digit, so channel 2 gives "Ch2" and channel 10 gives
            // "Ch10". The helpers below append the member suffix.
            return string.Format("Ch{0:D1}", iChannel);
        }

        protected string GetChannelWireRTDString(int iChannel)
        {
            return GetChString(iChannel) + "WireRTD";
        }

        protected string GetChannelInputTypeString(int iChannel)
        {
            return GetChString(iChannel) + "InputType";
        }

        protected string GetCJCDisableString(int iChannel)
        {
            return GetChString(iChannel) + "CJCDisable";
        }
    #endregion
    }
}

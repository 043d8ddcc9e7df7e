/*
 * Answers questions about device parameters, each keyed by an instance number, from the static
 * masterParamList table of ParamListEntry_t rows, and turns raw parameter values into display
 * text. Choice lists are Dictionary<int, string> tables that map a value to its text. The index
 * helpers use the dictionary's enumeration order as list position, so a list built by
 * EnumChoiceList lines up with EnumValueByIndex and EnumIndexByValue while the table is unchanged.
 * The per-parameter getters read one row by instance. FormatParamValue picks the text form first
 * from the row's displayType and then from its dataType, and the default, minimum and maximum
 * formatters all go through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace BRARAREL.TorbeVan.Helper.RTEnetActuator
{
    internal partial class ParameterList
    {
        // the group choices are the ParamGroup members, keyed by their value (dirty flags are indexed by it)
        private static Dictionary<int, string> enum_ParamGroup = Enum.GetValues(typeof(ParamGroup)).Cast<ParamGroup>().ToDictionary(g => (int)g, g => g.ToString());
        /// <summary>
        /// Value-to-text tables for enumerated parameters; a row refers to one of these through
        /// enumRef, and the Enum helpers below read it.
        /// </summary>
        private static Dictionary<int, string> enum_Param39;
        private static Dictionary<int, string> enum_RelayAction;
        private static Dictionary<int, string> enum_Param41;
        private static Dictionary<int, string> enum_Param42;
        private static Dictionary<int, string> enum_Param43;
        private static Dictionary<int, string> enum_Param44;
        private static Dictionary<int, string> enum_Param45;
        private static Dictionary<int, string> enum_Param46;
        private static Dictionary<int, string> enum_Param47;
        private static Dictionary<int, string> enum_Param48;
        private static Dictionary<int, string> enum_Param49;
        private static Dictionary<int, string> enum_Param50;
        private static Dictionary<int, string> enum_Param51;
        private static Dictionary<int, string> enum_Param52;
        private static Dictionary<int, string> enum_ContactNO_NC;
        private static Dictionary<int, string> enum_Param53;
        private static Dictionary<int, string> enum_Param54;
        private static Dictionary<int, string> enum_Param55;
        private static Dictionary<int, string> enum_Param56;
        private static Dictionary<int, string> enum_Param57;
        private static Dictionary<int, string> enum_Param58;
        private static Dictionary<int, string> enum_Param59;
        private static Dictionary<int, string> enum_Param60;
        private static Dictionary<int, string> enum_Param61;
        private static Dictionary<int, string> enum_Param62;
        private static Dictionary<int, string> enum_Param63;
        private static Dictionary<int, string> enum_Param64;
        private static Dictionary<int, string> enum_DisableEnable;
        private static Dictionary<int, string> enum_Param77;
        private static Dictionary<int, string> enum_Param78;
        private static Dictionary<int, string> enum_Param288;
        private static Dictionary<int, string> enum_Param320;
        private static Dictionary<int, string> enum_Param321;
        private static Dictionary<int, string> enum_Param334;
        private static Dictionary<int, string> enum_Param339;
        private static Dictionary<int, string> enum_Param340;
        private static Dictionary<int, string> enum_Param341;
        private static Dictionary<int, string> enum_NoYes;
        private static Dictionary<int, string> enum_Param342;
        private static Dictionary<int, string> enum_Param343;
        private static Dictionary<int, string> enum_Param344;
        private static Dictionary<int, string> enum_Param345;
        private static Dictionary<int, string> enum_Param346;
        private static Dictionary<int, string> enum_Param347;
        private static Dictionary<int, string> enum_Param352;
        private static Dictionary<int, string> enum_Param359;
        private static Dictionary<int, string> bitEnum_Param1;
        private static Dictionary<int, string> bitEnum_Param2;
        private static Dictionary<int, string> bitEnum_Param3;
        private static Dictionary<int, string> bitEnum_Param4;
        private static Dictionary<int, string> bitEnum_Param5;
        private static Dictionary<int, string> bitEnum_Param6;
        private static Dictionary<int, string> bitEnum_Param7;
        private static Dictionary<int, string> bitEnum_Param8;
        private static Dictionary<int, string> bitEnum_Param9;
        private static Dictionary<int, string> bitEnum_Param16;
        private static Dictionary<int, string> bitEnum_Param17;
        private static Dictionary<int, string> bitEnum_Param18;
        private static Dictionary<int, string> bitEnum_Param19;
        private static Dictionary<int, string> bitEnum_Param20;
        private static Dictionary<int, string> bitEnum_Param21;
        private static Dictionary<int, string> bitEnum_Param22;
        private static Dictionary<int, string> bitEnum_Param24;
        private static Dictionary<int, string> bitEnum_Param25;
        private static Dictionary<int, string> bitEnum_Param28;
        private static Dictionary<int, string> bitEnum_Param29;
        private static Dictionary<int, string> bitEnum_Param33;
        private static Dictionary<int, string> bitEnum_Param34;
        private static Dictionary<int, string> bitEnum_Param35;
        private static Dictionary<int, string> bitEnum_Param36;
        private static Dictionary<int, string> bitEnum_Param37;
        private static Dictionary<int, string> bitEnum_Param331;
        private static Dictionary<int, string> bitEnum_Param332;
        private static Dictionary<int, string> bitEnum_Param356;
        // no file of the project holds the device's parameter rows (nor the enum_/bitEnum_ texts they name)
        private static Dictionary<int, ParamListEntry_t> masterParamList = new Dictionary<int, ParamListEntry_t>();

        /// <summary>
        /// Enum.GetValues returns members sorted by their numeric value and ToDictionary keeps that
        /// order, so position i in this list is the i-th smallest ParamGroup value.
        /// </summary>
        public static string[] GroupEnumChoiceList()
        {
            return EnumChoiceList(enum_ParamGroup);
        }
        /// <summary>
        /// Gives -1 when the integer behind selectedGroup is not a key in the table, for example a
        /// cast of an undefined number.
        /// </summary>
        public static int GroupIndexByEnum(ParamGroup selectedGroup)
        {
            return EnumIndexByValue(enum_ParamGroup, (int)selectedGroup);
        }
        /// <summary>
        /// An index outside 0..Count-1 makes ElementAt throw ArgumentOutOfRangeException, so
        /// callers must pass a position taken from GroupEnumChoiceList.
        /// </summary>
        public static ParamGroup GroupEnumByIndex(int index)
        {
            return (ParamGroup)EnumValueByIndex(enum_ParamGroup, index);
        }

        /// <summary>
        /// Returns a new array of every key, so later changes to the table do not affect an array a
        /// caller already holds.
        /// </summary>
        public static int[] AllInstances()
        {
            return masterParamList.Keys.ToArray();
        }
        /// <summary>
        /// A row counts as a member if either of its two groups matches, so one instance can appear
        /// in the results for two groups; a null group never equals a real group, and no match
        /// gives an empty array. Keys are unique, so ToDictionary cannot throw on duplicates here.
        /// </summary>
        public static int[] GroupInstances(ParamGroup group)
        {
            return masterParamList.Where(e => e.Value.group1 == group || e.Value.group2 == group)
                                   .ToDictionary(e => e.Key, e => e.Value)
                                   .Keys.ToArray();
        }
        /// <summary>
        /// The i-th string pairs with EnumValueByIndex(table, i), because both walk the same
        /// dictionary in the same order.
        /// </summary>
        public static string[] EnumChoiceList(Dictionary<int, string> enumTable)
        {
            return enumTable.Values.ToArray();
        }

        /// <summary>
        /// Any failure, a missing key included, is caught and turned into fallback text; for
        /// example value 7 with no entry gives "Unknown (7)".
        /// </summary>
        public static string EnumStringByValue(Dictionary<int, string> enumTable, int value)
        {
            string retStr = "";
            try
            {
                retStr = enumTable[value];
            }
            catch(Exception e)
            {
                retStr = "Unknown (" + value.ToString() + ")";
            }
            return retStr;
        }
        /// <summary>
        /// A negative index or one at or past Count gives "Unknown index" rather than an exception.
        /// </summary>
        public static string EnumStringByIndex(Dictionary<int, string> enumTable, int index)
        {
            string retStr = "";
            try
            {
                retStr = enumTable.ElementAt(index).Value;
            }
            catch (Exception e)
            {
                retStr = "Unknown index";
            }
            return retStr;
        }
        /// <summary>
        /// Copies the keys into a list on every call and returns -1 when the value is absent.
        /// </summary>
        public static int EnumIndexByValue(Dictionary<int, string> enumTable, int value)
        {
            return enumTable.Keys.ToList().IndexOf(value);
        }
        /// <summary>
        /// Unlike the string lookups above, an out-of-range index is not caught and throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static int EnumValueByIndex(Dictionary<int, string> enumTable, int index)
        {
            return enumTable.ElementAt(index).Key;
        }
        /// <summary>
        /// The match is exact and case-sensitive; if two entries share a text, the first in table
        /// order wins, and if none matches, First throws InvalidOperationException.
        /// </summary>
        public static int EnumValueByString(Dictionary<int, string> enumTable, string enumStr)
        {
            return enumTable.First(e => e.Value == enumStr).Key;
        }

        /// <summary>
        /// This getter and the ones after it index masterParamList directly, so an instance that is
        /// not in the table throws KeyNotFoundException.
        /// </summary>
        public static string GetParamName(int instance)
        {
            return masterParamList[instance].shortName;
        }
        public static string GetParamLongName(int instance)
        {
            return masterParamList[instance].longName;
        }
        public static string GetParamUnits(int instance)
        {
            return masterParamList[instance].units;
        }
        public static ParamDataType GetParamDataType(int instance)
        {
            return masterParamList[instance].dataType;
        }
        public static DisplayType GetParamDisplayType(int instance)
        {
            return masterParamList[instance].displayType;
        }
        public static bool GetParamWriteable(int instance)
        {
            return masterParamList[instance].writeable;
        }
        /// <summary>
        /// Group fields are nullable; a row can have no first or no second group.
        /// </summary>
        public static ParamGroup? GetParamGroup1(int instance)
        {
            return masterParamList[instance].group1;
        }
        public static ParamGroup? GetParamGroup2(int instance)
        {
            return masterParamList[instance].group2;
        }
        /// <summary>
        /// A parameter that is not shown as an enum gets an empty choice list, so a caller can fill
        /// a drop-down with it without first checking the type.
        /// </summary>
        public static string[] GetParamEnumChoiceList(int instance)
        {
            var paramEntry = masterParamList[instance];
            if (paramEntry.displayType != DisplayType.Enum)
                return new string[0];
            return EnumChoiceList(paramEntry.enumRef);
        }
        /// <summary>
        /// Non-enum parameters give an empty string; enum parameters give the table text, or
        /// "Unknown (n)" for a value the table lacks.
        /// </summary>
        public static string GetParamEnumStringByValue(int instance, int value)
        {
            var paramEntry = masterParamList[instance];
            if (paramEntry.displayType != DisplayType.Enum)
                return "";
            return EnumStringByValue(paramEntry.enumRef, value);
        }
        public static string GetParamEnumStringByIndex(int instance, int index)
        {
            var paramEntry = masterParamList[instance];
            if (paramEntry.displayType != DisplayType.Enum)
                return "";
            return EnumStringByIndex(paramEntry.enumRef, index);
        }
        /// <summary>
        /// -1 means either that the parameter is not an enum or that the value is not in its table;
        /// the two cases are not told apart.
        /// </summary>
        public static int GetParamEnumIndexByValue(int instance, int value)
        {
            var paramEntry = masterParamList[instance];
            if (paramEntry.displayType != DisplayType.Enum)
                return -1;
            return EnumIndexByValue(paramEntry.enumRef, value);
        }
        /// <summary>
        /// -1 marks a non-enum parameter; for an enum, an index out of range still throws from
        /// EnumValueByIndex.
        /// </summary>
        public static int GetParamEnumValueByIndex(int instance, int index)
        {
            var paramEntry = masterParamList[instance];
            if (paramEntry.displayType != DisplayType.Enum)
                return -1;
            return EnumValueByIndex(paramEntry.enumRef, index);
        }
        public static bool GetParamDefaultDefined(int instance)
        {
            return masterParamList[instance].defaultDefined;
        }
        /// <summary>
        /// When a default exists it goes through FormatParamValue, so it reads the same way as a
        /// live value of that parameter.
        /// </summary>
        public static string GetParamDefaultValue_Formatted(int instance)
        {
            string retStr = "";
            var paramEntry = masterParamList[instance];
            if(!paramEntry.defaultDefined)
            {
                retStr = "";
            }
            else
            {
                retStr = FormatParamValue(instance, paramEntry.defaultValue);
            }
            return retStr;
        }
        public static bool GetParamRangeDefined(int instance)
        {
            return masterParamList[instance].rangeDefined;
        }
        public static long GetParamMinValue(int instance)
        {
            return masterParamList[instance].minValue;
        }
        /// <summary>
        /// Enum parameters and parameters without a range get an empty string, although
        /// GetParamMinValue still returns the stored raw number.
        /// </summary>
        public static string GetParamMinValue_Formatted(int instance)
        {
            string retStr = "";
            var paramEntry = masterParamList[instance];
            if (paramEntry.displayType == DisplayType.Enum || !paramEntry.rangeDefined)
            {
                retStr = "";
            }
            else
            {
                retStr = FormatParamValue(instance, paramEntry.minValue);
            }
            return retStr;
        }

        public static long GetParamMaxValue(int instance)
        {
            return masterParamList[instance].maxValue;
        }
        /// <summary>
        /// Same rules as the formatted minimum: blank for enum parameters or when no range is
        /// defined.
        /// </summary>
        public static string GetParamMaxValue_Formatted(int instance)
        {
            string retStr = "";
            var paramEntry = masterParamList[instance];
            if (paramEntry.displayType == DisplayType.Enum || !paramEntry.rangeDefined)
            {
                retStr = "";
            }
            else
            {
                retStr = FormatParamValue(instance, paramEntry.maxValue);
            }
            return retStr;
        }

        /// <summary>
        /// value is dynamic, so each cast below is resolved at run time against the value's real
        /// type. In the default unchecked context an out-of-range number wraps; for example a long
        /// -1 shown as UINT becomes 65535. A displayType or dataType with no case here leaves the
        /// result as an empty string.
        /// </summary>
        public static string FormatParamValue(int instance, dynamic value)
                {
                    string retStr = "";
                    var paramEntry = masterParamList[instance];
                    switch(paramEntry.displayType)
                    {
                        case DisplayType.Value:
                            switch (paramEntry.dataType)
                            {
                                case ParamDataType.SINT:
                                    retStr = ((sbyte)value).ToString();
                                    break;
                                case ParamDataType.USINT:
                                    retStr = ((byte)value).ToString();
                                    break;
                                case ParamDataType.INT:
                                    retStr = ((Int16)value).ToString();
                                    break;
                                case ParamDataType.UINT:
                                    retStr = ((UInt16)value).ToString();
                                    break;
                                case ParamDataType.DINT:
                                    retStr = ((Int32)value).ToString();
                                    break;
                                case ParamDataType.UDINT:
                                    retStr = ((UInt32)value).ToString();
                                    break;
                                // value must already be a string at run time here; the explicit
                                // cast does not turn a number into text.
                                case ParamDataType.STRING:
                                    retStr = (string)value;
                                    break;
                            }
                            break;
                        // The value is cast to int for the lookup, and a row without an enumRef
                        // gives an empty string instead of throwing.
                        case DisplayType.Enum:
                            if (paramEntry.enumRef != null)
                                retStr = EnumStringByValue(paramEntry.enumRef, (int)value);
                            break;
                        case DisplayType.Bitstring:
                            // The hex width follows the data size: 2 digits for 8-bit, 4 for
                            // 16-bit and 8 for 32-bit types, so a UINT value of 10 prints as
                            // "0x000A". The width is only a minimum: formatting uses the value's
                            // runtime type, so a negative long prints all 16 two's-complement
                            // digits.
                            string fmt = "";
                            if (paramEntry.dataType == ParamDataType.SINT || paramEntry.dataType == ParamDataType.USINT)
                                fmt = "X2";
                            if (paramEntry.dataType == ParamDataType.INT || paramEntry.dataType == ParamDataType.UINT)
                                fmt = "X4";
                            if (paramEntry.dataType == ParamDataType.DINT || paramEntry.dataType == ParamDataType.UDINT)
                                fmt = "X8";

                            //0x?{Value}
                            retStr = "0x" + value.ToString(fmt);
                            break;
                    }
                    return retStr;
                }
    }
}

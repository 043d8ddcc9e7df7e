/*
 * Declares, inside the partial ParameterList class, a value record describing one parameter entry
 * and the three enumerations its fields use. An entry holds naming, up to two optional groups,
 * access flags, data and display types, an optional integer-to-text lookup, and default and range
 * values held as 64-bit integers.
 */
using System;
using System.Collections.Generic;

namespace BRARAREL.TorbeVan.Helper.RTEnetActuator
{
    internal partial class ParameterList
    {
        #region Enumerations and structs

        /// <summary>
        /// As a struct, assigning an entry copies its fields, but enumRef is a reference type, so
        /// the copies share one dictionary. A default-constructed entry has null strings, null
        /// groups and zero numbers.
        /// </summary>
        private struct ParamListEntry_t
        {
            /// <summary>
            /// Assigns every field from the matching argument with no checks, so null strings, a
            /// null enumRef, or a minValue above maxValue are stored as given.
            /// </summary>
            public ParamListEntry_t(
                                Int32 instance,
                                ParamGroup? group1,
                                ParamGroup? group2,
                                Boolean enable,
                                Boolean writeable,
                                String shortName,
                                String longName,
                                String units,
                                ParamDataType dataType,
                                DisplayType displayType,
                                Dictionary<Int32, String> enumRef,
                                Boolean defaultDefined,
                                Int64 defaultValue,
                                Boolean rangeDefined,
                                Int64 minValue,
                                Int64 maxValue)
            {
                this.instance = instance;
                this.group1 = group1;
                this.group2 = group2;
                this.enable = enable;
                this.writeable = writeable;
                this.shortName = shortName;
                this.longName = longName;
                this.units = units;
                this.dataType = dataType;
                this.displayType = displayType;
                this.enumRef = enumRef;
                this.defaultDefined = defaultDefined;
                this.defaultValue = defaultValue;
                this.rangeDefined = rangeDefined;
                this.minValue = minValue;
                this.maxValue = maxValue;
            }

            public Int32 instance;
            public ParamGroup? group1;
            public ParamGroup? group2;
            public Boolean enable;
            public Boolean writeable;
            public String shortName;
            public String longName;
            public String units;
            public ParamDataType dataType;
            public DisplayType displayType;
            public Dictionary<Int32, String> enumRef;
            public Boolean defaultDefined;
            /// <summary>
            /// Int64 also fits the unsigned 32-bit UDINT range, whose maximum of 4294967295 exceeds
            /// Int32.
            /// </summary>
            public Int64 defaultValue;
            public Boolean rangeDefined;
            public Int64 minValue;
            public Int64 maxValue;
        }

        /// <summary>
        /// Members take implicit values counting from zero, so SINT is 0, STRING is 6, and
        /// default(ParamDataType) is SINT.
        /// </summary>
        public enum ParamDataType
        {
            SINT,
            USINT,
            INT,
            UINT,
            DINT,
            UDINT,
            STRING
        }

        public enum DisplayType
        {
            Value,
            Enum,
            Bitstring,
        }

        /// <summary>
        /// Implicit values run from Control = 0 to Multiport = 12.
        /// </summary>
        public enum ParamGroup
        {
            Control,
            Status,
            Alarms,
            Info,
            ESD,
            OpenTorque,
            CloseTorque,
            FullOpenTrq,
            FullCloseTrq,
            Relays,
            Assets,
            Misc,
            Multiport
        }
        #endregion
    }    
}

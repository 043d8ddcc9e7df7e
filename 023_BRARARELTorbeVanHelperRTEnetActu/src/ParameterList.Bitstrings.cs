/*
 * Renders a parameter's value as space-separated bytes of binary digits, most significant bit
 * first, and reports bit width and per-bit names for an entry looked up by instance in
 * masterParamList. The entry's data type sets the width: 32 bits for DINT/UDINT, 16 for INT/UINT.
 * Formatting falls back to 8 bits for other types, while the length method returns 0 for them.
 */
using System;
namespace BRARAREL.TorbeVan.Helper.RTEnetActuator
{
    partial class ParameterList
    {
        public static string FormatBinaryString(int instance, object value, bool includeSpace = true)
        {
            string bitString = "";

            ParamListEntry_t paramListEntry = masterParamList[instance];

            // Only 32-bit types get the top two bytes here; the later INT/UINT check also includes
            // DINT/UDINT, so bytes are appended highest to lowest.
            if (paramListEntry.dataType == ParamDataType.DINT || paramListEntry.dataType == ParamDataType.UDINT)
            {
                for (int bit = 7; bit >= 0; bit--)
                    bitString += (((dynamic)value & (1 << (bit + 24))) != 0) ? "1" : "0";

                if (includeSpace)
                    bitString += " ";

                for (int bit = 7; bit >= 0; bit--)
                    bitString += (((dynamic)value & (1 << (bit + 16))) != 0) ? "1" : "0";

                if (includeSpace)
                    bitString += " ";
            }


            if (paramListEntry.dataType == ParamDataType.INT || paramListEntry.dataType == ParamDataType.UINT ||
                paramListEntry.dataType == ParamDataType.DINT || paramListEntry.dataType == ParamDataType.UDINT)
            {
                for (int bit = 7; bit >= 0; bit--)
                    bitString += (((dynamic)value & (1 << (bit + 8))) != 0) ? "1" : "0";

                if (includeSpace)
                    bitString += " ";
            }

            // The lowest byte is always written, e.g. INT 0x0102 with spaces gives "00000001
            // 00000010".
            for (int bit = 7; bit >= 0; bit--)
                bitString += (((dynamic)value & (1 << bit)) != 0) ? "1" : "0";

            return bitString;
        }

        public static int GetParamBitstringLength(int instance)
        {
            ParamListEntry_t paramListEntry = masterParamList[instance];
            switch (paramListEntry.dataType)
            {
                case ParamDataType.SINT:
                case ParamDataType.USINT:
                    return 8;
                case ParamDataType.INT:
                case ParamDataType.UINT:
                    return 16;
                case ParamDataType.DINT:
                case ParamDataType.UDINT:
                    return 32;
                default:
                    // Types without a listed bit width return 0.
                    return 0;
            }
        }

        public static string GetParamBitstringBitName(int instance, int bit)
        {
            string retString = null;

            ParamListEntry_t paramListEntry = masterParamList[instance];
            if (paramListEntry.enumRef != null)
            {
                try
                {
                    // A missing index or a non-string entry lands in the catch and leaves null.
                    retString = (string)paramListEntry.enumRef[bit];
                }
                catch (Exception)
                {

                }
            }

            return retString;
        }
    }
}

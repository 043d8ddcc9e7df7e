/*
 * Converts a string[] or int[] into an object[] of per-item dictionaries for a dropdown. With
 * indexes, each item gets "value" set to its position and "label" set to the element's text;
 * without indexes, it gets only "value" set to the element itself. Any other input, including
 * null, is returned unchanged. DropdownList uses indexes and DropdownListWithoutIndexes does not.
 */
using System;
using System.Collections.Generic;

using BRARAREL.Common.Base;

namespace BRARAREL.Helper.AOPCore.Common.Support
{
    // This exists to support run-time conversions of chars to strings - should only be used as a ValueConverter
    // input to CreateStringFromStringTable.
    public class DropdownList : CustomConversion
    {
        /// <summary>
        /// Example: {"A","B"} with indexes gives [{value:0,label:"A"},{value:1,label:"B"}], and
        /// without indexes gives [{value:"A"},{value:"B"}]. An empty array gives an empty object[].
        /// </summary>
        protected static object ConvertWithIndexes(object input, bool includeIndexes)
        {
            object returnValue = input;
            string[] stringArray = input as string[];
            int[] intArray = input as int[];
            object[] objectArray = null;
            if (stringArray != null)
            {
                objectArray = new object[stringArray.Length];
                Array.Copy(stringArray, objectArray, stringArray.Length);
            }
            else if (intArray != null)
            {
                objectArray = new object[intArray.Length];
                // Array.Copy boxes each int into the object array, so both input kinds share the
                // loop below.
                Array.Copy(intArray, objectArray, intArray.Length);
            }
            if (objectArray != null)
            {
                object[] returnArray = new object[objectArray.Length];
                for (int i = 0; i < objectArray.Length; ++i)
                {
                    Dictionary<string, object> singleItem = new Dictionary<string, object>();
                    if (includeIndexes)
                    {
                        singleItem.Add("value", i); // value is expected to be represent the actual underlying control's value.
                        // The label comes from ToString, so the int 7 is shown as "7".
                        singleItem.Add("label", objectArray[i].ToString()); // label is text to be displayed.
                    }
                    else
                    {
                        singleItem.Add("value", objectArray[i]);
                    }
                    returnArray[i] = singleItem;
                }
                returnValue = returnArray;
            }
            return returnValue;
        }

        public override object Convert(object input)
        {
            return ConvertWithIndexes(input, true);
        }
    }
}

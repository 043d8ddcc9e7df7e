/*
 * Static helpers for the general views: they build dropdown entries from parallel label and value
 * arrays, zero-pad numbers and time parts, compare or tidy label text, and copy a TUNID's raw
 * memory into a string. They share only the logger, and each entry carries the "label" key that
 * DropDownItemComparer sorts on.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using static BRARAREL.Helper.AOPCore.GeneralView.SafetyNetworkNumberHelper;

namespace BRARAREL.Helper.AOPCore.GeneralView.Common
{
    class Convert
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Convert));

        /// <summary>
        /// Pairs labels and values by index, e.g. labels {"Low","High"} with values {0,1} give
        /// [{value:0,label:"Low"},{value:1,label:"High"}]. Null input, a length mismatch or a
        /// non-string label is logged and not thrown; only other exceptions are rethrown.
        /// </summary>
        internal static object[] DropdownListFromArrays(object[] labels, int[] values)
        {
            object[] retVal = null;
            try
            {
                if (labels != null && values != null)
                {
                    if (labels.Length == values.Length)
                    {
                        retVal = new object[labels.Length];
                        for (int index = 0; index < labels.Length; index++)
                        {
                            Dictionary<string, object> dropdownValue = new Dictionary<string, object>();
                            dropdownValue.Add("value", values[index]);
                            dropdownValue.Add("label", (string) labels[index]);
                            retVal[index] = dropdownValue;
                        }
                    }
                    else
                    {
                        throw new PRIVADORGeneralException("Different number of labels and values");
                    }
                }
                else
                {
                    logger.Debug("Input array is null");
                }
            }
            catch (PRIVADORGeneralException privadorGeneralException)
            {
                logger.Error(privadorGeneralException.Message, privadorGeneralException);
            }
            catch (InvalidCastException invalidCastException)
            {
                logger.Error(invalidCastException.Message, invalidCastException);
            }
            catch (ArgumentException argumentException)
            {
                logger.Error(argumentException.Message, argumentException);
            }
            catch (System.Exception exception)
            {
                logger.Fatal(exception.Message, exception);
                throw;
            }

            return retVal;
        }


        /// <summary>
        /// Pads to at least two characters: 5 gives "05", while 123 and -5 stay as they are.
        /// </summary>
        internal static string IntToString(int number)
        {
            return string.Format("{0}", number).PadLeft(2, '0');
        }

        /// <summary>
        /// Strips every carriage return from both sides first, so "a\r\nb" equals "a\nb"; two nulls
        /// are equal, but null never equals a string.
        /// </summary>
        internal static bool CompareStringWithoutCR(string textA, string textB)
        {
            return textA?.Replace("\r", string.Empty) == textB?.Replace("\r", string.Empty);
        }

        internal static string AppendColonToLabel(string label)
        {
            // Null or empty labels pass through, and "Name" becomes "Name:" while "Name:" gets no
            // second colon.
            if (!string.IsNullOrEmpty(label) && label[label.Length - 1] != ':')
            {
                return label + ":";
            }

            return label;
        }

        internal static string ConvertStructToStr(TUNID tunid)
        {
            // Reads the marshaled bytes back as UTF-16, so the length is the byte size halved: a
            // 12-byte layout gives 6 characters, embedded nulls included. The finally frees the
            // block even if marshaling throws.
            IntPtr tunidIntPtr = Marshal.AllocHGlobal(Marshal.SizeOf(tunid));
            try
            {
                Marshal.StructureToPtr(tunid, tunidIntPtr, false);
                return Marshal.PtrToStringUni(tunidIntPtr, Marshal.SizeOf(tunid) / 2);
            }
            finally
            {
                Marshal.FreeHGlobal(tunidIntPtr);
            }
        }

        /// <summary>
        /// WTUI only accept ":" and " ", not accept TimeFormat like 8:30:5: 530 AM
        /// </summary>
        internal static string ConvertToValidTimeFormat(string time)
        {
            string formatedTime = string.Empty;
            if (!string.IsNullOrEmpty(time))
            {
                // Splitting on colons and spaces must give exactly five parts; any other count is
                // logged and returns an empty string, as null or empty input does.
                string[] timeFart = time.Split(new[] { ':', ' ' });
                if (timeFart.Length == 5)
                {
                    if (string.IsNullOrEmpty(timeFart[0])
                        || string.IsNullOrEmpty(timeFart[1])
                        || string.IsNullOrEmpty(timeFart[2])
                        || string.IsNullOrEmpty(timeFart[3]))
                    {
                        //There are some SNN time formats are abnormal, for example, they only have month, 
                        //      they need not be converted
                        formatedTime = time;
                    }
                    else
                    {
                        // The first three parts are padded to two digits and the fourth to three,
                        // e.g. "8:30:5:53 AM" becomes "08:30:05:053 AM"; the fifth part is copied
                        // as is.
                        formatedTime = timeFart[0].PadLeft(2, '0') + ":" + timeFart[1].PadLeft(2, '0') + ":" +
                                       timeFart[2].PadLeft(2, '0') + ":" + timeFart[3].PadLeft(3, '0') + " " +
                                       timeFart[4];
                    }
                }
                else
                {
                    logger.Error("Invalid TimeFormart:" + time);
                }
            }

            return formatedTime;
        }
    }
}

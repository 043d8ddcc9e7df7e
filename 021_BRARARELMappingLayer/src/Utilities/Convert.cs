/*
 * Converts loosely typed values into requested .NET types, checks type identity and inheritance,
 * shortens long log text, and applies a return-type format written as string(text {'fmt'} text).
 * ConvertToType chooses a conversion by the requested type's full name and otherwise falls back to
 * a CustomConversion subclass found through IsInheritedFrom. IsReturnTypeFormatString is meant to
 * validate a format string before FormatViaReturnTypeFormatString applies it.
 */
using System;
using System.Text;
using System.Linq;
using System.Globalization;

using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;

//DO NOT CHANGE namespace - MUST BE PRECISELY SPECIFIED
namespace BRARAREL.MappingLayer.Utilities
{
    internal class Convert
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Convert));

        /// <summary>
        /// Checks whether input data matches output via reflection. 
        /// </summary>
        internal static bool IsTypeMatch(object value, Type requestedType)
        {
            bool returnValue = true;

            if (value != null)
            {
                // Only exact type identity counts, so a derived type, or a boxed int checked
                // against long, does not match; a null value matches any type.
                returnValue = (value.GetType() == requestedType) ? true : false;
            }

            return returnValue;
        }

        internal static object ConvertToType(object value, Type requestedType)
        {         
            // Starts as the input so that an unsupported type or a caught conversion failure
            // returns the value unchanged instead of null.
            object returnValue = value;

            try
            { 
                switch (requestedType.FullName)
                {
                    case "System.UInt16":
                        // Numeric and boolean conversions use the invariant culture, so "1.5"
                        // becomes 1.5 on any machine; System.Convert turns a null value into 0 or
                        // false.
                        returnValue = System.Convert.ToUInt16(value, CultureInfo.InvariantCulture);
                        break;
                    case "System.UInt32":
                        returnValue = System.Convert.ToUInt32(value, CultureInfo.InvariantCulture);
                        break;
                    case "System.UInt64":
                        returnValue = System.Convert.ToUInt64(value, CultureInfo.InvariantCulture);
                        break;
                    case "System.Int16":
                        returnValue = System.Convert.ToInt16(value, CultureInfo.InvariantCulture);
                        break;
                    case "System.Int32":
                        returnValue = System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
                        break;
                    case "System.Int64":
                        returnValue = System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
                        break;
                    case "System.Boolean":
                        returnValue = System.Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                        break;
                    case "System.Single":
                        returnValue = System.Convert.ToSingle(value, CultureInfo.InvariantCulture);
                        break;
                    case "System.Double":
                        returnValue = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
                        break;
                    case "System.String":
                        // Unlike the numeric cases, text uses the current culture, so a double 1.5
                        // may become "1,5" where the decimal separator is a comma.
                        returnValue = System.Convert.ToString(value, CultureInfo.CurrentCulture);
                        break;
                    case "System.String[]":
                        // Expects an object[] whose elements are strings or null; any other
                        // element makes the cast throw, which is caught below and leaves the
                        // original value.
                        returnValue = ((object[])value).Cast<string>().ToArray();
                        break;
                    default:

                        if (IsCustomConversionType(requestedType))
                        {
                            // The custom type needs a public parameterless constructor; the new
                            // instance's Convert result becomes the return value.
                            returnValue = ((BRARAREL.Common.Base.CustomConversion)
                                           Activator.CreateInstance(requestedType))
                                           .Convert(value);
                        }
                        else
                        {
                            logger.Debug("Requested type is not supported: " + requestedType.FullName);
                        }

                        break;
                }
            }
            catch (Exception exc)
            when(exc is PRIVADORGeneralException || exc is NullReferenceException
            || exc is InvalidCastException || exc is FormatException
            || exc is System.Runtime.InteropServices.COMException 
            || exc is TypeLoadException || exc is MemberAccessException 
            || exc is ArgumentException || exc is NotSupportedException
            || exc is System.Reflection.TargetInvocationException 
            || exc is OverflowException 
            || exc is System.Runtime.InteropServices.InvalidComObjectException)
            {
                logger.Error(string.Format("Value: {0} type: {1}", value, requestedType.FullName), exc);
            }
            catch (Exception exc)
            {
                logger.Fatal(string.Format("Value: {0} type: {1}", value, requestedType.FullName), exc);
                // Any exception type not listed above is treated as unexpected and propagates to
                // the caller after logging.
                throw;
            }


            return returnValue;
        }
        
        internal static bool IsCustomConversionType(Type type)
        {
            return IsInheritedFrom(type, typeof(BRARAREL.Common.Base.CustomConversion));
        }
        
        internal static bool IsInheritedFrom(Type testType, Type inheritFrom)
        {
            bool valid = false;

            // Walks the BaseType chain starting with the type itself, so a type counts as
            // inherited from itself; interfaces are not considered, and testType must not be null.
            do
            {
                if (testType == inheritFrom)
                {
                    valid = true;
                    break;
                }

                testType = testType.BaseType;
            } while (testType != null);

            return valid;
        }

        internal static string CutTooLongLogData(string dataStr, int maxDataLen)
        {
            if (dataStr.Length > maxDataLen)
            {
                // The result is longer than maxDataLen by the seven-character suffix: a
                // 25-character string with maxDataLen 10 becomes 17 characters, while a string
                // exactly 10 long is returned unchanged.
                dataStr = dataStr.Substring(0, maxDataLen) + " ... \"]";
            }

            return dataStr;
        }

        #region Support format for return type implemented in GVConverter v1.5.1 and NodeJS Server v0.10.21
        internal static bool IsReturnTypeFormatString(string value)
        {
            const string PARAM_LEFT_DELIMITER = "{'";
            const string PARAM_RIGHT_DELIMITER = "'}";

            int paramLeftDelimIndex = value.IndexOf(PARAM_LEFT_DELIMITER, StringComparison.CurrentCulture);
            int paramRightDelimIndex = value.IndexOf(PARAM_RIGHT_DELIMITER, StringComparison.CurrentCulture);

            // Uses the first occurrence of each delimiter, so "'}" must come after "{'";
            // "string(Total: {'N2'})" passes, while "Total: {'N2'}" fails the prefix check below.
            bool validReturnType = paramLeftDelimIndex > -1 
                && paramRightDelimIndex > -1  && paramRightDelimIndex > paramLeftDelimIndex;

            validReturnType &= value.StartsWith("string(", false, CultureInfo.CurrentCulture) 
                && value.EndsWith(")", false, CultureInfo.CurrentCulture);

            return validReturnType;
        }

        internal static object FormatViaReturnTypeFormatString(object value, string returnTypeFormatString)
        {
            const string PARAM_LEFT_DELIMITER = "{'";
            const string PARAM_RIGHT_DELIMITER = "'}";

            //N.B. from previous check is the format string correct, No further test is needed
            string typeFormat = returnTypeFormatString.
                Replace("string(", string.Empty).Replace(")", string.Empty);

            int startName = typeFormat.IndexOf(PARAM_LEFT_DELIMITER, StringComparison.CurrentCulture);
            int endName = typeFormat.IndexOf(PARAM_RIGHT_DELIMITER, startName, StringComparison.CurrentCulture);

            string format = typeFormat.Substring(startName + PARAM_LEFT_DELIMITER.Length, endName - startName - PARAM_LEFT_DELIMITER.Length);
            // With format "N2" and value 1234.5 this gives "1,234.50" under an en-US current
            // culture; the placeholder is then replaced by it, giving "Total: 1,234.50 EUR".
            string stringFormatted = string.Format(CultureInfo.CurrentCulture, "{0:" + format + "}", value);

            value = typeFormat.Replace(PARAM_LEFT_DELIMITER + format + PARAM_RIGHT_DELIMITER, stringFormatted);

            return value;
        }
        #endregion
    }
}

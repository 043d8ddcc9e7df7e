using System;

using BRARAREL.Common.Logging;
using BRARAREL.Common.Base;

namespace BRARAREL.Helper.AOPCore.Common.Support
{
    /// <summary>
    /// Provides control value conversion from Object to String, with leading zeros (3 characters).
    /// </summary>
    public class ObjectToStringD3 : CustomConversion
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(ObjectToStringD3));

        /// <summary>
        /// <see cref="CustomConversion.Convert(object)"/>
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public override object Convert(object input)
        {
            object returnValue;
            if (input != null)
            {
                switch (input.GetType().FullName)
                {
                    // Byte, SByte, Int16, Int32, Int64, UInt16, UInt32, UInt64
                    case "System.Byte":
                    case "System.SByte":
                    case "System.Int16":
                    case "System.Int32":
                    case "System.Int64":
                    case "System.UInt16":
                    case "System.UInt32":
                    case "System.UInt64":
                        returnValue = string.Format("{0:000}", input);
                        break;
                    case "System.Char":
                    case "System.String":
                        // In .NET a char is a Unicode UTF16 character, using two bytes.
                        string asString = input.ToString();
                        returnValue = (asString.Length < 3 ? new string('0', 3 - asString.Length) : String.Empty)
                            + asString;
                        break;
                    case "System.Version":
                        returnValue = string.Format("{0}.{1:000}", ((Version)input).Major, ((Version)input).Minor);
                        break;
                    default:
                        // just log and don't convert
                        logger.Warn($"Unsupported type {input.GetType()}, conversion is skipped.");
                        returnValue = input;
                        break;
                }
            }
            else
            {
                returnValue = input;
            }
            return returnValue;
        }
    }
}

using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using BRARAREL.Common.Exception;
using VALUES = BRARAREL.SharedCommon.SharedConstants.VIEWS_PARAMETER_VALUES;

namespace BRARAREL.Common.ViewParameters
{
    /// <summary>
    /// Turns a view parameter of a device view or generated view file into the form the front-end
    /// reads: "Name=type:value". Types: boolean, number, string, each also as array ("number[]"), whose
    /// XML value lists the items separated by ';' (a literal ';' written as "\;"); the front-end gets
    /// them separated by '‡'.
    /// </summary>
    public static class ViewParameterParser
    {
        private const string ARRAY_SUFFIX = "[]";
        private static readonly Regex s_arraySplit = new Regex(@"(?<!\\);");

        /// <exception cref="ViewParameterException">The name is empty, the type unknown or the value not of the type.</exception>
        public static string Parse(string name, string type, string value)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ViewParameterException("View parameter name is empty.");
            }

            string frontEndValue;
            if (type != null && type.EndsWith(ARRAY_SUFFIX, System.StringComparison.Ordinal))
            {
                string itemType = type.Substring(0, type.Length - ARRAY_SUFFIX.Length);
                IEnumerable<string> items = string.IsNullOrEmpty(value)
                    ? Enumerable.Empty<string>()
                    : s_arraySplit.Split(value).Select(item => item.Replace(VALUES.XML_ARRAY_ESCAPE_SEQUENCE_SEPATRATOR, VALUES.XML_ARRAY_SEPATRATOR.ToString()));
                frontEndValue = string.Join(VALUES.FE_ARRAY_SEPATRATOR.ToString(), items.Select(item => ParseValue(name, itemType, item)));
            }
            else
            {
                frontEndValue = ParseValue(name, type, value);
            }

            return string.Format(CultureInfo.InvariantCulture, VALUES.PARAMTER_FORMAT, name, type, frontEndValue);
        }

        private static string ParseValue(string name, string type, string value)
        {
            switch (type)
            {
                case "boolean":
                    if (bool.TryParse(value, out bool boolValue))
                    {
                        return boolValue ? "true" : "false";
                    }
                    break;
                case "number":
                    if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double numberValue))
                    {
                        return numberValue.ToString(CultureInfo.InvariantCulture);
                    }
                    break;
                case "string":
                    return value ?? string.Empty;
                default:
                    throw new ViewParameterException($"View parameter '{name}' has unknown type '{type}'.");
            }

            throw new ViewParameterException($"Value '{value}' of view parameter '{name}' is not of type '{type}'.");
        }
    }
}

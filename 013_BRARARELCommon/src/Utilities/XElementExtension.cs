using System.Xml;
using System.Xml.Linq;

namespace BRARAREL.Common.Utilities
{
    public static class XElementExtension
    {
        /// <summary>
        /// Returns the trimmed attribute value, or null when the attribute is missing or empty.
        /// </summary>
        public static string ReadNonEmptyXMLAttribute(this XElement element, string attributeName)
        {
            string result = element?.Attribute(attributeName)?.Value.Trim();
            return string.IsNullOrEmpty(result) ? null : result;
        }

        /// <summary>
        /// Line of the element in its file (0 when the document was loaded without line info).
        /// </summary>
        public static int LineNumber(this XElement element)
        {
            return ((IXmlLineInfo)element).LineNumber;
        }
    }
}

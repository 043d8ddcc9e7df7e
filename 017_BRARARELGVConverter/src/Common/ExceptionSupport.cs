/*
 * Builds the converter's exceptions and the text of its error messages. The two Create methods
 * mark the message with whether the fault's location is known, attach an optional inner exception,
 * log the exception through the given logger and return it for the caller to throw. The
 * GetErrMessage methods turn a message plus the offending XElement or XAttribute into one line
 * naming the element, attribute, value, source URI and, when recorded, the line and position.
 */
using System;
using System.Text;
using System.Globalization;
using System.Xml;
using System.Xml.Linq;
using BRARAREL.Common.Logging;

namespace BRARAREL.GVConverter.Common
{
    internal static class ExceptionSupport
    {
        internal static ZalbeLorUnlocatedException CreateUnlocatedException(this Logger logger, string message, Exception innerException = null)
        {
            // Only Message gets the prefix: for "missing file", Message reads "Unlocated
            // exception: missing file" while CleanMessage keeps "missing file".
            string fullMessage = "Unlocated exception: " + message;


            ZalbeLorUnlocatedException exception;
            if (innerException == null)
            {
                exception = new ZalbeLorUnlocatedException(fullMessage);
            }
            else
            {
                exception = new ZalbeLorUnlocatedException(fullMessage, innerException);
            }

            exception.CleanMessage = message;
            // Logging happens at creation, so an exception built here is logged even if it is
            // never thrown.
            logger.Error(exception);
            return exception;
        }

        internal static ZalbeLorLocatedException CreateLocatedException(Logger logger, string message, Exception innerException = null)
        {
            // This overwrites message itself, and this type has no CleanMessage, so the unprefixed
            // text is not kept.
            message = "Located exception: " + message;
            ZalbeLorLocatedException exception;
            if (innerException == null)
            {
                exception = new ZalbeLorLocatedException(message);
            }
            else
            {
                exception = new ZalbeLorLocatedException(message, innerException);
            }

            logger.Error(exception);
            return exception;
        }

        internal static string GetErrMessageFromElement(string message, XElement element = null)
        {
            return GetErrMessageFromElementAndAttribute(message, element, attribute: null);
        }

        internal static string GetErrMessageFromAttribute(string message, XAttribute attribute = null)
        {
            XElement element = null;

            // A detached attribute has a null Parent and falls through to the attribute-only
            // wording.
            if (attribute != null && attribute.Parent != null)
            {
                element = attribute.Parent;
            }

            return GetErrMessageFromElementAndAttribute(message, element, attribute);
        }


        private static string GetErrMessageFromElementAndAttribute(string message, XElement element = null, XAttribute attribute = null, bool appendMessage = true)
        {
            var sb = new StringBuilder();
            if (element != null && attribute != null)
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, "Attribute {0} of element {1} (value = '{2}') in [{3}]", attribute.Name, element.Name, attribute.Value, element.BaseUri);

                // Line info exists only if the XML was loaded with LoadOptions.SetLineInfo. The
                // attribute's own position wins over the element's.
                if (((IXmlLineInfo)attribute).HasLineInfo())
                {
                    sb.AppendFormat(CultureInfo.InvariantCulture, ", line: {0}, position {1}", ((IXmlLineInfo)attribute).LineNumber, ((IXmlLineInfo)attribute).LinePosition);
                }
                else if (((IXmlLineInfo)element).HasLineInfo())
                {
                    sb.AppendFormat(CultureInfo.InvariantCulture, ", line: {0}, position {1}", ((IXmlLineInfo)element).LineNumber, ((IXmlLineInfo)element).LinePosition);
                }
            }
            else if (element != null)
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, "Element {0} in [{1}]", element.Name, element.BaseUri);

                if (((IXmlLineInfo)element).HasLineInfo())
                {
                    sb.AppendFormat(CultureInfo.InvariantCulture, ", line: {0}, position {1}", ((IXmlLineInfo)element).LineNumber, ((IXmlLineInfo)element).LinePosition);
                }
            }
            else if (attribute != null)
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, "Attribute {0} (value = '{1}') in [{2}]", attribute.Name, attribute.Value, attribute.BaseUri);

                if (((IXmlLineInfo)attribute).HasLineInfo())
                {
                    sb.AppendFormat(CultureInfo.InvariantCulture, ", line: {0}, position {1}", ((IXmlLineInfo)attribute).LineNumber, ((IXmlLineInfo)attribute).LinePosition);
                }
            }
            else
            {
                // Reached when both are null, for example when GetErrMessageFromElement is called
                // without an element.
                sb.AppendFormat(CultureInfo.InvariantCulture, "Unknown element in GV file");
            }

            // False only from GetErrMessageFromAttributes, which appends its message once, after
            // all the attributes.
            if (appendMessage)
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, " is invalid: {0}", message);
            }

            return sb.ToString();
        }

        internal static string GetErrMessageFromAttributes(string message, params XAttribute[] attributes)
        {
            var sb = new StringBuilder("There was a problem in at least one of the following attributes: ");

            foreach (var attribute in attributes)
            {
                // No element is passed, so each attribute gets the attribute-only wording even if
                // it has a parent. A null entry gives "Unknown element in GV file".
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0} ", GetErrMessageFromElementAndAttribute(string.Empty, attribute: attribute, appendMessage: false));
            }

            sb.AppendFormat(CultureInfo.InvariantCulture, "Please check these attributes. {0}", message);

            return sb.ToString();
        }
    }
}

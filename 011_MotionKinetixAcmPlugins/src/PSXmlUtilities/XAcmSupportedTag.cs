/*
 * Deep-copies a supported tag element and pairs it with the document it belongs to and an ID given
 * by the caller.
 */
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.PSXmlUtilities
{
    public class XAcmSupportedTag : XElement
    {
        public XAcmSupportedTag(XElement element, XPsXmlDocument document, string id)
            : base(element)
        {
            PSXmlDocument = document;
            ID = id;
        }

        public string ID { get; }

        public XPsXmlDocument PSXmlDocument { get; }
    }
}

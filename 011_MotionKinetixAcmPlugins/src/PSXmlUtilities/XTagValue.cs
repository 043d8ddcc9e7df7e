/*
 * Wraps a tag value element by deep-copying it into this typed subclass.
 */
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.PSXmlUtilities
{
    public class XTagValue : XElement
    {
        public XTagValue(XElement element)
            : base(element)
        {
        }
    }
}

/*
 * Marks a supported tag element as a configuration tag, adding nothing beyond the base tag's ID
 * and owning document.
 */
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.PSXmlUtilities
{
    public class XAcmSupportedConfigTag : XAcmSupportedTag
    {
        public XAcmSupportedConfigTag(XElement element, XPsXmlDocument document, string id)
            : base(element, document, id)
        {
        }
    }
}

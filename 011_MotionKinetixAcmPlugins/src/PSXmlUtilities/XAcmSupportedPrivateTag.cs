/*
 * Extends a supported tag element with an instance ID, held alongside the base tag's ID and owning
 * document.
 */
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.PSXmlUtilities
{
    public class XAcmSupportedPrivateTag : XAcmSupportedTag
    {
        public XAcmSupportedPrivateTag(XElement element, XPsXmlDocument document, string id, string instanceID)
            : base(element, document, id)
        {
            InstanceID = instanceID;
        }

        public string InstanceID { get; }
    }
}

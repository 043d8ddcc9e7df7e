/*
 * Carries a private tag definition element together with the instance ID that
 * XPsConstruction.PrivateTag matched it by.
 */
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.PSXmlUtilities
{
    public class XPrivateTagDefinition : XTagDefinition
    {
        public XPrivateTagDefinition(string instanceID, XElement element, XPsXmlDocument document)
            : base(element, document)
        {
            InstanceID = instanceID;
        }

        public string InstanceID { get; }
    }
}

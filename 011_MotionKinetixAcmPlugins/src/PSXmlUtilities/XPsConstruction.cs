/*
 * Picks, from a construction element's children, the configuration tag and the private tag
 * definitions that apply to a device major revision. Each match is wrapped together with the
 * owning document.
 */
using System.Linq;
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.PSXmlUtilities
{
    public class XPsConstruction : XElement
    {
        private XPsXmlDocument document;

        public XPsConstruction(XElement element, XPsXmlDocument document)
            : base(element)
        {
            this.document = document;
        }

        public XTagDefinition ConfigTag(int deviceMajorRevision)
        {
            // Children are tried in document order and the first supported one wins; the method
            // returns null when none fits.
            var definition = (from c in Elements("ConfigTag") where c.IsSupportedByMajorRev(deviceMajorRevision) select c).FirstOrDefault();
            if (definition != null)
            {
                return new XTagDefinition(definition, document);
            }

            return null;
        }

        public XPrivateTagDefinition PrivateTag(string instanceID, int deviceMajorRevision)
        {
            // Instance IDs are compared by exact, case-sensitive string before the revision check,
            // and a PrivateTag child without an InstanceID attribute makes this query throw
            // NullReferenceException.
            var definition = (from p in Elements("PrivateTag") where p.Attribute("InstanceID").Value == instanceID where p.IsSupportedByMajorRev(deviceMajorRevision) select p).FirstOrDefault();
            if (definition != null)
            {
                return new XPrivateTagDefinition(instanceID, definition, document);
            }

            return null;
        }
    }
}

/*
 * Exposes a supported member element's attributes: Name and TagID are required, while the ACM
 * name, drive attribute and help text fall back to defaults when absent.
 */
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.PSXmlUtilities
{
    public class XAcmSupportedMember : XElement
    {
        public XAcmSupportedMember(XElement element)
            : base(element)
        {
        }

        /// <summary>
        /// Throws NullReferenceException when the Name attribute is missing, as do TagID and the
        /// fallbacks that rely on MemberName.
        /// </summary>
        public string MemberName
        {
            get { return Attribute("Name").Value; }
        }

        public string TagID
        {
            get { return Attribute("TagID").Value; }
        }

        public string AcmName
        {
            get { return Attribute("AcmMemberName") != null ? Attribute("AcmMemberName").Value : MemberName; }
        }

        public string DriveAttribute
        {
            get { return Attribute("DriveAttribute") != null ? Attribute("DriveAttribute").Value : MemberName; }
        }

        public string HelpText
        {
            get { return Attribute("HelpText") != null ? Attribute("HelpText").Value : string.Empty; }
        }
    }
}

/*
 * Decides whether an XML definition applies to a device's major revision by reading its optional
 * MinMajorRev and MaxMajorRev attributes.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.PSXmlUtilities
{
    public static class PSXmlUtilityExtensions
    {
        public static bool IsSupportedByMajorRev(this XElement element, int deviceMajorRevision)
        {
            Protect.Against.IfNullOrEmpty(element, nameof(element));
            // A zero or negative revision is rejected with ArgumentException before any attribute
            // is read.
            Protect.Against.If(() => deviceMajorRevision <= 0, () => new ArgumentException("deviceMajorRevision is invalid"));
            var supported = false;
            // An element with neither bound applies to every revision; otherwise revision 5 passes
            // a MaxMajorRev of 7 or a MinMajorRev of 3. A non-numeric bound makes int.Parse throw.
            if (element.Attribute("MaxMajorRev") == null && element.Attribute("MinMajorRev") == null)
            {
                supported = true;
            }
            else if (element.Attribute("MaxMajorRev") != null && deviceMajorRevision <= int.Parse(element.Attribute("MaxMajorRev").Value, CultureInfo.InvariantCulture)
                && (element.Attribute("MinMajorRev") == null || deviceMajorRevision >= int.Parse(element.Attribute("MinMajorRev").Value, CultureInfo.InvariantCulture)))
            {
                supported = true;
            }
            else if (element.Attribute("MaxMajorRev") == null && element.Attribute("MinMajorRev") != null && deviceMajorRevision >= int.Parse(element.Attribute("MinMajorRev").Value, CultureInfo.InvariantCulture))
            {
                supported = true;
            }

            return supported;
        }
    }
}

/*
 * Read-only view of one member of a data type: its name, type, range limits, optional bit number
 * and optional enum reference. Enum ordinals and texts are fetched from the owning document by the
 * enum name that this member carries.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.PSXmlUtilities
{
    public class XTagDataTypeMember : XElement
    {
        private XPsXmlDocument document;

        public XTagDataTypeMember(XElement element, XPsXmlDocument document) : base(element)
        {
            this.document = document;
        }

        public string MemberName => Attribute("Name").Value;

        public string DataType => Attribute("DataType").Value;

        public string Min
        {
            get
            {
                var min = Attribute("Min")?.Value;
                // For REAL members only, the shorthand limits 1E9 and -1E9 (in any case) are
                // written out as decimals, so "1e9" becomes "1000000000.0". Other values and
                // non-REAL types pass through unchanged, and a missing attribute gives null.
                if (min != null && DataType.ToUpper(CultureInfo.InvariantCulture) == "REAL")
                {
                    if (min.ToUpper(CultureInfo.InvariantCulture) == "1E9") min = "1000000000.0";
                    else if (min.ToUpper(CultureInfo.InvariantCulture) == "-1E9") min = "-1000000000.0";
                }
                return min;
            }
        }

        public string Max
        {
            get
            {
                var max = Attribute("Max")?.Value;
                // Applies the same REAL rewrite as Min.
                if (max != null && DataType.ToUpper(CultureInfo.InvariantCulture) == "REAL")
                {
                    if (max.ToUpper(CultureInfo.InvariantCulture) == "1E9") max = "1000000000.0";
                    else if (max.ToUpper(CultureInfo.InvariantCulture) == "-1E9") max = "-1000000000.0";
                }
                return max;
            }
        }

        /// <summary>
        /// -1 marks a member that has no BitNumber attribute.
        /// </summary>
        public int BitNumber => Attribute("BitNumber") != null ? int.Parse(Attribute("BitNumber").Value, CultureInfo.InvariantCulture) : -1;

        public string Enum => Attribute("Enum") != null ? Attribute("Enum").Value : string.Empty;

        public IList<(int ordinal, string enumString)> GetEnums(int deviceMajorRevision) 
        {
            return GetEnums(deviceMajorRevision, 1033);
        } 

        public IList<(int ordinal, string enumString)> GetEnums(int deviceMajorRevision, int lcid)
        {
            // A member with no enum reference, or whose enum name contains NOTUSED in any case,
            // returns null without querying the document.
            if (string.IsNullOrEmpty(Enum) || Enum.ToUpper(CultureInfo.InvariantCulture).Contains("NOTUSED")) return null;

            return document.GetEnums(deviceMajorRevision, Enum, lcid);
        }
    }
}

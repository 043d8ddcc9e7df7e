/*
 * Read-only view of a DataType element that lists its members and resolves named subtypes through
 * the owning document, which the copied element cannot reach on its own.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.PSXmlUtilities
{
    public class XTagDataType : XElement
    {
        private XPsXmlDocument document;

        public XTagDataType(XElement element, XPsXmlDocument document) : base(element)
        {
            this.document = document;
        }

        public string DataTypeName => Attribute("Name").Value;

        public IEnumerable<XTagDataTypeMember> Members => this.Element("Members").Elements("Member")
                .Select(m => new XTagDataTypeMember(m, document));

        /// <summary>
        /// Returns null when no root DataType has that name.
        /// </summary>
        public XTagDataType GetSubtype(string subDataType)
        {
            return document.DataType(subDataType);
        }
    }
}

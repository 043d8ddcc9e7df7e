/*
 * View of a tag definition that resolves its child DataType and its ValueID attribute against the
 * root children of the owning document, through the stored document rather than the copied
 * element.
 */
using System.Linq;
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.PSXmlUtilities
{
    public class XTagDefinition : XElement
    {
        private XPsXmlDocument document;

        public XTagDefinition(XElement element, XPsXmlDocument document) : base(element)
        {
            this.document = document;
        }

        public string DataTypeName => this.Element("DataType").Attribute("Name").Value;

        public XTagDataType DataType
        {
            get
            {
                // Matches on the Name of the child DataType element; returns null when no root
                // DataType has that name.
                var dataTypeNode = document.Root.Elements("DataType")
                    .Where(e => e.Attribute("Name").Value == this.Element("DataType").Attribute("Name").Value)
                    .FirstOrDefault();
                if (dataTypeNode != null)
                {
                    return new XTagDataType(dataTypeNode, document);
                }
                
                return null;
            }
        }

        public XTagValue ValueXml
        {
            get
            {
                // Finds the root Value element whose ID equals this tag's ValueID attribute;
                // returns null if there is none.
                var valueNode = document.Root.Elements("Value")
                                .Where(e => e.Attribute("ID").Value == Attribute("ValueID").Value)
                                .FirstOrDefault();
                if(valueNode != null)
                {
                    return new XTagValue(valueNode);
                }
                
                return null;
            }
        }
    }
}

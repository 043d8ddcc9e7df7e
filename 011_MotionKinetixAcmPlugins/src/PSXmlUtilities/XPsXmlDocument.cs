/*
 * Wraps an XDocument whose root element is AOPModuleTypes and resolves references inside it.
 * Lookups by ID or name (ConstructionNode, DataType, GetEnums) scan the root's direct children and
 * return null when nothing matches. AcmSupportedTags and AcmSupportedMembers read the ACMSupport
 * section instead. The wrapper objects it creates receive this instance, so they can follow
 * references back to other root children. Implicit conversions let callers pass XDocument and
 * XPsXmlDocument interchangeably.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.PSXmlUtilities
{
    public class XPsXmlDocument
    {
        public XPsXmlDocument(XDocument doc)
        {
            Protect.Against.IfNullOrEmpty(doc, nameof(doc));
            // XDocument.Element matches only the root element, so any document whose root has a
            // different name is rejected here.
            Protect.Against.If(() => doc.Element("AOPModuleTypes") == null, 
                () => new ArgumentException(FormattableString.Invariant($"{nameof(doc)} argument is not PS.xml file.")));
            
            PsXmlDocument = doc;
        }

        public XElement Root => PsXmlDocument.Root;
        private XDocument PsXmlDocument { get; }

        // Cast operators
        public static implicit operator XDocument(XPsXmlDocument doc)
        {
            Protect.Against.IfNullOrEmpty(doc, nameof(doc));

            return doc.PsXmlDocument;
        }

        // Cast operators
        public static implicit operator XPsXmlDocument(XDocument doc)
        {
            // The conversion runs the constructor, so a null document or one without an
            // AOPModuleTypes root throws at the point of conversion.
            return new XPsXmlDocument(doc);
        }

        public override string ToString()
        {
            return PsXmlDocument.ToString();
        }

        /// <summary>
        /// Each Tag is mapped by its Type attribute: "Config" yields a config tag, "Private" also
        /// passes InstanceID, and any other Type yields a null item in the sequence. ID is read for
        /// every Tag, so a Tag without an ID throws while the sequence is enumerated.
        /// </summary>
        public IEnumerable<XAcmSupportedTag> AcmSupportedTags => PsXmlDocument.Root.Element("ACMSupport").Element("Tags").Elements("Tag")
            .Select(tag => new {tag, id = tag.Attribute("ID").Value})
            .Select(a => a.tag.Attribute("Type").Value == "Config"
                ? (XAcmSupportedTag) new XAcmSupportedConfigTag(a.tag, this, a.id)
                : a.tag.Attribute("Type").Value == "Private" ? new XAcmSupportedPrivateTag(a.tag, this, a.id,
                        a.tag.Attribute("InstanceID").Value) : null);

        /// <summary>
        /// The sequence is deferred, so members are filtered by major revision again each time it
        /// is enumerated.
        /// </summary>
        public IEnumerable<XAcmSupportedMember> AcmSupportedMembers(int deviceMajorRevision) =>
            PsXmlDocument.Root.Element("ACMSupport").Element("Members").Elements("Member")
                .Where(m => m.IsSupportedByMajorRev(deviceMajorRevision))
                .Select(m => new XAcmSupportedMember(m));

        public XPsConstruction ConstructionNode(int configID)
        {
            // ConfigID is compared as text, so a configID of 5 matches ConfigID="5" but not "05".
            var constructionNode = PsXmlDocument.Root.Elements("Construction")
                .Where(c => c.Attribute("ConfigID").Value == configID.ToString(CultureInfo.InvariantCulture))
                .FirstOrDefault();
            if (constructionNode == null) return null;
            
            return new XPsConstruction(constructionNode, this);
        }

        public XTagDataType DataType(string dataTypeName)
        {
            var dataTypeNode = PsXmlDocument.Root.Elements("DataType")
                .Where(e => e.Attribute("Name").Value == dataTypeName)
                .FirstOrDefault();
            if (dataTypeNode != null)
            {
                return new XTagDataType(dataTypeNode, this);
            }

            return null;
        }

        public IList<(int ordinal, string enumString)> GetEnums(int deviceMajorRevision, string enumName)
        {
            // Uses LCID 1033 as the default language for the enum texts.
            return GetEnums(deviceMajorRevision, enumName, 1033);
        }

        public IList<(int ordinal, string enumString)> GetEnums(int deviceMajorRevision, string enumName, int lcid)
        {
            var enumNode = PsXmlDocument.Root.Elements("Enum")
                .Where(e => e.Attribute("ID").Value == enumName)
                .FirstOrDefault();
            // Returns null, not an empty list, when the Enum or its Strings block is missing.
            if (enumNode == null) return null;

            var enumStringsID = enumNode.Attribute("StringsID").Value;
            var stringsNode = PsXmlDocument.Root.Elements("Strings")
                .Where(es => es.Attribute("ID").Value == enumStringsID).FirstOrDefault();
            if (stringsNode == null) return null;
           
            // Pairs every String element (its parsed ID plus its Text for the requested LCID, or
            // null if there is none) with every Value of the enum that is supported for the
            // revision. It keeps the pairs where the Value's StringID equals the String's ID and
            // yields the Value's text parsed as the ordinal. For example, String ID=3 with Text
            // "Enabled", matched by a Value with StringID=3 containing 1, gives (1, "Enabled").
            // Results follow the order of the String elements, not the Value elements.
            var enumStrings = stringsNode.Elements("String")
                .Select(enumStringNode => new { enumStringNode, id = int.Parse(enumStringNode.Attribute("ID").Value, CultureInfo.InvariantCulture) })
                .Select(a => new
                {
                    a,
                    enumString = a.enumStringNode.Elements("Text")
                        .Where(es => int.Parse(es.Attribute("LCID").Value, CultureInfo.InvariantCulture) == lcid)
                        .Select(es => es.Value)
                        .FirstOrDefault()
                })
                .SelectMany(_ => enumNode.Elements("Value"), (a, enumValue) => new { a, enumValue })
                .Where(a => a.enumValue.IsSupportedByMajorRev(deviceMajorRevision))
                .Select(a => new { a, stringID = int.Parse(a.enumValue.Attribute("StringID").Value, CultureInfo.InvariantCulture) })
                .Where(a => a.a.a.a.id == a.stringID)
                .Select(a => (int.Parse(a.a.enumValue.Value, CultureInfo.InvariantCulture), a.a.a.enumString));

            // ToList runs the query once, so parse errors surface here rather than later in the
            // caller.
            return enumStrings.ToList();
        }
    }
}

/*
 * Converts an RA_UDC_REVISION element into JSON: Parse derives three model ids from ElementId and
 * registers a model or data item for each, and ParseConfig reads m_Configuration attributes into a
 * RevisionConfig.
 */
namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    using Base;
    using Common;
    using static Common.Constants;
    using JsonComponents;
    using JsonComponents.Controls.Revision;
    using System.Xml.Linq;
    using static Common.Constants.ENUMS;

    /// <summary>
    /// Class for processing of Linx Grid View element RA_UDC_REVISION and its subelements and attributes.
    /// Corresponds to Revision.cs of XSLT parser.
    /// </summary>
    internal class Revision : ControlBase
    {
        /// <summary>
        /// Constructor of Revision object.
        /// </summary>
        /// <param name="converter">Converter class.</param>
        internal Revision(GVConvertParser converter) : base(converter, XML_CONTROL_ELEMENT_TYPES.REVISION) { }
        /// <inheritdoc/>
        protected override void Parse(XElement element, CONTROL_SCOPE controlScope)
        {
            // The suffixes keep the three ids apart; for ElementId "Rev1" they are "Rev1",
            // "Rev1_RevisionsList" and "Rev1_MinorRevision", and the same names go into the
            // properties below.
            string majorRevisionsList = $"{ElementId}_RevisionsList";
            string minorRevision = $"{ElementId}_MinorRevision";

            ElementProperties = new RevisionProperties()
            {
                selectedMajorRevision = ElementId,
                majorRevisionsList = majorRevisionsList,
                selectedMinorRevision = minorRevision
            };

            // Read once, so both selected revisions join the same dirty group; the revisions list
            // is registered without one.
            string dirtyGroupId = ParseDirtyGroupId(element);

            // The selected major and minor revisions are INT items, while the list of major
            // revisions is a STRING item.
            m_Converter.ModelItems.AddModelOrDataItem(element, "SelectedMajorRevision", ElementId, controlScope, VALUE_TYPE.INT, dirtyGroupId);
            m_Converter.ModelItems.AddModelOrDataItem(element, "MajorRevisionsList", majorRevisionsList, controlScope, VALUE_TYPE.STRING);
            m_Converter.ModelItems.AddModelOrDataItem(element, "SelectedMinorRevision", minorRevision, controlScope, VALUE_TYPE.INT, dirtyGroupId);
        }
        /// <inheritdoc/>
        protected override IConfig ParseConfig()
        {
            // Attributes cast directly from m_Configuration become null when missing, and a
            // nullable cast throws FormatException when the value doesn't convert.
            return new RevisionConfig
            {
                label = ParseAttributeString("Label"),
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                forcingIndicator = ParseAttributeString("ForcingIndicator"),
                forcingIndicatorTooltip = ParseAttributeString("ForcingIndicatorTooltip"),
                majorRevisionDisabled = ParseAttributeBool("MajorRevisionDisabled"),
                minorRevisionDisabled = ParseAttributeBool("MinorRevisionDisabled"),
                required = ParseAttributeBool("Required"),
                blankWhenDisabled = ParseAttributeBool("BlankWhenDisabled"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth")
            };
        }
    }
}

/*
 * Keeps a private tag's raw bytes. The constructor parses the space-separated hex text between
 * <Data> and </Data> and writes each byte through Writer. Values formats every byte of Memory as
 * two uppercase hex digits and returns it in a PrivateTag element with InstanceID and data type
 * name.
 */
using MotionKinetixAcmPlugins.PSXmlUtilities;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.TagUtilities
{
    public class PrivateTagMemberGetSetStrategy : TagMemberGetSetStrategy
    {
        #region Constructors
        public PrivateTagMemberGetSetStrategy(
            XPrivateTagDefinition tagDefinition,
            int majorRevision,
            Func<XElement> tagDataGetter)
            : base(
                  tagDefinition?.DataType,
                  majorRevision)
        {
            Protect.Against.IfNullOrEmpty(tagDefinition, nameof(tagDefinition));
            Protect.Against.IfNull(tagDataGetter, nameof(tagDataGetter));

            InstanceID = tagDefinition.InstanceID;
            SetValuesFromModuleXml(tagDataGetter);
        }
        #endregion

        #region Properties
        public string InstanceID { get; }

        public override XElement Values
        {
            get
            {
                StringBuilder valueBytes = new StringBuilder();
                valueBytes.Append("<Data>");
                // ToArray copies the whole stream regardless of position. The indexed ForEach puts
                // a space before every byte but the first, so bytes 10 and 255 give 0A FF.
                Memory.ToArray().ToList()
                               .ForEach((b, idx) =>
                               {
                                   if (idx != 0) { valueBytes.Append(" "); }
                                   valueBytes.Append(b.ToString("X2", CultureInfo.InvariantCulture));
                               }
                           );
                valueBytes.Append("</Data>");

                // The <Data> markup is element text, not a child element, so LINQ to XML escapes
                // it on output; Value returns it as plain text, which is how the constructor reads
                // it.
                return new XElement("PrivateTag", valueBytes.ToString())
                    .AddTo(new XAttribute("InstanceID", InstanceID))
                    .AddTo(new XAttribute("DataType", LanlerixDataType.DataTypeName));
            }
        }
        #endregion

        #region Private Methods
        private void SetValuesFromModuleXml(Func<XElement> moduleXmlValuesGetter)
        {
            XElement moduleXmlValues = moduleXmlValuesGetter.Invoke();

            string moduleXmlValuesString = moduleXmlValues.Value.Substring("<Data>".Length);
            // Cuts the </Data> tail.
            moduleXmlValuesString = moduleXmlValuesString.Substring(0, moduleXmlValuesString.Length - "</Data>".Length);
            // Empty entries from repeated spaces are skipped. A token above FF throws
            // OverflowException, and a non-hex token throws FormatException.
            var bytes = moduleXmlValuesString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            bytes.ForEach(b =>
                          {
                              byte i = byte.Parse(b, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                              Writer.Write(i);
                          }
                      );

            Writer.Flush();
            IsUpdated = false;
        }
        #endregion
    }
}

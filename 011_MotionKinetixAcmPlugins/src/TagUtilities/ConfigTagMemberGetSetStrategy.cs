/*
 * Keeps a configuration tag's value as 32-bit integers. The constructor parses the element's
 * bracketed, comma-separated text and writes each integer through Writer. Values reads four-byte
 * integers from Memory back into that text, inside an L5K Data element.
 */
using MotionKinetixAcmPlugins.PSXmlUtilities;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins.TagUtilities
{
    public class ConfigTagMemberGetSetStrategy : TagMemberGetSetStrategy
    {
        #region Constructors
        public ConfigTagMemberGetSetStrategy(
            XTagDefinition tagDefinition,
            int majorRevision,
            Func<XElement> configDataGetter)
            : base(
                  tagDefinition?.DataType,
                  majorRevision)
        {
            Protect.Against.IfNullOrEmpty(tagDefinition, nameof(tagDefinition));
            Protect.Against.IfNull(configDataGetter, nameof(configDataGetter));

            // Parsing runs in the constructor, so malformed text throws here rather than on first
            // use.
            SetValuesFromModuleXml(configDataGetter);

        }
        #endregion

        #region Properties
        public override XElement Values
        {
            get
            {
                StringBuilder value = new StringBuilder();
                value.Append("[");

                // Rewinding first makes every get return the whole list. A comma goes before each
                // value but the first, so values 10 and -3 give [10,-3].
                Memory.Seek(0, SeekOrigin.Begin);
                while(Memory.Position < Memory.Length)
                {
                    if (Memory.Position != 0) { value.Append(","); }
                    value.Append(Reader.ReadInt32().ToString(CultureInfo.InvariantCulture));
                }
                value.Append("]");

                return new XElement("Data", new XCData(value.ToString())).AddTo(new XAttribute("Format", "L5K"));
            }
        }
        #endregion

        #region Private Methods
        private void SetValuesFromModuleXml(Func<XElement> moduleXmlValuesGetter)
        {
            XElement moduleXmlValues = moduleXmlValuesGetter.Invoke();
            string value = moduleXmlValues.Value;
            // Drops the first and last characters, taken to be the brackets. For [] the remaining
            // empty string splits into one empty entry, and int.Parse throws.
            value = value.Substring(1, value.Length - 2); // remove brackets
            string[] strings = value.Split(',');
            strings.Select(i => int.Parse(i, CultureInfo.InvariantCulture))
                    .ForEach(i => Writer.Write(i));
            Writer.Flush();
            IsUpdated = false;
        }
        #endregion
    }
}

/*
 * Collects the Binding entries from a view definition's Bindings element into a table that
 * ComplexView and other parsers query by id. ParseBindings walks each Binding child and hands it
 * to ProcessBinding, which records its Value, DefaultValue and Type. Outside included files it
 * rejects a second binding with the same Value. The table is created on the first binding and
 * lives for the lifetime of the Binding instance, so bindings from a root file and its includes
 * share it. GetBinding then resolves an id against the converter's current ViewType.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;

namespace BRARAREL.GVConverter.XmlComponents
{
    internal class Binding
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Binding));

        private readonly GVConvertParser m_Converter;
        /// <summary>
        /// Stays null until the first binding is processed, so GetBinding must handle a null table.
        /// </summary>
        private Dictionary<string, BindingData> m_Bindings;

        internal Binding(GVConvertParser converter)
        {
            m_Converter = converter;
        }

        internal void ParseBindings(XElement root, bool includedFile = false)
        {
            var bindings = root.Element("Bindings");
            if (bindings == null)
            {
                return;
            }

            foreach (var binding in bindings.Elements("Binding"))
            {
                ProcessBinding(binding, includedFile);
            }
        }

        private void ProcessBinding(XElement binding, bool includedFile)
        {
            // Value is read once as a string. DefaultValue and Type keep their XAttribute so
            // callers can still point error messages at the source location.
            var bindingData = new BindingData((string)binding.Attribute("Value"), binding.Attribute("DefaultValue"), binding.Attribute("Type"));

            if (m_Bindings == null)
            {
                m_Bindings = new Dictionary<string, BindingData>();
            }

            // The duplicate-Value scan is linear over all earlier bindings and runs only for the
            // root file, so an included file may repeat a Value already seen.
            foreach (var existingBindingData in m_Bindings)
            {
                if (string.Equals(existingBindingData.Value.Value, bindingData.Value, StringComparison.Ordinal) && !includedFile)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Can't use same value in binding.", binding));
                }
            }

            // Dictionary.Add throws if the id returned by GetIdAttribute is already present, so
            // duplicate ids fail even for included files.
            m_Bindings.Add(m_Converter.GetIdAttribute(binding, true), bindingData);
        }

        internal BindingData GetBinding(string id)
        {
            BindingData data = null;
            if (m_Bindings != null)
            {
                // The lookup key is the id plus "_" plus ViewType; for id "Name" and ViewType
                // "Main" it is "Name_Main". A missing key leaves data null.
                m_Bindings.TryGetValue($"{id}_{m_Converter.ViewType}", out data);
            }
            return data;
        }
    }

    internal class BindingData
    {
        internal string Value { get; }
        /// <summary>
        /// Both derived properties yield null when the attribute is absent, because an explicit
        /// string conversion of a null XAttribute returns null.
        /// </summary>
        internal string DefaultValue => (string)DefaultValueAttribute;
        internal string Type => (string)TypeAttribute;

        internal XAttribute DefaultValueAttribute { get; }
        internal XAttribute TypeAttribute { get; }

        internal BindingData(string value, XAttribute defaultValue, XAttribute type)
        {
            Value = value;
            DefaultValueAttribute = defaultValue;
            TypeAttribute = type;
        }
    }
}

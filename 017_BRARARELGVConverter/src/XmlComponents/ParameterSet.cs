/*
 * Reads the ParameterSets section of a view document into Parameters objects and keeps them in a
 * dictionary for lookup by id. GetParameterSet finds nothing until ParseParameterSets has stored
 * at least one set; before that it returns null. Each set gathers endpoint parameters, view
 * parameters, view type, tree variant, host capability parameters and a selected node, and
 * registers model items with the shared converter along the way. Lookups combine the requested id
 * with the converter's ViewType to form the key.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
#endregion
namespace BRARAREL.GVConverter.XmlComponents
{
    // Add parsing for the ParameterSet element from PRIVADOR 8.1.

    internal class ParameterSet
    {
        readonly GVConvertParser m_Converter;

        /// <summary>
        /// Created when the first set is processed, and stays null when the document has no
        /// ParameterSet elements.
        /// </summary>
        private Dictionary<string, Parameters> m_ParameterSets;

        internal ParameterSet(GVConvertParser converter)
        {
            m_Converter = converter;
        }

        internal void ParseParameterSets(XElement root)
        {

            // A missing ParameterSets element is not an error; nothing is stored.
            XElement parameterSets = root.Element("ParameterSets");

            if (parameterSets != null)
            {
                foreach (XElement parameterSet in parameterSets.Elements("ParameterSet"))
                {
                    ProcessParameterSet(parameterSet);
                }

            }

        }

        private void ProcessParameterSet(XElement parameterSet)
        {


            Parameters data = new Parameters();

            IList<EndpointParamItem> endpointParamItems = new List<EndpointParamItem>();

            IList<HostCapabilityParamItem> hostCapabilityParamItems = new List<HostCapabilityParamItem>();

            //ParameterSet element should always have an Id

            string id = m_Converter.GetIdAttribute(parameterSet, true);

            // The 'Value' attribute is either a literal or a binding, which adds a possible CONST item for the value. 

            foreach (XElement xEndpointParameter in parameterSet.Elements("EndpointParameter"))
            {

                // { source: "const", backend: "$P$_USER_PARAM_NAME", value: "$$$Mouse" },
                // { source: "table", backend: "$P$_USER_PARAM_NAME", index: "Device01.BinInput.Private.ProcRowTag", property: "SY_CNEV_AttSetName" }

                EndpointParamItem endpointParamItem = ParsedValue.ParseParamItem(xEndpointParameter.Attribute("Value"), (string)xEndpointParameter.Attribute("BackendName"), true);

                // Each EndpointParameter Value becomes an item for its BackendName, kept in
                // document order.
                endpointParamItems.Add(endpointParamItem);

            }

            // Transfer ViewParameter values to the new Parameters.ViewParameters collection

            data.ViewParameters = ParsedValue.ParseViewParameters(parameterSet, "ViewParameter");

            XElement xViewTypeParameter = parameterSet.Element("ViewTypeParameter");

            // The null-conditional leaves ViewTypeParameter null when the element is absent;
            // TreeVariantParameter below works the same way.
            data.ViewTypeParameter = xViewTypeParameter?.Attribute("Value").Value;

            XElement xTreeVariantParameter = parameterSet.Element("TreeVariantParameter");
            data.TreeVariantParameter = xTreeVariantParameter?.Attribute("Value").Value;

            XElement xSelectedNodeParameter = parameterSet.Element("SelectedNodeParameter");

            // Several HostCapabilityParameters groups are allowed, and their parameters are merged
            // into one list in document order.
            foreach (XElement element in parameterSet.Elements("HostCapabilityParameters"))
            {
                foreach (XElement xmlHostCapabilityParameter in element.Elements("HostCapabilityParameter"))
                {

                    //Following the structure of the 'endpointParamItem', trap bindings that are not LITERAL.

                    string before;

                    // The item is built from the variable-replaced Value, and the raw attribute is
                    // passed to ParseHCParamItem as well.
                    before = m_Converter.Parser.ReplaceVariables((string)xmlHostCapabilityParameter.Attribute("Value"));

                    HostCapabilityParamItem endpointParamItem =
                        ParsedValue.ParseHCParamItem(before, (string)xmlHostCapabilityParameter.Attribute("Name"), xmlHostCapabilityParameter.Attribute("Value"));

                    hostCapabilityParamItems.Add(endpointParamItem);

                    // The raw Value is parsed separately. When ParseModelItem yields an item, it
                    // is registered under the parameter's value key; a null result adds nothing.
                    ModelItem modelItem = m_Converter.Parser.ParseModelItem((string)xmlHostCapabilityParameter.Attribute("Value"), null, false, true);

                    if (modelItem != null)
                    {
                        m_Converter.ModelItems.AddModelItem(endpointParamItem.value, modelItem);
                    }

                }

            }

            //This code currently assumes the SelectedNodeParameter is bound to an Operation Model Item, with the Prefix "E". Only a literal to the RAGUID is permitted in 8.0.1

            if (xSelectedNodeParameter != null)
            {

                string s = xSelectedNodeParameter.Attribute("Value").Value;

                ModelItem item = m_Converter.Parser.ParseModelItem(s, null, false, true);

                // Only an item with Prefix "E" is accepted; any other result, including null,
                // throws, located at the Value attribute.
                if (item != null && item.Prefix == "E")
                {
                    // Registered through the converter itself rather than its ModelItems
                    // collection, and the same value becomes the set's SelectedNodeParameter.
                    m_Converter.AddModelItem((string)item.value, item);
                    data.SelectedNodeParameter = (string)item.value;
                }
                else
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(
                        "Binding to selected node parameter is not valid.", xSelectedNodeParameter.Attribute("Value")));
                }

            }

            if (m_ParameterSets == null)
            {
                m_ParameterSets = new Dictionary<string, Parameters>();
            }

            // Empty endpoint or host capability lists are not assigned, so those Parameters
            // members keep their defaults.
            if (endpointParamItems.Count > 0)
            {
                data.EndpointParameters = endpointParamItems;
            }

            if (hostCapabilityParamItems.Count > 0)
            {
                data.hostCapabilityParameter = hostCapabilityParamItems;
            }

            // Dictionary.Add throws ArgumentException when two sets share an id.
            m_ParameterSets.Add(id, data);

        }

        internal Parameters GetParameterSet(string id)
        {

            Parameters data = null;

            // A null id throws before the dictionary is consulted.
            if (id == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Parameter id can not be null!");
            }

            if (m_ParameterSets != null)
            {
                // The key is the id, an underscore and the converter's ViewType; for example, id
                // "Main" with ViewType "Grid" looks up "Main_Grid", and a missing key leaves data
                // null.
                m_ParameterSets.TryGetValue(id + "_" + m_Converter.ViewType, out data);
            }

            return data;

        }

        static readonly Logger logger = Logger.GetLogger(typeof(ParameterSet));

    }
}

/*
 * Loads an endpoint definition XML file on the first GetRootDocument call, validates it against
 * the EndpointDefinition schema through LoadAndValidate, and then runs content checks. Each Type
 * under Types is registered into the DataTypes collection passed to the constructor. Every type
 * named by an In, Out, Const, Member, Method or Get element must be known there, and Const values
 * are checked against their type. Declared but unused types only produce warnings, while any
 * failed check throws PRIVADORGeneralException.
 */
using static BRARAREL.Common.Data.XsdResources;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Utilities;
using BRARAREL.MappingLayer.DataTypes;
using BRARAREL.MappingLayer.EndpointConnector;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace BRARAREL.MappingLayer.Utilities
{
    class EndpointDefinitionSupport : XmlConfigFileSupport
    {
        private string m_edFile;
        /// <summary>
        /// Owned by the caller and filled by the checks, so types registered from this file stay in
        /// it for anything else that uses the same collection.
        /// </summary>
        private DataTypes.DataTypes m_dataTypes;
        private static readonly Logger logger = Logger.GetLogger(typeof(EndpointDefinitionSupport));
        public EndpointDefinitionSupport(string edFile, DataTypes.DataTypes dataTypes)
        {
            m_edFile = edFile;
            m_dataTypes = dataTypes;
        }

        /// <summary>
        /// Checks run only on the call that loads the file; once Document is set it is returned as
        /// is.
        /// </summary>
        public XDocument GetRootDocument()
        {
            if (Document == null)
            {
                
                LoadAndValidate(m_edFile, E_XSD_FILE_TYPE.EndpointDefinition);

                if (Document != null)
                {
                    XMLExtraCheckEDFValidity(m_dataTypes);
                }
            }

            return Document;
        }

        public string EndpointDefinitionFile
        {
            get { return m_edFile; }
        }

        void XMLExtraCheckEDFValidity(DataTypes.DataTypes globalDeclaredTypes)
        {
            //extra checks of content of XML endpoint definition
            //- checks appearance of all defined types extending the 'Types' and the usage of these types 
            //- checks the parameter definition by checking the parameter value for the parameter type
            HashSet<string> declaredTypes = new HashSet<string>();
            // declaredTypes holds only this file's type IDs, used for the unused-type warning.
            // usedTypes collects every type name referenced in the file.
            HashSet<string> usedTypes = new HashSet<string>();
            logger.Debug("Extra validity check of XML endpoint definition started. (File " + EndpointDefinitionFile + " )");
            logger.Debug("Loading of XML system types definition started.");
            // ID and Value are required attributes here, and a present Assembly attribute selects
            // the three-argument Add. A false result from Add is treated as a mismatch with an
            // already registered type and aborts the check.
            foreach (XElement t in Document.XPathSelectElements("EndpointDefinitionFile//Types//Type"))
            {
                string typeID = t.Attribute("ID").Value;
                if (t.Attribute("Assembly") == null)
                {
                    if (!globalDeclaredTypes.Add(typeID, t.Attribute("Value").Value))
                        throw new PRIVADORGeneralException(string.Format("XML definition of type {0} does not match already existing type (line: {1})", typeID, t?.LineNumber()));
                }

                else if (!globalDeclaredTypes.Add(typeID, t.Attribute("Value").Value, t.Attribute("Assembly").Value))
                    throw new PRIVADORGeneralException(string.Format("XML definition of type {0} does not match already existing type (line: {1})", typeID, t?.LineNumber()));

                declaredTypes.Add(typeID);
            }

            // Walks every element and switches on local name only. It reads Type for In, Out,
            // Const, Member and Method, reads ReturnType for Get, and skips elements without that
            // attribute.
            foreach (XElement endPointDataPiece in Document.Descendants())
            {
                string paramType = null;

                switch (endPointDataPiece.Name.LocalName)
                {
                    case "In":
                    case "Out":
                    case "Const":
                    case "Member":
                    case "Method":
                        paramType = endPointDataPiece.Attribute("Type")?.Value;
                        break;
                    case "Get":
                        paramType = endPointDataPiece.Attribute("ReturnType")?.Value;
                        break;
                    default:
                        continue;
                }

                if (paramType == null) continue;

                // Only Const elements pass a value to check; the rest are checked for the type's
                // existence alone.
                string paramValue = endPointDataPiece.Name.LocalName == "Const" ? endPointDataPiece.Attribute("Value")?.Value : null;
                CheckDataType(globalDeclaredTypes, paramType, null, paramValue, endPointDataPiece);
                usedTypes.Add(paramType);
            }

            //check if all declared typed are in use
            foreach (string declaredType in declaredTypes)
            {
                // An unused declared type only logs a warning; for example, a Type with ID Speed
                // that no element names logs "Declared type 'Speed' is not used".
                if (!usedTypes.Contains(declaredType))
                    logger.Warn("Declared type '" + declaredType + "' is not used");
            }
        }

        /// <summary>
        /// A type passes if declaredTypes contains it or Convert.IsReturnTypeFormatString accepts
        /// it. When no name is given but a value is, the element's name selects the parameter sort
        /// used to check that value.
        /// </summary>
        private static void CheckDataType(DataTypes.DataTypes declaredTypes, string paramType, string paramName, string paramValue, XElement element)
        {
            //first check the value for the Type against types collection for the type existence
            if (paramType != null)
            {
                if (!declaredTypes.Contains(paramType) && !Convert.IsReturnTypeFormatString(paramType))
                    throw new PRIVADORGeneralException(string.Format("Unknown parameter type '{0}', declare it in the types element (line: {1})", paramType, element?.LineNumber()));

                if (paramName == null && paramValue != null)
                {
                    ParameterDefinition.ParameterSort sort = ParameterDefinition.XMLgetParameterSort(element.Name.LocalName);
                    ParameterDefinition.XMLcheckParamterInConst(sort, paramValue, element?.LineNumber());
                }
            }
            //undefined and not function
            else if (element.Name.LocalName != "Member" && element.Name.LocalName != "Method")

                throw new PRIVADORGeneralException(string.Format("Undefined type of element (line: {0})", element?.LineNumber())); ;
        }
    }
}

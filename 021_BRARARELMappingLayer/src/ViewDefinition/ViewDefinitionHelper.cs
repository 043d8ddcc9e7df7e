using System;
using System.Collections.Concurrent;

using BRARAREL.Common;
using BRARAREL.Common.Exception;
using BRARAREL.Common.PublicConstants;
using BRARAREL.Common.Utilities;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter;
using BRARAREL.MappingLayer.Common;

namespace BRARAREL.MappingLayer.ViewDefinition
{
    internal class ViewDefinitionHelper
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(ViewDefinitionHelper));

        //the storage serves as L2 (secondary) cache after ViewsRepository 
        //in order to avoid parsing multiple times and consuming many resources
        //storage is used only for views, because usually only views are used
        //several times on more than one web page
        //key is view ID 
        readonly ConcurrentDictionary<string, string> m_parsedViewDefinitions = new ConcurrentDictionary<string, string>();
        //secondary (L2) cache for localization files, ref. comment above parsed views storage
        //key is ViewId + Language
        readonly ConcurrentDictionary<string, string> m_localizationStore = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Returns previously parsed generated file so that it can be used again and again
        /// </summary>
        /// <param name="viewId">ID of view serving as key in dictionary</param>
        /// <param name="profileName">Profile name appended to the view ID when looking up a profile specific definition</param>
        /// <param name="hasProfileFile">When false, the definition stored under the plain view ID is used as a fallback</param>
        internal string GetStoredDefinition(string viewId, string profileName, bool hasProfileFile)
        {
            string returnStr = string.Empty;

            m_parsedViewDefinitions.TryGetValue(viewId + profileName, out returnStr);
            if (string.IsNullOrEmpty(returnStr) && !hasProfileFile)
            {
                m_parsedViewDefinitions.TryGetValue(viewId, out returnStr);
            }

            return returnStr;
        }

        /// <summary>
        /// Adds newly generated (and parsed) view definition whose ID serves as a key.
        /// </summary>
        /// <param name="viewId">View ID serving as a key and guard against storing 
        /// view generated previously.</param>
        /// <param name="data">View data, as generated file serves as a value.</param>
        internal void AddDefinition(string viewId, string data)
        {
            bool success = m_parsedViewDefinitions.TryAdd(viewId, data);
            if (!success)
            {
                logger.Error("Generated view configuration for " + viewId + " is already stored.");
                throw new RequestException(Constants.ERRORS.CONTAINS_UNEXPECTED_DATA);
            }
        }

        internal string GetStoredLocalization(string viewId, string language, string profileName, bool hasProfileFile)
        {
            string returnStr = string.Empty;
            m_localizationStore.TryGetValue(viewId + language + profileName, out returnStr);
            if (string.IsNullOrEmpty(returnStr) && !hasProfileFile)
            {
                m_localizationStore.TryGetValue(viewId + language, out returnStr);
            }
            return returnStr;
        }

        internal void AddLocalization(string viewId, string language, string data)
        {
            bool success = m_localizationStore.TryAdd(viewId + language, data);
            if (!success)
            {
                logger.Error("Localization file for generated view " + viewId + " " + language + " is already stored.");
                throw new RequestException(Constants.ERRORS.CONTAINS_UNEXPECTED_DATA);
            }
        }

        /// <summary>
        /// Parses generated file that is packed.
        /// </summary>
        /// <param name="generatedFile">Fill path to gemerated file</param>
        /// <param name="fileType">Type of the generated file, i.e. view, wizard or complexView</param>
        /// <param name="searchPaths">search paths for gvparser to find referenced resources</param>
        /// <returns>Parsed generated file as a string</returns>
        internal static string ParseGeneratedFile(string generatedFile, GENERATED_FILE_TYPE fileType, string[] searchPaths)
        {
            var parser = new GVConvertParser();
            var fileUri = new Uri(generatedFile);

            string parsedGenFile = string.Empty;
            switch (fileType)
            {
                case GENERATED_FILE_TYPE.VIEW:
                    parsedGenFile = parser.ParseGeneratedViewFile(fileUri, false);
                    break;
                case GENERATED_FILE_TYPE.WIZARD:
                    parsedGenFile = parser.ParseGeneratedWizardFile(fileUri, false);
                    break;
                case GENERATED_FILE_TYPE.COMPLEX_VIEW:
                    parsedGenFile = parser.ParseGeneratedComplexViewFile(fileUri, searchPaths, false);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("fileType", fileType, "Unknown BRARAREL.Common.PublicConstants.GENERATED_FILE_TYPE type.");
            }
        
            return parsedGenFile;            
        }
    }
}

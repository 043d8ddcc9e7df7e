using System;
using System.IO;
using BRARAREL.Common.Logging;

namespace BRARAREL.Helper.AOPCore.Common.Support
{
    /// <summary>
    /// This class determines the appropriate name of the Help document and the locates the runtime
    /// language.
    /// </summary>
    public static class HelpFile
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(HelpFile));

        private const string TOPIC_ID_SEPARATOR = "::";
        private const string HELP_ID_SEPARATOR = "::helpID_";
        private const string DEFAULT_HTML_DOCUMENT = "index";
        private const int LANGUAGE_SWITCH_LEN = 3;

        /// <summary>
        /// Gets the full help ID.
        /// </summary>
        /// <param name="helpPath">Help File full path.</param>
        /// <param name="contentHelpID">Content help ID.</param>
        /// <returns>Concatenated HTML file name and content help ID.</returns>
        public static string GetFullHelpId(string helpPath, string contentHelpID)
        {
            string result;
            if (!string.IsNullOrEmpty(helpPath))
            {
                string contentIDString;
                if (!String.IsNullOrEmpty(contentHelpID))
                {
                    contentIDString = HELP_ID_SEPARATOR + contentHelpID;
                }
                else
                {
                    contentIDString = TOPIC_ID_SEPARATOR + DEFAULT_HTML_DOCUMENT;
                }

                string fileName = Path.GetFileNameWithoutExtension(helpPath);
                // Remove language identifier suffix (e.g. "_en") from help file name
                if (fileName.Length > LANGUAGE_SWITCH_LEN)
                {
                    fileName = fileName.Substring(0, fileName.Length - LANGUAGE_SWITCH_LEN);
                }
                else
                {
                    logger.Warn($"Help file name {helpPath} is too short and doesn't contain a language switch!");
                }

                result = fileName + contentIDString;
            }
            else
            {
                result = String.Empty;
            }

            return result;
        }

        public static string GetFullHelpId(Exception exception)
        {
            string fullHelpId;
            if (exception != null && !String.IsNullOrEmpty(exception.HelpLink))
            {
                int topicIdPos = exception.HelpLink.IndexOf('#');
                string topicId = (topicIdPos >= 0) ? exception.HelpLink.Substring(topicIdPos + 1) : String.Empty;
                fullHelpId = GetFullHelpId(exception.HelpLink, topicId);
            }
            else
            {
                fullHelpId = String.Empty;
            }

            return fullHelpId;
        }
    }
}

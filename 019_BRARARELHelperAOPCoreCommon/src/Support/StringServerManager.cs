/*
 * Hands out the texts of the string servers (string tables) that helpers show, by table and id, in
 * the session's language (LanguageId, default 1033). The tables are the entries "<table>_<id>" of
 * Properties/Resources; a message prompt is a CommonGUI entry, its help id the entry
 * "CommonGUI_<id>_HelpID". An id that a table does not hold gives an empty text.
 */
using System;
using System.Globalization;
using BRARAREL.Common.Logging;

namespace BRARAREL.Helper.AOPCore.Common.Support
{
    /// <summary>
    /// Ids of the CommonGUI table. 6 and 7 are the ring supervisor and port configuration prompts of
    /// the adapter helpers.
    /// </summary>
    public enum EMessagesCommonGUI
    {
        DeviceInformationModuleIdentityMatch = 1,
        DeviceInformationModuleIdentityMismatch = 2,
        DeviceInformationModuleIdentityNotSame = 3,
        DeviceInformationReset = 4,
        DeviceInformationResetRetainModuleIdentity = 5,
        ProtectionModeNormal = 8,
        ProtectionModeStandby = 9,
        ProtectionModeStop = 10
    }

    public class StringServerManager : IDisposable
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(StringServerManager));

        /// <summary>
        /// The string servers.
        /// </summary>
        public enum EStringServer
        {
            Aop,
            CommonGUI,
            eNonSafetyDisplay,
            KEY_MSG_NODE_NOT_SET,
            StringServerEmail,
            Stringtable_Common
        }

        /// <summary>
        /// Language of the texts (Windows language id).
        /// </summary>
        public int LanguageId { get; set; } = 1033;

        /// <summary>
        /// Text <paramref name="id"/> of <paramref name="stringServer"/>.
        /// </summary>
        public string GetMessage(EStringServer stringServer, int id)
        {
            return GetString($"{stringServer}_{id}");
        }

        /// <summary>
        /// Prompt <paramref name="id"/> of the CommonGUI table and its help id.
        /// </summary>
        public void GetMessagePromtAndHelp(int id, out string message, out string helpId)
        {
            message = GetMessage(EStringServer.CommonGUI, id);
            helpId = GetString($"{EStringServer.CommonGUI}_{id}_HelpID");
        }

        private string GetString(string name)
        {
            string text = Properties.Resources.ResourceManager.GetString(name, CultureInfo.GetCultureInfo(LanguageId));
            if (text == null)
            {
                logger.Warn($"String server has no text '{name}'.");
            }
            return text ?? string.Empty;
        }

        public void Dispose()
        {
            // the tables are resources of this assembly: nothing to release
        }
    }
}

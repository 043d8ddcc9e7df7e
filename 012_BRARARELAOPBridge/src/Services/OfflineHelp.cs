using BRARAREL.Common.Logging;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using BRARAREL.Common.Interfaces;
namespace BRARAREL.AOPBridge.Services
{
    /// <summary>
    /// Implements the <see cref="IHelpNotificationHandler">notification handler interface</see> for
    /// opening a help file that is located on the system offline.
    /// </summary>
    class OfflineHelp : IHelpNotificationHandler
    {
        /// <summary>
        /// Logger of the class.
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(OfflineHelp));
        /// <summary>
        /// Opens the offline help file with its associated application.
        /// </summary>
        void IHelpNotificationHandler.OpenHelp(string onlineSubPath, string offlinePath)
        {
            try
            {
                using (Process.Start(offlinePath)) { }
            }
            catch (Win32Exception ex)
            {
                logger.Error("Failed to open help (file not found or could not be open)", ex);
            }
            catch (ObjectDisposedException ex)
            {
                logger.Error("Failed to open help (process has been disposed)", ex);
            }
            catch (System.IO.FileNotFoundException ex)
            {
                logger.Error("Failed to open help (invalid path)", ex);
            }
            catch (Exception ex)
            {
                logger.Fatal("Failed to open help", ex);
            }
        }
    }
}

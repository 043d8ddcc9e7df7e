/*
 * Opens help for a session. With no online sub-path it starts the offline path as a process.
 * Otherwise it looks up the session's startpoint registered as AopPrimaryModule and asks its
 * module to open the help when that module implements IModule19. Every failure is logged and
 * swallowed, so callers never see an exception from either overload.
 */
using System;
using System.Diagnostics;
using System.IO;
using BRARAREL.Common.Base;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using Interop.ModuleServicesInterfaces;
using BRARAREL.Helper.AOPCore.Common;
using IHelpNotificationHandler = BRARAREL.Common.Interfaces.IHelpNotificationHandler;
using IHelpNotificationHandler2 = BRARAREL.Common.Interfaces.IHelpNotificationHandler2;

namespace BRARAREL.AOPBridge.Services
{
    internal class OpenLanlerixHelpModeSelectWindow : IHelpNotificationHandler2, IHelpNotificationHandler
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(OpenLanlerixHelpModeSelectWindow));
        
        /// <summary>
        /// The overload without a session is left empty, so help opens only through the ISession
        /// overload.
        /// </summary>
        void IHelpNotificationHandler.OpenHelp(string onlineSubPath, string offlinePath)
        {
        }

        void IHelpNotificationHandler2.OpenHelp(ISession session, string onlineSubPath, string offlinePath)
        {
            try
            {
                // A null or empty sub-path both take the offline branch; Process.Start opens that
                // path with the program associated with it.
                if (string.IsNullOrEmpty(onlineSubPath))
                {
                    // Fallback to the offline page
                    // Call Process to open help windows directly
                    Process.Start(offlinePath)?.Dispose();
                }
                else
                {
                    // Call Module19 from AOP module to open help windows
                    Startpoint privadorAopSp = null;
                    // The key must match the name given to AOPHelper.Init in
                    // ServicesMain.SetInterfaces. A missing entry leaves the variable null, so the
                    // type test below fails and only logs.
                    session.Startpoints.TryGetValue("AopPrimaryModule", out privadorAopSp);
                    if (privadorAopSp is AOPHelper iSP)
                    {
                        // When the module lacks IModule19, the help request is dropped with an
                        // error log.
                        if (iSP.Module5 is IModule19 module19)
                        {
                            module19.OpenHelpWTUDCAOP(onlineSubPath, offlinePath);
                        }
                        else
                        {
                            logger.Error("Module19 is null!");
                        }
                    }
                    else
                    {
                        logger.Error("AopPrimaryModule startpoint is null in device sessions!");
                    }
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Process.Start raises Win32Exception when the offline file cannot be opened.
                logger.Error("Failed to open help (file not found or could not be open)", ex);
            }
            catch (ObjectDisposedException ex)
            {
                logger.Error("Failed to open help (process has been disposed)", ex);
            }
            catch(FileNotFoundException ex)
            {
                logger.Error("Failed to open help (invalid path)", ex);
            }
            catch (Exception ex)
            {
                // Any other failure is logged at fatal level and not rethrown.
                logger.Fatal("Failed to open help", ex);
            }
        }
    }
}

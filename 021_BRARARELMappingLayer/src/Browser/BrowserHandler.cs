using BRARAREL.Common.Browser;
using BRARAREL.Common.Interfaces.HostCapability;
using BRARAREL.Common.Logging;
using System;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace BRARAREL.MappingLayer.Browser
{
    internal static class BrowserHandler
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(BrowserHandler));
        internal static void OpenNewWindow(string httpAddress, string sessionId, IHostCapabilityGroup hostCapabilityGroup)
        {
            var t = new Thread(() =>
            {
                var window = new Window
                {
                    Title = "Embedded browser - " + sessionId,
                    Content = GetBrowserContent(httpAddress, hostCapabilityGroup),
                    Height = 600,
                    Width = 800
                };
                while (!window.IsInitialized)
                {
                    Thread.Sleep(200);
                }
                window.ShowInTaskbar = true;
                window.Show();
                Dispatcher.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        internal static CEFWindow GetBrowserContent(string httpAddress, IHostCapabilityGroup hostCapabilityGroup)
        {
            var logData = Logger.LogEnteringMethod(logger, "GetBrowserContent");
            CEFWindow window = null;

            try
            {
                window = new CEFWindow(httpAddress, null, null, hostCapabilityGroup);
            }
            catch (NullReferenceException ex)
            {
                logger.Error(ex.Message, ex);
            }
            catch (ArgumentException ex)
            {
                logger.Error(ex.Message, ex);
            }
            catch (NotSupportedException ex)
            {
                logger.Error(ex.Message, ex);
            }
            catch (NetworkInformationException ex)
            {
                logger.Error(ex.Message, ex);
            }
            catch (UriFormatException ex)
            {
                logger.Error(ex.Message, ex);
            }
            catch (Exception ex)
            {
                logger.Fatal(ex.Message, ex);
                throw;
            }
            finally
            {
                Logger.LogLeavingMethod(logger, logData);
            }
            return window;
        }

    }
}

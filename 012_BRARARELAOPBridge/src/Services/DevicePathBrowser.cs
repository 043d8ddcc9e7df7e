/*
 * Serves the device path browse host capability. It reads the window title, link type, select
 * button text and an optional start path from the request's dictionary. It then shows a modal
 * browser window seeded with that path and answers with a SUCCESS or CANCEL response carrying the
 * chosen network address. The window, its data model and its path info are created lazily, and
 * once a window exists they are cleared in the finally block. As a result each completed request
 * starts the next one with new objects.
 */
using BRARAREL.Common.HostCapability;
using BRARAREL.Common.Interfaces.HostCapability;
using BRARAREL.Common.Logging;
using BRARAREL.LinxBrowser.DataModels;
using BRARAREL.LinxBrowser.Misc;
using BRARAREL.LinxBrowser.Windows;
using System;
using System.Collections.Generic;
using System.Windows;
using BRARAREL.AOPBridge.Common;

namespace BRARAREL.AOPBridge.Services
{
    /// <summary>
    /// Linx Device path browser in DralaTia AOP
    /// </summary>
    public class DevicePathBrowser : IDevicePathBrowser
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(DevicePathBrowser));
        /// <summary>
        /// These three fields hold one request's objects; they are created with ??= and reset to
        /// null in the finally block after the window closes.
        /// </summary>
        private BrowserWindow m_browser;
        private BrowserWindowDataModel m_browserWindowDataModel;
        private LinxBrowserNetworkPathInfo m_linxBrowserNetworkPathInfo;

        /// <summary>
        /// Show device path browser in DralaTia AOP project
        /// </summary>
        /// <param name="hostCapabilityRequest"></param>
        /// <returns></returns>
        public HostCapabilityResponse ShowDevicePathBrowser(HostCapabilityRequest hostCapabilityRequest)
        {
            // get parameters send from Web host
            string windowTitle;
            string linkType;
            string selectButtonText;
            string initialPath;
            // Stays empty unless the dialog is confirmed, so a CANCEL response carries an empty
            // address.
            var networkAddress = string.Empty;
            HostCapabilityResponse response = null;
            try
            {
                // RequestContent must be a Dictionary<string, object> with the title, type and
                // button text keys. A wrong type, a missing key or a null value falls into the
                // catch below.
                windowTitle = ((Dictionary<string, object>)hostCapabilityRequest.RequestContent)[Constants.WINDOW_TITLE].ToString();
                linkType = ((Dictionary<string, object>)hostCapabilityRequest.RequestContent)[Constants.WINDOW_TYPE].ToString();
                selectButtonText = ((Dictionary<string, object>)hostCapabilityRequest.RequestContent)[Constants.WINDOW_BUTTON_TEXT].ToString();
                // The start path is the only optional key; without it the browser opens with an
                // empty address.
                initialPath = ((Dictionary<string, object>)hostCapabilityRequest.RequestContent).ContainsKey(Constants.WINDOW_START_PATH)
                    ? ((Dictionary<string, object>)hostCapabilityRequest.RequestContent)[Constants.WINDOW_START_PATH].ToString()
                    : string.Empty;
            }
            catch (Exception ex)
            {
                logger.Error("Get Host Capability Paramaters Error:" + ex.Message);
                // The original exception is only logged and is not attached as the inner
                // exception.
                throw new ArgumentException("Please check the host capability paramters are consistent in GV file(WINDOW_TITLE, WINDOW_TYPE, WINDOW_BUTTON_TEXT, WINDOW_START_PATH)");
            }

            try
            {
                // Any link type other than the RS classic constant selects the Web launcher;
                // string.Equals here is an ordinal, case-sensitive comparison.
                m_browserWindowDataModel ??= new BrowserWindowDataModel()
                {
                    DefaultLType = linkType.Equals(Constants.LAUNCH_TYPE_RSCLASSIC)
                        ? LinxBrowser.Enums.LauncherType.RsClassic
                        : LinxBrowser.Enums.LauncherType.Web,
                    SelectButton = selectButtonText
                };
                m_linxBrowserNetworkPathInfo ??= new LinxBrowserNetworkPathInfo();
                // Assigned on every call, even when an existing path info object is reused.
                m_linxBrowserNetworkPathInfo.NetworkAddress = initialPath;

                var windowViewModel = new LinxBrowser.ViewModels.BasicWindowViewModel
                {
                    ImportWindowTitle = windowTitle
                };

                m_browser ??= new BrowserWindow(m_browserWindowDataModel, m_linxBrowserNetworkPathInfo);

                // The window title reaches the window through this view model as its DataContext.
                m_browser.DataContext = windowViewModel;

                logger.Info("Linx Browse is called");

                // ShowDialog blocks until the window closes; a null result counts as cancel
                // through GetValueOrDefault.
                if (m_browser.ShowDialog().GetValueOrDefault())
                {
                    // The chosen address is read back from the data model's NetworkPathInfo after
                    // the dialog has closed.
                    networkAddress = m_browserWindowDataModel.NetworkPathInfo.NetworkAddress;
                    response = new HostCapabilityResponse(hostCapabilityRequest.RequestId, hostCapabilityRequest.Capability, "SUCCESS", null, networkAddress);
                }
                else
                {
                    response = new HostCapabilityResponse(hostCapabilityRequest.RequestId, hostCapabilityRequest.Capability, "CANCEL", null, networkAddress);
                }
            }
            catch (Exception e)
            {
                logger.Error("BRARAREL.LinxBrowse load error:" + e.Message);
                // Any failure while building or showing the window is rethrown with the original
                // message appended straight after the text. The finally block still closes the
                // window and clears the fields.
                throw new ArgumentException("Device path browser initialization failed" + e.Message);
            }
            finally
            {
                // variables will be re-assigned at next time
                if (m_browser != null)
                {
                    // Close runs even after the dialog has returned, and all three fields are
                    // nulled so the next request builds a new window and model.
                    m_browser.Close();
                    m_browser = null;
                    m_browserWindowDataModel = null;
                    m_linxBrowserNetworkPathInfo = null;
                }
            }

            // Reached only when no exception was thrown, so callers always receive either a
            // SUCCESS or a CANCEL response.
            return response;
        }
    }
}

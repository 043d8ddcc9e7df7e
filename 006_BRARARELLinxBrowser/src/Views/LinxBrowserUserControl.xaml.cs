/*
 * Hosts one of two network browser views inside a WPF dialog and turns each selection into the
 * state the calling tool reads back. The constructor checks which browsers are installed, creates
 * those present, subscribes to their selection events, settles importData.DefaultLType, adds the
 * chosen view to RSWhoGrid and binds a BrowserWindowViewModel built from importData. On Loaded, a
 * previously recorded network address is replayed into the active browser so the last selection
 * reappears. Each selection handler rebuilds the selected controller and the shared
 * linxNetworkPathInfo and pushes both into the view model. Select sets DialogResult before
 * closing, Cancel only closes, and Closing unhooks and disposes the Enterprise control.
 */
using BRARAREL.LinxBrowser.DataModels;
using BRARAREL.LinxBrowser.Enums;
using BRARAREL.LinxBrowser.Misc;
using BRARAREL.LinxBrowser.Properties;
using BRARAREL.LinxBrowser.ViewModels;
using System;
using System.ComponentModel;
using System.Windows;
using rstop.interop;
using Resource = BRARAREL.LinxBrowser.Properties.Resource;

namespace BRARAREL.LinxBrowser.Views
{
    /// <summary>
    /// LinxBrowserUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class LinxBrowserUserControl
    {
        /// <summary>
        /// Created only when the Enterprise browser is installed, otherwise null, which the Closing
        /// handler checks before cleanup.
        /// </summary>
        private FTLinxUserControl ftLinxUserControl;
        /// <summary>
        /// Assigned only when the Classic browser is installed and its constructor does not throw.
        /// </summary>
        private RSLinxClassicUserControl rsLinxClassicUserControl;

        private BrowserWindowViewModel browserWindowViewModel;
        /// <summary>
        /// This field and the three below are passed by reference to
        /// AXRSWhoSelection.RecordCurrentSelection on every Classic selection, so they carry the
        /// last recorded path, identifier and topology objects from one selection to the next.
        /// </summary>
        private string _sLastSelectedHardwareIdentifier = string.Empty;
        private string _sLastSelectedHarmonyPath = string.Empty;
        private ITopologyPath _itPathCurrentSelection = null;
        private ITopologyObject _itSelectedObject = null;

        /// <summary>
        /// Path and identity of the current selection; this one instance is what
        /// GetLinxBrowserNetworkPathInfo returns and what every handler assigns to the view model.
        /// </summary>
        private LinxBrowserNetworkPathInfo linxNetworkPathInfo;

        public LinxBrowserUserControl(BrowserWindowDataModel importData, LinxBrowserNetworkPathInfo networkPathInfo)
        {
            InitializeComponent();
            // Copy with the caller's info is called only inside a branch where a browser loaded,
            // so with neither installed this object keeps whatever its own constructor sets.
            linxNetworkPathInfo = new LinxBrowserNetworkPathInfo();
            bool loadedRSLS = false;
            bool loadedRSLC = false;
            // Enterprise is tried first; its SelectionChangeDel delivers the selected node path
            // string to HandleRSLSSelectionChanged.
            if (RSLinxInstallation.CheckRSLinxEnterpriseInstall())
            {
                ftLinxUserControl = new FTLinxUserControl();
                ftLinxUserControl.SelectionChangeDel += HandleRSLSSelectionChanged;
                linxNetworkPathInfo.Copy(networkPathInfo);
                loadedRSLS = true;
            }

            if (RSLinxInstallation.CheckRSLinxClassicInstall())
            {
                // Any exception while building or hooking the Classic control is swallowed and
                // leaves loadedRSLC false, so the launcher choice below treats Classic as absent.
                try
                {
                    rsLinxClassicUserControl = new RSLinxClassicUserControl();
                    rsLinxClassicUserControl.axRsWho.SelChanged += axRSWho_SelChanged;
                    linxNetworkPathInfo.Copy(networkPathInfo);
                    loadedRSLC = true;
                }
                catch (Exception ex)
                {
                    // RSLinx Classic exception could happen due to no install RSLinx
                }
            }

            // Neither loaded gives None, only Enterprise gives Enterprise, only Classic gives
            // Classic; when both loaded, DefaultLType keeps the value the caller set, so a caller
            // passing Classic with both installed stays on Classic.
            if (!loadedRSLS && !loadedRSLC)
            {
                importData.DefaultLType = LauncherType.None;
            }
            else if (!loadedRSLS)
            {
                importData.DefaultLType = LauncherType.Classic;
            }
            else if (!loadedRSLC)
            {
                importData.DefaultLType = LauncherType.Enterprise;
            }

            // Set the selected Linx Browser instance
            if (importData.DefaultLType == LauncherType.Enterprise)
            {
                // Only the Enterprise launcher type shows the Enterprise view; every other value
                // takes the else branch and adds the Classic view when one was created.
                RSWhoGrid.Children.Add(ftLinxUserControl);
            }
            else if (rsLinxClassicUserControl != null)
            {
                RSWhoGrid.Children.Add(rsLinxClassicUserControl);
            }

            // The value settled above is passed through GetDefaultLauncherType and stored back
            // before the view model is built, and Loaded later reads it through ImportDataModel.
            importData.DefaultLType = RSLinxInstallation.GetDefaultLauncherType(importData.DefaultLType);

            // Build up the view model using the information recorded
            browserWindowViewModel = new BrowserWindowViewModel(importData);
            // Assigned last so the XAML bindings to SelectedControllerVersion, WarningMsg and
            // SelectButton resolve against the finished view model.
            DataContext = browserWindowViewModel;
        }

        /// <summary>
        /// Runs when the Enterprise view reports a node path and also from Loaded to replay a
        /// stored address. It builds an Enterprise controller from the path plus the product code,
        /// product type and major revision read from the plugin, makes it SelectedController, which
        /// also writes it into the import data model, and then records the path and node details in
        /// linxNetworkPathInfo.
        /// </summary>
        private void HandleRSLSSelectionChanged(string path)
        {
            browserWindowViewModel.SelectedRSLSController = new RSLinxController(LinxPathType.Enterprise, path,
                this.ftLinxUserControl.ftLinxViewModel.GetDeviceProductCode(),
                this.ftLinxUserControl.ftLinxViewModel.GetDeviceProductType(),
                this.ftLinxUserControl.ftLinxViewModel.GetDeviceMajorRevision());

            browserWindowViewModel.SelectedController = browserWindowViewModel.SelectedRSLSController;

            // The raw path is stored first, then GetSelectedNodeInfo receives linxNetworkPathInfo
            // by reference together with the plugin view model.
            linxNetworkPathInfo.NetworkAddress = path;
            FTLinxOperator.GetSelectedNodeInfo(this.ftLinxUserControl.ftLinxViewModel, ref linxNetworkPathInfo);
            // The view model's setter writes this same instance into the import data model, so the
            // data model and this control share one object.
            browserWindowViewModel.NetworkPathInfo = linxNetworkPathInfo;
            CallInterfaceToValidateSelectedController();
        }

        /// <summary>
        /// Returns the field itself, so later selections keep changing the object the caller holds.
        /// </summary>
        public LinxBrowserNetworkPathInfo GetLinxBrowserNetworkPathInfo()
        {
            return linxNetworkPathInfo;
        }

        #region Event Handlers for RSLinx Classic/Enterprise RSWho Selection Changed

        /// <summary>
        /// Ignores the event arguments and reads the selection from the ActiveX control.
        /// RecordCurrentSelection updates the four selection fields and linxNetworkPathInfo by
        /// reference; the recorded path and hardware identifier then build the Classic controller,
        /// which becomes SelectedController. HandleRSLCSelectedNode repeats these steps for
        /// selections set in code.
        /// </summary>
        private void axRSWho_SelChanged(object sender, AxRSWHOLib._DRSWhoEvents_SelChangedEvent e)
        {
            AXRSWhoSelection.RecordCurrentSelection(false, this.rsLinxClassicUserControl.axRsWho, ref _sLastSelectedHarmonyPath, ref _sLastSelectedHardwareIdentifier, ref _itPathCurrentSelection, ref _itSelectedObject, ref this.linxNetworkPathInfo);

            browserWindowViewModel.SelectedRSLCController = AXRSWhoSelection.UpdateHarmonySelectionFields(_sLastSelectedHarmonyPath, _sLastSelectedHardwareIdentifier);

            browserWindowViewModel.SelectedController = browserWindowViewModel.SelectedRSLCController;
            browserWindowViewModel.NetworkPathInfo = linxNetworkPathInfo;
            CallInterfaceToValidateSelectedController();
        }

        #endregion

        #region Existing Control && Related Checking

        /// <summary>
        /// Call the interface to validate the browsed controller
        /// </summary>
        private void CallInterfaceToValidateSelectedController()
        {
            int iCtlrErrCode = 0;
            string invalidTypeStr = string.Empty;
            int invalidVerInt = 0;

            // IsInvalid on the recorded path info chooses the branch below, while the warning text
            // is computed in both cases from the error code, the selected controller and the asset
            // type id.
            browserWindowViewModel.IsInvalidController = linxNetworkPathInfo.IsInvalid;
            iCtlrErrCode = GetErrorCode();
            browserWindowViewModel.WarningMsg =
                Utility.GetErrorMsgByCode(iCtlrErrCode, browserWindowViewModel.SelectedController,
                    linxNetworkPathInfo.AssetTypeId);
            if (!browserWindowViewModel.IsInvalidController)
            {
                // For a valid selection the type description shows the controller path and the
                // version shows its major revision.
                browserWindowViewModel.SelectedControllerTypeDes = browserWindowViewModel.SelectedController.Path;
                browserWindowViewModel.SelectedControllerVersion = browserWindowViewModel.SelectedController.MajorRevision;
                // Enterprise paths get Utility.FTLinxTagString prepended and Classic paths are
                // stored unchanged; for a path P the stored address is FTLinxTagString followed by
                // P for Enterprise, and P for Classic.
                if (browserWindowViewModel.SelectedController.PathType == LinxPathType.Enterprise)
                {
                    browserWindowViewModel.NetworkPathInfo.NetworkAddress =
                        Utility.FTLinxTagString + browserWindowViewModel.SelectedController.Path;
                }
                else
                {
                    browserWindowViewModel.NetworkPathInfo.NetworkAddress =
                        browserWindowViewModel.SelectedController.Path;
                }
            }
            else
            {
                // An invalid selection sets the description to an empty string and the version to
                // 0.
                browserWindowViewModel.SelectedControllerTypeDes = invalidTypeStr;
                browserWindowViewModel.SelectedControllerVersion = invalidVerInt;
            }
        }

        /// <summary>
        /// A nonzero ErrorCode already recorded on the path info is returned unchanged; every other
        /// case, including both asset type checks, returns 0.
        /// </summary>
        private int GetErrorCode()
        {
            if (linxNetworkPathInfo.ErrorCode != 0)
            {
                return linxNetworkPathInfo.ErrorCode;
            }

            // For RAMotorControl 103 checking
            if (string.Compare(linxNetworkPathInfo.AssetTypeId, Utility.RAMotorControlAssetTypeID, true) == 0)
            {
                // Asset type ids are compared ignoring case.
                return 0;
            }

            // For E300 103 checking
            if (string.Compare(linxNetworkPathInfo.AssetTypeId, Utility.E300AssetTypeID, true) == 0)
            {
                return 0;
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// Both setters raise PropertyChanged only when the value actually changes.
        /// </summary>
        private void ClearWarningFields()
        {
            browserWindowViewModel.IsInvalidController = false;
            browserWindowViewModel.WarningMsg = string.Empty;
        }

        /// <summary>
        /// Setting DialogResult makes the window's ShowDialog return true; WPF throws
        /// InvalidOperationException if the window was not opened with ShowDialog.
        /// </summary>
        private void SelectBtn_OnClick(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).DialogResult = true;
            Window.GetWindow(this).Close();
        }

        /// <summary>
        /// Closing without setting DialogResult makes ShowDialog return false.
        /// </summary>
        private void CancelBtn_OnClick(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        /// <summary>
        /// Closing is subscribed here, not in the constructor, because GetWindow finds the hosting
        /// window only once the control is in its visual tree. A blank or whitespace-only address
        /// leaves nothing to restore.
        /// </summary>
        private void BrowserImportUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Closing += BrowserImportWindow_Closing;
            if (string.IsNullOrWhiteSpace(linxNetworkPathInfo.NetworkAddress))
            {
                return;
            }

            // Classic replay needs Classic installed and chosen as the launcher type, and the
            // selection is recorded only when SetSelectionFromPathString reports success.
            // Otherwise, if Enterprise is installed, the plugin is launched at the address and the
            // Enterprise handler is called directly with that address.
            if (RSLinxInstallation.CheckRSLinxClassicInstall() && this.browserWindowViewModel.ImportDataModel.DefaultLType == LauncherType.Classic)
            {
                if (rsLinxClassicUserControl.axRsWho.SetSelectionFromPathString(linxNetworkPathInfo.NetworkAddress))
                {
                    HandleRSLCSelectedNode();
                }
            }
            else if(RSLinxInstallation.CheckRSLinxEnterpriseInstall())
            {
                ftLinxUserControl.ftLinxViewModel.LaunchWithContext(linxNetworkPathInfo.NetworkAddress);
                this.HandleRSLSSelectionChanged(linxNetworkPathInfo.NetworkAddress);
            }
        }

        /// <summary>
        /// Records the Classic control's current selection exactly as axRSWho_SelChanged does;
        /// Loaded calls it after setting the selection from a stored path.
        /// </summary>
        private void HandleRSLCSelectedNode()
        {
            // recordcurrentselection
            AXRSWhoSelection.RecordCurrentSelection(false, this.rsLinxClassicUserControl.axRsWho, ref _sLastSelectedHarmonyPath, ref _sLastSelectedHardwareIdentifier, ref _itPathCurrentSelection, ref _itSelectedObject, ref this.linxNetworkPathInfo);

            browserWindowViewModel.SelectedRSLCController = AXRSWhoSelection.UpdateHarmonySelectionFields(_sLastSelectedHarmonyPath, _sLastSelectedHardwareIdentifier);

            browserWindowViewModel.SelectedController = browserWindowViewModel.SelectedRSLCController;
            browserWindowViewModel.NetworkPathInfo = linxNetworkPathInfo;
            CallInterfaceToValidateSelectedController();
        }

        private void BrowserImportWindow_Closing(object sender, CancelEventArgs e)
        {
            if (ftLinxUserControl != null)
            {
                // The control itself is created with a global scope, need to clean up the registered delegate to prevent a stale view to be registered
                ftLinxUserControl.SelectionChangeDel -= HandleRSLSSelectionChanged;
                ftLinxUserControl.Dispose();
            }
        }

        private void HelpBtn_OnClick(object sender, RoutedEventArgs e)
        {
        }
    }
}

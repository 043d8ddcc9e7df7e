/*
 * Holds the dialog's bindable state and forwards the selected controller and network path info
 * into the BrowserWindowDataModel supplied by the caller. LinxBrowserUserControl sets
 * SelectedRSLCController or SelectedRSLSController for the browser that fired and then copies it
 * to SelectedController, and CallInterfaceToValidateSelectedController fills the version,
 * description and warning fields. Most setters return early when the new value equals the old one
 * and only otherwise raise PropertyChanged, so bindings refresh only on real changes.
 * SelectedController, SelectButton and NetworkPathInfo read _importDataModel directly and need it
 * set by the data model constructor, Initialize or ImportDataModel.
 */
using System;
using System.ComponentModel;

using BRARAREL.LinxBrowser.DataModels;
using BRARAREL.LinxBrowser.Enums;
using BRARAREL.LinxBrowser.Misc;
using BRARAREL.LinxBrowser.Properties;

using Microsoft.Win32;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace BRARAREL.LinxBrowser.ViewModels
{
    public class BrowserWindowViewModel : INotifyPropertyChanged
    {
        #region Data Binding Properties

        /// <summary>
        /// Shared with the caller; SelectedController and NetworkPathInfo write straight through to
        /// it.
        /// </summary>
        private BrowserWindowDataModel _importDataModel;
        
        private ObservableCollection<RSLinxLauncherTypeEntry> _launcherTypes;
        private RSLinxLauncherTypeEntry _selectedLauncherType;

        /// <summary>
        /// The dialog's result; the two fields below hold the last pick from each browser, and each
        /// selection handler sets its own field before copying it here.
        /// </summary>
        private RSLinxController _selectedController;
        private RSLinxController _selectedRSLCController;
        private RSLinxController _selectedRSLSController;

        /// <summary>
        /// Both flags are only stored; their setters raise no PropertyChanged.
        /// </summary>
        private bool _isNoInstallRSLinxClassic;
        private bool _isNoInstallRSLinxEnterprise;

        private string _selectedControllerTypeDes;
        /// <summary>
        /// Shown by VersionTbc through its binding; 0 marks an invalid selection.
        /// </summary>
        private int _selectedControllerVersion;

        private WarningMsgType _wMsgType;
        private string _warningMsg;
        private bool _isInvalidController;

        private System.Windows.Media.ImageSource _warningBitmapImage;

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; callers pass the exact property
        /// name string.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// importDataModel must not be null, because its DefaultLType and SelectButton are read in
        /// the chained call before this body runs.
        /// </summary>
        public BrowserWindowViewModel(BrowserWindowDataModel importDataModel)
            : this(importDataModel.DefaultLType, importDataModel.SelectButton)
        {
            _importDataModel = importDataModel;
        }

        /// <summary>
        /// Leaves _importDataModel null, so SelectedController, SelectButton and NetworkPathInfo
        /// throw until Initialize or ImportDataModel supplies a data model.
        /// </summary>
        public BrowserWindowViewModel()
            : this(LauncherType.Classic, "Continue")
        {
        }

        public BrowserWindowViewModel(LauncherType defaultLType, string selectButton)
        {
        }

        /// <summary>
        /// Supplies the data model after construction, for instances made with the parameterless
        /// constructor; raises no change notification.
        /// </summary>
        public void Initialize(BrowserWindowDataModel importDataModel)
        {
            _importDataModel = importDataModel;
        }

        /// <summary>
        /// Read by LinxBrowserUserControl's Loaded handler to find the final DefaultLType.
        /// </summary>
        public BrowserWindowDataModel ImportDataModel
        {
            get
            {
                return _importDataModel;
            }

            set
            {
                _importDataModel = value;
            }
        }

        public ObservableCollection<RSLinxLauncherTypeEntry> LauncherTypes
        {
            get
            {
                return _launcherTypes;
            }

            set
            {
                if (_launcherTypes == value)
                {
                    return;
                }

                _launcherTypes = value;
            }
        }

        public RSLinxLauncherTypeEntry SelectedLauncherType
        {
            get
            {
                return _selectedLauncherType;
            }

            set
            {
                if (_selectedLauncherType == value)
                {
                    return;
                }

                _selectedLauncherType = value;
                OnPropertyChanged("SelectedLauncherType");
            }
        }

        /// <summary>
        /// A changed value is written to the data model before PropertyChanged fires, so the
        /// caller's SelectedController always matches this one; assigning the value it already
        /// holds returns early and writes nothing.
        /// </summary>
        public RSLinxController SelectedController
        {
            get
            {
                return _selectedController;
            }

            set
            {
                if (_selectedController == value)
                {
                    return;
                }

                _selectedController = value;
                _importDataModel.SelectedController = value;
                OnPropertyChanged("SelectedController");
            }
        }

        /// <summary>
        /// Stored without notification; the control copies it into SelectedController right after
        /// setting it. SelectedRSLSController below works the same way for the Enterprise browser.
        /// </summary>
        public RSLinxController SelectedRSLCController
        {
            get
            {
                return _selectedRSLCController;
            }

            set
            {
                if (_selectedRSLCController == value)
                {
                    return;
                }

                _selectedRSLCController = value;
            }
        }

        public RSLinxController SelectedRSLSController
        {
            get
            {
                return _selectedRSLSController;
            }

            set
            {
                if (_selectedRSLSController == value)
                {
                    return;
                }

                _selectedRSLSController = value;
            }
        }

        public bool IsNoInstallRSLinxClassic
        {
            get
            {
                return _isNoInstallRSLinxClassic;
            }
            set
            {
                if (_isNoInstallRSLinxClassic == value)
                {
                    return;
                }

                _isNoInstallRSLinxClassic = value;
            }
        }

        public bool IsNoInstallRSLinxEnterprise
        {
            get
            {
                return _isNoInstallRSLinxEnterprise;
            }
            set
            {
                if (_isNoInstallRSLinxEnterprise == value)
                {
                    return;
                }

                _isNoInstallRSLinxEnterprise = value;
            }
        }

        /// <summary>
        /// Set to the controller path for a valid selection and to an empty string for an invalid
        /// one.
        /// </summary>
        public string SelectedControllerTypeDes
        {
            get
            {
                return _selectedControllerTypeDes;
            }

            set
            {
                if (_selectedControllerTypeDes == value)
                {
                    return;
                }

                _selectedControllerTypeDes = value;
                OnPropertyChanged("SelectedControllerTypeDes");
            }
        }

        public int SelectedControllerVersion
        {
            get
            {
                return _selectedControllerVersion;
            }

            set
            {
                if (_selectedControllerVersion == value)
                {
                    return;
                }

                _selectedControllerVersion = value;
                OnPropertyChanged("SelectedControllerVersion");
            }
        }

        public WarningMsgType WMsgType
        {
            get
            {
                return _wMsgType;
            }

            set
            {
                if (_wMsgType == value)
                {
                    return;
                }

                _wMsgType = value;
                OnPropertyChanged("WMsgType");
            }
        }

        public string WarningMsg
        {
            get
            {
                return _warningMsg;
            }

            set
            {
                if (_warningMsg == value)
                {
                    return;
                }

                _warningMsg = value;
                OnPropertyChanged("WarningMsg");
            }
        }

        public string SelectButton
        {
            get
            {
                return _importDataModel.SelectButton.Replace("&", "_");
            }
        }

        /// <summary>
        /// Set from the path info's IsInvalid during validation and reset to false by
        /// ClearWarningFields.
        /// </summary>
        public bool IsInvalidController
        {
            get
            {
                return _isInvalidController;
            }

            set
            {
                if (_isInvalidController == value)
                {
                    return;
                }

                _isInvalidController = value;
                OnPropertyChanged("IsInvalidController");
            }
        }

        public ImageSource WarningBitmapImage
        {
            get
            {
                return _warningBitmapImage;
            }
            set
            {
                if (_warningBitmapImage == value)
                {
                    return;
                }

                _warningBitmapImage = value;
                OnPropertyChanged("WarningBitmapImage");
            }
        }

        /// <summary>
        /// Has no backing field: reads and writes go straight to the data model's NetworkPathInfo,
        /// and the setter raises no PropertyChanged.
        /// </summary>
        public LinxBrowserNetworkPathInfo NetworkPathInfo
        {
            get
            {
                return _importDataModel.NetworkPathInfo;
            }

            set
            {
                _importDataModel.NetworkPathInfo = value;
            }
        }
    }
}

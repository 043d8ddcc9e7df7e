using System;
using System.Windows.Controls;
using BRARAREL.LinxBrowser.ViewModels;

namespace BRARAREL.LinxBrowser.Views 
{
    /// <summary>
    /// Interaction logic for FTLinxUserControl.xaml
    /// </summary>
    public partial class FTLinxUserControl : UserControl, IDisposable
    {
        internal FTLinxViewModel ftLinxViewModel;

        public FTLinxUserControl()
        {
            InitializeComponent();

            // Initiate our view model controller behind this user control
            ftLinxViewModel = new FTLinxViewModel(OnSelectionChanged);
            DataContext = ftLinxViewModel;
            ftLinxViewModel.InitDelegates();
        }

        public delegate void SelectionChangedDelegate(string path);
        public SelectionChangedDelegate SelectionChangeDel { get; set; }

        // Route FTL selection change back to the caller (browser window's)
        private void OnSelectionChanged(string path)
        {
            SelectionChangeDel?.Invoke(path);
        }

        // This is used by the browser control to retrieve the selected variable path (before the browser window closes).
        public string GetBrowsingNodePath()
        {
            return ftLinxViewModel.GetSeletedNodePath();
        }

        // This is used by the browser control to retrieve the selected Struct Description
        public string LaunchContext(string path)
        {
            return ftLinxViewModel.LaunchWithContext(path);
        }


        // This is used by the browser control to retrieve the selected device info for FTL validation
        public int GetDeviceProductCode()
        {
            return ftLinxViewModel.GetDeviceProductCode();
        }
        public int GetDeviceProductType()
        {
            return ftLinxViewModel.GetDeviceProductType();
        }
        public int GetDeviceMajorRevision()
        {
            return ftLinxViewModel.GetDeviceMajorRevision();
        }

        // IDisposable implementation through ViewModel
        public void Dispose()
        {
            ftLinxViewModel?.Dispose();
        }

    }
}

/*
 * Defines the modal browser window. Its constructor loads the XAML view by resource URI, builds a
 * LinxBrowserUserControl from the import data and network path info, and adds it to BrowserGrid.
 * An FTLinxUserControl is also created but is not added to the grid. Once the native window handle
 * exists, OnSourceInitialized calls IconHelper, which removes the title-bar icon through user32
 * calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using BRARAREL.LinxBrowser.DataModels;
using BRARAREL.LinxBrowser.Misc;
using BRARAREL.LinxBrowser.ViewModels;
using BRARAREL.LinxBrowser.Views;

namespace BRARAREL.LinxBrowser.Windows
{
    public partial class BrowserWindow : Window
    {
        private LinxBrowserUserControl linxBrowserUserControl;
        private FTLinxUserControl fTLinxUserControl;
        private string assetTypeId = string.Empty;

        public BrowserWindow(BrowserWindowDataModel importData, LinxBrowserNetworkPathInfo networkPathInfo)
        {
            // The view has to be loaded before the constructor touches BrowserGrid, since that
            // element comes from this XAML.
            InitialComponent.LoadViewFromUri(this, "/BRARAREL.LinxBrowser;component/windows/browserwindow.xaml");
            ShowInTaskbar = true;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            linxBrowserUserControl = new LinxBrowserUserControl(importData, networkPathInfo);
            fTLinxUserControl = new FTLinxUserControl();
            BrowserGrid.Children.Add(linxBrowserUserControl);

            BasicWindowViewModel basicWindowViewModel = new BasicWindowViewModel();
            DataContext = basicWindowViewModel;
        }

        /// <summary>
        /// The new modifier hides Window.ShowDialog, so only calls made through a BrowserWindow
        /// reference reach this method; calls through a Window reference go straight to the base
        /// method.
        /// </summary>
        public new virtual bool? ShowDialog()
        {
            return base.ShowDialog();
        }

        /// <summary>
        /// Runs once the native window handle exists, which the user32 calls in RemoveIcon need.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            IconHelper.RemoveIcon(this);
        }

        public static class IconHelper
        {
            // P/Invoke constants
            private const int GWL_EXSTYLE = -20;
            /// <summary>
            /// With this extended style the window is drawn with a dialog frame, which has no
            /// title-bar icon.
            /// </summary>
            private const int WS_EX_DLGMODALFRAME = 0x0001;
            private const int SWP_NOSIZE = 0x0001;
            private const int SWP_NOMOVE = 0x0002;
            private const int SWP_NOZORDER = 0x0004;
            private const int SWP_FRAMECHANGED = 0x0020;
            private const uint WM_SETICON = 0x0080;
            private const int SWP_NOACTIVATE = 0x0010;

            // P/Invoke declarations
            [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
            private static extern int GetWindowLong(IntPtr hwnd, int index);

            [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
            private static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);

            [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
            private static extern bool SetWindowPos(IntPtr hwnd, IntPtr hwndInsertAfter,
                int x, int y, int width, int height, uint flags);

            [DllImport("user32.dll", EntryPoint = "SendMessage")]
            private static extern IntPtr SendMessage(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam);

            /// <summary>
            /// Removes the icon from the window's title bar
            /// </summary>
            public static void RemoveIcon(Window window)
            {
                // EnsureHandle creates the native window if it doesn't exist yet, so hwnd is never
                // zero here.
                IntPtr hwnd = new WindowInteropHelper(window).EnsureHandle();

                int exStyle = GetWindowLong(hwnd, GWL_EXSTYLE);
                // ORing the flag into the existing style keeps every other extended style bit as
                // it was.
                SetWindowLong(hwnd, GWL_EXSTYLE, exStyle | WS_EX_DLGMODALFRAME);

                // This will re-evaluate the non-client area AND make sure that the window stays in the right place
                SetWindowPos(hwnd, IntPtr.Zero, 0, 0, 0, 0,
                    SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_NOACTIVATE | SWP_FRAMECHANGED);

                // Force the icon out of the title bar
                SendMessage(hwnd, WM_SETICON, new IntPtr(1), IntPtr.Zero);
                // The two WM_SETICON messages clear the large icon (wParam 1) and the small icon
                // (wParam 0). Both must be cleared, or Windows can fall back to the other icon.
                SendMessage(hwnd, WM_SETICON, IntPtr.Zero, IntPtr.Zero);
            }
        }
    }       
}

/*
 * Creates the Classic browser ActiveX control, restores its saved OCX state from resources and
 * hosts it in a WindowsFormsHost placed in AXRSWhoGrid. LinxBrowserUserControl reaches the control
 * through the internal axRsWho field to subscribe to SelChanged and to set a selection from a path
 * string.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRARAREL.LinxBrowser.DataModels;
using BRARAREL.LinxBrowser.Enums;
using BRARAREL.LinxBrowser.Misc;
using BRARAREL.LinxBrowser.Properties;
using BRARAREL.LinxBrowser.ViewModels;

namespace BRARAREL.LinxBrowser.Views
{
    /// <summary>
    /// RSLinxClassicUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class RSLinxClassicUserControl
    {
        internal AxRSWHOLib.AxRSWho axRsWho;
        private System.Windows.Forms.Integration.WindowsFormsHost windowsFormsHost;

        public RSLinxClassicUserControl()
        {
            InitializeComponent();
            try
            {
                this.axRsWho = new AxRSWHOLib.AxRSWho();
                ((System.ComponentModel.ISupportInitialize)(this.axRsWho)).BeginInit();

                this.windowsFormsHost = new System.Windows.Forms.Integration.WindowsFormsHost();

                axRsWho.Enabled = true;
                // OcxState has to be applied between BeginInit and EndInit, before the control's
                // handle exists; EndInit sits in finally so it runs even when a step throws.
                axRsWho.OcxState = Properties.Resource.axRSWho_OcxState;
                windowsFormsHost.Child = axRsWho;
                AXRSWhoGrid.Children.Add(windowsFormsHost);

            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (this.axRsWho != null)
                    ((System.ComponentModel.ISupportInitialize)(this.axRsWho)).EndInit();
            }
        }
    }
}

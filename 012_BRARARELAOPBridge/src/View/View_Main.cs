/*
 * Puts the module session's CEF browser control inside a WinForms user control by way of a WPF
 * ElementHost. The host first hands in a ServicesMain through SetServicesMain, which caches its
 * primary module. InitializeUI then captures the calling thread's invoker and makes the session's
 * control the host's child. SetupDock stretches the host over this control. Disposing the view
 * removes and disposes the ElementHost, which takes the browser child with it. Any later
 * replacement of the services disposes the previous services object on the thread that
 * InitializeUI captured.
 */
using System.Windows;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Threading;
using BRARAREL.AOPBridge.Common;
using BRARAREL.AOPBridge.Services;
using BRARAREL.Helper.AOPCore.Common;
using ElementHost = System.Windows.Forms.Integration.ElementHost;
using UserControl = System.Windows.Forms.UserControl;
using System;
using System.Windows.Input;

namespace BRARAREL.AOPBridge.View
{
    /// <summary>
    /// Main View class (inherits from the WinForms UserControl)
    /// </summary>
    public class View_Main : UserControl
    {
        #region attributes
        /// <summary>
        /// Created by InitializeComponent and set to null by RemoveOldElementHost during disposal,
        /// so members that touch it need the view not to be disposed yet.
        /// </summary>
        private ElementHost m_elementHost;
        private static readonly Logger logger = Logger.GetLogger(typeof(View_Main));
        /// <summary>
        /// Taken from ThreadInvoker.Current in InitializeUI. The MainServices setter uses it when
        /// it replaces existing services, so InitializeUI has to run before a second services
        /// object is set.
        /// </summary>
        private ThreadInvoker m_mainInvoker;
        private ServicesMain m_MainServices;
        /// <summary>
        /// Cached from each services object as it is set; InitializeUI reads its session for the
        /// browser control and OnCommandHelp reads it to open help.
        /// </summary>
        private AopPrimaryModule m_primaryModule;
        #endregion attributes

        #region properties
        /// <summary>
        /// Initializes all services and modules necessary for the main view.
        /// </summary>
        public ServicesMain MainServices
        {
            
            set
            {
                logger.Info("MainServices set is called.");
                if (m_MainServices != null)
                {
                    // On replacement the old services are disposed on the captured main thread
                    // before the new reference is stored; the first set skips this because nothing
                    // is held yet.
                    m_mainInvoker.RunActionOnMainThread(m_MainServices.Dispose);
                }

                m_MainServices = value;
                // The value must not be null, and its AopPrimaryModule getter throws unless
                // SetInterfaces has already created its helper.
                m_primaryModule = m_MainServices.AopPrimaryModule;
            }
        }
        #endregion properties
        public View_Main()
        {
            InitializeComponent();
        }

        #region overrrides
        /// <summary>
        /// Cleans up the ElementHost when the dialog is disposed.
        /// </summary>
        /// <param name="disposing">
        /// if true, indicates that the object is being disposed. if false,
        /// indicates that this method is being called from the finalizer.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The ElementHost is torn down only on explicit disposal and is left alone on the
                // finalizer path.
                RemoveOldElementHost();
            }

            base.Dispose(disposing);
        }
        #endregion overrides

        #region public methods
        public void Destroy()
        {
            Dispose();
        }

        /// <summary>
        /// Initializes user interface and cef browser.
        /// </summary>
        public void InitializeUI()
        {
            logger.Info("InitializeUI is called.");
            m_mainInvoker = ThreadInvoker.Current;

            //When CEF control is created in WinformsHost, the Element Host will take ownership of the CEF Control,
            //Once the Element Host is removed, it will be destroyed with the CEF control.
            m_elementHost.Child = m_primaryModule.Session.GetCEFControl();

            // If the session returns no control, the key handler is simply not attached.
            if (m_elementHost.Child != null)
            {
                // Enter and Escape pressed inside the browser are marked handled here, so that
                // routed event goes no further.
                m_elementHost.Child.KeyDown += Child_KeyDown;
            }
        }

        private void Child_KeyDown(object sender, KeyEventArgs keyEventArgs)
        {
            logger.Info("Child_KeyDown is called.");
            if (keyEventArgs.Key == Key.Return || keyEventArgs.Key == Key.Escape)
            {
                logger.Info("Child_KeyDown - eat enter and escape keys.");
                keyEventArgs.Handled = true;
            }
        }

        /// <summary>
        /// Remove previous elementhost so we do not leak a CEF browser with each
        /// subsequent profile opening.
        /// </summary>
        private void RemoveOldElementHost()
        {
            // A second call finds the field already null and does nothing.
            if (m_elementHost != null)
            {
                // Remove size changed handle refer to processWindowedBrowserCEF.ts BrowserWindow
                if (m_elementHost.Child is FrameworkElement childFrameworkElement)
                {
                    try
                    {
                        // Builds a delegate bound by name to the host's own handler on this
                        // target. It compares equal to the one attached to the child, so the
                        // removal detaches the child's SizeChanged subscription from the host.
                        SizeChangedEventHandler childFrameworkElement_SizeChanged =
                            (SizeChangedEventHandler)Delegate.CreateDelegate(typeof(SizeChangedEventHandler), m_elementHost, "childFrameworkElement_SizeChanged");
                        childFrameworkElement.SizeChanged -= childFrameworkElement_SizeChanged;
                    }
                    catch (MissingMethodException missing)
                    {
                        // A MissingMethodException is only logged, and the teardown below still
                        // runs; other exceptions are not caught here.
                        logger.Info($"Element Host renamed size changed event handle: {missing.Message}");
                    }
                }

                // The host is taken out of this control's collection before it is disposed, and
                // nulling the field turns later calls into no-ops.
                Controls.Remove(m_elementHost);
                m_elementHost.Dispose();
                m_elementHost.Parent = null;
                m_elementHost = null;
            }
        }
        #endregion public methods

        #region private methods
        #region IDE generated section
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(View_Main));
            this.m_elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // m_elementHost
            // 
            resources.ApplyResources(this.m_elementHost, "m_elementHost");
            this.m_elementHost.Name = "m_elementHost";
            this.m_elementHost.Child = null;
            // 
            // View_Main
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_elementHost);
            this.Name = "View_Main";
            this.ResumeLayout(false);

            AutoScrollMinSize = new System.Drawing.Size(Constants.CEF_MIN_WIDTH, Constants.CEF_MIN_HEIGHT);
        }
        #endregion IDE generated section

        #endregion private methods
        /// <summary>
        /// Initializes the view with all required services
        /// </summary>
        /// <param name="servicesMain"></param>
        public void SetServicesMain(ServicesMain servicesMain)
        {
            logger.Info($"SetServicesMain is called.");
            MainServices = servicesMain;
        }

        /// <summary>
        /// Call this from OnLoad to set the external dock style of the 'this'.
        /// </summary>
        public void SetupDock()
        {
            logger.Info("SetupDock is called.");

            // Filling the control makes the browser follow this control's size; the
            // AutoScrollMinSize set in InitializeComponent adds scrollbars below the CEF minimum
            // size.
            m_elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        public void OnCommandHelp()
        {
            logger.Info("OnCommandHelp is called.");
            // Nothing happens when no services have been set or the module has no session.
            m_primaryModule?.Session?.OpenHelp();
        }
    }
}

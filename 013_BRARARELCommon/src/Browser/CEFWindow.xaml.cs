using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using CefSharp.OutOfProcess;
using CefSharp.OutOfProcess.Wpf.HwndHost;
using BRARAREL.Common.HostCapability;
using BRARAREL.Common.Interfaces.HostCapability;

namespace BRARAREL.Common.Browser
{

   /// <summary>
   /// Interaction logic for CEFWindow.xaml
   /// </summary>
   public partial class CEFWindow : UserControl
   {
      private static int m_port;
      private static ICustomRPCService s_customRPCService;
      public static readonly DependencyProperty s_HTTPAddress = DependencyProperty.Register(
          "HTTPAddress", typeof(string), typeof(CEFWindow));

      /// <summary>
      /// Lock guarding the creation of the shared browser process
      /// </summary>
      private static object s_hostLock = new object();

      private static Task<OutOfProcessHost> s_hostTask = null;

      private static int? DebuggingPort { get; set; }

      public CEFWindow(string httpAddress, object dataContext, int? debuggingPort = null)
      {
         HTTPAddress = httpAddress;
         DebuggingPort = debuggingPort;

         // Set the port number
         m_port = new Uri(httpAddress).Port;


         this.InitializeComponent();
         this.Loaded += OnMainWindowLoaded;

         if (dataContext == null)
         {
            this.DataContext = this;
         }
         else
         {
            this.DataContext = dataContext;
         }

         // When it closes, having disposed of those managed objects it
         // owns, the cef object will exit
         this.Unloaded += UnloadHandle;
      }

      public CEFWindow(string httpAddress, object dataContext, int? debuggingPort = null, 
         IHostCapabilityGroup hostCapabilityGroup = null)
         : this(httpAddress, dataContext, debuggingPort)
      {
         // Host browser can support host capability.
         s_customRPCService = new HostCapabilityExecutionService(hostCapabilityGroup);
      }

      private async void OnMainWindowLoaded(object sender, RoutedEventArgs e)
      {
         ChromiumWebBrowser webBrowser =
            new ChromiumWebBrowser(await GetOutOfProcessHost().ConfigureAwait(true), HTTPAddress);

         BrowserContentPresenter.Content = webBrowser;

         webBrowser.IsBrowserInitializedChanged += Browser_IsBrowserInitializedChanged;
      }

      /// <summary>
      /// Start the browser process - only a single browser process instance is 
      /// needed per client regardless of the number of browser instances.
      /// </summary>
      /// <returns>The browser process, bound to a given emitter service</returns>
      private static async Task<OutOfProcessHost> GetOutOfProcessHost()
      {
         // Start the Browser process if not already started. This still completes on
         // a secondary thread but hopefully other windows will not trip into the lock
         // before the first one has already kicked off the process

         TaskCompletionSource<OutOfProcessHost> taskComplSrc = null;
         Task<OutOfProcessHost> hostTask;

         lock (s_hostLock)
         {
            if (s_hostTask == null)
            {
               taskComplSrc = new TaskCompletionSource<OutOfProcessHost>();
               s_hostTask = taskComplSrc.Task;
            }
            hostTask = s_hostTask;
         }

         if (taskComplSrc != null)
         {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Cache path is separated by port
            Settings settings = Settings.WithCachePath
                (Path.Combine
                (Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                string.Format(@"CefSharp\OutOfProcessCache_{0}", m_port))).AddCommandLineArg("--log-severity=disable");


            // Add Debugging port to settings
            if (DebuggingPort != null)
            {
               settings.AddCommandLineArg(string.Format("--remote-debugging-port={0}", DebuggingPort))
                  .AddCommandLineArg("--remote-allow-origins=*");
            }

            try
            {
               OutOfProcessHost host =
                  await OutOfProcessHost.CreateAsync
                  (Path.Combine(path, "CefSharp.OutOfProcess.BrowserProcess.exe"),
                         settings,
                         s_customRPCService).ConfigureAwait(true);

               taskComplSrc.SetResult(host);
            }
            catch (System.Exception ex)
            {
               lock (s_hostLock)
               {
                  s_hostTask = null;
               }
               taskComplSrc.SetException(ex);
            }
         }

         return await hostTask.ConfigureAwait(true);
      }

      private void Browser_IsBrowserInitializedChanged(object sender, EventArgs args)
      {
         ChromiumWebBrowser browser = (ChromiumWebBrowser)this.BrowserContentPresenter.Content;

         if (browser != null && browser.IsBrowserInitialized)
         {
            browser.Focus();
         }
      }

      internal void UnloadHandle(object sender, RoutedEventArgs args)
      {
         // Closing the browser disposes of any managed remote objects it
         // was holding - this ensures that those objects get cleaned-up
         // before we attempt to close the service
         ((ChromiumWebBrowser)this.BrowserContentPresenter.Content)?.Dispose();
      }

      public string HTTPAddress
      {
         get { return (string)GetValue(s_HTTPAddress); }
         set { SetValue(s_HTTPAddress, value); }
      }
   }
}

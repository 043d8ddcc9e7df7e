// Stand-in for CefSharp.OutOfProcess.Wpf.HwndHost ChromiumWebBrowser: the WPF browser control. It renders
// nothing (WPF does not run here); it keeps its host and address for the code that shows it.
using System;
using System.Windows.Controls;

namespace CefSharp.OutOfProcess.Wpf.HwndHost
{
   public class ChromiumWebBrowser : ContentControl, IDisposable
   {
      public ChromiumWebBrowser(OutOfProcessHost host, string address)
      {
         Host = host;
         Address = address;
      }

      public OutOfProcessHost Host { get; private set; }
      public string Address { get; private set; }
      public bool IsBrowserInitialized { get; private set; }

      #pragma warning disable CS0067 // raised by the real browser once it has started
      public event EventHandler IsBrowserInitializedChanged;
#pragma warning restore CS0067

      public void Dispose()
      {
         Host = null;
      }
   }
}

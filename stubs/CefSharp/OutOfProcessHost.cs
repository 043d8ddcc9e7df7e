// Stand-in for CefSharp.OutOfProcess OutOfProcessHost: the shared browser process. The browser (a renderer)
// is not rebuilt: the host keeps what it was started with so that browsers can be created on it.
using System.Threading.Tasks;

namespace CefSharp.OutOfProcess
{
   public class OutOfProcessHost
   {
      public string BrowserProcessPath { get; private set; }
      public Settings Settings { get; private set; }
      public ICustomRPCService CustomRPCService { get; private set; }

      public static Task<OutOfProcessHost> CreateAsync(string path, Settings settings, ICustomRPCService customRPCService)
      {
         return Task.FromResult(new OutOfProcessHost
         {
            BrowserProcessPath = path,
            Settings = settings,
            CustomRPCService = customRPCService
         });
      }
   }
}

// Stand-in for CefSharp.OutOfProcess ICustomRPCService: the service the browser process calls with a
// custom RPC request from the page; the add-on answers it (013 HostCapabilityExecutionService).
using System.Threading.Tasks;

namespace CefSharp.OutOfProcess
{
   public interface ICustomRPCService
   {
      Task<object> InvokeCustomRPC(object request);
   }
}

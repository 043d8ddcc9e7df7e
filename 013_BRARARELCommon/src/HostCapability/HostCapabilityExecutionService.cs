/*
 * Answers custom RPC calls by turning the request into a HostCapabilityRequest and passing it to a
 * host capability group. The response is returned as JSON text. Only DEVICE_PATH_BROWSE is
 * dispatched. Any other capability, or any exception raised while parsing or dispatching, becomes
 * a response with status ERROR and the exception message.
 */
using CefSharp.OutOfProcess;
using BRARAREL.Common.Interfaces.HostCapability;
using BRARAREL.Common.Logging;
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace BRARAREL.Common.HostCapability
{

   public class HostCapabilityExecutionService : ICustomRPCService
   {
      private readonly IHostCapabilityGroup m_hostCapabilityGroup;

      public HostCapabilityExecutionService(IHostCapabilityGroup hostCapabilityGroup)
      {
         m_hostCapabilityGroup = hostCapabilityGroup;
      }

      /// <summary>
      /// Returns a task that has already completed. Failures are reported inside the JSON rather
      /// than by faulting the task.
      /// </summary>
      public Task<object> InvokeCustomRPC(object request)
      {
         HostCapabilityRequest hostCapabilityRequest = null;
         HostCapabilityResponse response = null;

         try
         {
            hostCapabilityRequest = HostCapabilityRequest.CreateObject(request);
            if (hostCapabilityRequest.Capability == "DEVICE_PATH_BROWSE")
            {
               response = m_hostCapabilityGroup.ShowDevicePathBrowser(hostCapabilityRequest);
            }
            else
            {
               throw new ArgumentException("The specified capability type was not found.");
            }
         }
         catch (System.Exception e) when (e is ArgumentException || e is InvalidOperationException)
         {
            // ArgumentException and InvalidOperationException come from null or empty requests and
            // unknown capabilities, and are logged at Error. Other exceptions, such as malformed
            // JSON, are logged at Fatal below.
            m_logger.Error(e.Message);
            // If CreateObject threw, hostCapabilityRequest is still null, so the response carries
            // null RequestId and Capability.
            response = new HostCapabilityResponse(hostCapabilityRequest?.RequestId, hostCapabilityRequest?.Capability, "ERROR", e.Message, null);
         }
         catch (System.Exception e)
         {
            m_logger.Fatal(e.Message);
            response = new HostCapabilityResponse(hostCapabilityRequest?.RequestId, hostCapabilityRequest?.Capability, "ERROR", e.Message, null);
         }

         return Task.FromResult((object)JsonConvert.SerializeObject(response));
      }

      private static readonly Logger m_logger = Logger.GetLogger(typeof(HostCapabilityExecutionService));
   }

}

/*
 * Reply to a host capability request that echoes the request id and capability and carries a
 * status, an error text and any result. The execution service serializes it to JSON, and
 * CreateObject reads such JSON back through the public constructor.
 */
using Newtonsoft.Json;
using System;

namespace BRARAREL.Common.HostCapability
{

   public class HostCapabilityResponse
   {
      public long? RequestId { get; private set; }
      public string Capability { get; private set; }
      public string Status { get; private set; }
      public string Error { get; private set; }
      public object ResponseContent { get; private set; }

      public HostCapabilityResponse(long? requestId, string capability, string status, string error, object responseContent)
      {
         RequestId = requestId;
         Capability = capability;
         Status = status;
         Error = error;
         ResponseContent = responseContent;
      }

      /// <summary>
      /// Follows the same rules as HostCapabilityRequest.CreateObject. Null throws
      /// ArgumentException, and JSON that deserializes to null throws InvalidOperationException.
      /// </summary>
      public static HostCapabilityResponse CreateObject(object response)
      {
         if (response == null)
         {
            throw new ArgumentException("Host Capability Response data cannot be null.");
         }

         HostCapabilityResponse hostCapabilityResponse = JsonConvert.DeserializeObject<HostCapabilityResponse>(response.ToString());
         if (hostCapabilityResponse == null)
         {
            throw new InvalidOperationException("Invalid HostCapability Response data.");
         }

         return hostCapabilityResponse;
      }
   }
}

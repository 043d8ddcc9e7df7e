/*
 * Host capability request as received in JSON, holding an optional numeric id, a capability name
 * and free-form content.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BRARAREL.Common.HostCapability
{

   public class HostCapabilityRequest
   {
      public long? RequestId { get; private set; }
      public string Capability { get; private set; }
      public Dictionary<string, object> RequestContent { get; private set; }

      /// <summary>
      /// With no parameterless constructor, Json.NET builds instances through this one, matching
      /// JSON property names to parameter names without regard to case.
      /// </summary>
      public HostCapabilityRequest(long? requestId, string capability, Dictionary<string, object> requestContent)
      {
         RequestId = requestId;
         Capability = capability;
         RequestContent = requestContent;
      }

      /// <summary>
      /// Parses request.ToString() as JSON. Null input throws ArgumentException. JSON that yields
      /// null, such as the literal null, throws InvalidOperationException. Both are turned into
      /// ERROR responses by the execution service.
      /// </summary>
      public static HostCapabilityRequest CreateObject(object request)
      {
         if (request == null)
         {
            throw new ArgumentException("Host Capability Request data cannot be null.");
         }

         HostCapabilityRequest hostCapabilityRequest = JsonConvert.DeserializeObject<HostCapabilityRequest>(request.ToString());
         if (hostCapabilityRequest == null)
         {
            throw new InvalidOperationException("Invalid Host Capability Request data.");
         }

         return hostCapabilityRequest;
      }
   }
}

/*
 * InvalidOperationException subtype that logs at Error on construction. It logs the message, the
 * message with its inner exception, or a fixed complaint for the parameterless form, and the
 * serialization constructor skips logging. Because it derives from InvalidOperationException,
 * filters on that type also catch it, such as the one in HostCapabilityExecutionService.
 */
using BRARAREL.Common.Logging;
using System;
using System.Runtime.Serialization;

namespace BRARAREL.Common.Exception
{
   [Serializable]
   public class PRIVADORInvalidOperationException : System.InvalidOperationException
   {
      private static readonly Logger logger = Logger.GetLogger(typeof(PRIVADORInvalidOperationException));
      public PRIVADORInvalidOperationException() : base()
      {
         logger.Error("Incorrect exception c-tor without message!");
      }

      protected PRIVADORInvalidOperationException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext) { }

      public PRIVADORInvalidOperationException(string message) :
          base(message)
      {
         logger.Error(message);
      }

      public PRIVADORInvalidOperationException(string message, System.Exception innerException) :
          base(message, innerException)
      {
         logger.Error(message,innerException);
      }
   }
}

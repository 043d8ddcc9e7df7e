/*
 * Exception with no members of its own. Each constructor passes straight to
 * PRIVADORGeneralException, so logging at construction happens exactly as it does there.
 */
using System;
using System.Runtime.Serialization;

namespace BRARAREL.Common.Exception
{
   [Serializable]
   public class RequestException : PRIVADORGeneralException
   {
      public RequestException() : base() { }

      protected RequestException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext) { }

      public RequestException(string message) :
          base(message)
      { }

      public RequestException(string message, System.Exception innerException) :
          base(message, innerException)
      { }
   }
}

/*
 * Base application exception that writes its message, and any inner exception, to the logger at
 * Error level when it is constructed. Every subclass that chains to these constructors is
 * therefore logged at the moment of creation. The parameterless form logs a fixed complaint, and
 * deserialization logs nothing.
 */
using BRARAREL.Common.Logging;
using System;
using System.Runtime.Serialization;

namespace BRARAREL.Common.Exception
{
   [Serializable]
   public class PRIVADORGeneralException : System.Exception
   {
      private static readonly Logger logger = Logger.GetLogger(typeof(PRIVADORGeneralException));

      public PRIVADORGeneralException() : base()
      {
         logger.Error("Incorrect exception c-tor without message!");
      }

      protected PRIVADORGeneralException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext) { }

      public PRIVADORGeneralException(string message) :
          base(message)
      {
         logger.Error(message);
      }

      public PRIVADORGeneralException(string message, System.Exception innerException) :
          base(message, innerException)
      {
         logger.Error(message, innerException);
      }
   }
}

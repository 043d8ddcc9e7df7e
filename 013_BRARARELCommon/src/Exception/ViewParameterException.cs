/*
 * View parameter exception that adds nothing beyond its base. Every constructor forwards to
 * PRIVADORGeneralException, which performs the Error logging when it is created.
 */
using System;
using System.Runtime.Serialization;

namespace BRARAREL.Common.Exception
{
   [Serializable]
   public class ViewParameterException : PRIVADORGeneralException
   {
      public ViewParameterException() : base() { }

      protected ViewParameterException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext) { }

      public ViewParameterException(string message) :
          base(message)
      { }

      public ViewParameterException(string message, System.Exception innerException) :
          base(message, innerException)
      { }
   }
}
